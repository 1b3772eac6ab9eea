/*
 * Reads named string settings from the properties/general section of the application configuration
 * into static readonly fields when the class is first used. Each field initializer calls
 * loadStdConfiguration, which fetches the section as a NameValueCollection and returns the value
 * for one name. Initializers run in the order they are written, so m_oStdProperties and m_oRead
 * are set before the lookups start.
 */
using System.Configuration;
using System.Collections.Specialized;

namespace ObjectStore.configuration
{
    public class GlobalConfiguration
    {
        /// <summary>
        /// Section paths. Of these, only PROPERTIES_GENERAL is read by this class.
        /// </summary>
        public const string PROPERTIES_GENERAL = "properties/general";
        public const string PROPERTIES_RELOADABLE = "properties/reloadable";
        public const string PROPERTIES_STATIC = "properties/static";
        public const string PROPERTIES_CUSTOM = "properties/custom";
        public const string MAIN_LOGGER = "ObvaZo.Logging";

        private static NameValueCollection m_oStdProperties = new NameValueCollection();
        /// <summary>
        /// Nothing sets this to true, so the section is fetched again for every field.
        /// </summary>
        private static bool m_oRead = false;

        private static string loadStdConfiguration(string sPropertyName)
        {
            if (!m_oRead)
            {
                // A missing section, or one that is not a NameValueCollection, gives null here,
                // and the Get below then throws. Because this runs during static initialization,
                // the first use of the class then fails with TypeInitializationException.
                m_oStdProperties = ConfigurationSettings.GetConfig(PROPERTIES_GENERAL) as NameValueCollection;
            }
            // A name that is absent from the section returns null, so the matching field stays
            // null.
            return m_oStdProperties.Get(sPropertyName);
        }

        public static readonly string DEFAULT_IMPL_XMLFACTORY = loadStdConfiguration("DEFAULT_IMPL_XMLFACTORY");
        public static readonly string DEFAULT_IMPL_TIMERDATA = loadStdConfiguration("DEFAULT_IMPL_TIMERDATA");
        public static readonly string DEFAULT_IMPL_TIMERMGR = loadStdConfiguration("DEFAULT_IMPL_TIMERMGR");
        public static readonly string DEFAULT_XML_ENCODING = loadStdConfiguration("DEFAULT_XML_ENCODING");
        public static readonly string CLIPBOARD_ENABLE_OBJECT = loadStdConfiguration("CLIPBOARD_ENABLE_OBJECT");
        public static readonly string IMPL_XMLFACTORY = loadStdConfiguration("IMPL_XMLFACTORY");
        public static readonly string IMPL_TIMERDATA = loadStdConfiguration("IMPL_TIMERDATA");
        public static readonly string IMPL_TIMERMGR = loadStdConfiguration("IMPL_TIMERMGR");

        public static readonly string LOW_LEVEL_DEBUG = loadStdConfiguration("LOW_LEVEL_DEBUG");
        public static readonly string RELOADABLE_PROPERTIES = loadStdConfiguration("RELOADABLE_PROPERTIES");
        public static readonly string STATIC_PROPERTIES = loadStdConfiguration("STATIC_PROPERTIES");
    }
}
