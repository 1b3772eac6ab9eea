/*
 * Wraps a WinForms ContextMenuStrip as a popup menu whose entries are created, found, changed and
 * removed by a string key that each item carries in both its Name and its Tag. Lookups walk the
 * strip depth first, testing each top-level item's Tag and then its drop-down subtree through the
 * recursive scanners. The add and insert methods begin with that walk, so a key already in use is
 * refused. The strip's Opening and Closed events and each item's Click are turned into the three
 * public events, each carrying an EventElementParams bag. An image list must be assigned before
 * items are added for them to get images, and Show records the control the menu was opened on.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer;
using Keys = System.Windows.Forms.Keys;

namespace GUIEngine.WorkBench.MenuContainer
{
    public class ClMenuItem_PopupMenu : ClMenuItem, IMenuItem_PopupMenu
    {
        /// <summary>
        /// Image source for new items; while it is null, every image index or key is ignored and
        /// items are created without an image.
        /// </summary>
        private ClControlItem_ImageList imgl = null;

        /// <summary>
        /// Control the menu was last shown on, set by the Show overloads and exposed read-only
        /// through OwnerControlObj.
        /// </summary>
        private object ownerControlObj;

        /// <summary>
        /// Raised from Item_Click for items created by AddItem and InsertItem; items made by
        /// AddNodeItem get no Click handler and never raise it.
        /// </summary>
        public event EventPopupMenuClickDelegate PopupMenuItem_Click;

        /// <summary>
        /// Raised while the strip is opening; a handler can stop the menu from appearing by setting
        /// the "Cancel" entry of the parameter bag to true.
        /// </summary>
        public event EventPopupMenuClickDelegate PopupMenuItem_BeforePopup;

        // perform action when popup disappear
        public event EventPopupMenuClickDelegate PopupMenuItem_PopupClosed;

        public bool bBlockPopup;

        public bool IsBlockPopup
        {
            get { return bBlockPopup; }
            set { bBlockPopup = value; }
        }

        //
        // get text from dock menu item
        //
        public string GetItemText(string ItemName)
        {
            // Looks the item up by Tag through FindItem, so nested items are found too; returns
            // null when no item has that key or the match is not a menu item.
            ToolStripMenuItem item = FindItem(ItemName) as ToolStripMenuItem;
            if (item != null)
            {
                return item.Text;
            }

            return null;
        }

        /// <summary>
        /// Chains to the full constructor with no name, text or context and an ID of -1.
        /// </summary>
        public ClMenuItem_PopupMenu()
            : this(null, null, null, -1, null)
        {
        }

        public ClMenuItem_PopupMenu(string Name, string Text, string Context, short Type)
            : this(Name, Text, Context, Type, null)
        {
        }

        /// <summary>
        /// Type becomes the ID reported in every event's "ID" entry; the ContextMenuStrip created
        /// here is stored as Component, and PopupMenu reads it back from there for later calls.
        /// </summary>
        public ClMenuItem_PopupMenu(string Name, string Text, string Context, short Type, object barManager)
        {
            ID = Type;
            this.Name = Name;
            this.Text = Text;
            this.Context = Context;

            Visible = true;

            Component = new ContextMenuStrip();
            ContextMenuStrip popupControlContainer1 = Component as ContextMenuStrip;
            popupControlContainer1.LayoutStyle = ToolStripLayoutStyle.VerticalStackWithOverflow;
            popupControlContainer1.RenderMode = ToolStripRenderMode.ManagerRenderMode;
            popupControlContainer1.ShowCheckMargin = false;
            popupControlContainer1.ShowImageMargin = true;


            // Opening and Closed are wired to this strip only; if PopupMenu is later set to
            // another strip, these two events are not raised for it.
            popupControlContainer1.Opening += new CancelEventHandler(popupControlContainer1_BeforePopup);
            popupControlContainer1.Closed += new ToolStripDropDownClosedEventHandler(ParentBarItem_PopupClosed);

        }
        
        // event handler
        private void Item_Click(object sender, EventArgs e)
        {
            bool bCtrlPressed = false;
            bool bShiftPressed = false;
            bool bAltPressed = false;
       

            // Each flag uses equality, so it is true only when that modifier is the only one held:
            // with Ctrl+Shift down, ModifierKeys is Control|Shift and all three flags stay false.
            bCtrlPressed = Control.ModifierKeys == Keys.Control;
            bShiftPressed = Control.ModifierKeys == Keys.Shift;
            bAltPressed = Control.ModifierKeys == Keys.Alt;

            EventElementParams EventElementParams = new EventElementParams();
            EventElementParams.Add("ID", ID);
            EventElementParams.Add("NAME", Name);
            // The clicked item's Tag holds the key it was created with, so "ITEM" tells
            // subscribers which entry was chosen, while "ID" and "NAME" describe the menu itself.
            EventElementParams.Add("ITEM", (sender as ToolStripMenuItem).Tag.ToString());
            EventElementParams.Add("ALTPRESSED", bAltPressed);
            EventElementParams.Add("CTRLPRESSED", bCtrlPressed);
            EventElementParams.Add("SHIFTPRESSED", bShiftPressed);


            // The sender passed on is the clicked ToolStripMenuItem, not this menu object.
            if (PopupMenuItem_Click != null)
                PopupMenuItem_Click(sender, new ControlEventArgs.ClEventArgs(e), EventElementParams);

        }

        private void popupControlContainer1_BeforePopup(object sender, CancelEventArgs e)
        {
            // X and Y come from Control.MousePosition, which is in screen coordinates and taken as
            // opening starts.
            EventElementParams EventElementParams = new EventElementParams();
            EventElementParams.Add("ID", ID);
            EventElementParams.Add("NAME", Name);
            EventElementParams.Add("X", Control.MousePosition.X);
            EventElementParams.Add("Y", Control.MousePosition.Y);
            // "Cancel" is seeded with the incoming value, and the raw CancelEventArgs is handed
            // over as well.
            EventElementParams.Add("Cancel", e.Cancel);
            EventElementParams.Add("CancelEventArgs", e);
            
            if (PopupMenuItem_BeforePopup != null)
            {
                PopupMenuItem_BeforePopup(this, new ControlEventArgs.ClEventArgs(e), EventElementParams);

                // The "Cancel" entry decides the outcome, so a handler that sets Cancel on the
                // passed CancelEventArgs but leaves the entry unchanged has that value overwritten
                // here. The cast needs the entry to still hold a bool.
                e.Cancel = (bool)EventElementParams["Cancel"];
            }

        }

        private void ParentBarItem_PopupClosed(object sender, ToolStripDropDownClosedEventArgs e)
        {
            if (PopupMenuItem_PopupClosed != null)
            {
                // The parameter bag is built only when someone subscribed, and it has no cancel
                // entry because the menu has already closed.
                EventElementParams EventElementParams = new EventElementParams();
                EventElementParams.Add("ID", ID);
                EventElementParams.Add("NAME", Name);
                EventElementParams.Add("X", Control.MousePosition.X);
                EventElementParams.Add("Y", Control.MousePosition.Y);

                PopupMenuItem_PopupClosed(this, new ControlEventArgs.ClEventArgs(e), EventElementParams);
            }
        }

        /// <summary>
        /// Turns an image key into an index through the image list and defers to the index
        /// overload; with no image list or an empty key the index stays -1, which adds the item
        /// without an image.
        /// </summary>
        public int AddItem(string Context, string Name, string ImageKey, string Text)
        {
            int img = -1;

            if ((imgl != null) && (ImageKey != null) && (ImageKey != String.Empty))
            {
                img = imgl.GetImageIDFromKey(ImageKey);
            }

            return AddItem(Context, Name, img, Text);
        }

        //
        // rename an item dock
        // the renaming index is ItemName
        // the new text that will be given for this item will be NewItemText
        //
        public string  SetItemText(string ItemName, string NewItemText)
        {
            // Found by Name through Items.Find over the whole tree, unlike GetItemText, which
            // matches Tag. When nothing matches, nothing changes and an empty string comes back
            // rather than null.
            string prevItemText = String.Empty;

            ToolStripItem[] Item = null;
            Item = (Component as ContextMenuStrip).Items.Find(ItemName, true);
            if ((Item != null) && (Item.Length > 0))
            {
                prevItemText = Item[0].Text;
                Item[0].Text = NewItemText;
            }

            return prevItemText;
        }

        /// <summary>
        /// Adds a clickable item at the top level of the menu and returns its index there, or -1
        /// when an item with that key already exists anywhere in the tree.
        /// </summary>
        public int AddItem(string Context, string Name, int ImageIndex, string Text)
        {
            ToolStripMenuItem Item = null;

            // FindItem compares Tags ignoring case, so "Open" and "OPEN" count as the same key.
            if (FindItem(Name) != null) // already exists
                return -1;

            // A second check by Name; an item whose Name matches but whose Tag differs also blocks
            // the add and yields -1.
            ToolStripItem[] MenuItens = PopupMenu.Items.Find(Name, true);
            if ((MenuItens == null) || ((MenuItens != null) && (MenuItens.Length == 0)))
            {
                //
                // Node itself is unique, try to insert
                //
                Item = new ToolStripMenuItem(Name);
                if (Item != null)
                {
                    Item.Tag = Name;
                    Item.Name = Name;
                    Item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    // The image is taken only for a non-negative index with both the wrapper and
                    // its ImageList present; the -1 from a missing key falls through to no image.
                    if ((imgl != null) && (ImageIndex >= 0) && (imgl.ImageList != null))
                    {
                        Item.Image = imgl.ImageList.Images[ImageIndex];
                    }

                    // Null becomes empty, so the caption the constructor took from the key is
                    // always overwritten.
                    if (Text == null)
                        Text = String.Empty;
                    Item.Text = Text;
                    // Every item added here routes its click through Item_Click, which raises
                    // PopupMenuItem_Click.
                    Item.Click += new System.EventHandler(this.Item_Click);
                }
                // Returns the item's index in the top-level collection.
                return PopupMenu.Items.Add(Item);
            }

            return -1;
        }

        /// <summary>
        /// Same image-key translation as the four-argument overload, then defers to the index
        /// overload with the parent key.
        /// </summary>
        public int AddItem(string Context, string Name, string ImageKey, string Text, string Parent)
        {
            int img = -1;

            if ((imgl != null) && (ImageKey != null) && (ImageKey != String.Empty))
            {
                img = imgl.GetImageIDFromKey(ImageKey);
            }

            return AddItem(Context, Name, img, Text, Parent);
        }

        /// <summary>
        /// Like the top-level AddItem, but places the new item in the drop-down of the item whose
        /// Tag equals Parent. If Parent is null or not found, the item goes to the top level
        /// instead, and the result is its index in whichever collection received it.
        /// </summary>
        public int AddItem(string Context, string Name, int ImageIndex, string Text, string Parent)
        {
            ToolStripMenuItem Item = null;
            //
            // first verify if item already exists, skip adding if so.
            //
            ToolStripItem[] MenuItens = null;
            ToolStripMenuItem ItemParent = null;

            if (FindItem(Name) != null) // already exists
                return -1;

            // The search checks each top-level item's Tag, then that item's whole subtree, before
            // moving to the next top-level item, so the first match in depth-first order wins. A
            // null or non-string Tag makes the comparison throw, and the catch discards it so the
            // scan goes on.
            if (Parent != null)
            {
                foreach (object element in PopupMenu.Items)
                {
                    try
                    {
                        if (element is ToolStripMenuItem && ((element as ToolStripMenuItem).Tag as string).Equals(Parent, StringComparison.OrdinalIgnoreCase))
                        {
                            ItemParent = element as ToolStripMenuItem;
                            break;
                        }
                    }
                    catch ( System.Exception e)
                    {
                        e.ToString();
                    }
                    // try scan children nodes
                    if ((ItemParent = ScanSubNodes(element, Parent) as ToolStripMenuItem) != null)
                    {
                        break;
                    }

                }
            }

            MenuItens = PopupMenu.Items.Find(Name, true);
            if ((MenuItens == null) || ((MenuItens != null) && (MenuItens.Length == 0)))
            {
                //
                // Node itself is unique, try to insert
                //
                Item = new ToolStripMenuItem(Name);
                if (Item != null)
                {
                    Item.Tag = Name;
                    Item.Name = Name;
                    Item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    if ((imgl != null) && (ImageIndex >= 0) && (imgl.ImageList != null))
                    {
                        Item.Image = imgl.ImageList.Images[ImageIndex];
                    }

                    else if (ImageIndex == -2)
                    {
                        // -2 is a flag rather than an image index: no image is applied and the
                        // item starts checked. Example: AddItem(ctx, "Grid", -2, "Grid", "View")
                        // adds a checked "Grid" under "View".
                        Item.Checked = true;
                    }

                    Item.Text = Text;
                    Item.Click += new System.EventHandler(this.Item_Click);
                }

            }

            // ItemParent is non-null only when the search above found the parent key.
            if (ItemParent != null)
            {
                return ItemParent.DropDownItems.Add(Item);
            }

            return PopupMenu.Items.Add(Item);
        }

        public int AddNodeItem(string Context, string Name, string ImageKey, string Text)
        {
            int img = -1;

            if ((imgl != null) && (ImageKey != null) && (ImageKey != String.Empty))
            {
                img = imgl.GetImageIDFromKey(ImageKey);
            }

            return AddNodeItem(Context, Name, img, Text);
        }

        /// <summary>
        /// Adds a top-level item with no Click handler, so choosing it raises no event; other items
        /// can be placed beneath it through the Parent overloads. Returns its index, or -1 for a
        /// key already in use.
        /// </summary>
        public int AddNodeItem(string Context, string Name, int ImageIndex, string Text)
        {
            ToolStripMenuItem Item = null;
            ToolStripItem[] MenuItens = null;


            if (FindItem(Name) != null)
                return -1;

            MenuItens = PopupMenu.Items.Find(Name, true);

            if ((MenuItens == null) || ((MenuItens != null) && (MenuItens.Length == 0)))
            {
                //
                // Node itself is unique, try to insert
                //
                Item = new ToolStripMenuItem(Name);
                if (Item != null)
                {
                    Item.Tag = Name;
                    Item.Name = Name;
                    Item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    if ((imgl != null) && (ImageIndex >= 0))
                    {
                        Item.Image = imgl.ImageList.Images[ImageIndex];
                    }

                    Item.Text = Text;
                }
            }
            
            return PopupMenu.Items.Add(Item);

        }

        public int AddNodeItem(string Context, string Name, string ImageKey, string Text, string Parent)
        {
            int img = -1;

            if ((imgl != null) && (ImageKey != null) && (ImageKey != String.Empty))
            {
                img = imgl.GetImageIDFromKey(ImageKey);
            }

            return AddNodeItem(Context, Name, img, Text, Parent);
        }

        /// <summary>
        /// Adds an item without a Click handler under the item whose Tag equals Parent. Unlike
        /// AddItem with a parent, nothing is added when Parent is null or not found.
        /// </summary>
        public int AddNodeItem(string Context, string Name, int ImageIndex, string Text, string Parent)
        {
            ToolStripMenuItem ItemParent = null;
            ToolStripMenuItem Item = null;
            ToolStripMenuItem[] Found = null;

            if (FindItem(Name) != null)
                return -1;

            if (Parent != null)
            {
                foreach (object element in PopupMenu.Items)
                {
                    if (element is ToolStripMenuItem)
                    {
                        try
                        {
                            if (((element as ToolStripMenuItem).Tag as string).Equals(Parent, StringComparison.OrdinalIgnoreCase))
                            {
                                ItemParent = element as ToolStripMenuItem;
                                break;
                            }
                        }
                        catch (System.Exception e)
                        {
                            e.ToString();
                        }
                    }

                    if ((ItemParent = ScanSubNodes(element, Parent) as ToolStripMenuItem) != null)
                    {
                        break;
                    }

                }
            }

            Found = PopupMenu.Items.Find(Name, true) as ToolStripMenuItem[];

            if ((Found == null) || ((Found != null) && (Found.Length == 0)))
            {
                //
                // Node itself is unique, try to insert
                //
                Item = new ToolStripMenuItem(Name);
                if (Item != null)
                {
                    Item.Tag = Name;
                    Item.Name = Name;
                    Item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    if ((imgl != null) && (ImageIndex >= 0))
                    {
                        Item.Image = imgl.ImageList.Images[ImageIndex];
                    }
                    Item.Text = Text;
                }
            }

            if (ItemParent != null)
            {
                return ItemParent.DropDownItems.Add(Item);
            }

            // -1 stands both for a key already in use and for a parent that was not found.
            return -1;

        }

        //
        // adds a simple text separator for an item
        //
        public void AddSeparator(string FirstItem)
        {
            ToolStripItem[] Items = null;
            int indexitem = -1;
            ToolStripMenuItem parentItem = null;

            //
            // get parent item for menu, on older versions this was always a 
            // menu tag, now we can have sub nodes
            //
            Items = PopupMenu.Items.Find(FirstItem, true);
            // The first item named FirstItem anywhere in the tree decides where the separator
            // goes; if no item has that name, nothing is inserted.
            if (Items != null && Items.Length > 0)
            {
                // IndexOfKey on the top-level collection gives -1 for a nested item. That switches
                // to the owning item's drop-down, which parentItem then names as the target
                // collection.
                indexitem = PopupMenu.Items.IndexOfKey((Items[0] as ToolStripMenuItem).Name);
                if (indexitem == -1)
                {
                    indexitem = (Items[0].OwnerItem as ToolStripMenuItem).DropDownItems.IndexOfKey((Items[0] as ToolStripMenuItem).Name);
                    parentItem = Items[0].OwnerItem as ToolStripMenuItem;
                }
            }

            if (indexitem >= 0)
            {
                ToolStripSeparator sep = new ToolStripSeparator();
                // The "_SEP" suffix ties the separator to its item, and ItemVisible finds it by
                // that name to show or hide it together with the item.
                sep.Name = FirstItem + "_SEP";
                if (parentItem == null)
                {
                    // Inserting at the item's own index places the separator directly above it:
                    // with top-level items [Open, Save] and FirstItem "Save" at index 1, the
                    // separator takes index 1 and Save moves to 2.
                    PopupMenu.Items.Insert(indexitem, sep);
                    return;
                }
                parentItem.DropDownItems.Insert(indexitem, sep);
            }
        }

        /// <summary>
        /// Image-key form of InsertItem; translates the key as the other overloads do and uses the
        /// default offset of 1.
        /// </summary>
        public int InsertItem(string Context, string Name, string ImageKey, string Text, string NextItemID)
        {
            int img = -1;

            if ((imgl != null) && (ImageKey != null) && (ImageKey != String.Empty))
            {
                img = imgl.GetImageIDFromKey(ImageKey);
            }

            return InsertItem(Context, Name, img, Text, NextItemID);
        }

        public int InsertItem(string Context, string Name, int ImageIndex, string Text, string NextItemID)
        {
            // Offset 1 places a nested item just after NextItemID; at the top level the offset has
            // no effect.
            return InsertItem(Context, Name, ImageIndex, Text, NextItemID, 1);
        }

        public int InsertItem(string Context, string Name, string ImageKey, string Text, string NextItemID, int Pos)
        {
            int img = -1;

            if ((imgl != null) && (ImageKey != null) && (ImageKey != String.Empty))
            {
                img = imgl.GetImageIDFromKey(ImageKey);
            }

            return InsertItem(Context, Name, img, Text, NextItemID, Pos);

        }

        /// <summary>
        /// Creates an item and places it next to the item whose Tag is NextItemID. At the top level
        /// it goes directly in front of that item and Pos is ignored; inside a drop-down it goes at
        /// NextItemID's index plus Pos. The result is -1 for a key already in use and 0 on every
        /// other path, including when NextItemID is not found and the item is attached nowhere.
        /// </summary>
        public int InsertItem(string Context, string Name, int ImageIndex, string Text, string NextItemID, int Pos)
        {
            ToolStripMenuItem Item = null;
            ToolStripMenuItem[] Found = null;

            ToolStripMenuItem NodeParent = null;


            if (FindItem(Name) != null)
                return -1;

            Found = PopupMenu.Items.Find(Name, true) as ToolStripMenuItem[];

            if ((Found == null) || ((Found != null) && (Found.Length == 0)))
            {
                Item = new ToolStripMenuItem();
                if (Item != null)
                {
                    Item.Tag = Name;
                    Item.Name = Name;
                    Item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    if ((imgl != null) && (ImageIndex >= 0))
                    {
                        // Unlike AddItem, the image comes through the strip's ImageList and the
                        // item's ImageIndex, so the strip's list is reassigned here on each such
                        // insert.
                        PopupMenu.ImageList = imgl.ImageList;
                        Item.ImageIndex = ImageIndex;
                    }
                    else if (ImageIndex == -2)
                    {
                        // Same -2 flag as AddItem with a parent: the item starts checked instead
                        // of getting an image.
                        Item.Checked = true;
                    }

                    Item.Text = Text;

                    Item.Click += new System.EventHandler(this.Item_Click);
                }
            }

            //
            // Search custom created nodes first
            //
            foreach (object element in PopupMenu.Items)
            {
                // Separators and other non-menu items give a null Tag here and so never match a
                // non-null NextItemID.
                if (string.Equals((element as ToolStripMenuItem)?.Tag as string, NextItemID, StringComparison.OrdinalIgnoreCase))
                {
                    PopupMenu.Items.Insert(PopupMenu.Items.IndexOf((ToolStripMenuItem)element), Item);
                    break;

                }
                else
                {
                    // try to locate sub nodes
                    if ((NodeParent = ScanForParent(element, NextItemID) as ToolStripMenuItem) != null)
                    {
                        // ScanForParent returns the menu item whose own drop-down holds
                        // NextItemID, searching only beneath the current top-level item;
                        // ScanSubNodes then fetches that child from it.
                        ToolStripMenuItem Found1 = ScanSubNodes(NodeParent, NextItemID) as ToolStripMenuItem;
                        // Example: drop-down [Cut, Copy, Paste] with NextItemID "Copy" at index 1
                        // and Pos 1 puts the new item at 2, between Copy and Paste; Pos 0 puts it
                        // at 1, before Copy.
                        NodeParent.DropDownItems.Insert(NodeParent.DropDownItems.IndexOf(Found1) + Pos, Item);
                        break;
                    }
                }
            }


            return 0;
        }

        //
        // remove a menu button from menu
        //
        public int DeleteItem(string ItemID)
        {
            ToolStripMenuItem Item = null;
            ToolStripMenuItem ItemParent = null;

            // Removes and disposes the first item whose Tag equals ItemID, checking each top-level
            // item and then its subtree in turn. The result is -1 on every path, so it does not
            // tell the caller whether anything was removed.
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as String).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            PopupMenu.Items.Remove(element as ToolStripMenuItem);

                            (element as ToolStripMenuItem).Dispose();
                            // The loop ends right after the removal so enumeration does not
                            // continue over the collection that was just changed.
                            break;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }

                // try to locate, child first
                try
                {
                    // ScanForParent yields the menu item holding ItemID in its drop-down, and the
                    // item is removed from there and disposed. Without a match it returns null and
                    // the menu stays as it was.
                    if ((ItemParent = ScanForParent(element, ItemID) as ToolStripMenuItem) != null)
                    {
                        Item = ScanSubNodes(ItemParent, ItemID) as ToolStripMenuItem;
                        ItemParent.DropDownItems.Remove(Item);
                        Item.Dispose();
                        break;
                    }
                }
                catch (System.Exception e)
                {
                    e.ToString();
                }
            }

            return -1;
        }

        /// <summary>
        /// Reports Enabled for the first item with that key; false also stands for no such item, so
        /// a disabled item and a missing one look the same.
        /// </summary>
        public bool IsItemEnable(string ItemID)
        {
            ToolStripMenuItem Item = null;
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            return (element as ToolStripMenuItem).Enabled;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    return Item.Enabled;
                }
            }

            return false;
        }

        /// <summary>
        /// Only the matched item's Enabled is written; items in its drop-down are not touched,
        /// unlike EnableAllItems, which sets every level.
        /// </summary>
        public void ItemEnable(string ItemID, bool State)
        {
            ToolStripMenuItem Item = null;
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            (element as ToolStripMenuItem).Enabled = State;
                            break;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    Item.Enabled = State;
                    break;
                }
            }
        }

        /// <summary>
        /// Same search and same false-for-missing rule as IsItemEnable, reading Checked instead.
        /// </summary>
        public bool IsItemChecked(string ItemID)
        {
            ToolStripMenuItem Item = null;
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            return (element as ToolStripMenuItem).Checked;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    return Item.Checked;
                }
            }
            return false;
        }

        /// <summary>
        /// Sets Checked on the first match only; other items are not unchecked, so this alone does
        /// not make a group exclusive.
        /// </summary>
        public void ItemChecked(string ItemID, bool State)
        {
            ToolStripMenuItem Item = null;
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            (element as ToolStripMenuItem).Checked = State;
                            break;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    Item.Checked = State;
                    break;
                }
            }
        }

        /// <summary>
        /// Visible on a ToolStripItem also depends on its owning strip being shown, so while the
        /// menu is closed this can read false even for an item set visible; a missing key also
        /// gives false.
        /// </summary>
        public bool IsItemVisible(string ItemID)
        {
            ToolStripMenuItem Item = null;
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            return (element as ToolStripMenuItem).Visible;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    return Item.Visible;
                }
            }

            return false;
        }

        /// <summary>
        /// Shows or hides the first item with that key, then sets the same state on every item
        /// named ItemID + "_SEP" anywhere in the menu, which are the separators AddSeparator
        /// creates. The separator step runs even when no item matched.
        /// </summary>
        public void ItemVisible(string ItemID, bool State)
        {
            ToolStripMenuItem Item = null;
            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            (element as ToolStripMenuItem).Visible = State;
                            break;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    // Showing a nested item also shows its direct owner item, so it is not left
                    // inside a hidden entry. Owners higher up are not changed, and hiding never
                    // touches the owner.
                    if (State)
                    {
                        Item.OwnerItem.Visible = true;
                    }
                    Item.Visible = State;
                    break;
                }
            }

            // toggle the separator 
            ToolStripItem[] sep = PopupMenu.Items.Find(ItemID + "_SEP", true);
            if (sep != null && sep.Length > 0)
            {
                foreach (ToolStripItem elementSep in sep)
                {
                    elementSep.Visible = State;
                }
            }
        }

        /// <summary>
        /// Returns the first item whose Tag equals ItemID, ignoring case, in depth-first order: a
        /// top-level item, then its subtree, then the next top-level item. The add and insert
        /// methods use it as their duplicate check, and null means no match.
        /// </summary>
        public object FindItem(string ItemID)
        {
            ToolStripMenuItem Item = null;

            foreach (object element in PopupMenu.Items)
            {
                if (element is ToolStripMenuItem)
                {
                    try
                    {
                        if (((element as ToolStripMenuItem).Tag as string).Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                        {
                            return element;
                        }
                    }
                    catch (System.Exception e)
                    {
                        e.ToString();
                    }
                }
                if ((Item = ScanSubNodes(element, ItemID) as ToolStripMenuItem) != null)
                {
                    return Item;
                }
            }

            return null;
        }

        /// <summary>
        /// Recursively searches the drop-down tree under parent_obj and returns the matching
        /// descendant, never parent_obj itself; anything that is not a ToolStripMenuItem yields
        /// null at once.
        /// </summary>
        private object ScanSubNodes(object parent_obj, string node_id)
        {
            try
            {
                if (parent_obj is ToolStripMenuItem)
                {
                    foreach (object element in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (element is ToolStripMenuItem)
                            {
                                // An exception here, such as from a null or non-string Tag, is
                                // swallowed by the catch below and skips the recursive call, so
                                // that child's own subtree is not searched.
                                if (((element as ToolStripMenuItem).Tag as string).Equals(node_id, StringComparison.OrdinalIgnoreCase))
                                {
                                    return element;
                                }
                            }

                            object obj = null;
                            // Depth first: a child's whole subtree is searched before its next
                            // sibling.
                            if ((obj = ScanSubNodes(element, node_id)) != null)
                            {
                                return obj;
                            }
                        }
                        catch (System.Exception)
                        {
                        }

                    }
                }
            }
            catch (System.Exception e)
            {
                e.ToString();
            }

            return null;
        }

        /// <summary>
        /// Sets Enabled on every menu item at every depth under parent_obj, but not on parent_obj
        /// itself; a failure on one child is swallowed and the walk goes on with its siblings.
        /// </summary>
        private void SetEnableSubNodes(object parent_obj, bool enable)
        {

            try
            {
                if (parent_obj is ToolStripMenuItem)
                {
                    foreach (object item in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (item is ToolStripMenuItem)
                            {
                                (item as ToolStripMenuItem).Enabled = enable;
                            }

                            SetEnableSubNodes(item, enable);
                        }
                        catch (System.Exception e)
                        {
                            e.ToString();
                        }

                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Gives every top-level menu item and all nested menu items the same Enabled state;
        /// separators are left alone.
        /// </summary>
        public void EnableAllItems(bool enable)
        {
            foreach (object item in PopupMenu.Items)
            {
                // The Count check only skips the recursive call for items with an empty drop-down.
                if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).DropDownItems.Count > 0)
                {
                    SetEnableSubNodes(item, enable);
                }
                if (item is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)item).Enabled = enable;
                }
            }
        }

        /// <summary>
        /// Sets all menu items at every depth to the same visibility. Top-level separators follow
        /// too, but separators inside drop-downs keep their state because SetVisibleSubNodes only
        /// touches menu items.
        /// </summary>
        public void VisibleAllItems(bool visible)
        {
             foreach (object item in PopupMenu.Items)
            {
                if (item is ToolStripMenuItem && ((ToolStripMenuItem)item).DropDownItems.Count > 0)
                {
                    SetVisibleSubNodes(item, visible);
                }
                if (item is ToolStripMenuItem)
                {
                    ((ToolStripMenuItem)item).Visible = visible;
                }
                if (item is ToolStripSeparator)
                {
                    ((ToolStripSeparator)item).Visible = visible;
                }
             }
        }

        /// <summary>
        /// Mirror of SetEnableSubNodes for Visible, returning at once for an item with an empty
        /// drop-down.
        /// </summary>
        private void SetVisibleSubNodes(object parent_obj, bool visible)
        {
            try
            {
                if (parent_obj is ToolStripMenuItem && (parent_obj as ToolStripMenuItem).DropDownItems.Count > 0)
                {
                    foreach (object item in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (item is ToolStripMenuItem)
                            {
                                (item as ToolStripMenuItem).Visible = visible;
                            }
                            
                            SetVisibleSubNodes(item, visible);
                        }
                        catch (System.Exception e)
                        {
                            e.ToString();
                        }

                    }
                }
            }
            catch (System.Exception)
            {
            }
        }

        /// <summary>
        /// Returns the menu item whose direct drop-down contains an item with node_id as its Tag,
        /// searching under parent_obj depth first; parent_obj itself is returned when the match is
        /// its own child. A match at the top level has no owner item to return, which is why
        /// callers test the top level separately.
        /// </summary>
        private object ScanForParent(object parent_obj, string node_id)
        {
            try
            {
                if (parent_obj is ToolStripMenuItem)
                {
                    foreach (object item in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (item is ToolStripMenuItem)
                            {
                                if (((item as ToolStripMenuItem).Tag as string).Equals(node_id, StringComparison.OrdinalIgnoreCase))
                                {
                                    // Example: with File, then Recent, then Doc1,
                                    // ScanForParent(File, "Doc1") sees that Recent's Tag is not
                                    // Doc1, recurses into Recent, finds Doc1 among its children
                                    // and returns Recent.
                                    return parent_obj;
                                }
                            }

                            object obj = null;
                            if ((obj = ScanForParent(item, node_id)) != null)
                            {
                                return obj;
                            }
                        }
                        catch (System.Exception e)
                        {
                            e.ToString();
                        }
                    }
                }
            }
            catch (System.Exception e)
            {
                e.ToString();
            }
            return null;
        }

        //
        // control properties
        //
        public IControlItem_ImageList ImageList
        {
            get { return imgl; }
            // Only a ClControlItem_ImageList is kept; any other implementation is stored as null,
            // which turns off images for later adds.
            set { imgl = value as ClControlItem_ImageList; }
        }

        internal ContextMenuStrip PopupMenu
        {
            // Reads and replaces the underlying Component, which most methods here reach the strip
            // through.
            get { return Component as ContextMenuStrip; }
            set { Component = value; }
        }

        //
        // other public methods
        //
        public void Show(object item, IPoint p)
        {
            // p must be a ClPoint; its NativeObject supplies the position handed to the strip's
            // Show together with the control.
            ClPoint point = p as ClPoint;

            // A plain Control is shown directly; a control item is passed on to the IControlItem
            // overload, which shows the menu against its underlying control; any other object does
            // nothing.
            if (item is Control)
            {
                ownerControlObj = item as Control;
                (Component as ContextMenuStrip).Show(item as Control, point.NativeObject);
            }
            else if (item is IControlItem)
            {
                ownerControlObj = (item as ClControlItem).Control;
                this.Show((IControlItem)item, p);
            }
        }

        public void Show(IControlItem item, IPoint p)
        {
            ClPoint point = p as ClPoint;

            // A null item does nothing; otherwise the menu is shown against the item's underlying
            // control, which is also recorded as the owner.
            if (item != null)
            {
                ownerControlObj = (item as ClControlItem).Control;
                this.PopupMenu.Show((item as ClControlItem).Control, point.NativeObject);
            }
        }

        public void Close()
        {
            // Closing an open strip raises its Closed event, so PopupMenuItem_PopupClosed fires
            // through ParentBarItem_PopupClosed.
            if (PopupMenu != null)
            {
                PopupMenu.Close();
            }
        }

        public object OwnerControlObj
        {
            // Holds the control from the latest Show call and stays set after the menu closes;
            // null until the menu has been shown.
            get { return ownerControlObj; }

        }
     
    }
}
