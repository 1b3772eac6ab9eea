/*
 * Holds the properties of the properties/reloadable and properties/static sections that
 * ConfigLoader loads. A reload replaces the reloadable ones; static ones are kept and win over a
 * reloadable property of the same name.
 */
using System.Collections.Specialized;

namespace ObjectStore.configuration
{
    public static class ProtectedSystemProperties
    {
        private static NameValueCollection m_oReloadable = new NameValueCollection();
        private static readonly NameValueCollection m_oStatic = new NameValueCollection();

        public static string getProperty(string sPropertyName)
        {
            if (sPropertyName == null)
                return null;
            lock (m_oStatic)
                return m_oStatic[sPropertyName] ?? m_oReloadable[sPropertyName];
        }

        public static void loadProperties(NameValueCollection oProperties, bool bReloadable)
        {
            lock (m_oStatic)
            {
                if (bReloadable)
                    m_oReloadable = oProperties == null ? new NameValueCollection() : new NameValueCollection(oProperties);
                else if (oProperties != null)
                    foreach (string sKey in oProperties)
                        m_oStatic[sKey] = oProperties[sKey];
            }
        }
    }
}
