using System;
using System.Collections.Generic;

namespace GUIEngine.WorkBench.ControlContainer {
    /// <summary>
    /// Store Items belong a Context
    /// </summary>
    class ClContextItems : Dictionary<String, Object> {
        private bool visible;
        public bool Visible { get { return visible; } set { visible = value; } }

        /// <summary>
        /// Add an item with a null object
        /// </summary>
        /// <param name="Name">Text</param>
        /// <returns>Object already stored under the name, or null</returns>
        public Object AddItem(String Name) {
            return AddItem(Name, null);
        }

        /// <summary>
        /// Load Item in Items table
        /// </summary>
        public Object AddItem(String Name, Object Object)
        {
            Object lvRef = Search(Name);
            if (!this.ContainsKey(Name)) {
                base.Add(Name, Object);
            }
            return lvRef;
        }


        /// <summary>
        /// Search Item on item table and return its object
        /// </summary>
        /// <param name="Name"></param>
        /// <returns></returns>
        public Object Search(String Name) {
            return this.ContainsKey(Name) ? this[Name] : null;
        }
    }
}
