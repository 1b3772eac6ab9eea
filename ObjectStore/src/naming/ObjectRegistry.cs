/*
 * Caches shared objects by name and creates them on first request. getObject looks in the
 * dictionary first. On a miss it asks ObjectCreator to build the object from the name, then falls
 * back to the object configured by the property and default names given at construction, and it
 * stores whichever succeeds under the requested name so later calls find it in the cache. Writes
 * go through addObject under a lock on the instance, and lookups read under the same lock.
 */
using System;
using System.Collections.Generic;
using ObjectStore.factory;
using System.Collections;

namespace ObjectStore.naming
{
    /// <summary>
    /// Object registry is class that keeps objects in form of look up table, accessing to the objects by their
    /// unique names. For example:
    /// <p>
    /// registry.addObject("User manager", new UserManager());
    /// registry.addObject("File manager", new FileManager());
    /// registry.addObject("Database manager", new DBManager());
    /// </p>
    /// To reuse these object, use
    /// <p>
    /// UserManager um = (UserManager)registry.getObject("User manager");
    /// FileManager fm = (FileManager)registry.getObject("File manager");
    /// DBManager dbm = (DBManager)registry.getObject("Database manager");
    /// </p>
    /// 
    /// <seealso cref="addObject"/>
    /// <seealso cref="getObject"/>
    /// </summary>
    public class ObjectRegistry
    {
        /// <summary>
        /// Uses the default string comparer, so names match case-sensitively, and a null name
        /// throws ArgumentNullException.
        /// </summary>
        private IDictionary<String, Object> m_oObjectRegistry = new Dictionary<String, Object>();
        private string m_sDefaultObjectName = null;
        private string m_sPropertyObjectName = null;
        /// <summary>
        /// Both names are kept only for the fallback in getObject, which passes them to
        /// ObjectCreator.createObjectFromProperty.
        /// </summary>
        public ObjectRegistry(string sPropertyObjectName, string sDefaultObjectName)
        {
            m_sDefaultObjectName = sDefaultObjectName;
            m_sPropertyObjectName = sPropertyObjectName;
        }

        /// <summary>
        /// Add object to the list.
        /// <p>
        /// registry.addObject("User manager", new UserManager());
        /// registry.addObject("File manager", new FileManager());
        /// registry.addObject("Database manager", new DBManager());
        /// </p>
        /// 
        /// </summary>
        /// <param name="sName">Unique name for the object to be added</param>
        /// <param name="oObject">The object to be added</param>
        public virtual void addObject(String sName, Object oObject)
        {

            lock (this)
            {

                // Indexer assignment replaces any object already stored under the name instead of
                // throwing.
                m_oObjectRegistry[sName] = oObject;

            }
        }

        /// <summary>
        /// Returns object managed by the object factory.
        /// <p>
        /// UserManager um = (UserManager)registry.getObject("User manager");
        /// FileManager fm = (FileManager)registry.getObject("File manager");
        /// DBManager dbm = (DBManager)registry.getObject("Database manager");
        /// </p>
        /// </summary>
        /// <param name="sName">Unique name for the object to be added</param>
        /// <returns>Returns object with name sName</returns>
        public virtual Object getObject(String sName)
        {
            Object oObject = null;
            lock (this)
            {
                m_oObjectRegistry.TryGetValue(sName, out oObject);
            }

            // A name stored with a null object counts as missing and is built again.
            if (null == oObject)
            {
                try
                {

                    // Try to create object as factory...
                    oObject = ObjectCreator.createObject(sName);
                    if (null != oObject)
                    {
                        addObject(sName, oObject);

                        return (oObject);
                    }

                    // object still may be defined in the property file
                    oObject = ObjectCreator.createObjectFromProperty(m_sPropertyObjectName, m_sDefaultObjectName);

                    if (null != oObject)
                    {
                        addObject(sName, oObject);

                        return (oObject);
                    }
                }

                catch (System.Exception e)
                {
                    // Any exception from either creation step is written to standard error and
                    // null is returned, so a caller sees the same result as for an unknown name.
                    SupportClass.WriteStackTrace(e, Console.Error);
                    return null;
                }
            }

            // Reached with null when neither step produced an object; nothing is cached then, so
            // the next call tries again.
            return oObject;
        }
    }
}
