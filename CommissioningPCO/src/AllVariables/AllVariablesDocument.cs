/*
 * Shows every variable known to the plugin's variable manager. A filter bar sits at the top, the
 * variable list in the middle, and a category toolbar and a row-detail view at the bottom. The
 * constructor subscribes to the workbench document container's page events and acts only on events
 * whose page name matches this document. On load the variable manager is initialised, the child
 * controls are wired and a one-shot 500 ms timer is started; its tick checks the user access level
 * and builds the category buttons. Category buttons and a Hide/Unhide context menu change the
 * shared filter or the variable manager, then rebuild the toolbar or refill the list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using GUIEngine;
using CommissioningCommon;
using DocumentContainer = GUIEngine.WorkBench.DocumentContainer;
using Help = CommissioningCommon.Help;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.WorkBench;
using static LogicPCO.Config;
using ObjectStore.state;

namespace CommissioningPCO.AllVariables
{
    public partial class AllVariablesDocument : Panel, DocumentContainer.IDocumentView, IManagedDocument, IModule
    {
        /// <summary>
        /// Stored already cast to OLPlugin, because the variable manager, connection, menus and
        /// services used below are reached through that type.
        /// </summary>
        OLPlugin plugin;
        Help help;

        /// <summary>
        /// Holds the text of the category button last right-clicked, and is set only when that
        /// button's Tag is not ""; otherwise it holds "". The Hide menu entry looks up the toolbar
        /// item under this key.
        /// </summary>
        private string currentClickedCategoryTab = "";
        /// <summary>
        /// These tags, not the translated captions, tell menu_ItemClicked which context-menu entry
        /// was chosen.
        /// </summary>
        private const string MENUHIDE = "HIDE";
        private const string MENUUNHIDE = "UNHIDE";


        /// <summary>
        /// In design mode the constructor returns before InitializeComponent and before
        /// subscribing. Outside it, the three container subscriptions stay live until ExitDoc
        /// removes them.
        /// </summary>
        public AllVariablesDocument(Plugin.IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.WARNING, "AllVariablesDocument Created");

            if (DesignMode)
                return;

            this.plugin = (OLPlugin)plugin;

            InitializeComponent();

            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);
        }

        /// <summary>
        /// The container raises PageChanged for every page, so only a NAME equal to plugin.Name +
        /// "." + DocName (for example "X.AllVariables") is handled. Any exception thrown while
        /// activating is swallowed.
        /// </summary>
        private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            string currName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == currName)
            {
                try
                {
                    AllVariablesDocument_Activated(sender);
                }
                catch (System.Exception)
                {

                }
            }
        }

        /// <summary>
        /// Only a close request for this document's own page runs ExitDoc. The cancel args are
        /// passed along but never set.
        /// </summary>
        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string currName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == currName)
            {
                AllVariablesDocument_FormClosing(sender, e);
            }
        }

        /// <summary>
        /// Loading runs only for this document's page, so other pages of the same container are
        /// ignored.
        /// </summary>
        private void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string currName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == currName)
            {
                AllVariablesDocument_Load();
            }
        }

        #region IDocumentView Members

        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { throw new System.Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Always reports no MDI parent, and assignments are ignored.
        /// </summary>
        public object MdiParent
        {
            get
            {
                return null;
            }
            set
            {

            }
        }

        public object InnerForm
        {
            get { return this; }
        }

        public int DocType
        {
            get { throw new System.Exception("The method or operation is not implemented."); }
        }

        public string DocName
        {
            get { return "AllVariables"; }
        }

        /// <summary>
        /// Always reports modified, so a host that checks this flag will treat the document as
        /// having unsaved changes.
        /// </summary>
        public bool Modified
        {
            get
            {
                return true;
            }
            set
            {
            }
        }

        public string FileName
        {
            get
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }

        public GenericItemReference ItemReference
        {
            get
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
            set
            {
                throw new System.Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Refuses with false while working is set. In 1tool mode it closes without asking.
        /// Otherwise it asks whether to save: Yes saves with Save2CW(false) and then shuts down, No
        /// shuts down without saving, and Cancel or any other result returns false. Shutting down
        /// always means stopping the variable watch, disconnecting, disposing the static EventWatch
        /// if present, and running ExitDoc.
        /// </summary>
        public bool ApplicativeClose(bool onClose)
        {
            if (working)
                return false;

            if (plugin.Is1tool())
            {
                if (plugin.VarManager != null)
                    plugin.VarManager.WatchStop();

                plugin.Connection.Disconnect(true);
                if (CommissioningPCO.EventWatch.Static.EventWatch != null)
                    CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
                ExitDoc();
                return true;
            }
            else
            {
                // Raised before the dialog, so IsOnClose reads true while the user is choosing.
                // Only the Cancel and default branches lower it again.
                isOnClose = true;
               
                DialogResult d = System.Windows.Forms.MessageBox.Show(T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"), 
                    T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"),  MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (d)
                {
                    case DialogResult.Yes:
                        plugin.Save2CW(false);
                        if (plugin.VarManager != null)
                            plugin.VarManager.WatchStop();

                        plugin.Connection.Disconnect(true);
                        if (CommissioningPCO.EventWatch.Static.EventWatch != null)
                            CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
                        ExitDoc();
                        return true;

                    case DialogResult.No:
                        if (plugin.VarManager != null)
                            plugin.VarManager.WatchStop();

                        plugin.Connection.Disconnect(true);
                        if (CommissioningPCO.EventWatch.Static.EventWatch != null)
                            CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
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

        bool isOnClose = false;
        public bool IsOnClose
        {
            get { return isOnClose; }
        }

        public bool IsOnCancelClose
        {
            get
            {
                return false;
            }
        }

        public void ResetClosingStatus()
        {
            
        }

        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// ExitDoc runs first, so the container page is removed and the events are unsubscribed
        /// before the panel and its components, including tmrDelay, are disposed.
        /// </summary>
        public void Close()
        {
            ExitDoc();
            Dispose(true);
        }

        /// <summary>
        /// Categories are rebuilt only when the access level is valid; for a negative level,
        /// SetAccessLevel has already closed the document.
        /// </summary>
        public void UpdateWorkspace()
        {
            Util.LogIt(Util.LogLevel.INFO, "AllVariablesDocument.UpdateWorkspace");
            if (SetAccessLevel())
            {
                InitCategories();
            }
        }

        /// <summary>
        /// Unlike UpdateWorkspace, this rebuilds categories without checking the access level, then
        /// refills the list with the current filter.
        /// </summary>
        public void UpdateUserRight()
        {
            Util.LogIt(Util.LogLevel.INFO, "AllVariablesDocument.UpdateUserRight");
            InitCategories();
            usrVarList.FillTable();
        }

        public void EnableHelp(Help help)
        {
            Util.LogIt(Util.LogLevel.INFO, "AllVariablesDocument.EnableHelp");
            this.help = help;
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

        #endregion

        /// <summary>
        /// While true, ApplicativeClose returns false and IsWorking reports busy.
        /// </summary>
        bool working = false;

        /// <summary>
        /// Passes straight through to the list control; the designer initialises it with six
        /// entries, all false.
        /// </summary>
        public bool[] ColsHidden
        {
            get
            {
                return usrVarList.ColsHidden;
            }
            set
            {
                usrVarList.ColsHidden = value;
            }
        }

        public void UpdateFromOT() { }

        #region Private Methods

        /// <summary>
        /// If InitVarManager fails, the document closes itself before any control is wired or the
        /// timer starts. The category toolbar is built later, on the timer tick.
        /// </summary>
        void AllVariablesDocument_Load()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument_Load");
            if (DesignMode)
            {
                return;
            }
            if (!plugin.InitVarManager())
            {
                Close();
                return;
            }

            InitUserControls();
            tmrDelay.Start();
        }

        /// <summary>
        /// Updates the plugin menu for this window and passes online or offline services depending
        /// on whether a connection is established.
        /// </summary>
        void AllVariablesDocument_Activated(object sender)
        {
            plugin.SetMenu(OLPlugin.Win.AllVariables);
            DisableFunctionality(plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
        }

        /// <summary>
        /// Stops itself first, so each Start yields exactly one access check and category build.
        /// </summary>
        private void tmrDelay_Tick(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.tmrDelay_Tick");
            tmrDelay.Stop();

            if (SetAccessLevel())
            {
                InitCategories();
            }
        }

        void usrVarFilter_OnChangedFilter()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.usrVarFilter_OnChangedFilter");
            usrVarList.FillTable();
        }

        /// <summary>
        /// A null selection leaves the view showing the previously selected row.
        /// </summary>
        void usrVarList_OnSelectedVariable(VariableData var)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.usrVarList_OnSelectedVariable");
            if (var != null)
            {
                usrVarView.ShowRowInfo(var);
            }
        }

        /// <summary>
        /// Only right clicks count, because they precede the toolbar's context menu. Buttons built
        /// with Tag "locked" set the key; the "All" button and buttons tagged "" clear it.
        /// </summary>
        private void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.button_MouseDown");
                ToolStripButton currButton = (ToolStripButton)sender;
                if (currButton.Tag.ToString() != "")
                    currentClickedCategoryTab = currButton.Text;
                else
                    currentClickedCategoryTab = "";
            }
        }

        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                currentClickedCategoryTab = "";
            }
        }

        /// <summary>
        /// Forces the first click to refill the list even when the clicked category already equals
        /// the current filter, such as a filter kept from before the toolbar was built.
        /// </summary>
        bool first = true;
        private void button_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.button_Click");
            ToolStripButton currButton = (ToolStripButton)sender;

            // Only the "All" button is created without a Name, so an empty Name means "clear the
            // category filter".
            if (currButton.Name.ToString() == "")
            {
                if ((plugin.VarManager.CurrentFilter.Category != "") || first)
                {

                    plugin.VarManager.CurrentFilter.Category = "";
                    usrVarList.FillTable();
                }
            }
            else
            {

                if ((plugin.VarManager.CurrentFilter.Category != currButton.Text) || first)
                {
                    plugin.VarManager.CurrentFilter.Category = currButton.Text;
                    usrVarList.FillTable();
                }
            }
            // Unchecks every button and then checks the clicked one, so exactly one category
            // appears selected.
            foreach (ToolStripItem item in tsCategories.Items)
            {
                ToolStripButton button = item as ToolStripButton;
                if (button != null)
                {
                    button.Checked = false;
                }
            }
            currButton.Checked = true;

            first = false;
        }

        #endregion

        private void AllVariablesDocument_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && help != null)
            {
                help.ShowHelpControlUnderMouse(Control.MousePosition);
            }
        }

        #region Private Methods

        /// <summary>
        /// Gives the filter control and the list the same VarManager whose CurrentFilter
        /// button_Click edits, so a filter change is seen by the next FillTable.
        /// </summary>
        private void InitUserControls()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.InitUserControls");

            usrVarFilter.VarManager = plugin.VarManager;
            usrVarFilter.Plugin = plugin;

            usrVarList.VarManager = plugin.VarManager;
            usrVarList.Plugin = plugin;

            usrVarView.Plugin = plugin;
        }

        /// <summary>
        /// Rebuilds the whole toolbar from the variable manager's categories and then clicks a
        /// button, which reapplies the filter. It is called again after every hide or unhide.
        /// </summary>
        private void InitCategories()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.InitCategories");

            // Items are copied out and the collection is cleared before they are disposed, so the
            // collection is not changed while being enumerated.
            List<ToolStripItem> oldItems = new List<ToolStripItem>();
            foreach (ToolStripItem oldItem in tsCategories.Items)
                oldItems.Add(oldItem);
            tsCategories.Items.Clear();
            foreach (ToolStripItem oldItem in oldItems)
                oldItem.Dispose();
            // The label is always item 0 and "All" is item 1; the fallback click below relies on
            // that order.
            ToolStripLabel lbl = new ToolStripLabel(T.Get("%ALLVARIABLES.CATEGORIES%", "Categories :"));
            lbl.ForeColor = Color.DarkBlue;
            lbl.MouseDown += new MouseEventHandler(lbl_MouseDown);
            tsCategories.Items.Add(lbl);

            ToolStripButton btn = new ToolStripButton(T.Get("%ALLVARIABLES.ALL%", "All"));
            btn.Tag =  "";
            btn.Click += new EventHandler(button_Click);
            btn.MouseDown += new MouseEventHandler(button_MouseDown);
            tsCategories.Items.Add(btn);

            Dictionary<string, Category> categories = null;
            
            categories= plugin.VarManager.GetCategories();

            foreach (string key in categories.Keys)
            {
                ToolStripButton b = new ToolStripButton(key);

                // Categories that are not erasable are tagged "locked", and that tag is what
                // button_MouseDown checks.
                if (!categories[key].Erasable)
                {
                    b.Tag = "locked";
                }
                else
                {
                    b.Tag = "";
                }

                // The category key becomes the item Name, so Items[key] lookups in this class find
                // the button.
                b.Name = key;
                // Hidden categories are still added, only invisible, so item_Click can find them
                // by name when unhiding.
                b.Visible = !categories[key].Hide;
                b.Click += new EventHandler(button_Click);

                b.MouseDown += new MouseEventHandler(button_MouseDown);
                tsCategories.Items.Add(b);
            }

            // The new menu is attached before the old one is handed to Util.DisposeLater.
            ContextMenuStrip cms = SetupContextMenu(categories);
            ContextMenuStrip oldCms = tsCategories.ContextMenuStrip;
            tsCategories.ContextMenuStrip = cms;
            Util.DisposeLater(this, oldCms);

            // If the current filter names a category that is not hidden, its button is clicked to
            // restore it; otherwise "All" at index 1 is clicked. PerformClick runs button_Click,
            // which refills the list.
            if ((plugin.VarManager.CurrentFilter.Category != "") && (!plugin.VarManager.GetCategories()[plugin.VarManager.CurrentFilter.Category].Hide))
            {
                tsCategories.Items[plugin.VarManager.CurrentFilter.Category].PerformClick();
            }
            else if (tsCategories.Items.Count > 0)
                tsCategories.Items[1].PerformClick();
        }

        /// <summary>
        /// A negative UserAccessLevel closes the document and returns false. Otherwise the level is
        /// copied into the variable manager and true is returned.
        /// </summary>
        private bool SetAccessLevel()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.SetAccessLevel");
            bool res = false;

            if (LogicPCO.Config.ConfigStore.UserAccessLevel < 0)
            {
                res = false;
                Close();
            }
            else
            {
                plugin.VarManager.AccessLevel = LogicPCO.Config.ConfigStore.UserAccessLevel;
                res = true;
            }

            return res;
        }

        /// <summary>
        /// Lets the list finish first, then drops the three container subscriptions and removes the
        /// page registered as plugin.Context + ".AllVariables".
        /// </summary>
        private void ExitDoc()
        {
            usrVarList.BeforeCloseOperations();

            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= DocumentContainer_PageChanged;
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= DocumentContainer_PageCloseRequest;
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= DocumentContainer_PageLoaded;
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".AllVariables");
        }

        /// <summary>
        /// Hide always appears. Unhide gets one sub-item per hidden category, named after it and
        /// bound to item_Click, so it has no sub-items when nothing is hidden.
        /// </summary>
        private ContextMenuStrip SetupContextMenu(Dictionary<string, Category> categories)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.SetupContextMenu categories.Count:{0}", categories.Count);

            ContextMenuStrip cm = new ContextMenuStrip();
            ToolStripMenuItem hide = new ToolStripMenuItem(T.Get("%ALLVARIABLES.HIDE%", "Hide"));
            hide.Tag = MENUHIDE;
            ToolStripMenuItem unhide = new ToolStripMenuItem(T.Get("%ALLVARIABLES.UNHIDE%", "Unhide"));
            unhide.Tag = MENUUNHIDE;

            foreach (Category c in categories.Values)
            {
                if (c.Hide)
                {
                    ToolStripMenuItem tsmi = new ToolStripMenuItem(c.Name);
                    tsmi.Click += new EventHandler(item_Click);
                    unhide.DropDownItems.Add(tsmi);
                }
            }
            cm.Items.Add(hide);
            cm.Items.Add(unhide);
            cm.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);


            return cm;
        }

        /// <summary>
        /// The choice is made by Tag. Hide looks up the right-clicked button, hides it, stores the
        /// hidden state in the variable manager and rebuilds the toolbar. The Unhide entry does
        /// nothing here; its sub-items are handled by item_Click.
        /// </summary>
        private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            switch (e.ClickedItem.Tag.ToString())
            {
                case MENUHIDE:
                    ToolStripItem tsmi = tsCategories.Items[currentClickedCategoryTab];
                    if (tsmi != null)
                    {
                        tsmi.Visible = false;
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
        /// The menu text is the category name, which is also the button's Name. The button is
        /// shown, the state is stored as not hidden, and the toolbar is rebuilt.
        /// </summary>
        private void item_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AllVariablesDocument.item_Click");
            ToolStripMenuItem tsmi = (ToolStripMenuItem)sender;
            tsCategories.Items[tsmi.Text].Visible = true;
            plugin.VarManager.SetCategoryHide(tsmi.Text, false);
            InitCategories();
        }

        /// <summary>
        /// Unlike ApplicativeClose, this path offers no save prompt, watch stop or disconnect; it
        /// only runs ExitDoc.
        /// </summary>
        private void AllVariablesDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }

        #endregion
        /// <summary>
        /// Prints the list with a translated title.
        /// </summary>
        public void Print()
        {
            usrVarList.Print(T.Get("%ALLVARIABLES.PRINTTITLE%", "All variables"), null, false);
        }

        /// <summary>
        /// The explicit interface member maps straight onto the control's own Visible property.
        /// </summary>
        bool DocumentContainer.IDocumentView.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }
    }
}
