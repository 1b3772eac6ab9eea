using System;
using System.Collections.Generic;

namespace GUIEngine.WorkBench.ControlContainer {
    /// <summary>
    /// Context manager. Contains all Item's context and its Items
    /// </summary>
    class ClContextManager : Dictionary<String, ClContextItems> {
        /// <summary>
        /// Load context in Context table
        /// </summary>
        public ClContextItems Add(String Name) {
            ClContextItems lvRef = Search(Name);
            if (lvRef == null) {
                base.Add(Name, new ClContextItems());
                lvRef = Search(Name);
            }
            return lvRef;
        }


        /// <summary>
        /// Search a Context name and return its ContextItems
        /// </summary>
        /// <param name="Name">Context name</param>
        /// <returns>ContextItems thats contained the Context name</returns>
        public ClContextItems Search(String Name) {
            return this.ContainsKey(Name) ? this[Name] : null;
        }        
    }
}
