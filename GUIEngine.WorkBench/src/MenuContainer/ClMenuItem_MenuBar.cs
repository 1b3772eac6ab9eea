/*
 * Wraps a WinForms MenuStrip as a menu bar whose items are created by name and grouped by context,
 * the part of the name before its first dot, or GLOBAL. Each add or insert method builds a
 * ToolStripMenuItem and records it in mnuContextManager. It then places the item on the strip or
 * under a parent found by recursive search of drop-down items (ScanSubNodes, ScanForParent). Show
 * and Hide use that registry to reveal or hide a context's items and to apply or clear stored
 * shortcuts. A click raises MenuItem_BeforeClick, which can cancel, and then MenuItem_Click, and
 * opening a drop-down raises MenuItem_BeforeDropDown. Each event carries an EventElementParams bag
 * of names and states.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Collections;
using ObjectStore;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.ControlEventArgs;
using Keys = System.Windows.Forms.Keys;
using Shortcut = System.Windows.Forms.Shortcut;
using DockStyle = System.Windows.Forms.DockStyle;

namespace GUIEngine.WorkBench.MenuContainer
{
    /// <summary>
    /// Builds on ClMenuItem, whose Component holds the MenuStrip that the MenuBar property exposes.
    /// </summary>
    public class ClMenuItem_MenuBar : ClMenuItem, IMenuItem_MenuBar
    {
        #region Events...
        /// <summary>
        /// Raised first on every item click; a handler that sets Cancel on its args stops
        /// MenuItem_Click for that click.
        /// </summary>
        public event EventMainMenuBeforeClickDelegate MenuItem_BeforeClick;
        public event EventMainMenuClickDelegate MenuItem_Click;
        /// <summary>
        /// Raised from each item's DropDownOpening, before its submenu is shown.
        /// </summary>
        public event EventMainBeforeDropDown MenuItem_BeforeDropDown;
        #endregion
        #region Variables...
        /// <summary>
        /// Resolves image keys and indexes; while it is null, items get no image and every image
        /// key resolves to -1.
        /// </summary>
        ClControlItem_ImageList imgl = null;
        /// <summary>
        /// Registry of created items per context. Every add path writes to it, and FindItem, Show,
        /// Hide, DeleteItem and GetItemsIDs read from it.
        /// </summary>
        ClContextManager mnuContextManager = null;
        #endregion
        #region Constructor...
        /// <summary>
        /// Chains to the full constructor with null name, text and context and type -1.
        /// </summary>
        public ClMenuItem_MenuBar()
            : this(null, null, null, -1)
        {
        }

        public ClMenuItem_MenuBar(string Name, string Text, string Context, Int16 Type)
        {
            if (mnuContextManager == null)
                mnuContextManager = new ClContextManager();

            // Type becomes the ID that every event reports in its ID entry.
            this.ID = Type;
            this.Name = Name;
            this.Text = Text;
            this.Context = Context;
            this.Visible = true;

            // The strip is docked at the top with item reordering and tooltips turned off.
            this.Component = new MenuStrip();
            (this.Component as MenuStrip).AllowItemReorder = false;
            (this.Component as MenuStrip).Dock = DockStyle.Top;
            (this.Component as MenuStrip).RenderMode = ToolStripRenderMode.ManagerRenderMode;
            (this.Component as MenuStrip).LayoutStyle = ToolStripLayoutStyle.HorizontalStackWithOverflow;
            (this.Component as MenuStrip).Location = new System.Drawing.Point(0, 0);
            (this.Component as MenuStrip).ShowItemToolTips = false;
            (this.Component as MenuStrip).GripStyle = ToolStripGripStyle.Visible;
            (this.Component as MenuStrip).MenuActivate += new EventHandler(ClMenuItem_MenuBar_MenuActivate);
        }

        private void ClMenuItem_MenuBar_MenuActivate(object sender, EventArgs e)
        {
        }
        #endregion

        #region Methods...
        /// <summary>
        /// Looks the item up through the context registry, so ItemID needs a dotted context prefix;
        /// an unknown id or a separator changes nothing.
        /// </summary>
        public void SetItemText(string ItemID, string ItemNewText)
        {
            object mBar = this.FindItem(ItemID);
            if (mBar == null)
                return;

            ToolStripMenuItem obj = mBar as ToolStripMenuItem;
            if (obj != null)
                obj.Text = ItemNewText;
        }

        /// <summary>
        /// Changes the first item in Context whose current caption equals OldCaption exactly, with
        /// case counting.
        /// </summary>
        public void SetItemText(string Context, string OldCaption, string NewCaption)
        {
            object mBar = this.FindItem(Context, OldCaption);
            if (mBar == null)
                return;

            ToolStripMenuItem obj = mBar as ToolStripMenuItem;
            if (obj != null)
                obj.Text = NewCaption;
        }

        private void Item_Click(object sender, EventArgs e)
        {
            // Each flag is true only when that modifier alone is held. With Ctrl+Shift held,
            // ModifierKeys equals neither Keys.Control nor Keys.Shift, so all three flags stay
            // false.
            bool ctrlState = false;
            bool shiftState = false;
            bool altState = false;

            ctrlState = Control.ModifierKeys == Keys.Control;
            shiftState = Control.ModifierKeys == Keys.Shift;
            altState = Control.ModifierKeys == Keys.Alt;

            // ID and NAME describe this menu bar; ITEM is the clicked item's Name, which is the id
            // it was added with.
            EventElementParams rp = new EventElementParams();
            ToolStripMenuItem itm = sender as ToolStripMenuItem;
            rp.Add("ID", this.ID);
            rp.Add("NAME", this.Name);
            rp.Add("ITEM", itm.Name);
            rp.Add("IMAGEINDEX", itm.ImageIndex);
            rp.Add("CHECK", itm.Checked);
            rp.Add("ALTPRESSED", altState);
            rp.Add("CTRLPRESSED", ctrlState);
            rp.Add("SHIFTPRESSED", shiftState);

            if (MenuItem_BeforeClick != null)
            {
                // A fresh CancelEventArgs starts uncancelled, so MenuItem_Click runs unless a
                // BeforeClick handler sets Cancel.
                ClCancelEventArgs clArgs = new ClCancelEventArgs(new System.ComponentModel.CancelEventArgs());
                MenuItem_BeforeClick(sender, clArgs, rp);

                if (clArgs.Cancel)
                    return;
            }
            // Runs whether or not a BeforeClick handler is attached.
            if (MenuItem_Click != null)
            {
                ClEventArgs clArgs = new ClEventArgs(e);
                MenuItem_Click(sender, clArgs, rp);
            }
        }

        /// <summary>
        /// Parent is matched only against top-level items, ignoring case, and nodeName is then
        /// searched anywhere below it. Every drop-down child of that node is removed, unregistered
        /// and disposed. The method returns 0 whether or not anything was found.
        /// </summary>
        public int RemoveSubNodes(string Parent, string nodeName)
        {
            if (Parent != null)
            {
                ToolStripMenuItem itm = null;
                foreach (object obj in this.MenuBar.Items)
                {
                    if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(Parent, StringComparison.OrdinalIgnoreCase))
                    {
                        itm = obj as ToolStripMenuItem;
                        break;
                    }
                }
                if (itm != null)
                {
                    itm = ScanSubNodes(itm, nodeName) as ToolStripMenuItem;
                    if (itm != null && itm.DropDownItems != null)
                    {
                        // The children are copied first, so removal does not change the collection
                        // being enumerated.
                        ArrayList subItems = new ArrayList(itm.DropDownItems);
                        foreach (ToolStripMenuItem sn in subItems)
                        {
                            itm.DropDownItems.Remove(sn);
                            this.MenuBar.Items.Remove(sn);
                            // Each child is unregistered from the context named by its own prefix,
                            // which matches the context it was added under only when names follow
                            // that convention.
                            ClContextItems sc = mnuContextManager.Search(ContextOf(sn.Name));
                            if (sc != null)
                                sc.Remove(sn.Name);
                            sn.Dispose();
                        }
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Lists every context ever passed to mnuContextManager.Add, including those created by
        /// lookups such as FindItem, so a listed context may hold no items.
        /// </summary>
        public List<string> Contexts()
        {
            List<string> cntxts = new List<string>();
            foreach (string key in mnuContextManager.Keys)
            {
                cntxts .Add (key);
            }
            return cntxts;
        }

        /// <summary>
        /// Makes the strip and every top-level item visible first, and then the context's
        /// registered items. Stored shortcuts are re-applied from the context's ShortCuts table,
        /// which only the parented AddItem fills.
        /// </summary>
        public void Show(string Context)
        {
            this.MenuBar.Visible = true;
            foreach (ToolStripItem sp in this.MenuBar.Items)
            {
                sp.Visible = true;
            }

            ClContextItems cItems = this.mnuContextManager.Search(Context);
            if (cItems != null)
            {
                foreach (ToolStripItem itm in cItems.Values)
                {
                    if (itm != null)
                    {
                        if (itm is ToolStripMenuItem)
                        {
                            // Showing a nested item also shows its direct owner, but not owners
                            // further up.
                            if ((itm as ToolStripMenuItem).OwnerItem != null)
                                (itm as ToolStripMenuItem).OwnerItem.Visible = true;
                        }
                        itm.Visible = true;

                        // Shortcuts set directly by the top-level AddItem or by InsertItem are not
                        // in this table, so a Hide followed by Show leaves them cleared.
                        if (cItems.ShortCuts.ContainsKey(itm) && itm is ToolStripMenuItem)
                        {
                            (itm as ToolStripMenuItem).ShortcutKeys = (Keys)cItems.ShortCuts[itm];
                            (itm as ToolStripMenuItem).ShowShortcutKeys = true;
                        }
                    }
                }

                foreach (ClContextItems contextItems in this.mnuContextManager.Values)
                {
                    if (contextItems != null)
                    {
                        foreach (ToolStripItem itm in contextItems.Values)
                        {
                            CheckParentBarItemEnabling(itm);
                        }
                    }
                }
            }
            // Runs even for an unknown context, after every top-level item was made visible above,
            // so it alone decides which top-level menus stay shown.
            this.TopItemVisibilityAlignment(Context);
        }

        /// <summary>
        /// Hides only the items registered under Context and clears their shortcut keys. Unlike
        /// Show, it does not realign top-level menus afterwards.
        /// </summary>
        public void Hide(string Context)
        {
            ClContextItems cItems = this.mnuContextManager.Search(Context);
            if (cItems != null)
            {
                foreach (ToolStripItem itm in cItems.Values)
                {
                    if (itm is ToolStripMenuItem)
                    {
                        (itm as ToolStripMenuItem).ShortcutKeys = Keys.None;
                        (itm as ToolStripMenuItem).ShowShortcutKeys = false;
                    }
                    itm.Visible = false;
                }
            }
            foreach (ClContextItems contextItems in this.mnuContextManager.Values)
            {
                if (contextItems != null)
                {
                    foreach (ToolStripItem itm in contextItems.Values)
                    {
                        if (itm is ToolStripMenuItem) 
                            CheckParentBarItemEnabling(itm);
                    }
                }
            }
        }

        /// <summary>
        /// A top-level menu stays visible only if some enabled direct child has a name starting
        /// with "GLOBAL." or the context plus a dot, and a menu with no children is hidden. For
        /// context EDIT, an enabled EDIT.COPY child keeps its menu shown, while a menu holding only
        /// VIEW.ZOOM is hidden. Children's own visibility is not considered, only Enabled.
        /// </summary>
        private void TopItemVisibilityAlignment(string Context)
        {
            if (this.MenuBar != null)
            {
                foreach (ToolStripItem itm in this.MenuBar.Items)
                {
                    if (itm is ToolStripMenuItem)
                    {
                        if ((itm as ToolStripMenuItem).DropDownItems.Count == 0)
                        {
                            (itm as ToolStripMenuItem).Visible = false;
                        }
                        else
                        {
                            int visItems = 0;
                            foreach (ToolStripItem itms in (itm as ToolStripMenuItem).DropDownItems)
                            {
                                if (itms.Enabled)
                                {
                                    if ((itms.Name.IndexOf("GLOBAL.") == 0) || (itms.Name.IndexOf(Context + ".") == 0))
                                    {
                                        visItems++;
                                    }
                                }
                            }

                            if (visItems <= 0)
                            {
                                itm.Visible = false;
                            }
                            else
                            {
                                itm.Visible = true;
                            }

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resolves the image key to an index through the image list, or -1 when there is no list
        /// or no key; every ImageKey overload below follows this same pattern before delegating.
        /// </summary>
        public int AddItem(string Context, string Name, string ImageKey)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return AddItem(Context, Name, iIMAGE);
        }

        /// <summary>
        /// Passes an empty shortcut pair, so the full overload sets no shortcut.
        /// </summary>
        public int AddItem(string Context, string Name, int ImageIndex)
        {
            string[] shortcut = new string[] { string.Empty, string.Empty };
            return AddItem(Context, Name, ImageIndex, shortcut);
        }

        public int AddItem(string Context, string Name, string ImageKey, string[] ShortcutInfo)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return AddItem(Context, Name, iIMAGE, ShortcutInfo);
        }

        /// <summary>
        /// Adds a top-level menu and returns its index on the strip, or -1 when the name is already
        /// registered or already present anywhere on the strip. Its caption comes from the menu
        /// bar's own Text, not from a parameter.
        /// </summary>
        public int AddItem(string Context, string Name, int ImageIndex, string[] ShortcutInfo)
        {
            ToolStripMenuItem mi = null;
            ToolStripItem[] result = null;
            // FindItem finds only dotted names, so for a name without a dot this check never
            // matches and the strip-wide Find below is the only duplicate check.
            if (FindItem(Name) == null)
            {
                result = MenuBar.Items.Find(Name, true);
                if (result == null || result.Length == 0)
                {
                    mi = new ToolStripMenuItem();
                    if (mi != null)
                    {
                        mi.Name = Name;
                        mi.Tag = Name;
                        mi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                        // ImageIndex is used as given, so any value of 0 or more must be a valid
                        // index into the image list.
                        if (imgl != null && ImageIndex >= 0)
                        {
                            mi.Image = imgl.ImageList.Images[ImageIndex];
                        }
                        mi.Text = this.Text;
                        mi.Click += new EventHandler(Item_Click);
                        mi.DropDownOpening += new EventHandler(item_BeforePopupItemPaint);

                        // ShortcutInfo must be non-null with non-null entries. Its first entry
                        // names a Shortcut enum field such as CtrlS, which is looked up by
                        // reflection, and an unknown name sets no keys. A non-empty second entry
                        // replaces the displayed shortcut text.
                        if (ShortcutInfo.Length > 0 && !ShortcutInfo[0].Equals(string.Empty))
                        {
                            System.Reflection.FieldInfo fi = typeof(Shortcut).GetField(ShortcutInfo[0]);
                            if (fi != null)
                                mi.ShortcutKeys = (Keys)((Shortcut)fi.GetValue(null));

                            if (ShortcutInfo.Length > 1 && !ShortcutInfo[1].Equals(string.Empty))
                            {
                                mi.ShortcutKeyDisplayString = ShortcutInfo[1];
                            }
                        }
                        // The item is registered under Context before it is added to the strip.
                        ClContextItems cItem = this.mnuContextManager.Add(Context);
                        if (cItem != null)
                            cItem.AddItem(Name, mi);

                    }
                }
                if (mi != null)
                    return MenuBar.Items.Add(mi);
            }
            return -1;
        }

        /// <summary>
        /// Builds an ID, NAME, ITEM and CHECK bag for the item that is opening; sender must be a
        /// ToolStripMenuItem. Unlike Item_Click, the bag holds no modifier keys or image index.
        /// </summary>
        private void item_BeforePopupItemPaint(object sender, EventArgs drawItemInfo)
        {
            EventElementParams rp = new EventElementParams();
            rp.Add("ID", this.ID);
            rp.Add("NAME", this.Name);
            rp.Add("ITEM", (sender as ToolStripMenuItem).Name);
            rp.Add("CHECK", (sender as ToolStripMenuItem).Checked);

            if (MenuItem_BeforeDropDown != null)
            {
                ClEventArgs da = new ClEventArgs(drawItemInfo);
                MenuItem_BeforeDropDown(sender, da, rp);
            }
        }

        public int AddItem(string Context, string Name, string ImageKey, string Text, string Parent)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return AddItem(Context, Name, iIMAGE, Text, Parent);
        }

        public int AddItem(string Context, string Name, int ImageIndex, string Text, string Parent)
        {
            string[] shortcut = new string[] { string.Empty, string.Empty };
            return AddItem(Context, Name, ImageIndex, Text, Parent, shortcut);
        }

        public int AddItem(string Context, string Name, string ImageKey, string Text, string Parent, string[] ShortcutInfo)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return AddItem(Context, Name, iIMAGE, Text, Parent, ShortcutInfo);
        }
        /// <summary>
        /// Returns -1 without creating anything when Text is null or empty or the name is already
        /// registered. When no parent is found, the item is still created and registered but not
        /// placed, and -1 is returned.
        /// </summary>
        public int AddItem(string Context, string Name, int ImageIndex, string Text, string Parent, string[] ShortcutInfo)
        {
            if (string.IsNullOrEmpty(Text))
                return -1;

            ToolStripMenuItem mi = null;
            ToolStripItem[] result = null;
            ToolStripMenuItem itm = null;

            if (FindItem(Name) != null)
                return -1;

            // The parent is matched by name among top-level items, ignoring case, or else searched
            // below each top-level item in strip order; the first hit wins.
            if (Parent != null)
            {
                foreach (object obj in MenuBar.Items)
                {
                    if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(Parent, StringComparison.OrdinalIgnoreCase))
                    {
                        itm = obj as ToolStripMenuItem;
                        break;
                    }
                    else
                    {
                        // itm takes each scan result, so a failed scan leaves it null for the next
                        // top-level item.
                        if ((itm = ScanSubNodes(obj, Parent) as ToolStripMenuItem) != null)
                            break;
                    }
                }
            }
            result = MenuBar.Items.Find(Name, true);
            if (result == null || result.Length == 0)
            {
                mi = new ToolStripMenuItem();
                if (mi != null)
                {
                    mi.Name = Name;
                    mi.Tag = Name;
                    mi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    // Unlike the top-level overload, the shortcut is not applied here; it is
                    // stored in the context's ShortCuts table and applied when Show runs.
                    Shortcut cut = Shortcut.None;
                    if (ShortcutInfo.Length > 0 && !ShortcutInfo[0].Equals(string.Empty))
                    {
                        System.Reflection.FieldInfo fi = typeof(Shortcut).GetField(ShortcutInfo[0]);
                        if (fi != null)
                        {
                            cut = (Shortcut)fi.GetValue(null);
                        }
                        if (ShortcutInfo.Length > 1 && !ShortcutInfo[1].Equals(string.Empty))
                        {
                            mi.ShortcutKeyDisplayString = ShortcutInfo[1];
                        }
                    }

                    // An ImageIndex of -2 creates the item checked instead of giving it an image.
                    if (imgl != null && ImageIndex >= 0)
                    {
                        mi.Image = imgl.ImageList.Images[ImageIndex];
                    }
                    else if (ImageIndex == -2) mi.Checked = true;
                    mi.Name = Name;
                    mi.Text = Text;
                    mi.Click += new EventHandler(Item_Click);
                    mi.DropDownOpening += new EventHandler(item_BeforePopupItemPaint);
                    ClContextItems cItem = this.mnuContextManager.Add(Context);
                    if (cut != Shortcut.None)
                        cItem.ShortCuts.Add(mi, cut);

                    if (cItem != null)
                        cItem.AddItem(Name, mi);

                }
            }
            // The item joins the parent's drop-down only here, and the returned index is its
            // position within that drop-down.
            if (itm != null && mi != null)
                return itm.DropDownItems.Add(mi);

            return -1;
        }
        /// <summary>
        /// Adds a top-level menu with no Click handler, so it raises only MenuItem_BeforeDropDown;
        /// the return value follows the overload that takes an image index.
        /// </summary>
        public int AddNodeItem(string Context, string Name, string ImageKey, string Text)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return AddNodeItem(Context, Name, iIMAGE, Text);
        }
        public int AddNodeItem(string Context, string Name, int ImageIndex, string Text)
        {
            ToolStripMenuItem mi = null;
            ToolStripItem[] result = null;

            if (FindItem(Name) != null)
                return -1;

            // After the registry check, a name already on the strip returns -1; otherwise the new
            // item's strip index is returned.
            result = MenuBar.Items.Find(Name, true);
            if (result == null || result.Length == 0)
            {
                mi = new ToolStripMenuItem();
                if (mi != null)
                {
                    mi.Name = Name;
                    mi.Tag = Name;
                    mi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;

                    mi.DropDownOpening += new EventHandler(item_BeforePopupItemPaint);

                    ClContextItems cItem = this.mnuContextManager.Add(Context);
                    if (cItem != null)
                        cItem.AddItem(Name, mi);

                    if (imgl != null && ImageIndex >= 0)
                    {
                        mi.Image = imgl.ImageList.Images[ImageIndex];
                        mi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    }
                    mi.Name = Name;
                    // A null Text shows a modal message naming the missing key, and the item's
                    // name is then used as its caption.
                    if (Text != null)
                        mi.Text = Text;
                    else
                    {
                        System.Windows.Forms.MessageBox.Show("Key [" + Name + "] NOT DEFINED see dictionary");
                        mi.Text = Name;
                    }
                    mi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;


                }
                return MenuBar.Items.Add(mi);
            }
            return -1;
        }
        public int AddNodeItem(string Context, string Name, string ImageKey, string Text, string Parent)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return AddNodeItem(Context, Name, iIMAGE, Text, Parent);
        }
        /// <summary>
        /// Places a node with no Click handler under Parent, using the same parent search as the
        /// parented AddItem. Text may be null here, and -1 is returned when no parent is found,
        /// although the node stays registered.
        /// </summary>
        public int AddNodeItem(string Context, string Name, int ImageIndex, string Text, string Parent)
        {
            ToolStripMenuItem mi = null;
            ToolStripItem[] result = null;
            ToolStripMenuItem itm = null;

            if (FindItem(Name) != null)
                return -1;

            if (Parent != null)
            {
                foreach (object obj in MenuBar.Items)
                {
                    if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(Parent, StringComparison.OrdinalIgnoreCase))
                    {
                        itm = obj as ToolStripMenuItem;
                        break;
                    }
                    else
                    {
                        if ((itm = ScanSubNodes(obj, Parent) as ToolStripMenuItem) != null)
                            break;
                    }
                }
            }
            result = MenuBar.Items.Find(Name, true);
            if (result == null || result.Length == 0)
            {
                mi = new ToolStripMenuItem();
                if (mi != null)
                {
                    mi.Name = Name;
                    mi.Tag = Name;
                    mi.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    ClContextItems cItem = this.mnuContextManager.Add(Context);
                    if (cItem != null)
                        cItem.AddItem(Name, mi);

                    if (imgl != null && ImageIndex >= 0)
                    {
                        mi.Image = imgl.ImageList.Images[ImageIndex];
                    }
                    mi.Tag = Name;
                    mi.Text = Text;
                    mi.DropDownOpening += new EventHandler(item_BeforePopupItemPaint);
                }
            }
            if (itm != null)
                return itm.DropDownItems.Add(mi);

            return -1;
        }
        public int AddItemMDIList(string Context, string Name, string Text, string Parent)
        {
            return -1;
        }
        public object MDIListBarItem
        {
            get
            {
                return null;
            }
        }
        /// <summary>
        /// Inserts a separator named FirstItem plus "_SEP" directly before FirstItem, on the strip
        /// or in its owner's drop-down. The separator is registered under FirstItem's context, so
        /// Show and Hide treat it with that context and ItemVisible toggles it with the item.
        /// Nothing happens when FirstItem is not found.
        /// </summary>
        public void AddSeparator(string FirstItem)
        {
            ToolStripItem foundItem = null;
            foreach (object obj in MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(FirstItem, StringComparison.OrdinalIgnoreCase))
                {
                    int index = this.MenuBar.Items.IndexOfKey((obj as ToolStripMenuItem).Name);
                    if (index < 0) break;

                    string ctx = ContextOf(FirstItem);
                    ClContextItems cItem = mnuContextManager.Add(ctx);
                    if (cItem == null) break;

                    ToolStripSeparator sep = new ToolStripSeparator();
                    sep.Name = FirstItem + "_SEP";
                    sep.Tag = Name;
                    cItem.AddItem( sep.Name, sep);

                    this.MenuBar.Items.Insert(index, sep);
                    break;
                }
                else if (obj is ToolStripMenuItem)
                {
                    if ((foundItem = ScanSubNodes(obj, FirstItem) as ToolStripMenuItem) != null)
                    {
                        // The index is taken in the owner's drop-down, because nested items are
                        // not in the strip's own collection.
                        int index = (foundItem.OwnerItem as ToolStripMenuItem).DropDownItems.IndexOfKey((foundItem as ToolStripMenuItem).Name);
                        if (index < 0) break;

                        string ctx = ContextOf(FirstItem);
                        ClContextItems cItem = mnuContextManager.Add(ctx);
                        if (cItem == null) break;

                        ToolStripSeparator sep = new ToolStripSeparator();
                        sep.Name = FirstItem + "_SEP";
                        cItem.AddItem(sep.Name, sep);

                        (foundItem.OwnerItem as ToolStripMenuItem).DropDownItems.Insert(index, sep);
                        break;
                    }
                }
            }
        }
        public int InsertItem(string Context, string Name, string ImageKey, string Text, string NextItemID)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return InsertItem(Context, Name, iIMAGE, Text, NextItemID);
        }
        public int InsertItem(string Context, string Name, int ImageIndex, string Text, string NextItemID)
        {
            string[] shortcut = new string[] { string.Empty, string.Empty };
            return InsertItem(Context, Name, ImageIndex, Text, NextItemID, shortcut);
        }

        public int InsertItem(string Context, string Name, string ImageKey, string Text, string NextItemID, string[] ShortcutInfo)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return InsertItem(Context, Name, iIMAGE, Text, NextItemID, ShortcutInfo);
        }
        /// <summary>
        /// Uses a Pos of 1, which puts the new item right after NextItemID when NextItemID is
        /// inside a drop-down.
        /// </summary>
        public int InsertItem(string Context, string Name, int ImageIndex, string Text, string NextItemID, string[] ShortcutInfo)
        {
            return InsertItem(Context, Name, ImageIndex, Text, NextItemID, 1, ShortcutInfo);
        }

        public int InsertItem(string Context, string Name, string ImageKey, string Text, string NextItemID, int Pos)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return InsertItem(Context, Name, iIMAGE, Text, NextItemID, Pos);
        }
        public int InsertItem(string Context, string Name, int ImageIndex, string Text, string NextItemID, int Pos)
        {
            string[] shortcut = new string[] { string.Empty, string.Empty };
            return InsertItem(Context, Name, ImageIndex, Text, NextItemID, Pos, shortcut);
        }

        public int InsertItem(string Context, string Name, string ImageKey, string Text, string NextItemID, int Pos, string[] ShortcutInfo)
        {
            int iIMAGE = -1;
            if (imgl != null && ImageKey != null && ImageKey != string.Empty)
            {
                iIMAGE = imgl.GetImageIDFromKey(ImageKey);
            }
            return InsertItem(Context, Name, iIMAGE, Text, NextItemID, Pos, ShortcutInfo);
        }

        /// <summary>
        /// A top-level NextItemID gets the item right before it, and Pos is ignored. Inside a
        /// drop-down the item goes to NextItemID's index plus Pos, so with NextItemID at index 2,
        /// Pos 1 inserts at 3 and Pos 0 at 2. Returns the final index, or -1 on a registered
        /// duplicate or an unknown NextItemID, which leaves the new item registered but unplaced.
        /// </summary>
        public int InsertItem(string Context, string Name, int ImageIndex, string Text, string NextItemID, int Pos, string[] ShortcutInfo)
        {
            ToolStripMenuItem mi = null;
            ToolStripItem[] result = null;
            ToolStripMenuItem nextTo = null;
            ToolStripMenuItem item = null;

            if (FindItem(Name) != null)
                return -1;

            result = MenuBar.Items.Find(Name, true);
            if (result == null || result.Length == 0)
            {
                item = new ToolStripMenuItem();
                if (item != null)
                {
                    item.Name = Name;
                    item.Tag = Name;
                    item.DisplayStyle = ToolStripItemDisplayStyle.ImageAndText;
                    if (imgl != null && ImageIndex >= 0)
                    {
                        item.Image = imgl.ImageList.Images[ImageIndex];
                    }
                    else if (ImageIndex == -2) item.Checked = true;
                    item.Text = Text;
                    // No DropDownOpening handler is attached here, so inserted items do not raise
                    // MenuItem_BeforeDropDown.
                    item.Click += new EventHandler(Item_Click);

                    // The shortcut is set directly on the item and is not stored in the context's
                    // ShortCuts table.
                    if (ShortcutInfo.Length > 0 && !ShortcutInfo[0].Equals(string.Empty))
                    {
                        System.Reflection.FieldInfo fi = typeof(Shortcut).GetField(ShortcutInfo[0]);
                        if (fi != null)
                            item.ShortcutKeys = (Keys)((Shortcut)fi.GetValue(null));

                        if (ShortcutInfo.Length > 1 && !ShortcutInfo[1].Equals(string.Empty))
                        {
                            item.ShortcutKeyDisplayString = ShortcutInfo[1];
                        }
                    }

                    ClContextItems cItem = this.mnuContextManager.Add(Context);
                    if (cItem != null)
                        cItem.AddItem(Name, item);

                }
            }

            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(NextItemID, StringComparison.OrdinalIgnoreCase))
                {
                    MenuBar.Items.Insert(MenuBar.Items.IndexOf(obj as ToolStripMenuItem), item);
                    return MenuBar.Items.IndexOf(item);
                }
                else if ((nextTo = ScanForParent(obj, NextItemID) as ToolStripMenuItem) != null)
                {
                    mi = ScanSubNodes(nextTo, NextItemID) as ToolStripMenuItem;
                    nextTo.DropDownItems.Insert(nextTo.DropDownItems.IndexOf(mi) + Pos, item);
                    return nextTo.DropDownItems.IndexOf(item);
                }
            }
            return -1;
        }

        /// <summary>
        /// The context of an item name: the part before its first dot, else GLOBAL.
        /// </summary>
        private static string ContextOf(string name)
        {
            // Only the first segment counts, so "FILE.OPEN.RECENT" gives "FILE".
            int iPos = name.IndexOf('.');
            return iPos > -1 ? name.Substring(0, iPos) : "GLOBAL";
        }

        /// <summary>
        /// Removes the first match, either a top-level item with that name or else the item found
        /// under each top-level menu in turn, unregisters it from its prefix context and disposes
        /// it. The method returns -1 whether or not anything was removed.
        /// </summary>
        public int DeleteItem(string ItemID)
        {
            if (ItemID == null || ItemID == string.Empty)
                return -1;

            ToolStripMenuItem mi = null;
            ToolStripMenuItem parent = null;
            string context = string.Empty;
            int iPos = ItemID.IndexOf(".");
            if (iPos > -1)
            {
                context = ItemID.Substring(0, iPos);
            }
            else context = "GLOBAL";

            // ClContextManager.Add creates a missing context, so cItems is not null here, and an
            // unknown prefix leaves an empty context behind.
            ClContextItems cItems = mnuContextManager.Add(context);
            foreach (object mess in MenuBar.Items)
            {
                if (mess is ToolStripMenuItem && (mess as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {

                    MenuBar.Items.Remove(mess as ToolStripMenuItem);
                    if (cItems != null)
                        cItems.Remove(ItemID);
                    (mess as ToolStripMenuItem).Dispose();
                    break;
                }
                // Exceptions from scanning or removing are swallowed, and the loop goes on with
                // the next top-level item.
                try
                {
                    parent = ScanForParent(mess, ItemID) as ToolStripMenuItem; 
                    if (parent != null)
                    {
                        mi = ScanSubNodes(parent, ItemID) as ToolStripMenuItem;
                        parent.DropDownItems.Remove(mi);
                        MenuBar.Items.Remove(mi);
                        if (cItems != null)
                            cItems.Remove(ItemID);
                        mi.Dispose();
                        break;
                    }
                }
                catch (Exception ex) { ex.ToString(); }
            }
            return -1;
        }

        public void CheckParentBarItemEnabling(object pbItem)
        {
        }
        /// <summary>
        /// Sets every top-level item, separators included, and then recursively every nested menu
        /// item.
        /// </summary>
        public void EnableAllItems(bool enable)
        {
            foreach (object x in this.MenuBar.Items)
            {
                (x as ToolStripItem).Enabled = enable;
                if (x is ToolStripMenuItem && (x as ToolStripMenuItem).DropDownItems.Count > 0)
                {
                    SetEnableSubNodes(x, enable);
                }
            }
        }

        /// <summary>
        /// Changes only the direct children of nodeId whose names start with context, and nodeId
        /// needs a dotted prefix for FindItem to find it. The prefix test has no trailing dot, so
        /// context EDIT also matches EDITOR.SAVE.
        /// </summary>
        public void VisibleAllItems(string nodeId,string context, bool visible)
        {
            ToolStripMenuItem item = FindItem(nodeId) as ToolStripMenuItem;
            if (item != null )
            {
                foreach(ToolStripItem sub in item.DropDownItems)
                {
                    if (sub.Name.StartsWith(context))
                    {
                        sub.Visible = visible;
                    }
                }
            }
        }
        /// <summary>
        /// A top-level item matches only when it has drop-down items; otherwise the search
        /// continues below each top-level item. Enabling a nested item also enables its direct
        /// owner, while disabling leaves the owner as it is.
        /// </summary>
        public void ItemEnable(string ItemID, bool State)
        {
            ToolStripMenuItem itmp = null;
            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).DropDownItems.Count > 0 &&
                (obj as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {
                    (obj as ToolStripMenuItem).Enabled = State;
                    break;
                }
                else if ((itmp = ScanSubNodes(obj, ItemID) as ToolStripMenuItem) != null)
                {
                    if (State)
                        itmp.OwnerItem.Enabled = State;
                    itmp.Enabled = State;
                    break;
                }
            }
        }
        /// <summary>
        /// Uses the strip's recursive Find by name and changes only the direct menu-item children
        /// of the first match; separators are skipped.
        /// </summary>
        public void ItemEnableSubitems(string ItemID, bool State)
        {
            ToolStripMenuItem ownerItem = null;
            ToolStripItem[] items = this.MenuBar.Items.Find(ItemID, true);
            if (items != null && items.Length > 0 && items[0] is ToolStripMenuItem)
            {
                ownerItem = items[0]  as ToolStripMenuItem;
            }
            
            if (ownerItem != null)
            {
                foreach (ToolStripItem x in ownerItem.DropDownItems)
                {
                    if (x is ToolStripMenuItem)
                        x.Enabled = State;
                }
            }
        }

        /// <summary>
        /// Uses the same search as ItemEnable, where a top-level item must have children to match.
        /// </summary>
        public void ItemChecked(string ItemID, bool State)
        {
            ToolStripMenuItem itmp = null;
            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).DropDownItems.Count > 0 &&
                (obj as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {
                    (obj as ToolStripMenuItem).Checked = State;
                    break;
                }
                else if ((itmp = ScanSubNodes(obj, ItemID) as ToolStripMenuItem) != null)
                {
                    itmp.Checked = State;
                    break;
                }
            }
        }

        /// <summary>
        /// Also toggles the separator that AddSeparator made for this item, even when the item
        /// itself was not found.
        /// </summary>
        public void ItemVisible(string ItemID, bool State)
        {
            ToolStripMenuItem itmp = null;
            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).DropDownItems.Count > 0 &&
                (obj as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {
                    (obj as ToolStripMenuItem).Visible = State;
                    break;
                }
                else if ((itmp = ScanSubNodes(obj, ItemID) as ToolStripMenuItem) != null)
                {
                    if (State)
                        itmp.OwnerItem.Visible = true;
                    itmp.Visible = State;
                    break;
                }
            }
            ToolStripItem[] itemSep = this.MenuBar.Items.Find(ItemID + "_SEP", true);
            if (itemSep != null && itemSep.Length > 0)
            {
                itemSep[0].Visible = State;
            }
        }

        /// <summary>
        /// Returns false when no item matches, which callers cannot tell apart from a disabled
        /// item.
        /// </summary>
        public bool IsItemEnable(string ItemID)
        {
            ToolStripMenuItem itmp = null;
            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).DropDownItems.Count > 0 &&
                (obj as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {
                    return (obj as ToolStripMenuItem).Enabled;
                }
                else if ((itmp = ScanSubNodes(obj, ItemID) as ToolStripMenuItem) != null)
                {
                    return itmp.Enabled;
                }
            }
            return false;
        }

        public bool IsItemChecked(string ItemID)
        {
            ToolStripMenuItem itmp = null;
            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).DropDownItems.Count > 0 &&
                (obj as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {
                    return (obj as ToolStripMenuItem).Checked;
                }
                else if ((itmp = ScanSubNodes(obj, ItemID) as ToolStripMenuItem) != null)
                {
                    return itmp.Checked;
                }
            }
            return false;
        }

        /// <summary>
        /// ToolStripItem.Visible reports whether the item is currently displayed, so an item in a
        /// closed drop-down reads false even after ItemVisible set it to true.
        /// </summary>
        public bool IsItemVisible(string ItemID)
        {
            ToolStripMenuItem itmp = null;
            foreach (object obj in this.MenuBar.Items)
            {
                if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).DropDownItems.Count > 0 &&
                (obj as ToolStripMenuItem).Name.Equals(ItemID, StringComparison.OrdinalIgnoreCase))
                {
                    return (obj as ToolStripMenuItem).Visible;
                }
                else if ((itmp = ScanSubNodes(obj, ItemID) as ToolStripMenuItem) != null)
                {
                    return itmp.Visible;
                }
            }
            return false;
        }

        /// <summary>
        /// Looks only in the registry of the name's prefix context and matches keys with case
        /// counting, unlike the strip scans, which ignore case. Names without a dot return null
        /// even when they are registered under GLOBAL. The lookup goes through Add, so an unknown
        /// prefix leaves a new empty context.
        /// </summary>
        public object FindItem(string ItemID)
        {
            string Context = string.Empty;
            int iPos = ItemID.IndexOf(".");
            if (iPos != -1)
            {
                Context = ItemID.Substring(0, iPos);
            }
            else
            {
                return null;
            }
            ClContextItems cItems = this.mnuContextManager.Add(Context);

            if (cItems.ContainsKey(ItemID))
                return cItems[ItemID];

            return null;
        }

        /// <summary>
        /// Returns the first item of Context whose Text equals Caption exactly, so among equal
        /// captions the dictionary's enumeration order decides.
        /// </summary>
        public object FindItem(string Context, string Caption)
        {
            ClContextItems cItems = this.mnuContextManager.Add(Context);
            foreach (object o in cItems.Values)
            {
                if (o is ToolStripItem)
                {
                    if ((o as ToolStripItem).Text == Caption)
                        return o;
                }
            }
            return null;
        }

        /// <summary>
        /// Lists every registered name across all contexts, including separator names ending in
        /// _SEP.
        /// </summary>
        public string[] GetItemsIDs()
        {
            List<string> lst = new List<string>();
            foreach (string s in this.mnuContextManager.Keys)
            {
                foreach (string ss in this.mnuContextManager[s].Keys)
                {
                    lst.Add(ss);
                }
            }
            return lst.ToArray();
        }

        /// <summary>
        /// Recurses through every drop-down level. Enabling also enables the node and its direct
        /// owner, while disabling touches only the descendants. Exceptions at any level are
        /// swallowed.
        /// </summary>
        private void SetEnableSubNodes(object parent_obj, bool enable)
        {
            try
            {
                if (parent_obj is ToolStripMenuItem)
                {
                    if (enable)
                    {
                        if ((parent_obj as ToolStripMenuItem).OwnerItem != null)
                            (parent_obj as ToolStripMenuItem).OwnerItem.Enabled = enable;
                        (parent_obj as ToolStripMenuItem).Enabled = enable;
                    }

                    foreach (object obj in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (obj is ToolStripMenuItem)
                            {
                                (obj as ToolStripMenuItem).Enabled = enable;
                            }
                            SetEnableSubNodes(obj, enable);
                        }
                        catch (Exception ex) { ex.ToString(); }
                    }
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Depth-first search by name, ignoring case, below parent_obj but not including it,
        /// returning the first match or null. A child is checked before its own subtree, and that
        /// subtree before later siblings. Exceptions count as not found.
        /// </summary>
        private object ScanSubNodes(object parent_obj, string node_id)
        {
            object ret = null;
            try
            {
                if (parent_obj is ToolStripMenuItem)
                {
                    foreach (object obj in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(node_id, StringComparison.OrdinalIgnoreCase))
                                return obj;
                            else if ((ret = ScanSubNodes(obj, node_id)) != null)
                                return ret;
                        }
                        catch (Exception ex)
                        {
                            ex.ToString();
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
            return null;
        }

        /// <summary>
        /// Uses the same traversal but returns the item whose drop-down directly holds the match:
        /// for Edit, Find, Next, searching for Next from Edit returns Find.
        /// </summary>
        private object ScanForParent(object parent_obj, string node_id)
        {
            object ret = null;
            try
            {
                if (parent_obj is ToolStripMenuItem)
                {
                    foreach (object obj in (parent_obj as ToolStripMenuItem).DropDownItems)
                    {
                        try
                        {
                            if (obj is ToolStripMenuItem && (obj as ToolStripMenuItem).Name.Equals(node_id, StringComparison.OrdinalIgnoreCase))
                                return parent_obj;
                            else if ((ret = ScanForParent(obj, node_id)) != null)
                                return ret;
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                ex.ToString();
            }
            return null;
        }
        #endregion
        #region Properties...
        /// <summary>
        /// The value must be a ClControlItem_ImageList, because the cast yields null for any other
        /// type and its ImageList is read right away. Images of existing items stay as they are,
        /// and only items added later take images from it.
        /// </summary>
        public IControlItem_ImageList ImageList
        {
            get { return imgl; }
            set
            {
                imgl = value as ClControlItem_ImageList;
                MenuBar.ImageList = imgl.ImageList;
            }
        }
        /// <summary>
        /// Reads Component as a MenuStrip, and every item method here works through it, so
        /// Component must stay a MenuStrip.
        /// </summary>
        internal MenuStrip MenuBar
        {
            get
            {
                return this.Component as MenuStrip;
            }
            set
            {
                this.Component = value;
            }
        }

        /// <summary>
        /// Setting a value that is not a Component stores null.
        /// </summary>
        public object MenuBarObject
        {
            get
            {
                return this.Component;
            }
            set
            {
                this.Component = value as System.ComponentModel.Component;
            }
        }

        /// <summary>
        /// Write-only: it sets Visible on top-level menu items only, leaving separators and the
        /// strip itself unchanged.
        /// </summary>
        public bool ShowMenu
        {
            set
            {
                foreach (object obj in this.MenuBar.Items)
                {
                    if (obj is ToolStripMenuItem)
                    {
                        (obj as ToolStripMenuItem).Visible = value;
                    }
                }
            }
        }
        #endregion
    }
}
