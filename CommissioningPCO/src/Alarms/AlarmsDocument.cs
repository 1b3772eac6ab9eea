/*
 * Shows alarm variables in a panel hosted by the workbench document container, filtered by
 * category buttons and polled on a timer. The constructor subscribes to the container's page
 * events, and each handler acts only when the event's NAME is plugin.Name + "." + DocName. On load
 * the plugin's VarManager is handed to the child controls and the 500 ms delay timer starts. Its
 * single tick checks the access level, builds the category and sample-time toolbars and arms the
 * refresh timer. From then on, each refresh tick starts an update and re-arms itself at the chosen
 * sampling period once the list reports completion. ExitDoc undoes the subscriptions and removes
 * the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Plugin;
using CommissioningCommon;
using Help = CommissioningCommon.Help;
using static LogicPCO.Config;
using System.Windows.Forms;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.WorkBench.DocumentContainer;
using System.Drawing;
using System.Drawing.Printing;
using ObjectStore.state;

namespace CommissioningPCO.Alarms
{
    public partial class AlarmsDocument : Panel, IDocumentView, IManagedDocument, IModule
    {
        /// <summary>
        /// Refresh interval in milliseconds, assigned on load; tmrDelay_Tick replaces it with 1000
        /// before it enables the refresh timer.
        /// </summary>
        private int alarmPeriod = 3000;
        /// <summary>
        /// Text of the category button last right-clicked. It is set only when that button's Tag is
        /// non-empty (the "all" button or a "locked" category) and is empty otherwise; the Hide
        /// menu command looks up a button by this value.
        /// </summary>
        private string currentClickedCategoryTab = "";
        /// <summary>
        /// Tags of the two top-level context menu items, compared in menu_ItemClicked.
        /// </summary>
        private const string MENUHIDE = "HIDE";
        private const string MENUUNHIDE = "UNHIDE";        
        /// <summary>
        /// Sampling periods in seconds, indexed by the combo box selection: index 2 gives 10 * 1000
        /// = 10000 ms between refreshes.
        /// </summary>
        private int[] sampleTimes = {3, 5, 10, 15};
        private OLPlugin plugin;
        /// <summary>
        /// Makes the first category click apply its filter and refill the table even when the
        /// category is unchanged; button_Click clears it afterwards.
        /// </summary>
        private bool first = true;
        private Help help;
        /// <summary>
        /// Both toolbars are rebuilt by each InitCategoriesAndSampledTime call, which disposes the
        /// previous instances.
        /// </summary>
        private ToolStrip tsCategories;
        private ToolStripComboBox cbxSampledTime;
        /// <summary>
        /// True from the moment ApplicativeClose shows its save prompt until the user cancels;
        /// exposed through IsOnClose.
        /// </summary>
        bool isOnClose;
        /// <summary>
        /// While true, ApplicativeClose refuses to close; IsWorking also reports it.
        /// </summary>
        private bool working;

        /**
         * 
         * Constructor
         * 
         */
        public AlarmsDocument(IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "AlarmsDocument Created");

            // When DesignMode is set, the constructor returns before casting the plugin, creating
            // controls or subscribing to container events.
            if (DesignMode)
                return;

            // The cast throws InvalidCastException if the host passes any other IPluginInterface
            // implementation.
            this.plugin = (OLPlugin)plugin;
            InitializeComponent();

            //iscrizione agli eventi del DocumentContainer
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
        }

        /// <summary>
        /// The container raises this for every page, so with plugin.Name "X" only the page named
        /// "X.Alarms" triggers activation; exceptions thrown during activation are caught and
        /// discarded here.
        /// </summary>
        private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            string documentName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == documentName)
            {
                try
                {
                    AlarmsDocument_Activated(sender);
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Runs ExitDoc for this document's page; e is passed along but not changed, so the close
        /// itself goes ahead.
        /// </summary>
        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string documentName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == documentName)
            {
                AlarmsDocument_FormClosing(sender, e);
            }
        }

        private void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string documentName = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == documentName)
            {
                // Load runs on the container's PageLoaded event, not in the constructor, so the
                // var manager is initialised only once the page exists.
                AlarmsDocument_Load();
            }
        }

        /*
        *  load delle variabili
        */

        private void AlarmsDocument_Load()
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument_Load");

            if (DesignMode)
                return;

            // If the var manager cannot be initialised, Close unsubscribes, removes the page and
            // disposes the panel before any timer is started.
            if (!plugin.InitVarManager())
            {
                Close();
                return;
            }

            // Must precede the delay timer, because its tick builds categories from
            // plugin.VarManager and fills the list through the controls' VarManager.
            InitUserControls();

            tmrRefresh.Interval = alarmPeriod;
            tmrDelay.Start();
            // The completion handler re-arms the refresh timer, which closes the polling loop
            // started by tmrRefresh_Tick.
            usrVarList.OnUpdateCompleted += new EventHandler(usrVarList_OnUpdatedCompleted);
        }

        private void usrVarList_OnUpdatedCompleted(object sender, EventArgs e)
        {
            // For example, SelectedIndex 1 gives 5 * 1000 = 5000 ms. The combo box exists by now
            // because tmrDelay_Tick builds it before the refresh timer is first enabled.
            tmrRefresh.Interval = sampleTimes[cbxSampledTime.SelectedIndex]*1000;
            tmrRefresh.Enabled = true;
            tmrRefresh.Start();
        }

        /**
         * 
         * Activated
         * 
         */
        private void AlarmsDocument_Activated(object sender)
        {
            plugin.SetMenu(OLPlugin.Win.Alarms);
            // The service set chosen matches the connection state, so permissions can differ
            // between online and offline use.
            DisableFunctionality(plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
        }

        #region Interface Methods

        /// <summary>
        /// Setter for the GUI Engine type.
        /// </summary>
        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// This function allows the mdiParent to be 
        /// overridden.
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

        /// <summary>
        /// Retained for V1 compatibility
        /// </summary>
        public object InnerForm
        {
            get
            {
                // Returns the panel itself as the hosted form.
                return this;
            }
        }

        /// <summary>
        /// Retained for V1 compatibility
        /// </summary>
        public int DocType
        {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// Documen name
        /// </summary>
        public string DocName
        {
            // This suffix is what the page-event handlers compare against; ExitDoc removes the
            // page using plugin.Context + ".Alarms".
            get { return "Alarms"; }
        }

        /// <summary>
        /// This property can be used to get or set whether a new document
        /// has been worked on given the current time and any system
        /// configuration issues that are not stored in the document itself.
        /// Also note there is no automated version of this Property
        /// that will check the documents version hash with its
        /// initialisation hash, the specific implementation must
        /// concern itself with this.
        /// </summary>
        public bool Modified
        {
            // Always reports true; assigned values are ignored.
            get { return true; }
            set { }
        }

        /// <summary>
        /// Simple just for the V1 compatibility, very usefull if you have a 
        /// settings like prefrences documents that you want one and only one instance of
        /// in a future version this extension to save to document manager interface could be removed
        /// and all documents simply saved by document manager.
        /// </summary>
        public string FileName
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// This property can be used to get or set the name reference 
        /// the document has to the document manager object store.
        /// </summary>
        public GenericItemReference ItemReference
        {
            get { throw new Exception("The method or operation is not implemented."); }
            set { throw new Exception("The method or operation is not implemented."); }
        }

        /// <summary>
        /// The method allows a document to be checked whether
        /// it is OK to be closed or not, without necessarily
        /// destroying the document in the process if it
        /// finds validation errors, etc.   Hence it gives
        /// the opportunity to shut down a document gracefully 
        /// requesting user input if necessary.
        ///
        ///	This methods will be called when either the workbenche
        /// closes or the specific tab associated with the
        /// document is closed.  It provides the document
        /// with a chance to validate its integrity and identify
        /// the risk to the user.
        /// </summary>
        public bool ApplicativeClose(bool onClose)
        {
            // Yes saves, disconnects and exits; No disconnects and exits without saving; Cancel or
            // any other result clears isOnClose and keeps the document open.
            if (working)
                return false;

            // In this mode there is no save prompt: the connection is closed and the list cleaned
            // up, but isOnClose is not set and ExitDoc is not called.
            if (plugin.Is1tool())
            {
                plugin.Connection.Disconnect(true);
                usrVarList.BeforeCloseOperations();
                return true;
            }

            // Set before the dialog opens, so IsOnClose reads true while the prompt is showing.
            isOnClose = true;

            DialogResult result = MessageBox.Show(T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"), T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"), MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
            switch (result)
            {
                case DialogResult.Yes:
                    // Saving happens before disconnecting, and ExitDoc comes last.
                    plugin.Save2CW(false);
                    plugin.Connection.Disconnect(true);
                    ExitDoc();                    
                    return true;

                case DialogResult.No:
                    plugin.Connection.Disconnect(true);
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

        public bool IsOnClose
        {
            get
            {
                return isOnClose;
            }
        }

        public bool IsOnCancelClose
        {
            get { return false; }
        }

        public void ResetClosingStatus()
        {
        }

        /// <summary>
        /// Used when loading fails or the access level is negative. ExitDoc runs first, then
        /// Dispose releases the designer's component container, which holds both timers.
        /// </summary>
        public void Close()
        {
            ExitDoc();
            Dispose(true);
        }



        /// <summary>
        /// This Method allows a user to cancel a new document without side effects
        /// on actual creation of an established document that has a reference =! null
        /// </summary>
        public bool CanClose()
        {
            return true;
        }

        #endregion

        #region IModule Methods
        
        /// <summary>
        /// When the access level is negative, SetAccessLevel has already closed the document, so
        /// the toolbars are not rebuilt.
        /// </summary>
        public void UpdateWorkspace()
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AlarmsDocument.UpdateWorkspace");
            if (SetAccessLevel())
                InitCategoriesAndSampledTime();
        }

        /// <summary>
        /// Rebuilds the toolbars without checking the access level, then refills the list.
        /// </summary>
        public void UpdateUserRight()
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AlarmsDocument.UpdateUserRight");
            InitCategoriesAndSampledTime();
            usrVarList.FillTable();
        }

        public void EnableHelp(Help help)
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AlarmsDocument.EnableHelp");
            // Stored so the F1 key handler can show help for the control under the mouse.
            this.help = help;
            help.EnablePanelHelp(this);
        }

        public void UpdateView()
        {
            usrVarList.FillTable();
        }

        /// <summary>
        /// Covers three combinations of the two flags: neither disables the panel, Get only enables
        /// it with reset disabled, and both enable it with reset allowed. Set without Get matches
        /// no branch and leaves the state unchanged.
        /// </summary>
        public void DisableFunctionality(Services services)
        {
            if (!services.CommissioningStateAllarmGet
                && !services.CommissioningStateAllarmSet)
            {
                if (Enabled){
                    Enabled = false;
                }
            }

            if(services.CommissioningStateAllarmGet
                && !services.CommissioningStateAllarmSet)
            {              
                Enabled = true;

                // The table is refilled only when DisableReset actually changes, so repeated
                // activations with the same services do not refill it.
                if (!usrVarList.DisableReset)
                {
                    usrVarList.DisableReset = true;
                    usrVarList.FillTable();
                }
            }

            if (services.CommissioningStateAllarmGet
                && services.CommissioningStateAllarmSet)
            {
                Enabled = true;

                if (usrVarList.DisableReset)
                {
                    usrVarList.DisableReset = false;
                    usrVarList.FillTable();
                }
            }
        }

        public bool IsWorking()
        {
            return working;
        }

        /// <summary>
        /// Passes through to the list control; the designer starts it with four visible columns.
        /// </summary>
        public bool[] ColsHidden
        {
            get { return usrVarList.ColsHidden; }
            set { usrVarList.ColsHidden = value; }
        }

        public void UpdateFromOT()
        {
        }
        #endregion


        void tmrDelay_Tick(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.tmrDelay_Tick");
            // Stopped at once so this timer fires only once per load.
            tmrDelay.Stop();

            // Without an access level the document has closed itself: no refresh.
            if (!SetAccessLevel())
                return;
            // Building the category toolbar clicks a category button, which can already trigger
            // FillTable before the first refresh.
            InitCategoriesAndSampledTime();

            // The first refresh comes 1 s after this; later intervals come from the selected
            // sample time in usrVarList_OnUpdatedCompleted.
            tmrRefresh.Interval = 1000;
            tmrRefresh.Enabled = true;
        }

        void usrVarFilter_OnChangedFilter()
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.usrVarFilter_OnChangedFilter");
            usrVarList.FillTable();
        }

        void usrVarList_OnSelectedVariable(VariableData var)
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.usrVarList_OnSelectedVariable");
            // Shows the details of the selected row in the bottom view control.
            usrVarView.ShowRowInfo(var);
        }

        void button_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.button_MouseDown");
                
                // Only the category buttons built in InitCategoriesAndSampledTime subscribe here,
                // and each has a non-null Tag.
                ToolStripButton bt = (ToolStripButton)sender;

                // The "all" button and non-erasable categories have a non-empty Tag and are
                // recorded; erasable categories have Tag "" and clear the value.
                if (bt.Tag.ToString() != "")
                {
                    currentClickedCategoryTab = bt.Text;
                    return;                    
                }
                
                currentClickedCategoryTab = "";                
            }
        }

        void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Right-clicking the label clears the target, so a following Hide finds no item
                // under an empty key and does nothing.
                currentClickedCategoryTab = "";
            }
        }

        void button_Click(object sender, EventArgs e)
        {

            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.button_Click");
            
            ToolStripButton bt = (ToolStripButton)sender;

            // "all" clears the category filter; any other button sets it to its own text. The
            // table is refilled only when the filter changes or on the very first click. For
            // example, clicking "Pumps" while the filter is already "Pumps" only updates the
            // checked state.
            if (bt.Tag.ToString() == "all")
            {
                if (plugin.VarManager.CurrentFilter.Category != "" || first)
                {
                    plugin.VarManager.CurrentFilter.Category = "";
                    usrVarList.FillTable();
                }
            }
            else
            {
                if (plugin.VarManager.CurrentFilter.Category != bt.Text || first)
                {
                    plugin.VarManager.CurrentFilter.Category = bt.Text;
                    usrVarList.FillTable();
                }
            }

            //iposta il layout normale del bottone
            foreach (ToolStripItem tsi in tsCategories.Items)
            {
                // The `as` cast skips the label, so only buttons are unchecked.
                ToolStripButton tsb = tsi as ToolStripButton;

                if (tsb != null)
                    tsb.Checked = false;
            }

            bt.Checked = true;
            first = false;
        }

        void AlarmsDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
        {
            // The close request only runs ExitDoc; it does not call Dispose.
            ExitDoc();            
        }

        void tmrRefresh_Tick(object sender, EventArgs e)
        {      
            // Stopped first so no tick fires while an update is running; the completion event
            // restarts the timer.
            tmrRefresh.Stop();

            bool started = false;
            if (plugin.Connection.IsConnected())
            {
                started = usrVarList.UpdateVars(false);
            }

            // When disconnected, or when UpdateVars does not start an update, no completion event
            // will follow, so the timer retries after 1 s.
            if (!started)
            {
                tmrRefresh.Interval = 1000;
                tmrRefresh.Start();
            }
        }
        void cbxSampledTime_SelectedIndexChanged(object sender, EventArgs e)
        {
          
        }

        void AlarmsDocument_KeyUp(object sender, KeyEventArgs e)
        {
            // Does nothing until EnableHelp has supplied a Help instance.
            if (e.KeyCode == Keys.F1 && help != null)
                help.ShowHelpControlUnderMouse(Control.MousePosition);
        }
        private void InitUserControls()
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.InitUserControls");
            // The filter and list controls receive the same VarManager instance from the plugin.
            usrVarFilter.VarManager = plugin.VarManager;
            usrVarFilter.Plugin = plugin;
            usrVarList.VarManager = plugin.VarManager;
            usrVarList.Plugin = plugin;
            usrVarView.Plugin = plugin;
        }

        //crea le categorie
        private void InitCategoriesAndSampledTime()
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.InitCategories");

            // The old toolbars are kept until the new ones are built and are then disposed. The
            // previous sample index carries over, so index 3 stays 15 secs; it is 0 when no combo
            // box exists yet.
            ToolStrip oldCategories = tsCategories;
            ToolStrip oldSampled = cbxSampledTime != null ? cbxSampledTime.Owner : null;
            int sampledIndex = (cbxSampledTime != null && cbxSampledTime.SelectedIndex >= 0) ? cbxSampledTime.SelectedIndex : 0;

            tsCategories = new ToolStrip();
                     

            tsCategories.Items.Clear();
            ToolStripLabel lblCat = new ToolStripLabel(T.Get("%ALARMS.CATEGORIES%", "Categories :"));
            lblCat.ForeColor = Color.DarkBlue;
            lblCat.MouseDown += new MouseEventHandler(lbl_MouseDown);
            tsCategories.Items.Add(lblCat);

            ToolStripButton btnA = new ToolStripButton(T.Get("%ALARMS.ALL%", "All"));
            btnA.Tag = "all";
            btnA.Click += new EventHandler(button_Click);
            btnA.MouseDown += new MouseEventHandler(button_MouseDown);
            tsCategories.Items.Add(btnA);

            Dictionary<string, Category> categories = null;

            categories = plugin.VarManager.GetCategories();

            foreach (string catName in categories.Keys)
            {

                // Each button's Name is its category key, so tsCategories.Items[name] finds it
                // later in menu_ItemClicked and item_Click.
                ToolStripButton bt = new ToolStripButton(catName);
                // "locked" or "" in the Tag decides whether a right-click records the category in
                // button_MouseDown.
                if (!categories[catName].Erasable)
                    bt.Tag = "locked";
                else
                    bt.Tag = "";

                bt.Name = catName;
                // Hidden categories still get a button, just an invisible one, so lookups by name
                // keep working.
                bt.Visible = !categories[catName].Hide;
                bt.Click += new EventHandler(button_Click);
                bt.MouseDown += new MouseEventHandler(button_MouseDown); 
                tsCategories.Items.Add(bt);
            }

            // imposto e collego il menu contestuale
            ContextMenuStrip categoryCm = SetupContextMenu(categories);
            tsCategories.ContextMenuStrip = categoryCm;
           

            // The current filter category must be a key of GetCategories(), since the dictionary
            // indexer throws otherwise. If the filter is empty or hidden, item 1 is clicked, which
            // is the All button because the label sits at index 0.
            if (plugin.VarManager.CurrentFilter.Category != "" && !plugin.VarManager.GetCategories()[plugin.VarManager.CurrentFilter.Category].Hide)
            {
                tsCategories.Items[plugin.VarManager.CurrentFilter.Category].PerformClick();
            }
            else if (tsCategories.Items.Count > 0)
            {
                tsCategories.Items[1].PerformClick();
            }

            // The second strip holds a separator, a label and the sampling-period combo box.
            ToolStrip ts = new ToolStrip();
            // labels
            ts.Items.Add(new ToolStripSeparator());
            lblCat = new ToolStripLabel(T.Get("%ALARMS.SAMPLEDTIME%", "Sampled Time"));
            lblCat.ForeColor = Color.DarkBlue;           
            ts.Items.Add(lblCat);

            cbxSampledTime = new ToolStripComboBox();
            // The four entries match the four sampleTimes values, so combo indexes map straight
            // onto that array.
            for (int i = 0; i < 4; i++)
                cbxSampledTime.Items.Add(T.Get("%ALARMS.SECS%", "{0} secs", sampleTimes[i]) );
            // The index is set before the handler is attached, so restoring it raises no
            // SelectedIndexChanged handling.
            cbxSampledTime.SelectedIndex = sampledIndex;
            cbxSampledTime.SelectedIndexChanged += new EventHandler(cbxSampledTime_SelectedIndexChanged);

            ts.Items.Add(cbxSampledTime);
           
            ts.GripStyle = ToolStripGripStyle.Hidden;
            tsCategories.GripStyle = ToolStripGripStyle.Hidden;
            // The panel is cleared before the old strips are disposed. The old context menu goes
            // to Util.DisposeLater because this method can be reached from that menu's own
            // ItemClicked handler.
            tsContainer.TopToolStripPanel.Controls.Clear();
            if (oldCategories != null)
            {
                ContextMenuStrip oldMenu = oldCategories.ContextMenuStrip;
                oldCategories.Dispose();
                Util.DisposeLater(this, oldMenu);
            }
            if (oldSampled != null)
                oldSampled.Dispose();
            tsContainer.TopToolStripPanel.Controls.Add(ts);            
            tsContainer.TopToolStripPanel.Controls.Add(tsCategories);
        }

        /// <summary>
        /// Set readonly access level
        /// </summary>
        /// <returns>true if the user access level is valid</returns>
        private bool SetAccessLevel()
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.SetAccessLevel");
            bool result = false;

            // A negative level closes the document and returns false; zero and above are copied
            // into the VarManager.
            if (ConfigStore.UserAccessLevel < 0)
            {
                result = false;
                Close();
            }
            else
            {
                plugin.VarManager.AccessLevel = ConfigStore.UserAccessLevel;
                result = true;
            }

            return result;
        }

        private void ExitDoc()
        {
            usrVarList.BeforeCloseOperations();
            // Removal with new delegates works because delegate equality compares target and
            // method. The page key uses plugin.Context, not plugin.Name.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".Alarms");            
        }

        private ContextMenuStrip SetupContextMenu(Dictionary<string,Category> categories)
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.SetupContextMenu");

            // The Unhide submenu gets one entry per hidden category, each handled by item_Click;
            // clicks on the top-level items are routed by Tag to menu_ItemClicked.
            ContextMenuStrip cm = new ContextMenuStrip();
            ToolStripMenuItem itemMenu = new ToolStripMenuItem(T.Get("%ALARMS.HIDE%","Hide"));
            itemMenu.Tag = MENUHIDE;

            ToolStripMenuItem unhideCMD = new ToolStripMenuItem(T.Get("%ALARMS.UNHIDE%", "Unhide"));
            unhideCMD.Tag = MENUUNHIDE;

            foreach (Category cat in categories.Values)
            {
                if (cat.Hide)
                {
                    ToolStripMenuItem unhideItem = new ToolStripMenuItem(cat.Name);
                    unhideItem.Click += new EventHandler(item_Click);
                    unhideCMD.DropDownItems.Add(unhideItem);
                }
            }

            cm.Items.Add(itemMenu);
            cm.Items.Add(unhideCMD);
           
            
            cm.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);
            return cm;
        }

        void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.menu_ItemClicked");
            switch (e.ClickedItem.Tag.ToString())
            {
                case MENUHIDE:
                    // A null result, for example when currentClickedCategoryTab is empty, does
                    // nothing. Otherwise the hide is stored through SetCategoryHide and the
                    // toolbar is rebuilt, so the category now appears under Unhide.
                    ToolStripItem tsitem = tsCategories.Items[currentClickedCategoryTab];
                    if (tsitem != null)
                    {
                        tsitem.Visible = false;
                        this.plugin.VarManager.SetCategoryHide(currentClickedCategoryTab, true);
                        InitCategoriesAndSampledTime();
                    }                    
                    break;
                // The Unhide item itself does nothing here; its submenu entries do the work in
                // item_Click.
                case MENUUNHIDE:                      
                    break;
            }
        }

        void item_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.INOUT, "AlarmsDocument.item_Click");
            ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
            // The menu text equals the category name, which is also the button's Name. The
            // category is made visible, stored as unhidden and the toolbars are rebuilt.
            tsCategories.Items[mnuItem.Text].Visible = true;
            this.plugin.VarManager.SetCategoryHide(mnuItem.Text, false);           
            InitCategoriesAndSampledTime();
        }

        #region IDocumentView Members


        public void Print()
        {
            // Prints the list with the localised title and no logo.
            usrVarList.Print(T.Get("%ALARMS.PRINTTITLE%","Alarms"), null /*logo*/, false);
        }

        /// <summary>
        /// The explicit interface property maps straight onto Control.Visible.
        /// </summary>
        bool IDocumentView.Visible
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
        #endregion
    }
}
