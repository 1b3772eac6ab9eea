/*
 * Keeps one lazily created, process-wide catalog of localized dictionaries keyed by name. Callers
 * reach it through Instance and then add, remove, test or look up entries by key.
 */
using System;
using System.Collections.Generic;

namespace ObjectStore.dictionary
{
    /// <summary>
    /// utility class to manage a list of dictionaries in a application context,
    /// to be used as an application global catalog of all localized dictionaries
    /// </summary>
    public class DictionaryManager
    {
        private Dictionary<string, LocalizedDictionary> myDictionaryList;

        private static DictionaryManager instance;

        private DictionaryManager()
        {
            // Keys match ignoring case under the invariant culture, so "EN-us" and "en-US" name
            // one entry.
            myDictionaryList = new Dictionary<string, LocalizedDictionary>(StringComparer.InvariantCultureIgnoreCase);
        }

        public static DictionaryManager Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new DictionaryManager();
                }
                return instance;
            }
        }

        public bool AddDictionary(string key, LocalizedDictionary dict)
        {
            // An existing key is left untouched and reported as false; the new dictionary is not
            // stored.
            if (myDictionaryList.ContainsKey(key)) return false;

            myDictionaryList.Add(key, dict);
            return true;
        }

        public bool RemoveDictionary(string key)
        {
            // Returns false when no entry exists, so callers can tell a removal from a no-op.
            if (!myDictionaryList.ContainsKey(key)) return false;

            myDictionaryList.Remove(key);
            return true;
        }

        public bool Contains(string key)
        {
            return myDictionaryList.ContainsKey(key);
        }

        public LocalizedDictionary this[string key]
        {
            get {
                LocalizedDictionary dictObj = null;
                // A missing key yields null instead of an exception.
                if (!myDictionaryList.TryGetValue(key, out dictObj)) return null;

                return dictObj;
            }
        }


    }
}
