/*
 * Exposes a ListBox's item collection through IListBoxObjectCollection and forwards each call to
 * the live ListBox.ObjectCollection. The wrapped collection belongs to the list box, so changes
 * made here appear in that list box, and changes made through the list box appear here.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ListBoxObjectCollection.
	/// </summary>
	public class ListBoxObjectCollection : System.Collections.IEnumerable,IListBoxObjectCollection
	{
		private ListBox.ObjectCollection internalObject;

		internal ListBox.ObjectCollection NativeObject
		{
			get{return internalObject;}
		}

		public ListBoxObjectCollection(ListBox.ObjectCollection collection)
		{
			 internalObject = collection;
		}

		/// <summary>
		/// listOwner must be a ClListBox; the wrapper then works on that list box's Items.
		/// </summary>
		public ListBoxObjectCollection(IListBox listOwner)
		{
			ClListBox cListOwner = listOwner as ClListBox;
			internalObject = cListOwner.NativeObject.Items;
		}

		public object this[int index]
		{
			get{return internalObject[index];}
			set{internalObject[index] = value;}
		}
		public int Count
		{
			get{return internalObject.Count;}
		}

		/// <summary>
		/// Returns the index at which the item was placed.
		/// </summary>
		public int Add(object item)
		{
			return internalObject.Add(item);
		}

		/// <summary>
		/// Adds the items one at a time in array order. Duplicates are added again, and a null
		/// array throws when the loop starts.
		/// </summary>
		public void AddItems(object[] items)
		{
			foreach(object ob in items)
				this.Add(ob);
		}

		public void Clear()
		{
			internalObject.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return internalObject.GetEnumerator();
		}

		public bool Contains(object value)
		{
			return internalObject.Contains(value);
		}

		public void CopyTo(object[] destination, int arrayIndex)
		{
			internalObject.CopyTo(destination,arrayIndex);
		}

		public int IndexOf(object value)
		{
			return internalObject.IndexOf(value);
		}

		public void Insert(int Index, object item)
		{
			internalObject.Insert(Index,item);
		}

		public void Remove(object value)
		{
			internalObject.Remove(value);
		}

		public void RemoveAt(int Index)
		{
			internalObject.RemoveAt(Index);
		}
	}
}
