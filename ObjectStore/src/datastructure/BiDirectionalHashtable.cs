/*
 * A one-to-one map between keys and items, kept as two Hashtables that must always hold the same
 * pairs in opposite directions. Every change writes to or removes from both tables together.
 * AddItem drops any earlier pairing of the new key or item, so each key has one item and each item
 * one key. Count, Keys, enumeration, IsSynchronized and SyncRoot come from the key-to-item table,
 * while Values and CopyTo come from the item-to-key table.
 */
using System;
using System.Collections;

namespace ObjectStore.datastructure
{
    public class BiDirectionalHashtable : ICollection
    {
        private Hashtable keysToItems = new Hashtable();
        private Hashtable itemsToKeys = new Hashtable();

        public BiDirectionalHashtable()
        {
        }

        public void Clear()
        {
            keysToItems.Clear();
            itemsToKeys.Clear();
        }

        public bool Contains(object item)
        {
            return itemsToKeys.ContainsKey(item);
        }

        public bool ContainsKey(object key)
        {
            return keysToItems.ContainsKey(key);
        }

        public ICollection Keys
        {
            get
            {
                return keysToItems.Keys;
            }
        }

        public ICollection Values
        {
            get
            {
                return itemsToKeys.Keys;
            }
        }

        /// <summary>
        /// Example: with pairs k1-a and k2-b, AddItem(k1, b) removes a, which was k1's old item,
        /// and k2, which was b's old key. It then stores k1-b, leaving Count at 1. A null key or
        /// item throws ArgumentNullException from Hashtable.
        /// </summary>
        public void AddItem(object key, object item)
        {
            if (keysToItems.ContainsKey(key) || itemsToKeys.ContainsKey(item))
            {
                if (keysToItems.ContainsKey(key))
                    itemsToKeys.Remove(keysToItems[key]);
                if (itemsToKeys.ContainsKey(item))
                    keysToItems.Remove(itemsToKeys[item]);
                keysToItems.Remove(key);
                itemsToKeys.Remove(item);
            }
            keysToItems[key] = item;
            itemsToKeys[item] = key;
        }

        public void RemoveByKey(object key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            // An absent key gives null here, which is not passed to itemsToKeys.Remove, since
            // removing null would throw ArgumentNullException.
            object item = keysToItems[key];
            keysToItems.Remove(key);
            if (item != null)
                itemsToKeys.Remove(item);
        }

        public void RemoveByItem(object item)
        {
            if (item == null)
                throw new ArgumentNullException("item");

            object key = itemsToKeys[item];
            if (key != null)
                keysToItems.Remove(key);
            itemsToKeys.Remove(item);
        }

        public object GetKey(object item)
        {
            if (item == null)
                throw new ArgumentNullException("keitemy");

            // Returns null when the item is not present. GetItem likewise returns null for an
            // unknown key.
            return itemsToKeys[item];
        }

        public object GetItem(object key)
        {
            if (key == null)
                throw new ArgumentNullException("key");

            return keysToItems[key];
        }

        public bool IsSynchronized
        {
            get
            {
                return keysToItems.IsSynchronized;
            }
        }

        public int Count
        {
            get
            {
                return keysToItems.Count;
            }
        }

        /// <summary>
        /// Copies items only, not keys or pairs. Example: with Count 3, index 2 in a five-element
        /// array fits, but index 3 throws because only two slots remain.
        /// </summary>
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

            if (array.Length - index < Count)
                throw new ArgumentException("The number of elements in the source BiDirectionalHashtable is greater than the available space from index to the end of the destination array.");

            int arrayIndex = index;
            foreach (object item in itemsToKeys.Keys)
            {
                array.SetValue(item, arrayIndex);
                arrayIndex++;
            }
        }

        public object SyncRoot
        {
            get
            {
                return keysToItems.SyncRoot;
            }
        }

        /// <summary>
        /// Enumerates DictionaryEntry pairs of key and item, whereas CopyTo copies the items alone.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return keysToItems.GetEnumerator();
        }
    }
}
