/*
 * Keeps item states in a table sorted by index ID and tracks the largest ID in use, which Add,
 * Remove and both AddRange methods keep current through updateMaxID. StateDescriptor exposes the
 * table itself, and its setter replaces the contents from a Hashtable. The collection members pass
 * straight to the SortedDictionary, so Keys, Values and enumeration run in ascending index order.
 * AssociatedType is ItemTable for every instance, whichever constructor built it.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using ObjectStore.state;


namespace ObjectStore.state
{
    /// <summary>
    /// This class is used to create ItemTable from ItemTableState.
    /// </summary>
    public class ItemTableState : IDescriptableState, IDescriptableStateGeneric<Object>, ICloneable
    {
        /// <summary>
        /// Set per instance, so every constructor reports ItemTable as the AssociatedType.
        /// </summary>
        private Type m_oAssociatedType = typeof(ItemTable);

        private int m_iStructureID = -1;
        private int m_iIndexID = 0;
        private int m_iTypeID = ItemTable.TYPEID;
        private SortedDictionary<int, IDescriptableItemState> m_oTable = new SortedDictionary<int, IDescriptableItemState>();
        /// <summary>
        /// Starts at -1 for an empty table and is raised by Add, AddRange and the indexer setter;
        /// Clear resets it to -1.
        /// </summary>
        private int m_iMaxIndexID = -1;


        /// <summary>
        /// On add, raises the max only when val is larger. On remove, recomputes only when the
        /// removed ID was the max: keys {2,5,9} after removing 9 give 5, and an empty table gives
        /// -1. It must run after the table has changed, since it reads the current keys.
        /// </summary>
        private void updateMaxID(int val, bool add)
        {
            if (add)
            {
                if (val > m_iMaxIndexID)
                    m_iMaxIndexID = val;
            }
            else if (val == m_iMaxIndexID)
            {
                if (m_oTable.Count > 0)
                {
                    // SortedDictionary keys enumerate in ascending order, so the last element of
                    // the list is the largest key.
                    List<int> list = new List<int>(m_oTable.Keys);
                    m_iMaxIndexID = list[list.Count - 1];
                    list.Clear();
                    list = null;
                }
                else
                {
                    m_iMaxIndexID = -1;
                }
            }
        }

        /// <summary>
        /// Constructs ItemTableState.
        /// </summary>
        /// <param name="iIndexID">Indext ID.</param>
        public ItemTableState(int iIndexID)
        {
            m_iIndexID = iIndexID;
        }

        /// <summary>
        /// Constructs ItemTableState.
        /// </summary>
        /// <param name="iIndexID">Indext ID.</param>
        /// <param name="oList">ItemState to be added.</param>
        public ItemTableState(int iIndexID, SortedDictionary<int, IDescriptableItemState> oList)
        {
            m_iIndexID = iIndexID;

            // A null list skips filling, and the table starts empty.
            if (null != oList)
                AddRange(oList);

            m_oAssociatedType = typeof(ItemTable);
        }

        /// <summary>
        /// Get the maximum index ID.
        /// </summary>
        public int MaxIndexID { get { return m_iMaxIndexID; } }

        #region IDescriptableItemState Members

        /// <summary>
        /// Get/Set Structure ID.
        /// </summary>
        public int StructureID { get { return m_iStructureID; } set { m_iStructureID = value; } }

        /// <summary>
        /// Get/Set Index ID.
        /// </summary>
        public int IndexID { get { return m_iIndexID; } set { m_iIndexID = value; } }

        /// <summary>
        /// Get Type ID
        /// </summary>
        public int TypeID { get { return m_iTypeID; } }

        /// <summary>
        /// Get/Set StateDescriptor
        /// </summary>
        public object StateDescriptor
        {
            get
            {
                return m_oTable;
            }
            set
            {
                // A Hashtable adds its values through the ICollection overload of AddRange; a
                // SortedDictionary is copied first, since it may be this table itself.
                Hashtable oHash = value as Hashtable;
                SortedDictionary<int, IDescriptableItemState> oDict = value as SortedDictionary<int, IDescriptableItemState>;
                if (oHash == null && oDict == null)
                    throw new ArgumentException("Unsupported state descriptor.", "value");
                if (oDict != null)
                    oDict = new SortedDictionary<int, IDescriptableItemState>(oDict);
                Clear();
                if (oHash != null)
                    AddRange(oHash.Values);
                else
                    AddRange(oDict);
            }
        }

        /// <summary>
        /// Get Associated type
        /// </summary>
        public Type AssociatedType { get { return m_oAssociatedType; } }

        #endregion

        #region ICloneable Members

        public Object Clone()
        {
            // The new state shares the same item objects and index ID; StructureID is not carried
            // over and stays -1.
            return new ItemTableState(m_iIndexID, m_oTable);
        }

        #endregion

        #region IDictionary Members

        public IDescriptableItemState this[int iIndexID]
        {
            get
            {
                IDescriptableItemState re = null;
                // A missing key returns null instead of throwing KeyNotFoundException.
                if (!m_oTable.TryGetValue(iIndexID, out re))
                {
                    re = null;
                }

                return re;

            }
            set
            {
                // Adds or replaces directly, raising MaxIndexID when needed.
                m_oTable[iIndexID] = value;
                updateMaxID(iIndexID, true);
            }
        }

        public void Add(IDescriptableItemState oItem)
        {
            // Throws ArgumentException when an item with that index ID is already present, and the
            // max is then left as it was.
            m_oTable.Add(oItem.IndexID, oItem);
            updateMaxID(oItem.IndexID, true);
        }

        public void Remove(int iIndexID)
        {
            // Removing an absent ID leaves the table as it is, and updateMaxID changes nothing
            // unless that ID equals the current max.
            m_oTable.Remove(iIndexID);
            updateMaxID(iIndexID, false);
        }

        /// <summary>
        /// All or nothing: if any item's ID is already present, every item this call added is
        /// removed again and -1 is returned, otherwise 0. For example, with table {1}, adding IDs
        /// 2, 1, 3 adds 2 and 3, finds 1 taken, then removes 2 and 3. Repeated IDs inside the
        /// collection itself trigger the same rollback.
        /// </summary>
        public int AddRange(ICollection oCollection)
        {
            int re = 0;

            ArrayList oReserved = new ArrayList();
            foreach (IDescriptableItemState m_oItem in oCollection)
            {

                if (!m_oTable.ContainsKey(m_oItem.IndexID))
                {
                    m_oTable.Add(m_oItem.IndexID, m_oItem);
                    oReserved.Add(m_oItem.IndexID);
                    updateMaxID(m_oItem.IndexID, true);
                }
                else
                {
                    re = -1;
                }
            }

            if (re == -1)
            {
                foreach (int id in oReserved)
                {
                    // Each removal runs updateMaxID again, so the max falls back to the highest
                    // key that remains.
                    m_oTable.Remove(id);
                    updateMaxID(id, false);
                }
            }

            return re;
        }

        /// <summary>
        /// Unlike the ICollection overload, a key already in the table makes Add throw
        /// ArgumentException partway through, and the keys added before it stay.
        /// </summary>
        public void AddRange(SortedDictionary<int, IDescriptableItemState> oCollection)
        {

            foreach (int m_oItem in oCollection.Keys)
            {
                m_oTable.Add(m_oItem, oCollection[m_oItem]);
                updateMaxID(m_oItem, true);
            }
        }

        public void Clear()
        {
            m_oTable.Clear();
            m_iMaxIndexID = -1;
        }

        public ICollection Keys { get { return m_oTable.Keys; } }
        public ICollection Values { get { return m_oTable.Values; } }

        public bool ContainsKey(int key)
        {
            return m_oTable.ContainsKey(key);
        }

        public bool ContainsValue(IDescriptableItemState val)
        {
            return m_oTable.ContainsValue(val);
        }

        public bool TryGetValue(int index, out IDescriptableItemState val)
        {
            return m_oTable.TryGetValue(index, out val);
        }
        #endregion

        #region ICollection Members

        public int Count { get { return m_oTable.Count; } }

        public bool IsSynchronized { get { return false; } }

        public void CopyTo(Array array, int index)
        {
            if (array == null)
                throw new ArgumentNullException("array");

            if (index < 0)
                throw new ArgumentOutOfRangeException("index");

            if (array.Rank != 1)
                throw new ArgumentException("array is multidimensional.");

            if (index > array.Length)
                throw new ArgumentException("index is equal to or greater than the length of array.");

            // Needs room for every entry from index onward: 3 entries in a length-5 array allow
            // index up to 2.
            if ((array.Length - index) < Count)
                throw new ArgumentException(
                "The number of elements in the source BiDirectionalHashtable is greater than the available space from index to the end of the destination array.");


            int i = index;
            // Each element written is a KeyValuePair<int, IDescriptableItemState>, as yielded by
            // enumerating the SortedDictionary.
            foreach (Object oP in m_oTable)
            {
                array.SetValue(oP, i);
                i++;
            }
        }

        public object SyncRoot { get { return ((ICollection)m_oTable).SyncRoot; } }

        #endregion

        #region IEnumerable Members

        /// <summary>
        /// Returns enumerator object
        /// </summary>
        /// <returns></returns>
        public IEnumerator GetEnumerator()
        {
            // Yields KeyValuePair entries in ascending key order; changing the table while
            // enumerating invalidates the enumerator.
            return m_oTable.GetEnumerator();
        }
        #endregion


    }
}
