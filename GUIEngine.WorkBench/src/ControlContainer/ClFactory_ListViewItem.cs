/*
 * Creates list view items and subitems, with one overload per ClControlItem_ListViewItem
 * constructor it forwards to. Every call returns a new object, so callers own what they get.
 */
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClFactory_ListViewItem: IFactory_ListViewItem
	{
		public virtual IControlItem_ListViewItem NewItem() 
		{
			return new ClControlItem_ListViewItem();
		}
		public virtual IControlItem_ListViewItem NewItem(string txt) 
		{
			return new ClControlItem_ListViewItem(txt);
		}
		public virtual IControlItem_ListViewItem NewItem(string[] items) 
		{ 
			return new ClControlItem_ListViewItem(items);
		}
		public virtual IControlItem_ListViewItem NewItem(string txt, int imgIndex) 
		{ 
			return new ClControlItem_ListViewItem(txt, imgIndex);
		}
		public virtual IControlItem_ListViewItem NewItem(string[] items, int imgIndex) 
		{ 
			return new ClControlItem_ListViewItem(items, imgIndex);
		}
		/// <summary>
		/// Passes the foreground color, background color and font with the texts and image index in
		/// one call.
		/// </summary>
		public virtual IControlItem_ListViewItem NewItem(string[] items, int imgIndex, System.Drawing.Color fColor, System.Drawing.Color bColor, System.Drawing.Font ft) 
		{ 
			return new ClControlItem_ListViewItem(items, imgIndex, fColor, bColor, ft);
		}
		/// <summary>
		/// Takes object values rather than strings, forwarded with the image index.
		/// </summary>
		public virtual IControlItem_ListViewItem NewItem(object[] items, int imgIndex) 
		{ 
			return new ClControlItem_ListViewItem(items, imgIndex);
		}
		public virtual IControlItem_ListViewSubItem NewSubItem() 
		{
			return new ClControlItem_ListViewSubItem();
		}
		/// <summary>
		/// Unlike the other methods, the text is set through the Text property after a
		/// parameterless construction.
		/// </summary>
		public virtual IControlItem_ListViewSubItem NewSubItem(string txt) 
		{
			ClControlItem_ListViewSubItem obj = new ClControlItem_ListViewSubItem() ;
			if ( obj != null )
				obj.Text = txt;
			return obj;
		}
	}
}
