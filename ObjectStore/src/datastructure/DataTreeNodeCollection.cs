/*
 * Holds the ordered children of one DataTreeNode and keeps each child's Parent in step with
 * membership. Adding a child sets its Parent to the owning node, and removing or clearing sets it
 * to null. Children are reached by index or by enumerating the underlying list.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace ObjectStore.datastructure
{
    public class DataTreeNodeCollection<T> : IEnumerable
        where T: class
    {
        private List<DataTreeNode<T>> mList = new List<DataTreeNode<T>>();
        private DataTreeNode<T> mOwner = null;

        /// <summary>
        /// Internal and requires an owner, so each collection is tied to exactly one node.
        /// </summary>
        internal DataTreeNodeCollection(DataTreeNode<T> owner)
        {
            if (null == owner) throw new ArgumentNullException("owner");

            mOwner = owner;
        }

        public void Add(DataTreeNode<T> rhs)
        {
            // The owner's DoesShareHierarchyWith decides. When it returns true, the node is
            // rejected before the list or its Parent changes.
            if (mOwner.DoesShareHierarchyWith(rhs))
                throw new InvalidOperationException("Cannot add an ancestor or descendant.");

            mList.Add(rhs);
            rhs.Parent = mOwner;
        }

        public void Remove(DataTreeNode<T> rhs)
        {
            mList.Remove(rhs);
            // Parent is set to null whether or not rhs was in the list.
            rhs.Parent = null;
        }

        public bool Contains(DataTreeNode<T> rhs)
        {
            return mList.Contains(rhs);
        }

        public void Clear()
        {
            // Parents are cleared while the list still holds the children, because the enumeration
            // runs over that list.
            foreach (DataTreeNode<T> curNode in this)
                curNode.Parent = null;

            mList.Clear();
        }

        public int Count
        {
            get { return mList.Count; }
        }

        public DataTreeNode<T> Owner
        {
            get { return mOwner; }
        }

        public DataTreeNode<T> this[int index]
        {
            get { return mList[index]; }
        }

        #region IEnumerable Members

        public IEnumerator GetEnumerator()
        {
            return mList.GetEnumerator();
        }

        #endregion
    }
}
