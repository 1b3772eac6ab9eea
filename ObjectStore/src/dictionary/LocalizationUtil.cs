/*
 * Picks the text of a named attribute from an XML node in a chosen language and falls back to the
 * node's own attribute. The language, and whether one was requested at all, are fixed at
 * construction. getLocalizedText first reads the plain attribute through getAttributeText. If a
 * language was requested, it then scans the node's translation child for a lang element whose code
 * matches and returns that element's attribute when it is non-empty. Otherwise it returns the
 * plain value, or the "?" marker when that is missing.
 */
using System;
using ObjectStore.xml;

namespace ObjectStore.dictionary
{
    public class LocalizationUtil
    {
        private string m_sLanguage = "";
        private bool m_bHasSpecifiedLanguage = false;

        public static readonly string DEFAULT_LANGUAGE = "defaultlang";
        /// <summary>
        /// Returned by getAttributeText in place of a value when no usable attribute is found.
        /// </summary>
        public static readonly string UNSPECIFIED_LANGUAGE_ITEM = "?";
        /// <summary>
        /// Names used in the translation search: a translation child element holding lang elements,
        /// each identified by its code attribute.
        /// </summary>
        public static readonly string TRANSLATION_ITEM = "translation";
        public static readonly string LANGUAGE_ITEM = "lang";
        public static readonly string LANGUAGE_ID = "code";


        /// <summary>
        /// Initialisierungsmethode
        /// </summary>
        /// <param name="sLanguage">String mit der Sprache</param>
        /// <param name="bHasSpecifiedLanguage">Information, ob überhaupt ein Sprachname übergeben wurde</param>
        public LocalizationUtil(string sLanguage, bool bHasSpecifiedLanguage)
        {
            m_sLanguage = sLanguage;
            m_bHasSpecifiedLanguage = bHasSpecifiedLanguage;
        }


        /// <summary>
        /// Methode liefert die lokalisierte Zeichenkette zurück
        /// </summary>
        /// <param name="oNode">XMLNode, von welchem das Attribut geholt werden soll</param>
        /// <param name="sAttributeName">String mit dem Attributnamen</param>
        /// <returns>String mit der lokalisierten Attributkette</returns>
        public string getLocalizedText(IXMLNode oNode, string sAttributeName) 
        {
            // Locks on the node so concurrent lookups on the same node run one at a time; any
            // other code that locks on the same node object is serialized with them too.
            lock (oNode)
            {
              string sAttribute = this.getAttributeText(oNode, sAttributeName);

              // falls eine lokalisierte Zeichenkette gefordert wird
              if (m_bHasSpecifiedLanguage)
              {
                // prüfen, ob eine mehrsprachige Bezeichnung existiert
                if (oNode.hasNode(TRANSLATION_ITEM))
                {
                  // get translation node
                  IXMLNode oTranslationNode = oNode.getNode(TRANSLATION_ITEM);

                  // frage alle <lang>-Unterelemente ab
                  for (int i = 0; i < oTranslationNode.size(); i++)
                  {
                    // Children are visited by index and non-lang elements are skipped, so the
                    // first lang element that matches and carries a non-empty value wins.
                    IXMLNode oLangNode = oTranslationNode.getNode(i);
                    if (oLangNode.NodeName.Equals(LANGUAGE_ITEM))
                    {
                      // check code attribute
                      if (oLangNode.hasAttribute(LANGUAGE_ID))
                      {
                        // Case-sensitive ordinal comparison: a requested "de" does not match a
                        // code of "DE".
                        if (oLangNode.getAttribute(LANGUAGE_ID).Equals(m_sLanguage))
                        {
                          // wenn das enstsprechende Attribut vorhanden
                          if (oLangNode.hasAttribute(sAttributeName))
                          {
                            // hole gewünschtes Attribut
                            string sAttr = oLangNode.getAttribute(sAttributeName);
                            // An empty translated value counts as absent, so the loop moves on to
                            // later lang elements and may end with the untranslated value.
                            if (!sAttr.Equals(""))
                            {
                              return sAttr;
                            }
                          }
                        }
                      }
                    }
                  }
                }
              }

              // Example: with language "en" and no lang element coded "en", the node's own
              // attribute is returned, or "?" if the node lacks it.
              return sAttribute;
            }
        }


        /// <summary>
        /// Methode liefert das Attribut des XMLNodes
        /// </summary>
        /// <param name="oNode">XMLNode, von welchem das Attribut geholt werden soll</param>
        /// <param name="sAttributeName">String mit dem Attributnamen</param>
        /// <returns>String mit der Attributkette</returns>
        public string getAttributeText(IXMLNode oNode, string sAttributeName) 
        {
            if (oNode.hasAttribute(sAttributeName))
            {
                string sRetVal = oNode.getAttribute(sAttributeName);
                if (!sRetVal.Trim().Equals("")) 
                {
                    return sRetVal;
                }
            }
            // Reached when the node lacks the attribute or the attribute value is blank.
            return UNSPECIFIED_LANGUAGE_ITEM;
        }
    }
}
