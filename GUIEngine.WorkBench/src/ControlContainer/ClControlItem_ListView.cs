/*
 * Builds and owns a Windows Forms ListView behind the application's list interface, inheriting
 * common control state from ClControlItem. The constructor creates the control and wires its Click
 * and DoubleClick events to private handlers. Those handlers repackage each event with ID and NAME
 * parameters, plus the first selected item's TAG on double-click, before calling subscribers.
 * Items and Columns return fresh wrappers over the list's own collections on every read. The
 * AddNewItem helpers go through Items, so they get the same thread marshalling as Items.Add.
 */
using System;
using System.Windows.Forms;
using System.Collections;
using GUIEngine.WorkBench.ControlEventArgs;

namespace GUIEngine.WorkBench.ControlContainer{
	/// <summary>
	/// The ClControlItem_ListView class is ment to implement the listview interface 
	/// to an actual .NET object.
	/// </summary>
	public class ClControlItem_ListView : ClControlItem, IControlItem_ListView{
		#region Fields
		/// <summary>
		/// The same object as the base class's Control, cast once so the members below need no
		/// casts; it is assigned only in the constructor.
		/// </summary>
		private System.Windows.Forms.ListView InternalListView;
		/// <summary>
		/// Subscriber lists kept by hand. The event accessors combine and remove delegates here,
		/// and the private handlers invoke them.
		/// </summary>
		private EventItemClickDelegate itemClickHandler;
		private EventItemDoubleClickDelegate itemDoubleClickHandler;
		/// <summary>
		/// Holds the wrapper last given to ImageList so the getter can return it, since the control
		/// itself only keeps the underlying image list.
		/// </summary>
		private IControlItem_ImageList InternalImageList;
		#endregion

		#region Events
		#region Click ListManage
		/// <summary>
		/// Handles the Event when the Click Event happended.
		/// </summary>
		public event EventItemClickDelegate ListViewItem_Click
		{
			add
			{
				this.itemClickHandler = (EventItemClickDelegate)System.Delegate.Combine(this.itemClickHandler, value);
			}
			remove
			{
				this.itemClickHandler = (EventItemClickDelegate)System.Delegate.Remove(this.itemClickHandler, value);
			}
		}
		
		/// <summary>
		/// The parameters carry this wrapper's ID and Name, not anything about the clicked item.
		/// Any exception, including one thrown by a subscriber, is caught and dropped, so it never
		/// reaches the control's event.
		/// </summary>
		private void ListView_Click(object sender, System.EventArgs e){
			try{
				EventElementParams oParams = new EventElementParams();
				oParams.Add("ID", this.ID);
				oParams.Add("NAME", this.Name);
				if(this.itemClickHandler != null)
					this.itemClickHandler(sender, new ControlEventArgs.ClEventArgs(e), oParams);
			}
			catch(Exception ex){
			
			}
		}
		#endregion
		#region DoubleClick ListView
		/// <summary>
		/// Handles the Event when the DoubleClick Event happended.
		/// </summary>
		public event EventItemDoubleClickDelegate ListViewItem_DoubleClick
		{
			add
			{
				this.itemDoubleClickHandler = (EventItemDoubleClickDelegate)System.Delegate.Combine(this.itemDoubleClickHandler, value);
			}
			remove
			{
				this.itemDoubleClickHandler = (EventItemDoubleClickDelegate)System.Delegate.Remove(this.itemDoubleClickHandler, value);
			}
		}

		private void ListView_DoubleClick(object sender, System.EventArgs e){
			try{
				EventElementParams oParams = new EventElementParams();
				oParams.Add("ID", this.ID);
				oParams.Add("NAME", this.Name);
				// With no selection the handler returns before calling subscribers, so a
				// double-click on empty space raises nothing.
				if(this.InternalListView.SelectedItems.Count == 0) return;
				// Only the first selected item's Tag is passed, even when several items are
				// selected.
				oParams.Add("TAG", this.InternalListView.SelectedItems[0].Tag);
				if(this.itemDoubleClickHandler != null)
					this.itemDoubleClickHandler(sender, new ControlEventArgs.ClEventArgs(e), oParams);
			}
			catch(Exception ex){

			}
		}

		#endregion
		#endregion
		#region Constructors

		/// <summary>
		/// Chains to the main constructor with null strings and -1 as the ID.
		/// </summary>
		public ClControlItem_ListView(): this(null, null, null, -1)
		{}

		public ClControlItem_ListView(string Name, string Text, string Context, short Type)
		{
			// The Type argument becomes the ID reported in the click and double-click parameters.
			this.ID = Type;
			this.Name = Name;
			this.Text = Text;
			this.Context = Context;
			this.Visible = true;
			this.Control = new ListView();
			this.Name = Name;
			this.needsDocking = true;
			this.InternalListView = this.Control as ListView;
			// The handlers are attached once here and are not detached anywhere in this class, so
			// events flow for the life of the control.
			this.InternalListView.Click += new System.EventHandler(this.ListView_Click);
			this.InternalListView.DoubleClick += new System.EventHandler(this.ListView_DoubleClick);
			this.InternalListView.Alignment = ListViewAlignment.Left;
		}
		#endregion
		#region Methods
		/// <summary>
		/// AutoResize a listView column's width to either fit the contents, the header size or nothing.
		/// </summary>
		/// <param name="columnIndex">The columnIndex</param>
		/// <param name="rs">How the column will be resised</param>
		public void AutoResizeColumn(int columnIndex, IColumnHeaderAutoResizeStyle rs)
		{
            if(InternalListView == null)
                return;
			// Each interface value maps to the Windows Forms value of the same name; any other
			// value leaves the column unchanged.
			switch(rs){
				case IColumnHeaderAutoResizeStyle.ColumnContent:
					InternalListView.AutoResizeColumn(columnIndex, ColumnHeaderAutoResizeStyle.ColumnContent);
				break;
				case IColumnHeaderAutoResizeStyle.HeaderSize:
					InternalListView.AutoResizeColumn(columnIndex, ColumnHeaderAutoResizeStyle.HeaderSize);
				break;
				case IColumnHeaderAutoResizeStyle.None:
					InternalListView.AutoResizeColumn(columnIndex, ColumnHeaderAutoResizeStyle.None);
				break;
			}
		}
		/// <summary>
		/// Sets location and size to prepare the component for population.
		/// </summary>
		/// <param name="location">The location where the component wil be drawn</param>
		/// <param name="size">The size of the component</param>
		public override void InitForPopulation(IPoint location, ISize size)
		{
			this.Location = location;
			this.Size = size;
		}
		/// <summary>
		/// Gets a Collection of the selected Items.
		/// </summary>
		/// <remarks>A Collection of ListViewItem objects.</remarks>
		public System.Collections.ICollection SelectedItems{
			get{
				return this.InternalListView.SelectedItems;
			}
		}
		/// <summary>
		/// Sets the Top Item from the List.
		/// </summary>
		/// <param name="idx">The index of the top item</param>
		public void SetTopItem(int idx){
			// Indexes outside 0 to Count-1 are ignored, so SetTopItem(5) on a five-item list does
			// nothing.
			if(idx >= 0 && idx <  this.InternalListView.Items.Count)
				this.InternalListView.TopItem = this.InternalListView.Items[idx];
		}
		/// <summary>
		/// Gets the TopItem Index
		/// </summary>
		/// <returns>Returns the index of the TopItem</returns>
		public int GetTopItemIndex(){
			// Returns -1 whenever the control reports no top item.
			if(this.InternalListView.TopItem == null) return -1;
			return this.InternalListView.TopItem.Index;
		}
		/// <summary>
		/// Items is the collection of itsems in the list.
		/// </summary>
		public IControlItem_ListViewItemCollection Items{
			get{
				// Each read builds a new wrapper, but every wrapper holds the list's own Items, so
				// additions through any of them appear in the control.
				return new ClControlItem_ListViewItemCollection(this.InternalListView.Items, this.InternalListView);
			}
		}
		/// <summary>
		/// Columns is the collection of columns headers in the list.
		/// </summary>
		public IControlItem_ColumnHeaderCollection Columns{
			get{
				return new ClControlItem_ColumnHeaderCollection(this.InternalListView.Columns, this.InternalListView);
			}
		}
		/// <summary>
		/// Display gridlines in list
		/// </summary>
		public bool GridLines{
			get{
				return this.InternalListView.GridLines;
			}
			set{
				this.InternalListView.GridLines = value;
			}
		}

		/// <summary>
		/// Gets or sets if the Control is Enabled.
		/// </summary>
		/// <remarks>Boolean, true if it's Enabled, false if Disabled.</remarks>
		public bool Enabled{
			get{
				return this.InternalListView.Enabled;
			}
			set{
				this.InternalListView.Enabled = value;
			}
		}
		/// <summary>
		/// Gets or Sets if the list is scrollable.
		/// </summary>
		public bool Scrollable{
			get{
				return this.InternalListView.Scrollable;
			}
			set{
				this.InternalListView.Scrollable = value;
			}
		}
		/// <summary>
		/// Indicates wether the Items Subitems can display their content.
		/// </summary>
		public bool FullRowSelect{
			get{
				return this.InternalListView.FullRowSelect;
			}
			set{
				this.InternalListView.FullRowSelect = value;
			}
		}
		/// <summary>
		/// Ensures the item at the given index is visible, invoking on the control's thread when needed.
		/// </summary>
		/// <param name="item">The index of the item</param>
		public void EnsureVisible(int item){
			// A call from another thread is sent to the control's thread with Invoke, which blocks
			// until the call is done. The delegate re-enters this method, which then takes the
			// direct branch.
			if(!this.InternalListView.InvokeRequired){
				this.InternalListView.EnsureVisible(item);
			}else{
				EnsureVisibleDelegate delCall = new EnsureVisibleDelegate(this.EnsureVisible);
				this.InternalListView.Invoke(delCall, new object[]{item});
			}
		}
		/// <summary>
		/// Gets or Sets if the the list autoarranges it's components
		/// </summary>
		/// <remarks></remarks>
		public bool AutoArrange{
			get{
				return this.InternalListView.AutoArrange;
			}
			set{
				this.InternalListView.AutoArrange = value;
			}
		}
		/// <summary>
		/// Gets the number of Items
		/// </summary>
		public int ItemsCount{
			get{
				return this.InternalListView.Items.Count;
			}
		}
		/// <summary>
		/// Gets or Sets the view type for this list
		/// </summary>
		public View View{
			get{
				return EnumTranslation.I2W_View(this.InternalListView.View);
			}
			set{
				this.InternalListView.View = EnumTranslation.W2I_View(value);
			}
		}
		/// <summary>
		/// Gets or Sets the ColumnHeader's Style
		/// </summary>
		public ColumnHeaderStyle HeaderStyle{
			get{
				return EnumTranslation.I2W_ColumnHeaderStyle(this.InternalListView.HeaderStyle);
			}
			set{
				this.InternalListView.HeaderStyle = EnumTranslation.W2I_ColumnHeaderStyle(value);
			}
		}
		/// <summary>
		/// Gets or Sets the ImageList object
		/// </summary>
		public IControlItem_ImageList ImageList{
			get{
				return this.InternalImageList;
			}
			set{
				InternalImageList = value;
				// Both the small and the large image list get the same images, so icons follow
				// whichever view is chosen.
				this.InternalListView.SmallImageList = (value as ClControlItem_ImageList).ImageList;
				this.InternalListView.LargeImageList = (value as ClControlItem_ImageList).ImageList;
			}
		}
		/// <summary>
		/// Suspends the layout so we can resise or relocate this.
		/// </summary>
		public void SuspendLayout(){
			if(this.InternalListView != null)
				this.InternalListView.SuspendLayout();
		}
		/// <summary>
		/// Resumes the layout to redo the calcs.
		/// </summary>
		public void ResumeLayout(){
			if(this.InternalListView != null)
				this.InternalListView.ResumeLayout();
		}
		
		/// <summary>
		/// Sets a new Item to the List
		/// </summary>
		/// <returns>The item that has been created.</returns>
		public IControlItem_ListViewItem AddNewItem()
		{
			// Goes through Items.Add, so the add is marshalled to the control's thread when
			// needed, and returns whatever that Add returns.
			IControlItem_ListViewItem lvItem = new ClControlItem_ListViewItem();
			return this.Items.Add(lvItem);
		}
		/// <summary>
		/// Sets a new Item to the List with the specified text added.
		/// </summary>
		/// <param name="itemText">The text to be added to the item.</param>
		/// <returns>The item that has been created.</returns>
		public IControlItem_ListViewItem AddNewItem(string itemText)
		{
			return this.Items.Add(itemText);
		}

		/// <summary>
		/// Sets and adds a new subItem by adding it to the parent item.
		/// </summary>
		/// <param name="parentItem">The parent item that owns the new subitem</param>
		/// <returns>The subItem that has been created.</returns>
		public IControlItem_ListViewSubItem AddNewSubItem(IControlItem_ListViewItem parentItem)
		{
			IControlItem_ListViewSubItem subItem = new ClControlItem_ListViewSubItem();
			// The sub-item goes straight into the parent's SubItems list without thread
			// marshalling, and the same instance is returned.
			parentItem.SubItems.Add(subItem);
			return subItem;
		}
		#endregion
		#region Delegates
		/// <summary>
		/// Signature matches EnsureVisible(int) so the method can be invoked on the control's
		/// thread.
		/// </summary>
		private delegate void EnsureVisibleDelegate(int item);
		#endregion
	}
}
