/*
 * Adds interface-typed Add methods to a list view's item collection, wrapping the collection it is
 * given together with its owning ListView. Every add ends in Add(IControlItem_ListViewItem), which
 * moves the call onto the owner's thread before inserting.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer{
	/// <summary>
	/// Summary description for ClControlItem_ListViewItemCollection.
	/// </summary>
	public class ClControlItem_ListViewItemCollection : System.Windows.Forms.ListView.ListViewItemCollection, IControlItem_ListViewItemCollection{
		private System.Windows.Forms.ListView.ListViewItemCollection internalCollection;
		private System.Windows.Forms.ListView listview;
		
		public ClControlItem_ListViewItemCollection(System.Windows.Forms.ListView.ListViewItemCollection itemCollection, System.Windows.Forms.ListView owner): base(owner){
			this.internalCollection = itemCollection;
			this.listview = owner;
		}

		public new IControlItem_ListViewItem Add(string Text){
			IControlItem_ListViewItem newItem = new ClControlItem_ListViewItem(Text);
			return this.Add(newItem);
		}	

		public new IControlItem_ListViewItem Add(string Name, int ImageIndex){
			IControlItem_ListViewItem newItem = new ClControlItem_ListViewItem(Name, ImageIndex);
			return this.Add(newItem);
		}

		/// <summary>
		/// Off the control's thread, the call is sent through Invoke back to this same method,
		/// which blocks until the item is added and returns its result. Items that are not
		/// ClControlItem_ListViewItem are not added and yield null.
		/// </summary>
		public new IControlItem_ListViewItem Add(IControlItem_ListViewItem lvItem){
			if(!this.listview.InvokeRequired){
				if(lvItem is ClControlItem_ListViewItem)
					return this.internalCollection.Add(lvItem as ClControlItem_ListViewItem) as IControlItem_ListViewItem;
			}else{
				AddListviewDeletegate addDelegate = new AddListviewDeletegate(this.Add);
				return this.listview.Invoke(addDelegate, new object[]{lvItem}) as IControlItem_ListViewItem;
			}
			return null;
		}

		/// <summary>
		/// Returns the new item's Index, or -1 for objects that are not list items.
		/// </summary>
		public new int Add(object obj){
			if (obj is IControlItem_ListViewItem){
				IControlItem_ListViewItem lvit = this.Add(obj as IControlItem_ListViewItem);
				if (lvit != null)
					return lvit.Index;
			}
			return -1;
		}

		private delegate IControlItem_ListViewItem AddListviewDeletegate(IControlItem_ListViewItem lvItem);
	}
}
