/*
 * Hosts a workbench plugin that wires its menus, toolbars, group bar, property grids, status strip
 * and image list to the GUI engine, opens a Home document, and reacts when its context is shown or
 * hidden. The constructor decides whether to run in test mode, loads the configuration and
 * subscribes to bus events. EventSubscription then attaches the workbench handlers, looks up UI
 * items by id and may open a direct connection. The show-context handlers capture the active
 * project path before the context appears and push it to the open modules afterwards, while
 * currentWin records which window to restore. Module documents that implement IModule are closed
 * in bulk, with their hidden-column settings stored in the configuration store, and GetSystemInfo
 * turns the driver's info structure into readable fields.
 */
using System;

using System.Collections.Generic;
using System.Security.Cryptography;
using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;


using ObjectStore;
using ObjectStore.events;
using File2CFHelper;
using EutronKeyManager;
using Plugin;
using LogicPCO;
using CommissioningCommon;
using CommissioningPCO.Commissioning;
using CommissioningPCO.Watch;
using CommissioningPCO.EventWatch;
using CommissioningPCO.AllVariables;
using CommissioningPCO.Alarms;

using GUIEngine.WorkBench;


using CommissioningConfAccessLevel;
using CommissioningConfCategory;

using OTWizard;
using PluginManager;
using ZedGraph;







using GUIEngine.WorkBench.MenuContainer;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench.ControlEventArgs;
using IDriver;

namespace CommissioningPCO
{
    public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin , ICommissioningPlugin
    {
        #region "constants"
        /// <summary>
        /// Group-bar group and item ids. Each group has a base id and its items follow it one by
        /// one. The Commissioning group is 0 and its items run Home=1, AllVariables=2, Watch=3,
        /// Event=4, Setup=5, Alarms=6, AccessLevels=7 and Categories=8. These ids are passed as
        /// (group, item) pairs to groupbar.ItemEnable.
        /// </summary>
        private const int COMMISSIONING = 0;
        private const int COMMISSIONING_HOME = COMMISSIONING + 1;
        private const int COMMISSIONING_ALLVARIABLES = COMMISSIONING_HOME + 1;
        private const int COMMISSIONING_WATCH = COMMISSIONING_ALLVARIABLES + 1;
        private const int COMMISSIONING_EVENT = COMMISSIONING_WATCH + 1;
        private const int COMMISSIONING_SETUP = COMMISSIONING_EVENT + 1;
        private const int COMMISSIONING_ALARMS = COMMISSIONING_SETUP + 1;
        private const int COMMISSIONING_ACCESSLEVELS = COMMISSIONING_ALARMS + 1;
        private const int COMMISSIONING_CATEGORIES = COMMISSIONING_ACCESSLEVELS + 1;
        
        /// <summary>
        /// The second group starts at 10, so its items 11 to 13 never collide with the first
        /// group's range of 1 to 8. OTLOAD_NAND (13) is the item that EnableNAND toggles.
        /// </summary>
        private const int OTLOAD = 10;
        private const int OTLOAD_UPLOAD = OTLOAD + 1;
        private const int OTLOAD_DOWNLOAD = OTLOAD_UPLOAD + 1;
        private const int OTLOAD_NAND = OTLOAD_DOWNLOAD + 1;

        /// <summary>
        /// Group bases go up in steps of ten, which leaves room for up to nine items per group.
        /// SMARTKEY_CONFIG is 21 and LOGEDITOR_CONFIG below is 31.
        /// </summary>
        private const int SMARTKEY = 20;
        private const int SMARTKEY_CONFIG = SMARTKEY + 1;

        private const int LOGEDITOR = 30;
        private const int LOGEDITOR_CONFIG = LOGEDITOR + 1;

        //commissioning network configuration 
        private const string CONNECTIONMODE = "ConnectionMode";
        private const string DIRECTADDRESSMODE = "DirectAddressMode";
        private const string DIRECTADDRESS = "DirectAddress";
        private const string DIRECTPASSWORD = "DirectPassword";
        private const string DIRECTBAUDRATE = "DirectBaudRate";
        private const string REMOTEADDRESS = "RemoteAdddress";
        private const string REMOTEPASSWORD = "RemotePassword";
        private const string REMOTEPHONE = "RemotePhone";
        private const string CONNECTIONPORT = "ConnectionPort";
        private const string CONNECTIONSMARTKEYPORT = "ConnectionSmartKeyPort";
        private const string CONNECTIONMODEM = "ConnectionModem";

        /// <summary>
        /// These public names are visible outside the class and identify status-strip parts and
        /// documents.
        /// </summary>
        public const string STATUSBAR_TEXT = "TEXT";
        public const string STATUSBAR_PROGRESSBAR = "PROGRESSBAR";
        public const string STATUSBAR_EMPTYSPACE = "EMPTYSPACE";
        public const string STATUSBAR_STATUS = "STATUS";
        public const string WIZARD = "Wizard";
        /// <summary>
        /// DOC_HOME is passed as the fallback title next to the key %PLUGIN.DOCHOME% when
        /// EventSubscription adds the Home document.
        /// </summary>
        public const string DOC_WINLOAD = "WinLoad";
        public const string DOC_LOGEDITOR = "LogEditor";
        public const string DOC_SETUP = "Commissioning";
        public const string DOC_ACCESSLEVEL = "AccessLevel";
        public const string DOC_CATEGORIES = "Categories";
        public const string DOC_VIRTUALIO = "VirtualIO";
        public const string DOC_WATCH = "Watch";
        public const string DOC_ALLVARIABLES = "AllVariables";
        public const string DOC_ALARMS = "Alarms";
        public const string DOC_HOME = "Home";
        public const string DOC_EVENTWATCH = "EventWatch";
        #endregion

        #region "vars"

        //events
        private const string EVENT_OTCHANGEPATH = "OTCHANGEPROJECTPATH";
        /// <summary>
        /// These are event names on the SubscriptionManager bus. The constructor subscribes to the
        /// set-var-to-watch event and to both compilation events. The change-path event is
        /// subscribed only through SubscribeToChangePath.
        /// </summary>
        private const string EVENT_OTSETVARTOWATCH = "OTSETVARTOWATCH";
        private const string EVENT_OTCOMPLETECOMPILATIONSTART = "COMPLETE_COMPILATION_START";
        private const string EVENT_OTCOMPLETECOMPILATIONEND = "COMPLETE_COMPILATION_END";
        /// <summary>
        /// Starts empty and is set to Name in the constructor. It is compared with workbench
        /// context strings in the show and hide handlers, and it filters documents in
        /// GetCurrentDocs and UpdateModuleState. It also prefixes menu, control and document ids
        /// such as context + ".Home".
        /// </summary>
        private string context = "";

        private Dictionary<int, CommissioningCommon.GraphTempStore> graphStoreList = new Dictionary<int, CommissioningCommon.GraphTempStore>();
        //menu
        private IMenuItem_MenuBar menuMain;
        private IMenuItem_ToolBar toolMain;
        private IMenuItem_ToolBar toolFile;
        private IMenuItem_PopupMenu popup;
        private IControlItem_ListView listNotify;

        private IControlItem_GroupBar groupbar;
        private IControlItem_PropertyGrid propertyConnection;
        private IControlItem_PropertyGrid propertySystem;
        private IControlItem_StatusStrip statusbar;
        private IControlItem_ImageList imageList;

        //workspace
        private IDriver.IDriver driver;

        //network name and port		
        private Connection localConnection;		
        private Connection.ConnectionType currentConnType;

        //configuration manager
        private VarManager varManager;
        private CommissioningPCO.LogEditor.PublicVarManager publicVarManager;
        private CommissioningPCO.LogEditor.LogManager logManager;

        // IMPORTANT - Temporary files store!!!
        private CommissioningCommon.OnLineControl onLineControl;

        // Image Store
        private ImageStore images;
        //for Wizard doc
        private int currentGroupBarIndex;
        //for 1tool doc
        private bool isObvaZo;
        private bool file2CxLocked;

        private CommissioningCommon.Help help;

        // true if plugin is enabled
        private bool enable = true;

        /// <summary>
        /// Holds the project path last accepted from RequestActiveProject. It starts empty and only
        /// changes when the reported project is an application.
        /// </summary>
        private string lastActiveProjectPath = String.Empty;

        /// <summary>
        /// The window shown when the context was last active. It stays None until EventSubscription
        /// opens Home, and it is restored one second after the context is shown.
        /// </summary>
        private Win currentWin = Win.None;

        private string[] modems;
        //online / offline services
        public CommissioningCommon.Services onLineServices;
        private CommissioningCommon.Services offLineServices;

        // Keywords
        private string TRUE;
        private string FALSE;
        private string LOCAL;
        private string REMOTE;
        private string AUTO_PLAN;
        private string AUTO_SV;
        private string MANUAL;
        private string COMM_USB;
        private string AUTO_BAUDRATE;

        private CommissioningConfCategory.CategoryDocument CategoriesDocRef;
        private CommissioningConfAccessLevel.AccessLevelDocument AccLevDocRef;
        private TestManager testManager;
        public bool testMode;
        private bool bUserWantToDisconnect;
        /// <summary>
        /// Set together with lastActiveProjectPath in WorkBench_PreBeforeShowContext, and checked
        /// in WorkBench_AfterShowContext before the path is applied.
        /// </summary>
        private bool lastActiveProjectIsApplication;

        /// <summary>
        /// Handler delegates are kept in fields so that one instance is created, reused on every
        /// subscription and later passed to RemoveDelegateSubscription.
        /// </summary>
        private OTHandler OTChangePathHandler;
        private OTHandler OTSetVarToWatchHandler;
        private bool restoreAutoConnection;
        private OTHandler OTCompleteCompilationStartHandler;
        private OTHandler OTCompleteCompilationEndHandler;
        #endregion

        /// <summary>
        /// This is a direct cast. A null connection returns null, while a Connection that is not a
        /// ConnectionPco throws InvalidCastException.
        /// </summary>
        public ConnectionPco getConnection()
        {
            return (ConnectionPco)localConnection;
        }

        #region "Construction"
        /// <summary>
        /// Costructor
        /// </summary>
        public OLPlugin() :
            base()

        {
            // Test mode needs two things: a host process whose friendly name contains "pcomanager"
            // in any letter case, and at least one command-line argument beyond the program path,
            // since element 0 of GetCommandLineArgs is the executable. For example, running
            // PcoManager.exe with one script argument gives two entries and creates the
            // TestManager.
            string processName = AppDomain.CurrentDomain.FriendlyName;
            if (processName.ToLower().Contains("pcomanager"))
            {
                string[] args = Environment.GetCommandLineArgs();
                if (args.Length > 1)
                {
                    testManager = new TestManager(this);
                    testMode = true;
                }
            }

            Util.LogIt(Util.LogLevel.Basic, "OLPlugin Created");
            myName = "CommissioningPCO";
            myDescription = "pCO Manager";
            myAuthor = "Pribero Industries Srl";
            myMinorVersion = 1;
            myMajorVersion = 0;
            context = Name;
            LoadCfg();

            // These bus subscriptions are made in the constructor, before EventSubscription
            // attaches the workbench handlers and builds the UI.
            SubscribeToSetVarToWatch();
            SubscribeToCompleteCompilationStart();
            SubscribeToCompleteCompilationEnd();

        }

        #endregion

        #region "utilities"
        /// <summary>
        /// return the current document of typr IDocumentView
        /// </summary>
        /// <returns></returns>
        private IDocumentView GetCurrentDoc()
        {
            // Returns null when no document of this plugin's context is selected. RestoreDefaults
            // tests the result with "as" before using it.
            Util.LogIt(Util.LogLevel.Information, "OLPlugin.GetCurrentDoc");
            IDocumentView view = null;
            IDocumentItem docItem = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Selected(context);
            if (docItem != null)
            {
                view = docItem.Document;
            }
            return view;
        }

        /// <summary>
        /// return the current documents list of type of List<IDocumentView>
        /// </summary>
        /// <returns></returns>
        private List<IDocumentView> GetCurrentDocs()
        {
            Util.LogIt(Util.LogLevel.Information, "OLPlugin.GetCurrentDocs");
            List<IDocumentView> viewList = new List<IDocumentView>();
            // Only documents whose Context equals this plugin's context are collected. When none
            // match, the result is an empty list, never null.
            foreach (IDocumentItem docItem in myPluginManager.GUIEngine.WorkBench.DocumentContainer.Documents())
            {
                if (docItem.Context == context)
                {
                    if (docItem != null)
                    {
                        viewList.Add(docItem.Document);
                    }
                }
            }

            return viewList;
        }

        #endregion
         
        #region IPluginInterface
        public void Dispose()
        {
            Util.LogIt(Util.LogLevel.Basic, "OLPlugin.Disposed");
            // The configuration is saved before base.Dispose runs, so settings are written while
            // the plugin's state is still in place.
            this.SaveCfg();
            base.Dispose();
        }

        /// <summary>
        /// raised from plugin manager when an event occured
        /// </summary>
        public override void Refresh(object oData, string sAction)
        {
        }

        /// <summary>
        /// this function restores the right menu and paths when the user goes back from another
        /// window to the commissioning window
        /// </summary>
        void WorkBench_BeforeShowContext(object sender, string[] contents, bool show)
        {
            // Only the module windows listed here are reset to Home before the context is shown
            // again. Home, Setup, None and any other value keep their current window.
            switch (currentWin)
            {
                case Win.AccessLevels:
                case Win.Categories:
                case Win.Watch:
                case Win.EventWatch:
                case Win.AllVariables:
                case Win.Alarms:
                    showHome();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// creates a document, MUST BE OVERRIDDEN FROM PLUGINS WITH Documents MUST ADD
        /// A IMPLEMENTATION OF DocumentView
        /// </summary>
        /// <param name="sDocType">document type , usually the name of the plugin ex:pluginname.Document</param>
        /// <param name="oDocumentDefinition">xml node of the document definition (from plugin.xml) </param>
        public override IDocumentView getNewDocument(string sDocType, ObjectStore.xml.IXMLNode oDocumentDefinition)
        {
            // Returns null for every document type. The Home document is instead built by
            // PreInitDoc and added directly in EventSubscription.
            return null;
        }


        /// <summary>
        /// init the plugin
        /// </summary>
        public void Initialize()
        {
            base.Initialize();
        }

        /// <summary>
        /// subscriptions to events goes here
        /// </summary>
        /// <returns></returns>
        public override void EventSubscription()
        {
            // Workbench handlers are attached before the LoadError check, so show and hide events
            // are still handled when loading failed and the UI setup below is skipped.
            base.PluginManager.GUIEngine.WorkBench.OnShowContext += new EventShowHideContentDelegate(WorkBench_OnShowContext);
            base.PluginManager.GUIEngine.WorkBench.BeforeShowContext += new EventShowHideContentDelegate(WorkBench_BeforeShowContext);		
            base.PluginManager.GUIEngine.WorkBench.OnHideContext += new EventShowHideContentDelegate(WorkBench_OnHideContext);
            base.PluginManager.GUIEngine.WorkBench.PreBeforeShowContext += new EventContentDelegate(WorkBench_PreBeforeShowContext);
            base.PluginManager.GUIEngine.WorkBench.AfterShowContext += new EventContentDelegate(WorkBench_AfterShowContext);
            
            if (LoadError == true)
                return;

            // Menus and controls are found by id. Ids prefixed with context belong to this plugin,
            // while GLOBAL ids are shared with the rest of the workbench. The direct casts throw
            // if an id resolves to an item of another type.
            toolMain = (IMenuItem_ToolBar)myPluginManager.GUIEngine.WorkBench.MenuContainer.Search(context + ".MainToolbar");
            toolFile = (IMenuItem_ToolBar)myPluginManager.GUIEngine.WorkBench.MenuContainer.Search(context + ".FileToolbar");
            menuMain = (IMenuItem_MenuBar)myPluginManager.GUIEngine.WorkBench.MenuContainer.Search("GLOBAL.MainBar");
            popup = (IMenuItem_PopupMenu)myPluginManager.GUIEngine.WorkBench.MenuContainer.Search(context + ".PopupMenuDoc");
            statusbar = (IControlItem_StatusStrip)myPluginManager.GUIEngine.WorkBench.ControlContainer.Search("GLOBAL.StatusStrip1");
            imageList = (IControlItem_ImageList)myPluginManager.GUIEngine.WorkBench.ControlContainer.Search(context + ".ImageListApplication");

            // The Home document is prepared first but only added to the document container after
            // the status bar, list view, group bar, property grids and menu have been initialised.
            IDocumentView docHome = PreInitDoc();

            InitializeStatusBar();

            InitializeListView();

            InitializeGroupBar();

            InitializePropertyGrid();

            InitializeMenu();
            // In isObvaZo mode the OT load, commissioning and log editor modules are hidden from
            // the main toolbar.
            if (isObvaZo)
            {
                toolMain.ItemVisible("CommissioningPCO.ID_MOD_OTLOAD", false);
                toolMain.ItemVisible("CommissioningPCO.ID_MOD_COMMISSIONING", false);
                toolMain.ItemVisible("CommissioningPCO.ID_MOD_LOGEDITOR", false);
            }
            // The image store wraps imageList, which must have been looked up above.
            images = new CommissioningCommon.ImageStore(imageList);

            // Initial toolbar state: upload is enabled and download is disabled.
            this.ToolBarUploadEnabled = true;
            this.ToolBarDownloadEnabled = false;

            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".Home", T.Get("%PLUGIN.DOCHOME%", DOC_HOME), context, docHome);
            // Home becomes the remembered window, so the one-second restore timer in
            // WorkBench_OnShowContext shows it.
            currentWin = Win.Home;
            // The plugin connects automatically only when the configuration asks for a direct
            // connection, and never in test mode.
            if (LogicPCO.Config.ConfigStore.ConnectionDirect && !testMode)
            {
                currentConnType = Connection.ConnectionType.Direct;
                ConnectionEstablish(currentConnType);
            }
        }

        void WorkBench_AfterShowContext(object sender, string contents)
        {
            // Applies the path captured by WorkBench_PreBeforeShowContext only when the shown
            // context is this plugin's (compared ignoring case) and the active project is an
            // application. Each open module then reloads from that path.
            if (context.Equals(contents, StringComparison.InvariantCultureIgnoreCase) && lastActiveProjectIsApplication)
            {
                LogicPCO.Config.ConfigStore.ApplicationOTPath = lastActiveProjectPath;
                UpdateModuleState();
            }
        }

        void WorkBench_PreBeforeShowContext(object sender, string contents)
        {
            if (context.Equals(contents, StringComparison.InvariantCultureIgnoreCase))
            {
                // Captures the active project before the context is shown. For a non-application
                // project RequestActiveProject returns the previous path, so lastActiveProjectPath
                // keeps its value.
                lastActiveProjectPath = RequestActiveProject(out lastActiveProjectIsApplication);
            }
        }

        void WorkBench_OnHideContext(object sender, string[] contents, bool Show)
        {
            // Undoes what WorkBench_OnShowContext set up: the notification list is hidden, F1
            // interception stops and the global Build menu item is shown again. Each step is
            // skipped when its member is null.
            foreach (string s in contents)
            {
                if (s == context)
                {
                    if (this.listNotify != null && this.listNotify.Visible)
                        this.listNotify.Visible = false;
                    if (this.help != null)
                        this.help.InterceptF1(false);
                    if (menuMain != null)
                        menuMain.ItemVisible("GLOBAL.ID_BUILD", true);
                }
            }
        }
        #endregion

        #region INTERNAL

        void WorkBench_OnShowContext(object sender, string[] contents, bool Show)
        {
            foreach (string s in contents)
            {
                if (s == context)
                {
                    // In test mode the tests are started and the application is then asked to
                    // close. The menu, timer and F1 setup in the Show branch are skipped.
                    if (testMode)
                    {
                        testManager.startTests();
                        RequestForAppClose();
                    }
                    else if (Show)
                    {
                        if (menuMain != null)
                        {
                            this.SetMenu(Win.Home);
                        }

                        // For the Chiller custom application the window is not restored
                        // automatically. Otherwise a new one-shot timer restores currentWin after
                        // 1000 ms.
                        if (LogicPCO.Config.ConfigStore.CustomApp != LogicPCO.Config.Store.CustomApps.Chiller)
                        {
                            System.Windows.Forms.Timer t = new System.Windows.Forms.Timer();
                            t.Interval = 1000;
                            t.Tick += new EventHandler(t_Tick);
                            t.Enabled = true;
                        }
                        help.InterceptF1(true);
                    }
                    // The Build item is hidden whenever this context is shown, including in test
                    // mode and when Show is false.
                    if (menuMain != null)
                    {
                        menuMain.ItemVisible("GLOBAL.ID_BUILD", false);
                    }
                }
            }
        }

        void t_Tick(object sender, EventArgs e)
        {
            // Disabling the timer on its first tick makes it fire only once. The window is
            // restored only if this plugin is still the foreground context when the tick arrives,
            // so switching away within that second cancels the restore.
            System.Windows.Forms.Timer timer = (System.Windows.Forms.Timer)sender;
            timer.Enabled = false;
            if (myPluginManager.GUIEngine.WorkBench.ForegroundContext == Name)
            {
                ShowWin(this.currentWin);
            }
        }

        /// <summary>
        /// reset all settings to default
        /// </summary>
        private void RestoreDefaults()
        {
            Util.LogIt(Util.LogLevel.Warning, "OLPlugin.RestoreDefaults");
            // Defaults are restored only if InitVarManager succeeds; otherwise nothing changes.
            // Afterwards the selected document is refreshed only when it implements
            // IReadWriteVariable.
            if (InitVarManager())
            {
                this.varManager.RestoreDefaults();

                IReadWriteVariable docRW = this.GetCurrentDoc() as IReadWriteVariable;
                if (docRW != null)
                {
                    docRW.UpdateVars();
                }
            }
        }

        /// <summary>
        /// if the home page is showing this function forces the controls refresh
        /// </summary>
        private void UpdateHome()
        {
            // Looks up the Home document by its full id. If it is absent or is not a
            // HomePageDocument, nothing happens.
            IDocumentItem docHome = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Search("CommissioningPCO.Home");
            if (docHome != null)
            {
                HomePageDocument HomeDoc = docHome.Document as HomePageDocument;
                if (HomeDoc != null)
                {
                    HomeDoc.ForceUpdate();
                }
            }
        }

        private bool AskSaveBeforeClosing()
        {
            // With Yes and No as the only buttons, Yes returns true and No returns false.
            System.Windows.Forms.DialogResult res = MessageBox.Show(T.Get("%PLUGIN.SAVEBEFORECLOSE%", "Do you want to save file before closing?"), "", MessageBoxButtons.YesNo);
            if (res == DialogResult.Yes)
            {
                return true;
            }
            else
                return false;
        }

        public bool Is1tool()
        {

            return this.isObvaZo;
        }

        /// <summary>
        /// enable/disable the NAND ID text box
        /// </summary>
        /// <param name="enable"></param>
        public void EnableNAND(bool enable)
        {
            // Toggles item OTLOAD_NAND (13) within group OTLOAD (10) of the group bar.
            groupbar.ItemEnable(OTLOAD, OTLOAD_NAND, enable);
        }

        /// <summary>
        /// Enables/Disables the groupBar's tools
        /// </summary>
        public void EnableCommissioning(bool accessLevel, bool alarms, bool allVariables, bool categories, bool eventWatch, bool home, bool setup, bool watch)
        {
            // Does nothing until the group bar exists. The Home item is always enabled, whatever
            // value the home argument has.
            if (groupbar != null)
            {
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_ACCESSLEVELS, accessLevel);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_ALARMS, alarms);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_ALLVARIABLES, allVariables);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_CATEGORIES, categories);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_EVENT, eventWatch);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_HOME, true);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_SETUP, setup);
                groupbar.ItemEnable(COMMISSIONING, COMMISSIONING_WATCH, watch);
            }
        }

        public void SetAccessLevel(int level)
        {
            // The level is written both to the configuration store and to varManager, so
            // varManager must already exist when this is called.
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.SetAccessLevel level:{0}", level);
            LogicPCO.Config.ConfigStore.UserAccessLevel = level;
            this.varManager.AccessLevel = level;
        }

        public bool CloseAllModules()
        {
            // An empty exception name excludes no module, unless some module's name is itself
            // empty.
            return CloseAllModules("");
        }

        public bool CloseAllModules(string ExceptModuleName)
        {
            Util.LogIt(Util.LogLevel.Information, "OLPlugin.CloseAllModules");
            // Closing works in two passes: documents are collected first and removed afterwards,
            // so the container is not changed while it is being enumerated. Only IModule documents
            // whose CanClose returns true are taken, and the one named ExceptModuleName is
            // skipped.
            List<IDocumentItem> docsToClose = new List<IDocumentItem>();
            foreach (IDocumentItem docItem in myPluginManager.GUIEngine.WorkBench.DocumentContainer.Documents())
            {
                CommissioningCommon.IModule docModule = docItem.Document as CommissioningCommon.IModule;
                if (docModule != null)
                {
                    if (docItem.Name != ExceptModuleName)
                    {
                        if (docModule.CanClose())
                            docsToClose.Add(docItem);
                    }
                }
            }
            for (int i = 0; i < docsToClose.Count; i++)
            {
                (docsToClose[i].Document as CommissioningCommon.IModule).Close();

                // After Close, the ColsHidden value of each recognised document type is copied
                // into its ConfigStore field. Document types not listed here are closed and
                // removed without storing anything.
                if (docsToClose[i].Document is CommissioningConfAccessLevel.AccessLevelDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenConfAccessLevels = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;
                else if (docsToClose[i].Document is CommissioningConfCategory.CategoryDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenConfCategory = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;
                else if (docsToClose[i].Document is CommissioningPCO.Commissioning.CommissioningDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenCommissioning = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;
                else if (docsToClose[i].Document is CommissioningPCO.AllVariables.AllVariablesDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenAllVariables = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;
                else if (docsToClose[i].Document is CommissioningPCO.Alarms.AlarmsDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenAlarms = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;
                else if (docsToClose[i].Document is CommissioningPCO.Watch.WatchDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenWatch = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;
                else if (docsToClose[i].Document is CommissioningPCO.EventWatch.EventWatchDocument)
                    LogicPCO.Config.ConfigStore.ColsHiddenWatch = ((CommissioningCommon.IModule)(docsToClose[i].Document)).ColsHidden;

                // Each document is removed by this plugin's context and its own name. The method
                // returns true in every case, even when some modules were left open because
                // CanClose returned false.
                this.myPluginManager.GUIEngine.WorkBench.DocumentContainer.RemoveEx(this.context, docsToClose[i].Name);
            }
            return true;
        }

        /// <summary>
        /// get the identification numbers of pCO
        /// </summary>       
        public void GetSystemInfo(SystemInfo info)
        {
            // The driver fills a fresh info structure by reference. Its byte-array fields are
            // converted to strings for the BIOS and boot versions and dates.
            IDriver.pCO_info_struct uInformation = new IDriver.pCO_info_struct();
            driver.GetInfo(ref uInformation);

            info.biosVer = convertByteArrayToString(uInformation.BiosVers);
            info.biosDate = convertByteArrayToString(uInformation.BiosDate);
            info.bootVer = convertByteArrayToString(uInformation.BootVers);
            info.bootDate = convertByteArrayToString(uInformation.BootDate);


            // pCO_TYPE is a char, so each enum member is cast to uint and then to char for the
            // comparison. An unknown code leaves pcoType as an empty string. For uPC_CPP the
            // underscore is replaced, giving "uPC/CPP".
            switch (uInformation.pCO_TYPE)
            {
                case (char)(uint)pCO_Types.pCO1:
                    info.pcoType = pCO_Types.pCO1.ToString();
                    break;

                case (char)(uint)pCO_Types.pCO2:
                    info.pcoType = pCO_Types.pCO2.ToString();
                    break;

                case (char)(uint)pCO_Types.pCOC:
                    info.pcoType = pCO_Types.pCOC.ToString();
                    break;

                case (char)(uint)pCO_Types.pCO1_XS:
                    info.pcoType = pCO_Types.pCO1_XS.ToString();
                    break;

                case (char)(uint)pCO_Types.pCO1_OEM:
                    info.pcoType = pCO_Types.pCO1_OEM.ToString();
                    break;

                case (char)(uint)pCO_Types.pCO1_mchiller3:
                    info.pcoType = pCO_Types.pCO1_mchiller3.ToString();
                    break;

                case (char)(uint)pCO_Types.pCO3:
                    info.pcoType = pCO_Types.pCO3.ToString();
                    break;

                case (char)(uint)pCO_Types.SuperNode:
                    info.pcoType = pCO_Types.SuperNode.ToString();
                    break;

                case (char)(uint)pCO_Types.uPC_CPP:
                    info.pcoType = pCO_Types.uPC_CPP.ToString().Replace('_', '/');
                    break;

                case (char)(uint)pCO_Types.pCO5:
                    info.pcoType = pCO_Types.pCO5.ToString();
                    break;

                case (char)(uint)pCO_Types.pCO_Compact:
                    info.pcoType = pCO_Types.pCO_Compact.ToString();
                    break;

                case (char)(uint)pCO_Types.MULTICONTR:
                    info.pcoType = pCO_Types.MULTICONTR.ToString();
                    break;
                default: info.pcoType = ""; break;
            }

            info.hwPicoFlashExternal = uInformation.HW_Pico_Flash_EXTERNAL;
            info.hwPicoBootFromRaw = uInformation.HW_Pico_Boot_From;
            // Only boot sources 0 and 1 are mapped. Any other value leaves hwPicoBootFrom as it
            // was, although the raw value is always stored just above.
            switch (uInformation.HW_Pico_Boot_From)
            {
                case 0:
                    info.hwPicoBootFrom = "pCO";
                    break;

                case 1:
                    info.hwPicoBootFrom = T.Get("%PLUGIN.KEY%", "Key");
                    break;
            }

            // Model codes 0 to 3 map to Large, Normal, Small and Extralarge in that order. Any
            // other code gives an empty string.
            switch (uInformation.HW_Pico_MODELLO)
            {
                case 0: info.hwPicoModel = T.Get("%PLUGIN.LARGE%", "Large"); break;
                case 1: info.hwPicoModel = T.Get("%PLUGIN.NORMAL%", "Normal"); break;
                case 2: info.hwPicoModel = T.Get("%PLUGIN.SMALL%", "Small"); break;
                case 3: info.hwPicoModel = T.Get("%PLUGIN.EXTRALARGE%", "Extralarge"); break;
                default: info.hwPicoModel = ""; break;
            }

            info.hwPicoFlashOnBoard = uInformation.HW_Pico_Flash_ON_BOARD;
            info.hwPicoRAM = uInformation.HW_Pico_RAM;
            // hwPcoSigned is only ever set to true here. When the query fails or reports an
            // unsigned unit, the field keeps its earlier value.
            ushort pcoSigned = 0;

            //PCO_Driver_DLL_30.PCO_isSigned() != 0 -->> PCO_ERROR
            //PCO_Driver_DLL_30.PCO_isSigned() ==0 && pcoSigned=1  -->> PCO_OK
            //PCO_Driver_DLL_30.PCO_isSigned() ==0 && pcoSigned=0  -->> PCO_NOT_SIGNED
            if ((driver.IsAvailable(1, ref pcoSigned) == (int)PCO_RESULT.PCO_OK) && (pcoSigned == 1))
            {
                info.hwPcoSigned = true;
            }


        }

        #region "menu/toolbar"

        /// <summary>
        /// reacts to a menu click event
        /// </summary>
        void Menu_Click(object sender, IEventArgs e, IEventElementParams otherParams)
        {
            // The clicked item id comes from the ITEM parameter and is dispatched by MenuManager.
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.Menu_Click actionid:{0}", (string)otherParams["ITEM"]);
            string parentKey = (string)otherParams["ITEM"];
            MenuManager(parentKey);
        }

        /// <summary>
        /// reacts to a popup menu click event
        /// </summary>
        void PopupMenu_DocClick(object sender, IEventArgs e, IEventElementParams otherParams)
        {
            System.Windows.Forms.MessageBox.Show("Doc Click");
        }

        #endregion

        #region "GroupBar"
        /// <summary>
        /// raises when an item is selected into the group bar
        /// </summary>
        void groupbar_GroupBarItem_Click(object sender, IEventArgs e, IEventElementParams otherParams)
        {
            // TAGOBJECT holds the item index as text. int.Parse throws FormatException if it is
            // not an integer, and the parsed index is dispatched by GroupBarManagerItem.
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.groupbar_GroupBarItem_Click itemIndex:{0}", (string)otherParams["TAGOBJECT"]);

            int itemIndex = 0;
            itemIndex = int.Parse(otherParams["TAGOBJECT"].ToString());
            GroupBarManagerItem(itemIndex);
        }

        /// <summary>
        /// raises when is selected a differents index on the group bar control
        /// </summary>
        void GroupBar_TabClick(object sender, IEventArgs e, IEventElementParams otherElements)
        {
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.GroupBar_TabClick Index:{0}", (string)otherElements["TAGOBJECT"]);
            // Uses the same TAGOBJECT convention as item clicks, but here the value selects a bar
            // and goes to GroupBarManagerBar.
            int index = int.Parse(otherElements["TAGOBJECT"].ToString());
            GroupBarManagerBar(index);
        }
        #endregion

        #region "PropertyGrid"

        //
        // This function is executed when an item of property grid is changed 
        // only for connection tab
        //
        void propertyConnection_PropertyGridItem_Changed(IControlItem_PropertyGrid sender, IPropertyValueChangedEventArgs e, IEventElementParams otherElements)
        {
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.propertyConnection_PropertyGridItem_Changed propertyName:{0}", e.ChangedItem.PropertyDescriptor.Name);
            // The changed property's descriptor name selects the action in PropertyGridManager,
            // which also receives the full event arguments.
            string item = e.ChangedItem.PropertyDescriptor.Name;
            PropertyGridManager(e,item);
        }
		#endregion
        #endregion

        #region Subscribe to OTChangePath

        void SubscribeToChangePath()
        {
            // The delegate is created once and reused, so UnSubscribeToChangePath removes the same
            // instance that was added. Each call still adds a subscription.
            if (OTChangePathHandler == null)
            {
                OTChangePathHandler = new OTHandler(SetOtPathChange);
            }
            ObjectStore.events.SubscriptionManager.Instance.AddDelegateSubscription(EVENT_OTCHANGEPATH, OTChangePathHandler);
        }

        void UnSubscribeToChangePath()
        {
            // There is nothing to remove if SubscribeToChangePath never ran.
            if (OTChangePathHandler != null)
            {
                ObjectStore.events.SubscriptionManager.Instance.RemoveDelegateSubscription(EVENT_OTCHANGEPATH, OTChangePathHandler);
            }
        }


        string RequestActiveProject(out bool isApplication)
        {
            isApplication = false;
            string projectPath = string.Empty;
            // The request is raised on the bus with an args object that responders fill in. After
            // RaiseEvent returns, PROJECTPATH and PROJECT_TYPE are read from EventData. Each
            // missing or null entry is logged as an error and leaves its default: an empty path
            // and false.
            ObjectStore.events.OTAppEventArgs args = new OTAppEventArgs(base.Name);
            ObjectStore.events.SubscriptionManager.Instance.RaiseEvent("RequestCurrentProjectPathEvent", args);
            if (args != null)
            {
                if (args.EventData != null)
                {
                    if (args.EventData.ContainsKey("PROJECTPATH"))
                    {
                        if (args.EventData["PROJECTPATH"] != null)
                        {
                            projectPath = args.EventData["PROJECTPATH"].ToString();
                        }
                        else
                        {
                            Util.LogIt(Util.LogLevel.Error, "OLPlugin.RequestActiveProject:null path");
                        }
                    }
                    else
                    {
                        Util.LogIt(Util.LogLevel.Error, "OLPlugin.RequestActiveProject:missing parameter PROJECTPATH");
                    }
                    if (args.EventData.ContainsKey("PROJECT_TYPE"))
                    {
                        if (args.EventData["PROJECT_TYPE"] != null)
                        {
                            isApplication = args.EventData["PROJECT_TYPE"].ToString().Equals("Application", StringComparison.InvariantCultureIgnoreCase);
                        }
                        else
                        {
                            Util.LogIt(Util.LogLevel.Error, "OLPlugin.RequestActiveProject:null type");
                        }
                    }
                    else
                    {
                        Util.LogIt(Util.LogLevel.Error, "OLPlugin.RequestActiveProject:missing parameter PROJECT_TYPE");
                    }
                }
                else
                {
                    Util.LogIt(Util.LogLevel.Error, "OLPlugin.RequestActiveProject:EventData null");
                }
            }
            else
            {
                Util.LogIt(Util.LogLevel.Error, "OLPlugin.RequestActiveProject:OTAppEventArgs null");
            }
            
            Util.LogIt(Util.LogLevel.Verbose, "OLPlugin.RequestActiveProject:" + (string.IsNullOrEmpty(projectPath)?"[EMPTY]":projectPath));
                        
            // Only an Application project replaces the path. For any other type, for example
            // PROJECT_TYPE "Library", the previous lastActiveProjectPath is returned unchanged,
            // even if a PROJECTPATH was supplied.
            if (isApplication)
                return projectPath;
            else
                return lastActiveProjectPath;

        }

        /// <summary>
        /// set the path selected on the OT17
        /// </summary>
        /// <param name="args"></param>
         [Obsolete]
        private void SetOtPathChange(OTAppEventArgs args)
        {
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.SetOtPathChange Payload:" + args.Payload.ToString());
            Util.LogIt(Util.LogLevel.Detail, "OLPlugin.SetOtPathChange Data: ISAPPLICATION:" + args.EventData["ISAPPLICATION"].ToString());

            if (args == null)
                return;
            // An empty payload leaves the configured path untouched. Otherwise the payload becomes
            // ApplicationOTPath and, when ISAPPLICATION is true, the open modules reload from it.
            // ISAPPLICATION must hold a boxed bool, or the cast throws.
            if (string.IsNullOrEmpty(args.Payload.ToString()))
                return;
            LogicPCO.Config.ConfigStore.ApplicationOTPath = args.Payload.ToString();
            bool isApplication = (bool)args.EventData["ISAPPLICATION"];

            if (isApplication)
            {
                UpdateModuleState();
            }
        }

        private void UpdateModuleState()
        {
            // The document list is copied to an array before iterating. Only this plugin's IModule
            // documents get UpdateFromOT.
            IDocumentItem[] docs = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Documents().ToArray();
            foreach (IDocumentItem doc in docs)
            {
                if (doc.Context == context)
                {
                    CommissioningCommon.IModule mod = doc.Document as CommissioningCommon.IModule;
                    if (mod != null)
                    {
                        mod.UpdateFromOT();
                    }
                }
            }
        }

      

        #region Subscribe to OTSetVarToWatch
        private void SubscribeToSetVarToWatch()
        {
            // The handler is created once. The constructor calls this method, which routes the
            // set-var-to-watch bus event to OTSetVarToWatch.
            if (this.OTSetVarToWatchHandler == null)
            {
                this.OTSetVarToWatchHandler = new OTHandler(this.OTSetVarToWatch);
            }
            ObjectStore.events.SubscriptionManager.Instance.AddDelegateSubscription(OLPlugin.EVENT_OTSETVARTOWATCH, this.OTSetVarToWatchHandler);
        }
        #endregion
        #endregion

        private bool groupBarBusy;
        private System.Threading.Thread ConnectionThread;
    }
}
