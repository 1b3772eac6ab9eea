/*
 * The encoding name the XML nodes use when a document declares none: DEFAULT_XML_ENCODING from the
 * properties/general section, or utf-8 when it is not set or the section cannot be read.
 */
using System;
using ObjectStore.configuration;

namespace ObjectStore.xml
{
    public class XMLEncodingDefault
    {
        public static readonly XMLEncodingDefault Instance = new XMLEncodingDefault();

        private readonly string m_sEncoding = "utf-8";

        private XMLEncodingDefault()
        {
            try
            {
                if (!string.IsNullOrEmpty(GlobalConfiguration.DEFAULT_XML_ENCODING))
                    m_sEncoding = GlobalConfiguration.DEFAULT_XML_ENCODING;
            }
            catch (TypeInitializationException)
            {
            }
        }

        public string Encoding { get { return m_sEncoding; } }
    }
}
