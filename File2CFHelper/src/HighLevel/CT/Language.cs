/*
 * Represents one language by its ISO name, together with a string-keyed dictionary of keys. The
 * constructor always replaces the "EN" field default, so that default never survives construction.
 */
using System.Collections.Generic;

namespace File2CFHelper.HighLevel.CT
{
    public class Language
    {
        private string isoName = "EN";
        private Dictionary<string, Key> keys;

        public Language(string name)
        {
            isoName = name; 
            keys = new Dictionary<string, Key>(); 
        }

        public Dictionary<string, Key> Keys
        {
            get { return keys; }
            set { keys = value; }
        }

        public string ISOName
        {
            get { return isoName; }
            set { isoName = value; }
        }
    }
}
