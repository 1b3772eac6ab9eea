/*
 * Keeps an ordered list of ChangedStateDescriptor entries behind an AddEnabled flag. While the
 * flag is false, Add and Insert drop entries without error, but Clear, RemoveAt and Reverse still
 * change the list. Clone makes a new list holding the same descriptor references.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;

namespace ObjectStore.state
{
    public class ObjectStateList : ICloneable
    {
        private List<ChangedStateDescriptor> myStateList = new List<ChangedStateDescriptor>();

        private bool m_bAddEnabled = true;

        public ObjectStateList()
        {
            
        }

        public ChangedStateDescriptor Get(int index)
        {
            return myStateList[index];
        }

        /// <summary>
        /// Returns the live internal list, not a copy, so adding through it bypasses AddEnabled.
        /// </summary>
        public List<ChangedStateDescriptor> GetList()
        {
            return myStateList;
        }

        public void Add(ChangedStateDescriptor oSD)
        {
            if( m_bAddEnabled )
                myStateList.Add(oSD);
        }

        /// <summary>
        /// Allocated slots of the underlying list, not the entry count; use Count for that.
        /// </summary>
        public int Capacity
        {
            get { return myStateList.Capacity; }
        }

        public void Clear()
        {
            myStateList.Clear();
        }

        public object Clone()
        {
            ObjectStateList oSL = new ObjectStateList();

            List<ChangedStateDescriptor> list = GetList();

            for(int i = 0 ; i < list.Count ; i ++ )
            {
                oSL.Add( list[i] );
            }
            // The flag is copied only after the entries are added; copying it first would leave a
            // disabled source's clone empty.
            oSL.AddEnabled = m_bAddEnabled;
            return oSL;
        }

        public int Count
        {
            get { return myStateList.Count; }
        }

        public System.Collections.IEnumerator GetEnumerator()
        {
            return myStateList.GetEnumerator();
        }

        public void Insert(int index, ChangedStateDescriptor oSD)
        {
            if( m_bAddEnabled )
                myStateList.Insert(index, oSD);
        }

        public void RemoveAt(int index)
        {
            myStateList.RemoveAt(index);
        }

        public void Reverse()
        {
            myStateList.Reverse();
        }

        public bool AddEnabled
        {
            get { return m_bAddEnabled; }
            set { m_bAddEnabled = value; }
        }

    }
}
