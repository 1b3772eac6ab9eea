/*
 * Hosts a workbench document page for editing access levels: a bottom toolbar with one button per
 * level, above it a variable list, below it a details view, and an optional filter. The
 * constructor hooks three shared document-container events, and each handler acts only when the
 * event's NAME equals plugin.Name + "." + DocName. Loading sets up the plugin's variable manager
 * and the controls, then starts a one-shot timer whose tick checks the user's access level and
 * builds the toolbar. Toolbar buttons set the manager's current filter level and refill the list.
 * The toolbar's context menu and drag-and-drop edit levels and move variables, and each edit
 * rebuilds the toolbar through InitAccessLevels.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

using ObjectStore.state;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;


using CommissioningCommon;
using Translator = CommissioningConfAccessLevel.T;
using Help = CommissioningCommon.Help;

namespace CommissioningConfAccessLevel
{
    public partial class AccessLevelDocument : Panel, GUIEngine.WorkBench.DocumentContainer.IDocumentView, IManagedDocument, IModule
    {
        /// <summary>
        /// Optional hook used by ApplicativeClose; it receives the onClose flag and returns whether
        /// closing may go ahead.
        /// </summary>
        public delegate bool ApplicativeCloseImplementationDelegate(bool onClose);

        /// <summary>
        /// Tags on the top-level context menu entries; menu_ItemClicked matches on them to tell
        /// which entry was clicked.
        /// </summary>
        private const string MENUNEW = "new";
        private const string MENUREN = "ren";
        private const string MENUDEL = "del";
        private const string MENUPASS = "pass";
        private const string MENULEV = "lev";

        private ApplicativeCloseImplementationDelegate applicativeCloseImplementation;
        ICommissioningPlugin plugin;

        string docName;
        bool working = false;
        bool isOnClose = false;
        /// <summary>
        /// Text of the last clicked level button; button_DragDrop shows it as the source level in
        /// its confirmation message.
        /// </summary>
        string currentLevel="";
        /// <summary>
        /// Stays true until the first button click, so that click refills the list even when the
        /// filter already holds the clicked level.
        /// </summary>
        bool first = true;

        #region Designer fields

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// One-shot timer started by AccessLevelDocument_Load; its interval is left at the Timer
        /// default, so the level check and toolbar build run after the page-loaded event has
        /// returned.
        /// </summary>
        private System.Windows.Forms.Timer tmrDelay;

        private VarListConfAccessLevelControl usrVarList;

        private VarViewControl usrVarView;

        private ToolStrip tsAccessLevels;

        #endregion

        public ApplicativeCloseImplementationDelegate ApplicativeCloseImplementation
        {
            get { return applicativeCloseImplementation; }
            set { applicativeCloseImplementation = value; }
        }


        /// <summary>
        /// The plugin must also implement ICommissioningPlugin, because the cast below throws
        /// InvalidCastException otherwise.
        /// </summary>
        public AccessLevelDocument(Plugin.IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.INFO, "AccessLevelDocument Created");
            // In design mode the constructor stops before the controls and the event hooks are
            // created.
            if (this.DesignMode) return;
            this.plugin = (ICommissioningPlugin)plugin;
            InitializeComponent();

            // These container events fire for every page, so each handler below compares the
            // event's NAME with this document's plugin.Name + "." + DocName. ExitDoc removes the
            // same three hooks.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new GUIEngine.WorkBench.DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new GUIEngine.WorkBench.DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new GUIEngine.WorkBench.DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);

        }		

        /// <summary>
        /// Runs when the container switches pages. For this page it puts this document's menu in
        /// place through plugin.SetMenu, and any exception from that call is caught and dropped.
        /// </summary>
        private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            string calledModule = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == calledModule)
            {
                try
                {
                    AccessLevelDocument_Activated(sender);
                }
                catch (Exception)
                {
                }
            }
        }
        /// <summary>
        /// Sends a close request for this page to AccessLevelDocument_FormClosing, which runs
        /// ExitDoc. The cancel arguments are not touched, so this handler never vetoes the close.
        /// </summary>
        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string calledModule = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == calledModule)
            {
                AccessLevelDocument_FormClosing(sender, e);
            }
        }
        /// <summary>
        /// Runs once the container has loaded a page; for this page it starts the load sequence in
        /// AccessLevelDocument_Load.
        /// </summary>
        private void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string calledModule = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == calledModule)
            {
                AccessLevelDocument_Load();
            }
        }
        #region IView Members

        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        #endregion

        #region IDocument Members


        public object MdiParent
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// The panel itself serves as the inner form.
        /// </summary>
        public object InnerForm
        {
            get { return this; }
        }

        public int DocType
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string DocName
        {
            get { return docName; }
            set { docName = value; }
        }

        public bool Modified
        {
            get { return true; }
            set { }
        }

        public string FileName
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public GenericItemReference ItemReference
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }


        #endregion

        #region ICloseable Members

        /// <summary>
        /// Returns true when no hook is set; otherwise the hook's answer decides. The ||
        /// short-circuits, so a null hook is never invoked.
        /// </summary>
        public bool ApplicativeClose(bool onClose)
        {
            return applicativeCloseImplementation == null || applicativeCloseImplementation(onClose);
        }

        public bool IsOnClose
        {
            get { return isOnClose; }
            set { isOnClose = value; }
        }
        public bool IsOnCancelClose
        {
            get { return false; }
        }
        public void ResetClosingStatus()
        {
        }

        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Unhooks and removes the page through ExitDoc, then disposes the panel and its designer
        /// components.
        /// </summary>
        public void Close()
        {
            ExitDoc();
            this.Dispose(true);
        }


        #endregion

        #region IModule Members

        /// <summary>
        /// Rebuilds the level toolbar, its context menu and the current selection from the variable
        /// manager.
        /// </summary>
        public void UpdateWorkspace()
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevelDocument.UpdateWorkspace");
            InitAccessLevels();
        }
        /// <summary>
        /// Both steps are needed: button visibility depends on the user's access level, and the
        /// list contents can change with it.
        /// </summary>
        public void UpdateUserRight()
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevelDocument.UpdateUserRight");
            InitAccessLevels();
            usrVarList.FillTable();
        }

        public void EnableHelp(Help help)
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevelDocument.EnableHelp");
            help.EnablePanelHelp(this);
        }

        public void UpdateView()
        {
            usrVarList.FillTable();
        }

        public void DisableFunctionality(Services services)
        {

        }

        public bool IsWorking()
        {
            return working;
        }

        /// <summary>
        /// Forwards to the variable list, with one bool per column; the designer default holds two.
        /// </summary>
        public bool[] ColsHidden
        {
            get { return usrVarList.ColsHidden; }
            set { usrVarList.ColsHidden = value; }
        }

        public void UpdateFromOT()
        { }


        #endregion

        

        #region private Methods

        /// <summary>
        /// Must run after plugin.InitVarManager, because the list receives plugin.VarManager as it
        /// stands at this moment.
        /// </summary>
        void InitUserControls()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.InitUserControls");
            usrVarList.VarManager = plugin.VarManager;
            usrVarList.Plugin = plugin;

            usrVarView.Plugin = plugin;
        }

        /// <summary>
        /// Rebuilds the whole toolbar and its context menu from the manager's levels, then clicks
        /// one level button so the list shows a level. It runs after every add, remove, rename,
        /// password or level change, and from the timer tick and the workspace updates.
        /// </summary>
        void InitAccessLevels()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.InitAccessLevels");
            // Clearing first leaves index 0 for the label, so level buttons start at index 1.
            tsAccessLevels.Items.Clear();
            ToolStripLabel lblLevels = new ToolStripLabel(" " + Translator.Get("%ACCESSLEVEL.ACCESSLEVELS%", "Access Levels :"));
            lblLevels.ForeColor = Color.DarkBlue;
            tsAccessLevels.Items.Add(lblLevels);

            Dictionary<string, UserRight> accessLevels = null;
            accessLevels = plugin.VarManager.GetAccessLevels();

            SortedList<int, ToolStripButton> sortedLevels = new SortedList<int, ToolStripButton>();
            foreach (string level in accessLevels.Keys)
            {
                ToolStripButton itemLevel = new ToolStripButton(level);
                itemLevel.Name = level;
                // Levels numbered below the user's own level stay hidden. For example, with levels
                // Admin 0, Operator 5 and Viewer 10 and a user level of 5, only Operator and
                // Viewer are shown.
                itemLevel.Visible = (accessLevels[level].AccessLevel >= plugin.VarManager.AccessLevel);

                itemLevel.AllowDrop = true;
                itemLevel.DragOver += new DragEventHandler(button_DragOver);
                itemLevel.DragEnter += new DragEventHandler(button_DragEnter);
                itemLevel.DragDrop += new DragEventHandler(button_DragDrop);
                itemLevel.Click += new EventHandler(button_Click);

                // Keyed by the numeric level, so buttons come out in ascending level order; two
                // levels with the same number make SortedList.Add throw ArgumentException.
                sortedLevels.Add(accessLevels[level].AccessLevel, itemLevel);
            }
            foreach (int i in sortedLevels.Keys)
                tsAccessLevels.Items.Add(sortedLevels[i]);

            ContextMenuStrip cms = new ContextMenuStrip();

            ToolStripMenuItem itemMNew = new ToolStripMenuItem( Translator.Get("%ACCESSLEVEL.NEW%", "New") );
            itemMNew.Tag = MENUNEW;

            cms.Items.Add(itemMNew);

            ToolStripMenuItem itemMRen = new ToolStripMenuItem(Translator.Get("%ACCESSLEVEL.RENAME%", "Rename"));
            itemMRen.Tag = MENUREN;

            cms.Items.Add(itemMRen);

            ToolStripMenuItem itemMDel = new ToolStripMenuItem(Translator.Get("%ACCESSLEVEL.REMOVE%", "Remove"));
            itemMDel.Tag = MENUDEL;

            cms.Items.Add(itemMDel);

            ToolStripMenuItem itemMPass = new ToolStripMenuItem(Translator.Get("%ACCESSLEVEL.CHANGEPASSWORD%", "Change Password"));
            itemMPass.Tag = MENUPASS;

            cms.Items.Add(itemMPass);

            ToolStripMenuItem itemMLev = new ToolStripMenuItem(Translator.Get("%ACCESSLEVEL.CHANGELEVEL%", "Change Level"));
            itemMLev.Tag = MENULEV;

            cms.Items.Add(itemMLev);

            Dictionary<string, UserRight> userRights = plugin.VarManager.GetAccessLevels();

            // Only erasable levels get entries under Remove, Rename, Change Password and Change
            // Level. Each entry's text is the level name, which the click handlers look up again.
            foreach (UserRight userRight in userRights.Values)
            {
                if (userRight.Erasable)
                {

                    ToolStripMenuItem itemRem = new ToolStripMenuItem(userRight.UserName);
                    itemRem.Click += new EventHandler(itemDel_Click);
                    itemMDel.DropDownItems.Add(itemRem);

                    ToolStripMenuItem itemRen = new ToolStripMenuItem(userRight.UserName);
                    itemRen.Click += new EventHandler(itemRen_Click);
                    itemMRen.DropDownItems.Add(itemRen);

                    ToolStripMenuItem itemPass = new ToolStripMenuItem(userRight.UserName);
                    itemPass.Click += new EventHandler(itemPass_Click);
                    itemMPass.DropDownItems.Add(itemPass);

                    ToolStripMenuItem itemLev = new ToolStripMenuItem(userRight.UserName);
                    itemLev.Click += new EventHandler(itemLev_Click);
                    itemMLev.DropDownItems.Add(itemLev);
                }

            }

            // A parent entry with no sub-entries is disabled, for example when no level is
            // erasable.
            itemMDel.Enabled = itemMDel.DropDownItems.Count > 0;
            itemMRen.Enabled = itemMRen.DropDownItems.Count > 0;
            itemMPass.Enabled = itemMPass.DropDownItems.Count > 0;
            itemMLev.Enabled = itemMLev.DropDownItems.Count > 0;

            cms.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);
            cms.Opening += new CancelEventHandler(menu_Opening);

            // The new menu replaces the old one, which is passed to Util.DisposeLater rather than
            // disposed here, since this method often runs from a click handler on that old menu.
            ContextMenuStrip oldCms = tsAccessLevels.ContextMenuStrip;
            tsAccessLevels.ContextMenuStrip = cms;
            Util.DisposeLater(this, oldCms);

            // Reselects the level held in the current filter when its name still exists, finding
            // the button by its Name. Otherwise it clicks Items[1], the lowest-numbered level.
            // PerformClick goes through button_Click, which sets the filter and refills the list.
            if (plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.CurrentFilter.AccessLevel) != null && plugin.VarManager.GetAccessLevels().ContainsKey(plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.CurrentFilter.AccessLevel)))
                tsAccessLevels.Items[plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.CurrentFilter.AccessLevel)].PerformClick();
            else if (tsAccessLevels.Items.Count > 1)
                tsAccessLevels.Items[1].PerformClick();

        }

        private void menu_Opening(object sender, CancelEventArgs e)
        {
        }

        /// <summary>
        /// Closes the document and returns false when the manager's AccessLevel is negative, so the
        /// caller skips building the toolbar; any level of zero or above returns true.
        /// </summary>
        bool SetAccessLevel()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.SetAccessLevel");
            bool ret = false;
            if (plugin.VarManager.AccessLevel < 0)
            {
                ret = false;
                Close();
            }
            else
                ret = true;
            return ret;
        }
        /// <summary>
        /// Used by both Close and the page close request. Removing a newly created delegate still
        /// unhooks the handler, because delegate equality compares target and method.
        /// </summary>
        public void ExitDoc()
        {
            usrVarList.BeforeCloseOperations();
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new GUIEngine.WorkBench.DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new GUIEngine.WorkBench.DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new GUIEngine.WorkBench.DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            // The page is removed using plugin.Context, not plugin.Name, as the prefix before the
            // document name.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + "." + docName);

        }
        #endregion

        #region Callbacks

        /// <summary>
        /// Order matters here: the manager must exist before InitUserControls hands it to the
        /// controls, and the timer puts off the access level check and the toolbar build.
        /// </summary>
        private void AccessLevelDocument_Load()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument_Load");
            if (this.DesignMode) return;
            plugin.InitVarManager();
            InitUserControls();
            tmrDelay.Start();
        }

        private void AccessLevelDocument_Activated(object sender)
        {
            plugin.SetMenu(this);
        }

        private void tmrDelay_Tick(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.tmrDelay_Tick");
            // Stopped first so the tick runs only once per load.
            tmrDelay.Stop();
            if (SetAccessLevel())
            {
                InitAccessLevels();
            }
        }

        /// <summary>
        /// Only the New entry acts here. The other entries open their per-level sub-items, and
        /// those sub-items do the work in their own Click handlers.
        /// </summary>
        void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.menu_ItemClicked");
            switch (e.ClickedItem.Tag.ToString())
            {
                case MENUNEW:
                    // The dialog receives the current levels. On OK, its name, password and level
                    // are added and the toolbar is rebuilt; the dialog is disposed on both
                    // outcomes.
                    AccessLevel al = new AccessLevel();
                    al.Plugin = plugin;
                    al.AccessLevels = plugin.VarManager.GetAccessLevels();
                    al.Location = Util.GetSafeWinLocation(al, Control.MousePosition);
                    DialogResult diaNew = al.ShowDialog(this);
                    if (diaNew == DialogResult.OK)
                    {
                        plugin.VarManager.AccessLevelAdd(al.ALName, al.Password, al.Level);

                        InitAccessLevels();
                    }
                    al.Dispose();
                    break;
                case MENUREN:
                    break;
                case MENUDEL:
                    break;
                default: break;
            }
        }
        /// <summary>
        /// The level is looked up again at click time and removed only if it still exists and is
        /// erasable; the toolbar is rebuilt either way.
        /// </summary>
        void itemDel_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.itemDel_Click");
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            Dictionary<string, UserRight> userRights = plugin.VarManager.GetAccessLevels();
            if (userRights.ContainsKey(clickedItem.Text) && userRights[clickedItem.Text].Erasable)
                plugin.VarManager.AccessLevelRemove(clickedItem.Text);
            InitAccessLevels();
        }

        /// <summary>
        /// Asks for a new name, prefilled with the current one, and renames on OK. As with removal,
        /// the level must still exist and be erasable.
        /// </summary>
        void itemRen_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.itemRen_Click");
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            Dictionary<string, UserRight> userRights = plugin.VarManager.GetAccessLevels();
            if (userRights.ContainsKey(clickedItem.Text) && userRights[clickedItem.Text].Erasable)
            {
                SimpleTextEditor ste = new SimpleTextEditor();
                ste.Text = Translator.Get("%ACCESSLEVEL.ACCESSLEVEL%", "Access Level");
                ste.Question = Translator.Get("%ACCESSLEVEL.NAME%", "Name");
                ste.Value = clickedItem.Text;
                ste.Location = Util.GetSafeWinLocation(ste, Control.MousePosition);
                ste.ShowDialog(this);
                if (ste.DialogResult == DialogResult.OK)
                {
                    plugin.VarManager.AccessLevelRename(clickedItem.Text, ste.Value);
                }
                ste.Dispose();
            }
            InitAccessLevels();
        }
        /// <summary>
        /// Gated by AccessLevelCanModify rather than the Erasable check, and the toolbar is rebuilt
        /// only when that gate passes.
        /// </summary>
        void itemPass_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.itemPass_Click");
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            if (plugin.VarManager.AccessLevelCanModify(clickedItem.Text))
            {
                SimpleTextEditor ste = new SimpleTextEditor();
                ste.Password = true;
                ste.Question = Translator.Get("%ACCESSLEVEL.INSERTPASSWORD%", "Insert new password");
                ste.Location = Util.GetSafeWinLocation(ste, Control.MousePosition);
                // Cancel or an empty entry leaves the password unchanged. Otherwise the text goes
                // through Util.DESEncrypt before it reaches the manager.
                if (ste.ShowDialog(this) == DialogResult.OK && ste.Value != "")
                {
                    plugin.VarManager.AccessLevelChangePassword(clickedItem.Text,
                        Util.DESEncrypt(ste.Value));
                }
                ste.Dispose();
                InitAccessLevels();
            }
        }
        /// <summary>
        /// Gated by AccessLevelCanModify. The edit dialog gets the level name and all current
        /// levels. On OK, the level's number becomes ale.NewLevel, which can change the button
        /// order after the rebuild.
        /// </summary>
        void itemLev_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.itemLev_Click");
            ToolStripMenuItem clickedItem = (ToolStripMenuItem)sender;
            if (plugin.VarManager.AccessLevelCanModify(clickedItem.Text))
            {
                    AccessLevelEdit ale = new AccessLevelEdit();
                    ale.AccessLevelName = clickedItem.Text;
                    ale.Plugin = plugin;
                    ale.AccessLevels = plugin.VarManager.GetAccessLevels();
                    ale.Location = Util.GetSafeWinLocation(ale, Control.MousePosition);
                    if (ale.ShowDialog(this) == DialogResult.OK)
                    {
                        plugin.VarManager.AccessLevelChangeLevelitem(clickedItem.Text, ale.NewLevel);
                    }
                    ale.Dispose();
                    InitAccessLevels();
            }
        }

        /// <summary>
        /// Makes the clicked level the list filter and the only checked button.
        /// </summary>
        void button_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.button_Click");
            ToolStripButton tsb = (ToolStripButton)sender;
            currentLevel = tsb.Text;
            // Skips the refill when the filter already holds this level, except on the first
            // click.
            if (plugin.VarManager.CurrentFilter.AccessLevel != plugin.VarManager.GetAccessLevelFromName(tsb.Text) || first)

            {
                plugin.VarManager.CurrentFilter.AccessLevel = plugin.VarManager.GetAccessLevelFromName(tsb.Text);
                usrVarList.FillTable();
            }
            // The type test skips the label at index 0.
            foreach (ToolStripItem tmp in tsAccessLevels.Items)
                if (tmp is ToolStripButton) ((ToolStripButton)tmp).Checked = false;
            tsb.Checked = true;
            first = false;
        }

        /// <summary>
        /// Shows the selected variable's details in the bottom view.
        /// </summary>
        void usrVarList_OnSelectedVariable(VariableData var)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.usrVarList_OnSelectedVariable Var.Name:{0}", var.Name);
            usrVarView.ShowRowInfo(var);
        }

        /// <summary>
        /// Hooked to any filter control attached through VarFilter; refills the list after the
        /// filter changes.
        /// </summary>
        void usrVarFilter_OnChangedFilter()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.usrVarFilter_OnChangedFilter");
            usrVarList.FillTable();
        }

        /// <summary>
        /// Any drag is accepted as a move; the payload is checked only on drop.
        /// </summary>
        void button_DragEnter(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;
        }

        void button_DragOver(object sender, DragEventArgs e)
        {
            e.Effect = DragDropEffects.Move;

        }

        /// <summary>
        /// Moves the dragged variables to the level of the button they are dropped on, after a Yes
        /// in a confirmation that lists them.
        /// </summary>
        void button_DragDrop(object sender, DragEventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AccessLevelDocument.button_DragDrop");
            // Expects a string array of variable names; any other payload ends the method here.
            string[] data = (string[])e.Data.GetData("System.String[]");
            if (data == null) return;
            // currentLevel is the last clicked button, shown as the source. For example, dropping
            // two variables while Operator is selected onto Viewer shows "from Operator to Viewer"
            // and calls SetAccessLevel(name, "Viewer") for each.
            string currentLev = currentLevel;
            ToolStripButton tsb = (ToolStripButton)sender;
            DialogResult res = Util.MessageBoxList(Translator.Get("%ACCESSLEVEL.MOVEVAR%", "Move Variables")
                        , Translator.Get("%ACCESSLEVEL.VARMOVED%", "Following variables will be moved from {0} to {1} :",
                        currentLev, tsb.Text),
                        Translator.Get("%ACCESSLEVEL.CONTINUE%", "Continue?"), data);
            if (res == DialogResult.Yes)
            {
                foreach (string str in data)
                {
                    plugin.VarManager.SetAccessLevel(str, tsb.Text);
                }
                usrVarList.FillTable();
            }
        }

        

        #endregion

        /// <summary>
        /// Unlike Close, this path does not dispose the panel.
        /// </summary>
        void AccessLevelDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }
        #region contols resource

        /// <summary>
        /// Adds a filter control docked at the top. The plugin must already be set, because the
        /// filter receives plugin.VarManager right away.
        /// </summary>
        public IVarFilterControl VarFilter
        {
            set
            {
                IVarFilterControl usrVarFilterTmp = value;
                ((Control)usrVarFilterTmp).Dock = DockStyle.Top;
                ((Control)usrVarFilterTmp).Location = new Point(0, 0);
                ((Control)usrVarFilterTmp).Name = "usrVarFilter";

                usrVarFilterTmp.OnChangedFilter += new OnChangeFilterDelegate(usrVarFilter_OnChangedFilter);
                usrVarFilterTmp.VarManager = plugin.VarManager;
                usrVarFilterTmp.Plugin = plugin;

                // Added after the designer controls. WinForms docks later-added controls first, so
                // the filter takes the top edge before the Fill-docked list takes the remaining
                // space.
                Controls.Add((Control)usrVarFilterTmp);
            }
        }
        public bool DetailsIsVisible
        {
            set { usrVarView.Visible = value; }
        }
        /// <summary>
        /// Moves the level toolbar to another edge.
        /// </summary>
        public DockStyle BarDock
        {
            set { tsAccessLevels.Dock = value; }
        }
        #endregion
        #region print

        /// <summary>
        /// Prints the variable list under a translated title.
        /// </summary>
        public void Print()
        {
            usrVarList.Print(Translator.Get("%ACCESSLEVEL.PRINTTITLE%", "Access level"), null, false);
        }
        #endregion
    }
}
