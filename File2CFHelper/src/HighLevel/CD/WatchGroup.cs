/*
 * Keeps a named set of watch variables in a string-keyed dictionary that starts empty; both the
 * name and the whole dictionary can be replaced through the properties.
 */
using System.Collections.Generic;

namespace File2CFHelper.HighLevel.CD
{
    public class WatchGroup
    {
        /// <summary>
        /// Keys are whatever strings callers use; adding a duplicate key through Dictionary.Add
        /// throws.
        /// </summary>
        private Dictionary<string, WatchVariable> variables;
        private string name = "";

        public WatchGroup(string name)
        {
            this.name = name;
            variables = new Dictionary<string, WatchVariable>();
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public Dictionary<string, WatchVariable> Variables
        {
            get { return variables; }
            set { variables = value; }
        }
    }
}
