/*
 * The localized texts of a plug-in, engine or the IDE, read from a dictionary XML node (the
 * "dictionary" section of a config XML, or the file it names under <plugin folder>/<language>/):
 *
 *   <dictionary name="NAME" searchtranslation="true|false">
 *     <section name="OPTIONS">
 *       <item key="LBL_CRON_HOUR" value="Hour">
 *         <translation><lang code="it" value="Ora"/></translation>
 *       </item>
 *     </section>
 *     <item key="SYNOPTIC_COPYITEM" value="Copy"/>
 *   </dictionary>
 *
 * Sections may nest. An item's text is its value in the requested language (the translation child,
 * read by LocalizationUtil) or else its plain value. A complete key is "SECTION.KEY", also written
 * "%SECTION.KEY%"; an unknown key gives "". searchtranslation (default true) tells the IDE linker
 * whether descriptor nodes still carry translation children of their own.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ObjectStore.xml;

namespace ObjectStore.dictionary
{
    public class LocalizedDictionary
    {
        private const string SECTION = "section";
        private const string ITEM = "item";
        private static readonly Regex KEY_PATTERN = new Regex(@"%([^%\s]+)%");

        private readonly IXMLNode m_oNode;
        private readonly string m_sLanguage;
        private readonly bool m_bHasSpecifiedLanguage;
        private readonly Dictionary<string, string> m_oItems;

        public LocalizedDictionary(IXMLNode oNode, string sLanguage, bool bHasSpecifiedLanguage)
        {
            m_oNode = oNode;
            m_sLanguage = sLanguage;
            m_bHasSpecifiedLanguage = bHasSpecifiedLanguage;
            Name = oNode.getAttribute("name", string.Empty);
            SearchTranslation = oNode.getAttribute("searchtranslation", true);
            m_oItems = Load(sLanguage);
        }

        public string Name { get; set; }

        public bool SearchTranslation { get; private set; }

        /// <summary>Text of a complete key, "SECTION.KEY" or "%SECTION.KEY%"; "" when unknown.</summary>
        public string GetCompleteItem(string sCompleteKey)
        {
            string sText;
            return sCompleteKey != null && m_oItems.TryGetValue(sCompleteKey.Trim('%'), out sText) ? sText : string.Empty;
        }

        /// <summary>Text of a key in a section; "" when unknown.</summary>
        public string GetDefaultItem(string sSection, string sKey)
        {
            return GetCompleteItem(sSection + "." + sKey);
        }

        /// <summary>Replaces each known %SECTION.KEY% in the text and attribute values of the tree.</summary>
        public IXMLNode TranslateXML(string sLanguage, IXMLNode oNode)
        {
            if (oNode != null)
                Translate(oNode, sLanguage == m_sLanguage ? m_oItems : Load(sLanguage));
            return oNode;
        }

        private Dictionary<string, string> Load(string sLanguage)
        {
            Dictionary<string, string> oItems = new Dictionary<string, string>();
            Fill(m_oNode, string.Empty, new LocalizationUtil(sLanguage, m_bHasSpecifiedLanguage), oItems);
            return oItems;
        }

        private static void Fill(IXMLNode oNode, string sPrefix, LocalizationUtil oLocUtil, Dictionary<string, string> oItems)
        {
            foreach (IXMLNode oChild in oNode.getNodesEnumerator())
            {
                if (oChild.NodeName.Equals(SECTION, StringComparison.OrdinalIgnoreCase))
                    Fill(oChild, sPrefix + oChild.getAttribute("name", string.Empty) + ".", oLocUtil, oItems);
                else if (oChild.NodeName.Equals(ITEM, StringComparison.OrdinalIgnoreCase) && oChild.hasAttribute("key"))
                    oItems[sPrefix + oChild.getAttribute("key")] = oLocUtil.getLocalizedText(oChild, "value");
            }
        }

        private static void Translate(IXMLNode oNode, Dictionary<string, string> oItems)
        {
            string sText = Replace(oNode.TextValue, oItems);
            if (sText != oNode.TextValue)
                oNode.TextValue = sText;
            foreach (string sAttribute in new List<string>(oNode.Attributes.Keys))
            {
                string sValue = oNode.getAttribute(sAttribute);
                string sTranslated = Replace(sValue, oItems);
                if (sTranslated != sValue)
                    oNode.setAttribute(sAttribute, sTranslated);
            }
            foreach (IXMLNode oChild in oNode.getNodesEnumerator())
                Translate(oChild, oItems);
        }

        private static string Replace(string sText, Dictionary<string, string> oItems)
        {
            if (string.IsNullOrEmpty(sText) || sText.IndexOf('%') < 0)
                return sText;
            return KEY_PATTERN.Replace(sText, m => { string s; return oItems.TryGetValue(m.Groups[1].Value, out s) ? s : m.Value; });
        }
    }
}
