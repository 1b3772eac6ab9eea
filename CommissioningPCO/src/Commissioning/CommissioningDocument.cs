/*
 * Hosts the commissioning page of the workbench: a filter bar at the top, a variable list filling
 * the middle, and a category tool strip and detail view at the bottom. The workbench's page
 * events, matched on this document's name, drive loading, activation and closing. Loading sets up
 * the variable manager, rebinds the child controls and starts a one-shot timer that later applies
 * the user access level and builds the category buttons. The category buttons and their
 * Hide/Unhide context menu write the current filter and hidden flags into plugin.VarManager and
 * refill the list. ExitDoc detaches every subscription and removes the page, and every close path
 * goes through it.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Drawing;
using ObjectStore.state;
using ObjectStore.ui;
using CommissioningCommon;
using Help = CommissioningCommon.Help;
using CommissioningPCO.EventWatch;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench.ControlEventArgs;
using static LogicPCO.Config;
using Plugin;

namespace CommissioningPCO.Commissioning
{
    public class CommissioningDocument : Panel, IDocumentView, IManagedDocument, IModule, IReadWriteVariable
    {
        const string MENUHIDE = "HIDE";
        const string MENUUNHIDE = "UNHIDE";

        private OLPlugin plugin;
        private Help help;
        private bool isOnClose = false;
        /// <summary>
        /// Set for the whole of ReadVars or WriteVars; while it is true a second read/write call
        /// returns at once and ApplicativeClose refuses to close.
        /// </summary>
        private bool working = false; // ReadValues o WriteValues
        /// <summary>
        /// True until the first category click, so that first click refills the list even when the
        /// filter category already matches the button.
        /// </summary>
        private bool first = true;
        /// <summary>
        /// Text of the right-clicked category button that the Hide menu item acts on; only buttons
        /// with a non-empty Tag ("locked") set it, and any other right-click clears it.
        /// </summary>
        private string currentClickedCategoryTab = "";

        private System.ComponentModel.IContainer components;
        private Timer tmrDelay;
        private VarListCommissioningControl usrVarList;
        private VarViewControl usrVarView;
        private VarFilterCommissioning usrVarFilter;
        private ToolStrip tsCategories;

        public CommissioningDocument(IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.WARNING, "CommissioningDocument Created");
            // In the designer the plugin is not stored and the page events are not hooked.
            if (DesignMode) return;
            this.plugin = (OLPlugin)plugin;
            InitializeComponent();
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            // Binds the child controls to the VarManager as it stands now;
            // CommissioningDocument_Load binds them again after InitVarManager.
            InitUserControls();
        }

        #region EVENTS
        void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            // Each workbench page event carries the page name under "NAME"; only the value
            // plugin.Name + ".Commissioning" is handled here, and other pages are ignored.
            string documentName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == documentName)
            {
                // Any exception from activation (menu switch or service check) is discarded here.
                try
                {
                    CommissioningDocument_Activated(sender);
                }
                catch (Exception) { }
            }
        }

        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e,  IEventElementParams otherElements)
        {
            string documentName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == documentName)
            {
                CommissioningDocument_FormClosing(sender,e);
            }
        }

        void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string documentName = (string)otherElements["NAME"];

            if (plugin.Name + "." + DocName == documentName)
            {
                CommissioningDocument_Load();
            }
        }
        #endregion

        #region PROPERTIES
        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public object MdiParent { get { return null; } set { } }

        public object InnerForm { get { return this; } }

        public int DocType { get { throw new System.Exception("The method or operation is not implemented."); } }

        public string DocName { 
            get { return "Commissioning"; } 
        }

        public bool Modified { get { return true; } set { } }

        public string FileName { get { throw new Exception("The method or operation is not implemented."); } set { throw new Exception("The method or operation is not implemented."); } }

        public GenericItemReference ItemReference { get { throw new Exception("The method or operation is not implemented."); } set { throw new Exception("The method or operation is not implemented."); } }


        /// <summary>
        /// Returns false without doing anything while a read or write is running. On the Is1tool
        /// path it closes without asking; otherwise Yes saves and closes, No closes without saving,
        /// and Cancel or any other result clears isOnClose and keeps the page open.
        /// </summary>
        public bool ApplicativeClose(bool onClose)
        {
            if (working) return false;

            // Teardown order on each closing branch: stop the variable watch, disconnect, dispose
            // the shared EventWatch if one exists, then ExitDoc to detach handlers and remove the
            // page.
            if (plugin.Is1tool())
            {
                if (plugin.VarManager != null) plugin.VarManager.WatchStop();
                plugin.Connection.Disconnect(true);
                if (EventWatch.Static.EventWatch != null) 
                    EventWatch.Static.EventWatch.Dispose();
                ExitDoc();
                return true;
            }
            else
            {
                // Raised before the prompt so IsOnClose reports true while the save dialog is
                // showing.
                isOnClose = true;
                DialogResult result = MessageBox.Show(T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"), T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"), MessageBoxButtons.YesNoCancel,
                MessageBoxIcon.Question);

                switch (result)
                {
                    case DialogResult.Yes:
                        // Saving happens before the watch is stopped and the connection dropped.
                        plugin.Save2CW(false);
                        if (plugin.VarManager != null) plugin.VarManager.WatchStop();
                        plugin.Connection.Disconnect(true);
                        if (EventWatch.Static.EventWatch != null) 
                            EventWatch.Static.EventWatch.Dispose();
                        ExitDoc();
                        return true;
                    case DialogResult.No:
                        if (plugin.VarManager != null) plugin.VarManager.WatchStop();
                        plugin.Connection.Disconnect(true);
                        if (EventWatch.Static.EventWatch != null) 
                            EventWatch.Static.EventWatch.Dispose();
                        ExitDoc();
                        return true;
                    case DialogResult.Cancel:
                        isOnClose = false;
                        return false;
                    default:
                        isOnClose = false;
                        return false;
                }
            }
        }

        public bool IsOnClose
        {
            get
            {
                return isOnClose;
            }
        }

        public bool IsOnCancelClose { get { return false; } }     

        public void ResetClosingStatus()
        {
        }

        public bool CanClose()
        {
            return true;
        }

        public void Close()
        {
            ExitDoc();
            Dispose(true);
        }

        bool IDocumentView.Visible
        {
            get { return this.Visible; }
            set { this.Visible = value; }
        }
        #endregion
        #region IModule

        public void UpdateWorkspace()
        {
            Util.LogIt(Util.LogLevel.INFO, "CommissioningDocument.UpdateWorkspace");
            // SetAccessLevel closes the document when the access level is negative, so the
            // categories are rebuilt only when it returns true and the list is refilled only if
            // the page was not disposed by that close.
            if (SetAccessLevel())
            {
                InitCategories();                
            }
            if (!IsDisposed)
                usrVarList.FillTable();
        }

        public void UpdateUserRight()
        {
            Util.LogIt(Util.LogLevel.INFO, "CommissioningDocument.UpdateUserRight");
            InitCategories();            
            usrVarList.FillTable();
        }

        public void EnableHelp(Help help)
        {
            Util.LogIt(Util.LogLevel.INFO, "CommissioningDocument.EnableHelp");
            this.help = help;
            help.EnablePanelHelp(this);
        }

        public void UpdateView()
        {
            usrVarList.FillTable();
        }

        /// <summary>
        /// Maps the two service flags onto the list: a missing Get service disables reading and a
        /// missing Set service disables writing; each flag is reset when the service is present.
        /// </summary>
        public void DisableFunctionality(Services services)
        {
            if (!services.CommissioningVariableInterfaceGet)       
                usrVarList.DisableRead = true;
            else
                usrVarList.DisableRead = false;

            if (!services.CommissioningVariableInterfaceSet)        
                usrVarList.DisableWrite = true;
            else
                usrVarList.DisableWrite = false;
        }

        public bool IsWorking()
        {
            return working;
        }

        public bool[] ColsHidden
        {
            get { return usrVarList.ColsHidden; }
            set { usrVarList.ColsHidden = value; }
        }

        public void UpdateFromOT()
        {
        }

        #endregion
        #region IReadWriteVariable

        /// <summary>
        /// Asks the user for a read scope in a modal dialog: option 0 reads every variable, option
        /// 1 only the selected rows; any result other than OK reads nothing. working is cleared on
        /// every path that got past the first check.
        /// </summary>
        public void ReadVars()
        {
            if (working) return;
            working = true;

            Util.LogIt(Util.LogLevel.INFO, "CommissioningDocument.ReadVars");

            OptionsDialog opts = new OptionsDialog();
            List<string> options = new List<string>();
            options.Add(T.Get("%SETUP.READALLVAR%", "Read All Variables"));
            options.Add(T.Get("%SETUP.READSELVAR%", "Read only selected variables"));
            opts.OptionsList = options.ToArray();
            opts.Text = T.Get("%SETUP.READOPTIONS%", "Read variable options");
            opts.TopLevel = true;

            if (opts.ShowDialog(this) == DialogResult.OK)
            {
                switch (opts.Result)
                {
                    case 0: usrVarList.ReadValuesAll(); break;
                    case 1: usrVarList.ReadValuesSelected(); break;
                }
            }
            working = false;
        }

        /// <summary>
        /// Same pattern as ReadVars with three options: 0 writes everything
        /// (WriteValuesAll(false)), 1 writes only modified values (WriteValuesAll(true)), 2 writes
        /// only the selected rows.
        /// </summary>
        public void WriteVars()
        {
            if (working) return;
            working = true;

            Util.LogIt(Util.LogLevel.INFO, "CommissioningDocument.WriteVars");

            OptionsDialog opts = new OptionsDialog();
            List<string> options = new List<string>();
            options.Add(T.Get("%SETUP.WRITEALLVAR%", "Write All Variables"));
            options.Add(T.Get("%SETUP.WRITEMODVAR%", "Write All Modified Variables"));
            options.Add(T.Get("%SETUP.WRITESELVAR%", "Write Only Selected Variables"));
            opts.OptionsList = options.ToArray();
            opts.Text = T.Get("%SETUP.WRITEOPTIONS%", "Write variable options");
            opts.TopLevel = true;

            if (opts.ShowDialog(this) == DialogResult.OK)
            {
                switch (opts.Result)
                {
                    case 0: usrVarList.WriteValuesAll(false); break;
                    case 1: usrVarList.WriteValuesAll(true); break;
                    case 2: usrVarList.WriteValuesSelected(); break;
                }
            }
            working = false;
        }

        public void UpdateVars()
        {
            Util.LogIt(Util.LogLevel.INFO, "CommissioningDocument.UpdateVars");
            usrVarList.FillTable();
        }
        #endregion

        #region COMGUI

        delegate void ReadValuesAllDelegate();
 
        /// <summary>
        /// When InitVarManager fails the document closes itself before any connection handler is
        /// hooked or the timer started.
        /// </summary>
        void CommissioningDocument_Load()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument_Load");

            if (DesignMode) return;

            if (!plugin.InitVarManager(false, false))
            {
                Close();
                return;
            }

            // Rebinds the child controls so they use the VarManager left by InitVarManager.
            InitUserControls();

            plugin.Connection.OnConnected += new Connection.OnConnectedDelegate(Connection_OnConnected);
            plugin.Connection.OnDisconnected += new Connection.OnDisconnectedDelegate(Connection_OnDisconnected);

            // Category buttons are not built here; tmrDelay fires once after 500 ms and builds
            // them in tmrDelay_Tick.
            tmrDelay.Start();
        }

        void CommissioningDocument_Activated(object sender)
        {
            plugin.SetMenu(OLPlugin.Win.Setup);
            // Online services apply while a connection is established, offline services otherwise.
            DisableFunctionality(plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
        }


        void Connection_OnDisconnected()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.Connection_OnDisconnected");
        }

        /// <summary>
        /// On each new connection every value is read again, but only when the online services
        /// allow reading. The read is run through Invoker.Instance.MainInvoke so it executes on the
        /// main thread rather than the connection's.
        /// </summary>
        void Connection_OnConnected()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.Connection_OnConnected");
            if (plugin.OnLineServices.CommissioningVariableInterfaceGet)
            {
                ReadValuesAllDelegate DelegateFun = new ReadValuesAllDelegate(usrVarList.ReadValuesAll);
                Invoker.Instance.MainInvoke(DelegateFun);
            }
        }

        #endregion

        /// <summary>
        /// One-shot: the timer stops itself before any work, so the access level and categories are
        /// applied once per Start.
        /// </summary>
        void tmrDelay_Tick(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.tmrDelay_Tick");
            tmrDelay.Stop();
            if (SetAccessLevel())
            {
                InitCategories();
            }
        }

        void usrVarFilter_OnChangedFilter()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.usrVarFilter_OnChangedFilter");
            usrVarList.FillTable();
        }

        void usrVarList_OnSelectedVariable(VariableData var)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.usrVarList_OnSelectedVariable");
            if (var != null)
            {
                usrVarView.ShowRowInfo(var);
            }
        }

        void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.button_MouseDown");
                ToolStripButton btn = (ToolStripButton)sender;
                // Erasable categories and the All button carry Tag "", so right-clicking them
                // clears the Hide target; only "locked" buttons become the target.
                if (btn.Tag.ToString() != "") currentClickedCategoryTab = btn.Text;
                else currentClickedCategoryTab = "";
            }
        }

        void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right) 
                currentClickedCategoryTab = "";
        }

        /// <summary>
        /// The All button is the only one with no Name, so an empty Name selects every category
        /// (filter ""); any other button filters on its text. The list is refilled only when the
        /// category changes or on the first click, and afterwards only the clicked button stays
        /// checked.
        /// </summary>
        void button_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.button_Click");

            ToolStripButton btn = (ToolStripButton)sender;
            if (btn.Name.ToString() == "")
            {
                if (plugin.VarManager.CurrentFilter.Category != "" || first)
                {
                    plugin.VarManager.CurrentFilter.Category = "";
                    usrVarList.FillTable();
                }
            }
            else
            {
                if (plugin.VarManager.CurrentFilter.Category != btn.Text || first)
                {
                    plugin.VarManager.CurrentFilter.Category = btn.Text;
                    usrVarList.FillTable();
                }
            }
            // Clears the check mark on every button; labels are skipped by the type test.
            foreach (ToolStripItem itemHelp in tsCategories.Items)
            {
                ToolStripButton elementHelp = itemHelp as ToolStripButton;
                if (elementHelp != null)
                {
                    elementHelp.Checked = false;
                }
            }
            btn.Checked = true;
            first = false;
        }

        private void CommissioningDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }

        private void CommissioningDocument_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && help != null)
            {
                help.ShowHelpControlUnderMouse(Control.MousePosition);
            }
        }

        private void InitUserControls()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.InitUserControls");
            usrVarFilter.VarManager = plugin.VarManager;
            usrVarFilter.Plugin = plugin;
            usrVarList.VarManager = plugin.VarManager;
            usrVarList.Plugin = plugin;
            usrVarView.Plugin = plugin;
        }

        /// <summary>
        /// Rebuilds the whole category strip from VarManager.GetCategories(): a label, the All
        /// button, then one button per category. The old items are copied to a list before Clear
        /// and only then disposed, so the collection is not changed while it is being enumerated.
        /// </summary>
        private void InitCategories()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.InitCategories");
            
            List<ToolStripItem> oldItems = new List<ToolStripItem>();
            foreach (ToolStripItem oldItem in tsCategories.Items)
                oldItems.Add(oldItem);
            tsCategories.Items.Clear();
            foreach (ToolStripItem oldItem in oldItems)
                oldItem.Dispose();
            ToolStripLabel lbl1 = new ToolStripLabel(T.Get("%SETUP.CATEGORIES%", "Categories :"));
            lbl1.ForeColor = System.Drawing.Color.DarkBlue;
            lbl1.MouseDown += new MouseEventHandler(lbl_MouseDown);
            tsCategories.Items.Add(lbl1);


            ToolStripButton btnAll = new ToolStripButton(T.Get("%SETUP.ALL%", "All"));
            btnAll.Tag = "";
            btnAll.Click += new EventHandler(button_Click);
            btnAll.MouseDown += new MouseEventHandler(button_MouseDown);
            tsCategories.Items.Add(btnAll);

            // Each category button's Name is the dictionary key, so tsCategories.Items[key] finds
            // it later. Hidden categories still get a button, just invisible, and non-erasable
            // ones are tagged "locked".
            Dictionary<string, Category> categories =null;
            categories = plugin.VarManager.GetCategories();
            foreach (string item in categories.Keys)
            {
                ToolStripButton btn = new ToolStripButton(item);
                if (!categories[item].Erasable)
                {
                    btn.Tag = "locked";
                }
                else
                {
                    btn.Tag = "";
                }
                btn.Name = item;
                btn.Visible = !categories[item].Hide;
                btn.Click += new EventHandler(button_Click);
                btn.MouseDown += new MouseEventHandler(button_MouseDown);
                tsCategories.Items.Add(btn);
            }

            // Menu Contestuale
            ContextMenuStrip cm = SetupContextMenu(categories);

            // The old menu can be the one whose ItemClicked handler is running this method (Hide
            // calls InitCategories), so it is handed to Util.DisposeLater instead of being
            // disposed here.
            ContextMenuStrip oldCm = tsCategories.ContextMenuStrip;
            tsCategories.ContextMenuStrip = cm;
            Util.DisposeLater(this, oldCm);
            // Restores the selection by clicking the button of the current filter category when it
            // is set and visible; otherwise clicks index 1, which is the All button since index 0
            // is the label. Example: filter "Alarms" hidden, so All is clicked and the filter
            // becomes "".
            if (plugin.VarManager.CurrentFilter.Category != "" &&
                !plugin.VarManager.GetCategories()[plugin.VarManager.CurrentFilter.Category].Hide)
                tsCategories.Items[plugin.VarManager.CurrentFilter.Category].PerformClick();
            else if (tsCategories.Items.Count > 0)
                tsCategories.Items[1].PerformClick();
        }

        private bool SetAccessLevel()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.SetAccessLevel");

            bool done = false;
            // A negative UserAccessLevel closes the document and returns false; any value of zero
            // or more is copied to the VarManager and returns true.
            if (ConfigStore.UserAccessLevel < 0)
            {
                // User Aborted
                done = false;
                Close();
            }
            else
            {
                plugin.VarManager.AccessLevel = ConfigStore.UserAccessLevel;
                done = true;
            }

            return done;
        }

        /// <summary>
        /// Every close path ends here. Removing handlers with fresh delegate instances works
        /// because delegates compare equal by target and method. The page is removed under
        /// plugin.Context + ".Commissioning".
        /// </summary>
        private void ExitDoc()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.CommissioningDocument_FormClosing");

            usrVarList.BeforeCloseOperations();
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            plugin.Connection.OnConnected -= new Connection.OnConnectedDelegate(Connection_OnConnected);
            plugin.Connection.OnDisconnected -= new Connection.OnDisconnectedDelegate(Connection_OnDisconnected);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".Commissioning");
        }

        /// <summary>
        /// The Hide and Unhide entries are told apart by their Tag constants in menu_ItemClicked.
        /// Each hidden category becomes a submenu item under Unhide whose text is the category
        /// name, handled by item_Click.
        /// </summary>
        private ContextMenuStrip SetupContextMenu(Dictionary<string, Category> categories)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.SetupContextMenu categories.Count:{0}", (object) categories.Count);
            ContextMenuStrip cm = new ContextMenuStrip();
            ToolStripMenuItem itmHide = new ToolStripMenuItem(T.Get("%SETUP.HIDE%", "Hide"));
            itmHide.Tag = MENUHIDE;
            ToolStripMenuItem itmUnhide = new ToolStripMenuItem(T.Get("%SETUP.UNHIDE%", "Unhide"));
            itmUnhide.Tag = MENUUNHIDE;
            // Add hidden
            foreach (Category category in categories.Values)
            {
                if (category.Hide)
                {
                    ToolStripMenuItem h = new ToolStripMenuItem(category.Name);
                    h.Click += new EventHandler(item_Click);
                    itmUnhide.DropDownItems.Add(h);
                }
            }

            cm.Items.Add(itmHide);
            cm.Items.Add(itmUnhide);
            
            cm.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);
            return cm;
        }

        /// <summary>
        /// ItemClicked of the context menu fires only for its top-level entries; Unhide only opens
        /// its submenu, so unhiding goes through item_Click. Hide acts on
        /// currentClickedCategoryTab, and with an empty target the name lookup finds no item and
        /// nothing changes.
        /// </summary>
        void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.menu_ItemClicked");
            
            ToolStripItem ctab;

            // sender è il contextMenu
            switch (e.ClickedItem.Tag.ToString())
            {
                case MENUHIDE:
                    ctab = tsCategories.Items[currentClickedCategoryTab];
                    if (ctab != null)
                    {
                        ctab.Visible = false;
                        // The hidden flag is stored in the VarManager and the strip is rebuilt so
                        // the Unhide submenu lists this category.
                        plugin.VarManager.SetCategoryHide(currentClickedCategoryTab, true);
                        InitCategories();
                    }
                    break;
                case MENUUNHIDE:
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// The submenu item's text is the category name, which is also the button's Name, so it
        /// finds the hidden button directly; the flag is cleared in the VarManager and the strip
        /// and menu are rebuilt.
        /// </summary>
        void item_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.item_Click");
            
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            tsCategories.Items[item.Text].Visible = true;
            plugin.VarManager.SetCategoryHide(item.Text, false);
            InitCategories();
        }

        public void Print()
        {
            usrVarList.Print(T.Get("%SETUP.PRINTTITLE%", "Commissioning"), null, false);
        }

        /// <summary>
        /// components owns tmrDelay, so disposing it also disposes the timer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Docking follows reverse order of addition: usrVarFilter (Top) and then usrVarView and
        /// tsCategories (Bottom) take their edges first, and usrVarList, added first with Fill,
        /// gets the space left between them.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            tmrDelay = new Timer(components);
            tsCategories = new ToolStrip();
            usrVarList = new VarListCommissioningControl();
            usrVarFilter = new VarFilterCommissioning();
            usrVarView = new VarViewControl();
            this.SuspendLayout();
            // 
            // tmrDelay
            // 
            tmrDelay.Interval = 500;
            tmrDelay.Tick += new EventHandler(tmrDelay_Tick);
            // 
            // tsCategories
            // 
            tsCategories.Dock = DockStyle.Bottom;
            tsCategories.GripStyle = ToolStripGripStyle.Hidden;
            tsCategories.Location = new Point(0, 363);
            tsCategories.Name = "tsCategories";
            tsCategories.Size = new Size(844, 25);
            tsCategories.TabIndex = 2;
            tsCategories.Text = "*Categorie";
            // 
            // usrVarList
            // 
            usrVarList.ColsHidden = new bool[7];
            usrVarList.DisableRead = false;
            usrVarList.DisableWrite = false;
            usrVarList.Dock = DockStyle.Fill;
            usrVarList.EditInLine = false;
            usrVarList.Location = new Point(0, 78);
            usrVarList.Margin = new Padding(4);
            usrVarList.Name = "usrVarList";
            usrVarList.Size = new Size(844, 285);
            usrVarList.TabIndex = 0;
            usrVarList.OnSelectedVariable += new VarListCommissioningControl.OnSelectedVariableDelegate(usrVarList_OnSelectedVariable);
            // 
            // usrVarFilter
            // 
            usrVarFilter.Dock = DockStyle.Top;
            usrVarFilter.Location = new Point(0, 0);
            usrVarFilter.Margin = new Padding(5);
            usrVarFilter.Name = "usrVarFilter";
            usrVarFilter.Size = new Size(844, 78);
            usrVarFilter.TabIndex = 1;
            usrVarFilter.OnChangedFilter += new OnChangeFilterDelegate(usrVarFilter_OnChangedFilter);
            // 
            // usrVarView
            // 
            usrVarView.Dock = DockStyle.Bottom;
            usrVarView.Location = new Point(0, 388);
            usrVarView.Margin = new Padding(4);
            usrVarView.Name = "usrVarView";
            usrVarView.Size = new Size(844, 80);
            usrVarView.TabIndex = 0;
            // 
            // CommissioningDocument
            // 
            this.Controls.Add(usrVarList);
            this.Controls.Add(tsCategories);
            this.Controls.Add(usrVarView);
            this.Controls.Add(usrVarFilter);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.Name = "CommissioningDocument";
            this.Size = new Size(844, 468);
            this.KeyUp += new KeyEventHandler(CommissioningDocument_KeyUp);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
