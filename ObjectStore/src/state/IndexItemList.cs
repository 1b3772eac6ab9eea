using System;
using System.Collections.Generic;
using ObjectStore.sets;

namespace ObjectStore.state
{
    /// <summary>
    /// Maintains the state of an index.  It specifically associates an index entry with its
    /// index id on the fly.  An index entry can essentially be an integer, string, float,
    /// bool, the list goes on.  This state manager allows rigid data types that maintain an
    /// index to manipulate associations of its index ids with the objects it is referencing.
    /// 
    /// The indentifiers are redundant, however it makes the code much less scary :)
    /// </summary>
    public class IndexItemList : Set<int,IDescriptableItemState>, ICloneable
    {
        /// <summary>
        /// Simple constructor to establish the internal state manager 
        /// </summary>
        public IndexItemList() : base() { }

        /// <summary>
        /// A constructor to duplicate an existing state 
        /// </summary>
        /// <param name="dict">The dictionary containing an index's state</param>
        public IndexItemList(IDictionary<int, IDescriptableItemState> dict)
            : base(dict)
        {
        }

        /// <summary>
        /// Retrieves the boolean value indicating that this index is empty
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return Count == 0;
            }
        }

        /// <summary>
        /// Retrieves the index id of the first item stored in this table
        /// </summary>
        public int FirstItemIndex 
        {
            get 
            {
                int retval = -1;

                // enusre that this is not empty
                if (IsEmpty)
                {
                    return retval;
                }

                // Iterate to break out on first value
                foreach (int key in this.Keys)
                {
                    retval = key;
                    break;
                }

                return retval;
            }
        }

        /// <summary>
        /// Retrieves the object state descriptor of the first item in this index
        /// </summary>
        public IDescriptableItemState FirstItem 
        {
            get
            {
                // Check if empty
                if (IsEmpty)
                    return null;

                // Retrieve the id
                int key = FirstItemIndex;

                // Ensure that the index was not wrong
                if (key != -1)
                {
                    // Return the first one
                    return this[key];
                }

                // Return null
                return null;
            }
        }

        public object Clone()
        {
            return new IndexItemList(this);
        }

        public new void Clear()
        {
            base.Clear();
        }
    }
}
