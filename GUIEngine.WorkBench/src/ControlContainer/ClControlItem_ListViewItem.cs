/*
 * Extends the Windows Forms ListViewItem so it can be handed out as the application's item
 * interface; the explicit interface members forward to the inherited properties of the same name.
 * The static converter copies an existing ListViewItem into this type. The copy then reports the
 * source's hash code, so it hashes the same as the source.
 */
using System;
using System.Collections;
using System.Windows.Forms;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Summary description for ClControlItem_ListViewItem.
	/// </summary>
	public class ClControlItem_ListViewItem : ListViewItem, IControlItem_ListViewItem
	{
		#region Fields
		/// <summary>
		/// Set only by ClControlItem_ListViewItemFromListViewItem. While it is false, GetHashCode
		/// uses the base hash, so the initial -1 in hashCode is never returned.
		/// </summary>
		private bool customHashing;
		private int hashCode = -1;
		#endregion
		#region Properties
		public IList SubItems{
			get{
				return base.SubItems;
			}
		}
		#endregion

		public ClControlItem_ListViewItem(){
		}			

		public override int GetHashCode(){
			if(customHashing){
				return hashCode;
			}else{
				return base.GetHashCode();
			}
		}

		/// <summary>
		/// Copies text and Tag, appends a copy of each of li's sub-items after the first to the new
		/// item, and fixes the hash code to li's.
		/// </summary>
		public static ClControlItem_ListViewItem ClControlItem_ListViewItemFromListViewItem(ListViewItem li){
			ClControlItem_ListViewItem ret = new ClControlItem_ListViewItem(li.Text);
			ret.Tag = li.Tag;
			for(int i = 1; i < li.SubItems.Count; i++){
				ListViewItem.ListViewSubItem subItemI = li.SubItems[i];
				ret.SubItems.Add(new ListViewItem.ListViewSubItem(ret, subItemI.Text, subItemI.ForeColor, subItemI.BackColor, subItemI.Font));
			}
			ret.customHashing = true;
			ret.hashCode = li.GetHashCode();
			return ret;
		}
		#region Constructors
		public ClControlItem_ListViewItem(string txt): base(txt){
		}
		public ClControlItem_ListViewItem(string[] items): base(items){}
		public ClControlItem_ListViewItem(string txt, int imgIndex): base(txt, imgIndex){}
		/// <summary>
		/// The strings are first turned into ClControlItem_ListViewSubItem objects. The array built
		/// by ConvertToSubItems has that runtime type, so both casts pass it through unchanged to
		/// the base constructor.
		/// </summary>
		public ClControlItem_ListViewItem(string[] items, int imgIndex): base(ClControlItem_ListViewItem.ConvertToSubItems(items) as ClControlItem_ListViewSubItem[], imgIndex){}
		public ClControlItem_ListViewItem(string[] items, int imgIndex, Color fColor, Color bColor, Font ft): base(items, imgIndex, fColor, bColor, ft){}
		public ClControlItem_ListViewItem(object[] items, int imgIndex): base(items as ClControlItem_ListViewSubItem[], imgIndex){
			// Only arrays whose runtime type is ClControlItem_ListViewSubItem[] are accepted; for
			// any other object array the body throws.
			if(!(items is ClControlItem_ListViewSubItem[]))
				throw new System.Exception();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Converts an Array of strings into an array of IControlItem_ListViewSubItems
		/// </summary>
		/// <param name="items">An array of strings which will be converted to subItems. The first item will be the Text from the item.</param>
		/// <returns>An array of IControlItem_ListViewSubItems</returns>
		private static IControlItem_ListViewSubItem[] ConvertToSubItems(string[] items){
			// Each string becomes one sub-item in order, so an array of "a" and "b" yields two
			// sub-items with those texts; an empty array yields an empty result.
			ClControlItem_ListViewSubItem[] constructedSubItems = new ClControlItem_ListViewSubItem[items.Length];
			for(int i = 0; i < items.Length; i++){
				ClControlItem_ListViewSubItem subItem = new ClControlItem_ListViewSubItem();
				subItem.Text = items[i];
				constructedSubItems[i] = subItem;
			}
			return constructedSubItems;
		}
		#endregion
		#region Delegate Implementations for IControlItem_ListViewItem
		Font IControlItem_ListViewItem.Font{
			get{
				return Font;
			}
			set{
				Font = value;
			}
		}

		Color IControlItem_ListViewItem.BackColor{
			get{
				return BackColor;
			}
			set{
				BackColor = value;
			}
		}

		Color IControlItem_ListViewItem.ForeColor{
			get{
				return ForeColor;
			}
			set{
				ForeColor = value;
			}
		}

		bool IControlItem_ListViewItem.Selected{
			get{
				return Selected;
			}
			set{
				Selected = value;
			}
		}

		object IControlItem_ListViewItem.Tag{
			get{
				return Tag;
			}
			set{
				Tag = value;
			}
		}

		string IControlItem_ListViewItem.Text{
			get{
				return Text;
			}
			set{
				Text = value;
			}
		}

		int IControlItem_ListViewItem.Index{
			get{
				return Index;
			}
		}

		int IControlItem_ListViewItem.ImageIndex{
			get{
				return ImageIndex;
			}
			set{
				ImageIndex = value;
			}
		}
		#endregion
	}
}
