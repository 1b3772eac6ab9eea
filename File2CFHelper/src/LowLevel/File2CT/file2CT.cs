/*
 * Maps the XML document rooted at FILE_2CT onto XmlSerializer classes and reads or writes it
 * through file2CTIO. The document is a header plus per-language lists of description keys and
 * their translations. WriteFile serializes over the named file, and ReadFile replaces the caller's
 * object, setting Filled only after a successful load.
 */
using System;
using System.Xml.Serialization;
using System.IO;

namespace File2CFHelper.LowLevel.File2CT
{
    [XmlRootAttribute("FILE_2CT", IsNullable = false)]
    public class File2CT
    {
        /// <summary>
        /// With IsNullable false, a null HEADER is omitted on write rather than written as nil.
        /// </summary>
        [XmlElementAttribute(IsNullable = false)]
        public Header HEADER;
        [XmlElementAttribute()]
        public LANGUAGES_DEFINITION LANGUAGES_DEFINITION;

        public bool Filled = false;
    }

    public class Header
    {
        [XmlAttributeAttribute()]
        public string SCHEMA_VERSION;
        [XmlAttributeAttribute()]
        public string GENERATOR;
    }

    public class LANGUAGES_DEFINITION
    {
        [XmlAttributeAttribute()]
        public string ISO_NAME_DEFAULT;

        [XmlArrayAttribute("LANGUAGES")]
        public LANGUAGE[] LANGUAGES;
    }
    
    public class LANGUAGE
    {
        [XmlAttributeAttribute()]
        public string ISO_NAME;

        [XmlArrayAttribute("LANGUAGE_DESCRIPTION_KEYS")]
        public LANGUAGE_DESCRIPTION_KEY[] LANGUAGE_DESCRIPTION_KEYS;
    }

    public class LANGUAGE_DESCRIPTION_KEY
    {
        [XmlAttributeAttribute()]
        public string NAME;

        [XmlArrayAttribute("TRANSLATIONS")]
        public TRANSLATION[] TRANSLATIONS;

        /// <summary>
        /// Unlike TRANSLATIONS, a null TRANSLATION_ITEMS is written as an element with xsi:nil
        /// instead of being left out; items in both lists are TRANSLATION elements.
        /// </summary>
        [XmlArrayAttribute("TRANSLATION_ITEMS", IsNullable=true)]
        public TRANSLATION[] TRANSLATION_ITEMS;
    }

    public class TRANSLATION
    {
        [XmlAttributeAttribute()]
        public int ORDER;

        /// <summary>
        /// The "" defaults mean an absent text attribute reads as an empty string rather than null,
        /// and an unset one is written as an empty attribute.
        /// </summary>
        [XmlAttributeAttribute()]
        public string COMMENT = "";
        [XmlAttributeAttribute()]
        public string DESCRIPTION = "";
        [XmlAttributeAttribute()]
        public string SHORT_DESCRIPTION = "";
        [XmlAttributeAttribute()]
        public string LONG_DESCRIPTION = "";
    }

    static public class file2CTIO
    {
        static public void WriteFile(string filename, File2CT object_file)
        {
            TextWriter tw = new StreamWriter(filename);

            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(File2CT));
                serializer.Serialize(tw, object_file);
            }
            catch (Exception ex)
            {
                object_file = null;
                throw;
            }
            finally
            {
                tw.Close();
            }
        }

        static public void ReadFile(string filename, ref File2CT object_file)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(File2CT));
            FileStream fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
            try
            {
                object_file = (File2CT) serializer.Deserialize(fs);
            }
            finally
            {
                fs.Close();
            }
            object_file.Filled = true;
        }
    }
}
