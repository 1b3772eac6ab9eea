/*
 * Wraps a Toolbox control as a workbench control item: it creates the toolbox, subscribes to its
 * tab, item and resize events, and raises them again as its own events carrying an
 * EventElementParams bag of ID, name, tab index, selected item index and tag object. The
 * constructors call InitControl and then ItializeEvents, both virtual, so the wiring runs against
 * whatever toolbox the GroupBar property resolves to. Callers fill it with AddGroupBarTab and
 * AddGroupBarTabItem and later address groups and items by the string form of their tag objects.
 * The dragEnabled flag decides whether pressing an item starts drag-and-drop or raises
 * GroupBarItem_MouseDown.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObjectStore;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.Toolbox;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
    public class ClControlItem_GroupBar : ClControlItem, IControlItem_GroupBar
    {
        #region Constructors & Initialization...
        /// <summary>
        /// Passes a null name, text and context and an ID of -1, with dragging enabled, through the
        /// next constructor.
        /// </summary>
        public ClControlItem_GroupBar()
            :
            this(null, null, null, -1)
        {

        }

        public ClControlItem_GroupBar(string Name, string Text, string Context, short sType)
            :
            this(Name, Text, Context, sType, true)
        { 
        }

        /// <summary>
        /// Decides which handler ItializeEvents and DragEnabled attach to ItemMouseDown; it starts
        /// true and InitControl overwrites it with the EnableDrag argument.
        /// </summary>
        private bool dragEnabled = true;

        public ClControlItem_GroupBar(string Name, string Text, string Context, short sType, bool EnableDrag)
        {
            // InitControl must run first because it creates the toolbox that ItializeEvents
            // subscribes to; both are virtual, so a subclass's toolbox is the one that gets wired.
            InitControl(Name, Text, Context, sType, EnableDrag);
            ItializeEvents();
        }

        public virtual void InitControl(string Name, string Text, string Context, short sType, bool EnableDrag)
        {
            // sType becomes the ID that every raised event reports under the "ID" key.
            this.ID = sType;
            this.Text = Text;
            this.Context = Context;
            this.Visible = true;
            this.Control = new ToolBox();
            this.Name = Name;

            this.dragEnabled = EnableDrag;
            // GroupBar reads the control assigned above, so this line has to follow that
            // assignment.
            GroupBar.TabHeight = 18;

            base.needsDocking = true;
        }

        /// <summary>
        /// Subscribes exactly one of two ItemMouseDown handlers: with dragging on, pressing an item
        /// starts drag-and-drop and GroupBarItem_MouseDown is not raised.
        /// </summary>
        public virtual void ItializeEvents()
        {
            this.GroupBar.Click += new EventHandler(Bar_Click);
            if (!dragEnabled)
            {
                this.GroupBar.ItemMouseDown += new GUIEngine.Toolbox.ItemMouseEventHandler(Item_MouseDown);
            }
            else
            {
                this.GroupBar.ItemMouseDown += new ItemMouseEventHandler(gv_MouseDown);
            }
            this.GroupBar.ItemSelectionChanged += new ItemSelectionChangedHandler(Item_SelectionChanged);
            this.GroupBar.ItemMouseUp += new ItemMouseEventHandler(Item_MouseUp);
            this.GroupBar.TabSelectionChanged += new TabSelectionChangedHandler(Tab_SelectionChanged);
            this.GroupBar.ItemClick += new ItemClickHandler(GroupBar_ItemClick);

            // The resize handler keeps items one row wide while OneItemPerRow is on.
            this.GroupBar.Resize += new EventHandler(GroupBar_Resize);
        }

        public bool DragEnabled
        {
            get
            {
                return this.dragEnabled;
            }
            set
            {
                this.dragEnabled = value;
                // Both handlers are removed before one is added, so ItemMouseDown ends with
                // exactly one of them even when the same value is set twice; removing a handler
                // that was never added does nothing.
                if (this.dragEnabled)
                {
                    this.GroupBar.ItemMouseDown -= new ItemMouseEventHandler(Item_MouseDown);
                    this.GroupBar.ItemMouseDown -= new ItemMouseEventHandler(gv_MouseDown);
                    this.GroupBar.ItemMouseDown += new ItemMouseEventHandler(gv_MouseDown);
                }
                else
                {
                    this.GroupBar.ItemMouseDown -= new ItemMouseEventHandler(gv_MouseDown);
                    this.GroupBar.ItemMouseDown -= new ItemMouseEventHandler(Item_MouseDown);
                    this.GroupBar.ItemMouseDown += new ItemMouseEventHandler(Item_MouseDown);
                }
            }
        }
        /// <summary>
        /// Passes straight through to the toolbox's swapping of tabs by drag and drop.
        /// </summary>
        public bool TabDragEnabled
        {
            get
            {
                return this.GroupBar.AllowSwappingByDragDrop;
            }
            set
            {
                this.GroupBar.AllowSwappingByDragDrop = value;
            }
        }
        public bool OneItemPerRow 
        { 
            get {return this.GroupBar.ShowOnlyOneItemPerRow; }
            set
            {
                this.GroupBar.ShowOnlyOneItemPerRow = value;
                // Stretches the item width at once; GroupBar_Resize keeps it stretched after later
                // size changes.
                if (value)
                {
                    setAutoWidth();
                }
                    //necessário para tratarmos de colocar a toolBox à medida para caber numa linha
                    
            }
        }

        private void GroupBar_Resize(object sender, EventArgs e)
        {
            if (this.GroupBar.ShowOnlyOneItemPerRow)
            {
                setAutoWidth();
            }
        }

        /// <summary>
        /// Sets the large item width to the toolbox width less both margins and one extra pixel per
        /// side, keeping the height: width 200 with margins of 3 and 3 gives 200 - (3+1+3+1) = 192.
        /// </summary>
        private void setAutoWidth()
        {
            int w = this.GroupBar.Width - (this.GroupBar.Margin.Right + 1 + this.GroupBar.Margin.Left + 1);
            this.GroupBar.LargeItemSize = new Size(w, this.GroupBar.LargeItemSize.Height);
        }

        #endregion

        #region Events

        // Evento de MouseClck na toolbox
        public event EventGroupClickDelegate GroupBar_Click;
        // Evento de alteração na seleção do item da toolbox
        public event EventItemSelectionChanged GroupBarItem_SelectionChanged;
        // Evento de alteração do tabulador selecionado da toolbox
        public event EventTabSelectionChanged GroupBarTab_SelectionChanged;
        // Evento de MouseUp no item da toolbox
        public event EventItemMouseUp GroupBarItem_MouseUp;
        // Evento de MouseDown no item da toolbox
        public event EventItemMouseDown GroupBarItem_MouseDown;

        public event EventItemClick GroupBarItem_Click;

        private void Bar_Click(object sender, EventArgs e)
        {
            // Raises only when the sender is the toolbox and it has a selected tab; unlike the
            // item handlers, NAME is this control's name and no SELECTEDINDEX is sent.
            GUIEngine.Toolbox.ToolBox c = sender as GUIEngine.Toolbox.ToolBox;
            if (c != null && c.SelectedTab != null)
            {
                EventElementParams p = new EventElementParams();
                p.Add("ID", this.ID);
                p.Add("NAME", this.Name);
                p.Add("CATEGORYINDEX", c.SelectedTabIndex);
                p.Add("TAGOBJECT", c.SelectedTab.Object);

                // A null event means no subscribers, so nothing is raised.
                if (GroupBar_Click != null)
                    GroupBar_Click(sender, new GUIEngine.WorkBench.ControlEventArgs.ClEventArgs(e), p);
            }
        }

        /// <summary>
        /// Attached only while dragging is off. NAME is the item's caption, CATEGORYINDEX and
        /// SELECTEDINDEX come from the owning toolbox's selected tab, and TAGOBJECT is the object
        /// given to AddGroupBarTabItem.
        /// </summary>
        private void Item_MouseDown(GUIEngine.Toolbox.ToolBoxItem sender, MouseEventArgs e)
        {
            EventElementParams p = new EventElementParams();
            p.Add("ID", this.ID);
            p.Add("NAME", sender.Caption);
            p.Add("CATEGORYINDEX", sender.Parent.SelectedTabIndex);
            p.Add("SELECTEDINDEX", sender.Parent.SelectedTab.SelectedItemIndex);
            p.Add("TAGOBJECT", sender.Object);
            
            if (GroupBarItem_MouseDown != null)
                GroupBarItem_MouseDown(sender, new GUIEngine.WorkBench.ControlEventArgs.ClMouseEventArgs(e), p);  
        }

        /// <summary>
        /// Builds the same five keys as Item_MouseDown and is subscribed whatever DragEnabled is.
        /// </summary>
        private void Item_MouseUp(GUIEngine.Toolbox.ToolBoxItem sender, MouseEventArgs e)
        {
            EventElementParams p = new EventElementParams();
            p.Add("ID", this.ID);
            p.Add("NAME", sender.Caption);
            p.Add("CATEGORYINDEX", sender.Parent.SelectedTabIndex);
            p.Add("SELECTEDINDEX", sender.Parent.SelectedTab.SelectedItemIndex);
            p.Add("TAGOBJECT", sender.Object);

            if (GroupBarItem_MouseUp != null)
                GroupBarItem_MouseUp(sender, new GUIEngine.WorkBench.ControlEventArgs.ClMouseEventArgs(e), p);  
        }

        private void Item_SelectionChanged(GUIEngine.Toolbox.ToolBoxItem sender, EventArgs e)
        {
            EventElementParams p = new EventElementParams();
            p.Add("ID", this.ID);
            p.Add("NAME", sender.Caption);
            p.Add("CATEGORYINDEX", sender.Parent.SelectedTabIndex);
            p.Add("SELECTEDINDEX", sender.Parent.SelectedTab.SelectedItemIndex);
            p.Add("TAGOBJECT", sender.Object);
            
            if (GroupBarItem_SelectionChanged != null)
                GroupBarItem_SelectionChanged(sender, new GUIEngine.WorkBench.ControlEventArgs.ClEventArgs(e), p);  
        }

        private void GroupBar_ItemClick(GUIEngine.Toolbox.ToolBoxItem sender, EventArgs e)
        {
            EventElementParams p = new EventElementParams();
            p.Add("ID", this.ID);
            p.Add("NAME", sender.Caption);
            p.Add("CATEGORYINDEX", sender.Parent.SelectedTabIndex);
            p.Add("SELECTEDINDEX", sender.Parent.SelectedTab.SelectedItemIndex);
            p.Add("TAGOBJECT", sender.Object);
            
            if (GroupBarItem_Click != null)
                GroupBarItem_Click(sender, new GUIEngine.WorkBench.ControlEventArgs.ClEventArgs(e), p);  
        }

        /// <summary>
        /// Reports the tab's caption and tag object; there is no SELECTEDINDEX because the sender
        /// is a tab.
        /// </summary>
        private void Tab_SelectionChanged(GUIEngine.Toolbox.ToolBoxTab sender, EventArgs e)
        {
            EventElementParams p = new EventElementParams();
            p.Add("ID", this.ID);
            p.Add("NAME", sender.Caption);
            p.Add("CATEGORYINDEX", sender.Parent.SelectedTabIndex);
            p.Add("TAGOBJECT", sender.Object);

            if (GroupBarTab_SelectionChanged != null)
                GroupBarTab_SelectionChanged(sender, new GUIEngine.WorkBench.ControlEventArgs.ClEventArgs(e), p);  
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populates the Control.
        /// </summary>
        /// <param name="location">Location in the form.</param>
        /// <param name="size">Size of Control.</param>
        public override void InitForPopulation(GUIEngine.WorkBench.ControlContainer.IPoint location, GUIEngine.WorkBench.ControlContainer.ISize size)
        {
            this.Location = location;
            this.Size = size;
        }
        /// <summary>
        /// Adds a new Tab to the GroupBar
        /// </summary>
        /// <param name="Name">Name of the new Tab</param>
        /// <returns>Always returns 0</returns>
        public int AddGroupBarTab(string Name)
        {
            return AddGroupBarTab(Name, null);
        }

        //adiciona tabs
        public int AddGroupBarTab(string Name, string TagObject)
        {
            // TagObject is what SelectGroup, SelectItem, ItemEnable and IsItemEnable later compare
            // GroupId against as text; the method returns 0 whatever happens, not the tab's index.
            GUIEngine.Toolbox.ToolBoxTab Tab = new GUIEngine.Toolbox.ToolBoxTab(Name);
            Tab.Object = TagObject;
            this.GroupBar.AddTab(Tab);
            // The view is set after the tab has joined the toolbox.
            Tab.View = GUIEngine.Toolbox.ViewMode.LargeIcon;
            return 0;
        }
        /// <summary>
        /// Add a new Item in the specified Tab
        /// </summary>
        /// <param name="TabName">Specified Tab</param>
        /// <param name="Name">Name of the new Item</param>
        /// <param name="ImageIndex">ImageIndex set in the Control new Item</param>
        /// <returns>Always returns 0.</returns>
        public int AddGroupBarTabItem(string TabName, string Name, int ImageIndex)
        {
            return AddGroupBarTabItem(TabName, Name, ImageIndex, null);
        }

        //adiciona items
        public int AddGroupBarTabItem(string TabName, string Name, int ImageIndex, object TagObject)
        {
            // The tab is looked up by name, and the index that AddItem returns then addresses the
            // new item; ImageIndex is passed for both image arguments.
            GUIEngine.Toolbox.ToolBoxTab Tab = this.GroupBar[TabName];
            int iIndex = Tab.AddItem(Name, ImageIndex, ImageIndex);
            Tab[iIndex].Selected = false;
            // An item without a name gets the tooltip "[null]" and its index in brackets as
            // caption, so an unnamed item at index 3 shows "[3]".
            if (Name != null && Name != String.Empty)
                Tab[iIndex].ToolTip = Name;
            else
            {
                Tab[iIndex].ToolTip = "[null]";
                Tab[iIndex].Caption = "[" + iIndex + "]";
            }
            // Every item is draggable; TagObject is what gv_MouseDown sends as "TAG" and what
            // SelectItem matches ItemID against.
            Tab[iIndex].AllowDrag = true;
            Tab[iIndex].Object = TagObject;
            // Returns 0, not iIndex.
            return 0;
        }

        public string[] GetTabList()
        {
            List<string> lst = new List<string>();

            GUIEngine.Toolbox.ToolBox gb = (GUIEngine.Toolbox.ToolBox)this.control;
            int i = 0;
            // Stops on the toolbox indexer returning null past the last tab; a toolbox without
            // tabs yields an empty array.
            while (gb[i] != null)
            {
                lst.Add(gb[i++].Caption);
            }
            return lst.ToArray();
        }

        public void SetTabCaption(int tabIndex, string text)
        {
            GUIEngine.Toolbox.ToolBox gb = (GUIEngine.Toolbox.ToolBox)this.control;

            // A tab index with no tab behind it changes nothing.
            if (gb[tabIndex] != null)
            {
                gb[tabIndex].Caption= text;
            }
        }

        public string[] GetTabItemList(int tabIndex)
        {
            List<string> lst = new List<string>();

            GUIEngine.Toolbox.ToolBox gb = (GUIEngine.Toolbox.ToolBox)this.control;

            // An index with no tab gives an empty array.
            if (gb[tabIndex] != null)
            {
                GUIEngine.Toolbox.ToolBoxTab tb = gb[tabIndex];
                foreach (ToolBoxItem tbi in tb.Items)
                {
                    lst.Add(tbi.Caption);
                }
            }
            return lst.ToArray();
        }

        public void SetTabItemCaption(int tabIndex, int itemIndex, string text)
        {
            GUIEngine.Toolbox.ToolBox gb = (GUIEngine.Toolbox.ToolBox)this.control;

            if (gb[tabIndex] != null)
            {
                GUIEngine.Toolbox.ToolBoxTab tb = gb[tabIndex];
                if (tb != null)
                {
                    GUIEngine.Toolbox.ToolBoxItem tbi = tb[itemIndex];
                    if (tbi != null)
                    {
                        tbi.Caption = text;
                    }
                }
            }
        }

        /// <summary>
        /// Removes the specified Tab from the Control
        /// </summary>
        /// <param name="Name">Name of Tab to remove</param>
        /// <returns>Always returns 0</returns>
        public int RemoveGroupBarTab(string Name)
        {
            // An unknown name is ignored, and 0 comes back either way.
            GUIEngine.Toolbox.ToolBoxTab tab = this.GroupBar[Name];
            if (tab != null)
                this.GroupBar.DeleteTab(tab);
            return 0;
        }
        /// <summary>
        /// Selects a particular Group in the control
        /// </summary>
        /// <param name="GroupId">Group Id to be selected</param>
        public void SelectGroup(int GroupId)
        {
            // Matches tabs by comparing the string form of their tag object with GroupId's decimal
            // text, so a tag of 7 or "7" matches GroupId 7; only the first match is selected,
            // together with its first item, and no match changes nothing.
            for (int i = 0; this.GroupBar[i] != null; i++)
            {
                if (Convert.ToString(this.GroupBar[i].Object) == GroupId.ToString())
                {
                    this.GroupBar[i].Selected = true;
                    this.GroupBar[i].SelectedItemIndex = 0;
                    return;
                }
            }
        }
        /// <summary>
        /// Selects a particular Group in the control
        /// </summary>
        /// <param name="GroupId">Group Id to be selected</param>
        /// <param name="ItemID">Item Id to be selected</param>
        public void SelectItem(int GroupId, int ItemID)
        {
            int i = 0, j = 0;
            // A tab whose tag matches is selected even when none of its items match, and the
            // search then goes on through later tabs, stopping at the first item whose tag text
            // equals ItemID.
            for (; this.GroupBar[i] != null; i++)
            {
                if (Convert.ToString(this.GroupBar[i].Object) == GroupId.ToString())
                {
                    this.GroupBar[i].Selected = true;
                    for (j = 0; this.GroupBar[i].Items[j] != null; j++)
                    { 
                        if (Convert.ToString(this.GroupBar[i].Items[j].Object) == ItemID.ToString())
                        {
                            this.GroupBar[i].SelectedItemIndex = j;
                            return;
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Disables the specified itemID
        /// </summary>
        /// <param name="GroupId">GroupId to be disabled</param>
        /// <param name="ItemID">Item Id to be  disabled</param>
        /// <param name="State">specifies Enabled/Disabled</param>
        public void ItemEnable(int GroupId, int ItemID, bool State)
        {
            int i = 0, j = 0;
            // Like SelectItem, this selects each matching tab as it searches, then sets Enabled
            // only on the first matching item.
            for (; this.GroupBar[i] != null; i++)
            {
                if (Convert.ToString(this.GroupBar[i].Object) == GroupId.ToString())
                {
                    this.GroupBar[i].Selected = true;
                    for (j = 0; this.GroupBar[i].Items[j] != null; j++)
                    {
                        if (Convert.ToString(this.GroupBar[i].Items[j].Object) == ItemID.ToString())
                        {
                            this.GroupBar[i].Items[j].Enabled = State;
                            return;
                        }
                    }
                }
            }

        }
        /// <summary>
        /// Gives the state of the Item
        /// </summary>
        /// <param name="GroupId">Group id of the item being queried</param>
        /// <param name="ItemID">Item id being queried</param>
        /// <returns>State: Enabled/Disabled</returns>
        public bool IsItemEnable(int GroupId, int ItemID)
        {
            // Querying also selects the matching tab; false comes back both for a disabled item
            // and when no tab or item matches.
            int i = 0, j = 0;
            for (; this.GroupBar[i] != null; i++)
            {
                if (Convert.ToString(this.GroupBar[i].Object) == GroupId.ToString())
                {
                    this.GroupBar[i].Selected = true;
                    for (j = 0; this.GroupBar[i].Items[j] != null; j++)
                    {
                        if (Convert.ToString(this.GroupBar[i].Items[j].Object) == ItemID.ToString())
                        { return this.GroupBar[i].Items[j].Enabled; }
                    }
                }
            }
            return false;
        }

        #endregion

        #region Accessing properties

        /// <summary>
        /// Accessing the ImageList property toolBox for the Item
        /// </summary>
        public IControlItem_ImageList ImageList
        {
            get
            {
                return this.InternalImageList;
            }
            set
            {
                // The value is expected to be a ClControlItem_ImageList: its wrapped ImageList
                // feeds the toolbox's small and large icons, and the wrapper is kept for the
                // getter.
                ClControlItem_ImageList imageListCtr=value as ClControlItem_ImageList;
                this.InternalImageList = imageListCtr;
                this.GroupBar.SmallImageList = imageListCtr.ImageList;
                this.GroupBar.LargeImageList = imageListCtr.ImageList;
            }
        }

        /// <summary>
        /// Members reach the toolbox through this property; it is virtual so a subclass can point
        /// it at a toolbox held inside another control.
        /// </summary>
        internal virtual GUIEngine.Toolbox.ToolBox GroupBar
        {
            get
            {
                return this.Control as GUIEngine.Toolbox.ToolBox;
            }
            set
            {
                this.Control = value;
            }
        }

        #endregion

        /// <summary>
        /// Attached only while dragging is on. The drop data is a dictionary with case-insensitive
        /// keys, so a target can read "id" as well as "ID"; ID carries the item's small image index
        /// and TAG its tag object. DoDragDrop returns only once the drag ends, offering Copy as the
        /// only effect.
        /// </summary>
        private void gv_MouseDown(GUIEngine.Toolbox.ToolBoxItem sender, MouseEventArgs e)
        {
            // Create a dictionary for the data that needs to be sent in the drop
            Dictionary<string, object> dragInfo = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
            dragInfo["ID"] = sender.SmallImageIndex;
            //Copying useful information to the dropinfo
            dragInfo["TAG"] = sender.Object;
            this.GroupBar.DoDragDrop(dragInfo, System.Windows.Forms.DragDropEffects.Copy);
        }

        /// <summary>
        /// Holds the wrapper set through ImageList; null until that setter runs.
        /// </summary>
        private ClControlItem_ImageList InternalImageList = null;

    }
}
