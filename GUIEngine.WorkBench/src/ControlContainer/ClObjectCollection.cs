using System;
using System.Windows.Forms;
using System.Collections;
using GUIEngine;

namespace GUIEngine.WorkBench.ControlContainer
{
    //
    // Represents the collection of items of ClComboBox object.
    //
    public class ClObjectCollection : IEnumerable, IObjectCollection
    {
        private ComboBox.ObjectCollection internalObject;
        // Get reference of NativeObject.
        internal ComboBox.ObjectCollection NativeObject
        {
            get { return internalObject; }
        }

        // Constructor.
        public ClObjectCollection(ComboBox.ObjectCollection collection)
        {
            this.internalObject = collection;
        }

        // Constructor, creates a new collection for the given ClComboBox.
        public ClObjectCollection(IComboBox comboOwner)
        {
            ClComboBox tmpObj = comboOwner as ClComboBox;
            this.internalObject = new ComboBox.ObjectCollection(tmpObj.NativeObject);
        }

        // Represents the item in the collection at the specified index.
        public object this[int index]
        {
            get
            {
                return internalObject[index];
            }
            set
            {
                internalObject[index] = value;
            }
        }

        // Represents the items count in collection.
        public int Count
        {
            get { return internalObject.Count; }
        }

        // Add an item in the ClComboBox.
        public int Add(object item)
        {
            return internalObject.Add(item);
        }

        // Add items in the ClComboBox.
        public void AddItems(object[] items)
        {
            foreach (object one in items)
                Add(one);
        }

        // Remove all items from the ClComboBox.
        public void Clear()
        {
            internalObject.Clear();
        }

        // Returns an enumerator that can iterate through the ClComboBox.
        public IEnumerator GetEnumerator()
        {
            return internalObject.GetEnumerator();
        }

        // Determines whether the specified item is located within the ClComboBox.
        public bool Contains(object value)
        {
            return internalObject.Contains(value);
        }

        // Copies the ClComboBox to an existing one-dimensional Array, starting at the specified array index.
        public void CopyTo(object[] destination, int arrayIndex)
        {
            internalObject.CopyTo(destination, arrayIndex);
        }

        // Returns the zero-based index of the specified item in the ClComboBox.
        public int IndexOf(object value)
        {
            return internalObject.IndexOf(value);
        }

        // Inserts an item into the ClComboBox at the specified index.
        public void Insert(int Index, object item)
        {
            internalObject.Insert(Index, item);
        }

        // Removes the item from the ClComboBox.
        public void Remove(object value)
        {
            internalObject.Remove(value);
        }

        // Removes the item at the specified index within the ClComboBox.
        public void RemoveAt(int Index)
        {
            internalObject.RemoveAt(Index);
        }
    }
}
