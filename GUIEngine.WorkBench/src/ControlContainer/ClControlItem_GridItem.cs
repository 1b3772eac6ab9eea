using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// This class is a wrapper for GridItem system class
    /// </summary>
    public class ClControlItem_GridItem : IControlItem_GridItem
    {
        private GridItem internalObject;

        internal GridItem NativeObject
        {
            get
            {
                return internalObject;
            }
        }

        public ClControlItem_GridItem()
        {
        }

        public ClControlItem_GridItem(System.Windows.Forms.GridItem item)
        {
            internalObject = item;
        }

        public ClControlItem_GridItem(object item)
        {
            internalObject = item as GridItem;
        }

        public object Value { get { return internalObject.Value; } }

        public GridItemType GridItemType { get { return EnumGridItemType.I2W_PropertyTabScope(internalObject.GridItemType); } }

        public IControlItem_GridItem Parent { get { return internalObject.Parent == null ? null : new ClControlItem_GridItem(internalObject.Parent); } }

        public PropertyDescriptor PropertyDescriptor { get { return internalObject.PropertyDescriptor; } }

        public IControlItem_GridItemCollection GridItems { get { return new ClControlItem_GridItemCollection(internalObject.GridItems); } }
    }

    /// <summary>
    /// This class is a wrapper for System.Windows.Forms.GridItemCollection class
    /// </summary>
    public sealed class ClControlItem_GridItemCollection : IControlItem_GridItemCollection
    {
        private GridItemCollection internalObject;

        public ClControlItem_GridItemCollection(GridItemCollection ownerItem)
        {
            this.internalObject = ownerItem;
        }

        /// <summary>
        /// Gets the number of grid entries contained in this collection.
        /// </summary>
        /// <value>The number of grid entries contained in this collection.</value>
        public int Count { get { return internalObject.Count; } }

        /// <summary>
        /// Gets the grid item at the specified index within this collection.
        /// </summary>
        /// <param name="index">The index of the grid item to retrieve.</param>
        /// <value>The grid item at the specified index within this collection.</value>
        public IControlItem_GridItem this[int index] { get { return new ClControlItem_GridItem(internalObject[index]); } }

        /// <summary>
        /// Gets the grid item with the specified label within this collection.
        /// </summary>
        /// <param name="label">The grid item label to retrieve.</param>
        /// <value>The grid item with the specified label within this collection.</value>
        public IControlItem_GridItem this[string label] { get { return new ClControlItem_GridItem(internalObject[label]); } }

        /// <summary>
        /// Returns an enumerator that can iterate through the grid entries
        /// contained in this collection.
        /// </summary>
        /// <returns>An System.Collections.IEnumerator that can iterate through the
        /// grid entries contained in this collection.</returns>
        public System.Collections.IEnumerator GetEnumerator() { foreach (GridItem item in internalObject) yield return new ClControlItem_GridItem(item); }
    }
}
