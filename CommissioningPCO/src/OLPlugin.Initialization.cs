/*
 * Sets up and wires this plugin's workbench side: ObjectStore event handlers, menu and toolbar
 * state, the status bar, list view, group bar and two property grids, the driver and connection,
 * and the variable manager. PreInitDoc runs first in practice, because it fixes the custom
 * application type, loads the translated strings, and creates the driver that the Initialize
 * methods read. Most Initialize methods look up a workbench control by a context-prefixed name and
 * return early once their field is set, so handlers are attached only once. The compilation start
 * and end handlers share the enable and restoreAutoConnection fields: start closes the connection
 * and end may reopen it.
 */
#region using ...

using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using System.Reflection;

using Crownwood.DotNetMagic.Docking;

using GUIEngine.WorkBench.ControlContainer;

using Plugin;

using ObjectStore.state;
using ObjectStore.ui;

using CommissioningCommon;

using IDriver;

using CommissioningPCO.LogEditor;

using LogicPCO;


using static LogicPCO.Config;
using ObjectStore.events;
using static LogicPCO.Config.Store;
using System.Configuration;

#endregion

namespace CommissioningPCO
{
    /// <summary>
    /// This is the main class of the Plugin and is specified in the configuration
    /// (the plugin.xml) as the Class that implements the iPlugin interface
    /// </summary>
    public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, CommissioningCommon.ICommissioningPlugin
    {
        #region Variables

        #region ObjectStore Events

        /// <summary>
        /// Removes the subscription only when a handler delegate exists; the field itself is left
        /// set after removal.
        /// </summary>
        private void UnSubscribeSetVarToWatch()
        {
            if (OTSetVarToWatchHandler != null)
            {
                ObjectStore.events.SubscriptionManager.Instance.RemoveDelegateSubscription(
                    EVENT_OTSETVARTOWATCH,
                    OTSetVarToWatchHandler);
            }
        }

        /// <summary>
        /// Reads the variable name and three flags from EventData and forwards them to
        /// SetVarToWatch; each flag is unboxed with a direct cast, so the event must carry VARNAME,
        /// LOGGED, WATCHED and GRAPHED, with boolean values for the flags.
        /// </summary>
        private void OTSetVarToWatch(OTAppEventArgs args)
        {
            if (args == null)
                return;

            // An event whose payload text is empty is ignored, even when EventData holds values.
            if (String.IsNullOrEmpty(args.Payload.ToString())) return;

            string varName = args.EventData["VARNAME"].ToString();
            bool log = (bool)args.EventData["LOGGED"];
            bool watch = (bool)args.EventData["WATCHED"];
            bool graph = (bool)args.EventData["GRAPHED"];

            SetVarToWatch(varName, log, watch, graph);
        }

        /// <summary>
        /// Flags can only be switched on here: a false argument leaves the current state as it is,
        /// so this never clears logging, watching or graphing. For example, log=true, watch=false,
        /// graph=true on a variable that is already watched sets Logged and Graphed and leaves
        /// Watched true. A missing manager or an unknown name (GetVarData returning null) is
        /// silently ignored.
        /// </summary>
        private void SetVarToWatch(string varName, bool log, bool watch, bool graph)
        {
            if (varManager != null)
            {
                VariableData varData = varManager.GetVarData(varName);
                if (varData != null)
                {
                    if (log) varData.Logged = true;
                    if (watch) varData.Watched = true;
                    if (graph) varData.Graphed = true;
                }
            }
        }

        /// <summary>
        /// The delegate is created once and kept in the field, so the unsubscribe method passes the
        /// same instance to RemoveDelegateSubscription. Each call still calls
        /// AddDelegateSubscription again with that delegate.
        /// </summary>
        private void SubscribeToCompleteCompilationStart()
        {
            if (OTCompleteCompilationStartHandler == null)
            {
                OTCompleteCompilationStartHandler = new ObjectStore.events.OTHandler(OTCompleteCompilationStart);
            }
            ObjectStore.events.SubscriptionManager.Instance.AddDelegateSubscription(
                EVENT_OTCOMPLETECOMPILATIONSTART,
                OTCompleteCompilationStartHandler);
        }

        private void UnSubscribeToCompleteCompilationStart()
        {
            if (OTCompleteCompilationStartHandler != null)
            {
                ObjectStore.events.SubscriptionManager.Instance.RemoveDelegateSubscription(
                    EVENT_OTCOMPLETECOMPILATIONSTART,
                    OTCompleteCompilationStartHandler);
            }
        }

        /// <summary>
        /// Turns off the enable flag that EnableGroupBar exposes. It records whether the connection
        /// was connecting or connected before ConnectionClose runs, so the flag reflects the state
        /// prior to closing; OTCompleteCompilationEnd uses it to decide whether to reconnect.
        /// </summary>
        private void OTCompleteCompilationStart(OTAppEventArgs args)
        {
            // Disabilita i Plulsanti del group bar per evitare comunicazioni durante la compilazione del CF
            enable = false;
            restoreAutoConnection = localConnection != null && (localConnection.IsConnecting() || localConnection.IsConnected());
            ConnectionClose(true);
        }

        private void SubscribeToCompleteCompilationEnd()
        {
            if (OTCompleteCompilationEndHandler == null)
            {
                OTCompleteCompilationEndHandler = new ObjectStore.events.OTHandler(OTCompleteCompilationEnd);
            }
            ObjectStore.events.SubscriptionManager.Instance.AddDelegateSubscription(
                EVENT_OTCOMPLETECOMPILATIONEND,
                OTCompleteCompilationEndHandler);
        }

        private void UnSubscribeToCompleteCompilationEnd()
        {
            if (OTCompleteCompilationEndHandler != null)
            {
                ObjectStore.events.SubscriptionManager.Instance.RemoveDelegateSubscription(
                    EVENT_OTCOMPLETECOMPILATIONEND,
                    OTCompleteCompilationEndHandler);
            }
        }

        /// <summary>
        /// Re-establishes the connection with currentConnType only when a connection object exists
        /// and the start handler found it active or connecting. If no start event came first,
        /// restoreAutoConnection keeps whatever value it last held.
        /// </summary>
        private void OTCompleteCompilationEnd(OTAppEventArgs args)
        {
            // (Ri)abilita i pulsanti del group bar
            enable = true;
            if (localConnection != null && restoreAutoConnection)
            {
                ConnectionEstablish(currentConnType);
            }
        }

        /// <summary>
        /// Packs the plugin Name and the online flag into event args and hands RaiseEventPCOOnLine
        /// to Invoker.Instance.MainInvoke, rather than raising the event directly from the caller.
        /// </summary>
        private void OTAdviceConnection(bool onLine)
        {
            OTAppEventArgs args = new OTAppEventArgs(context);

            args.EventData.Add("NAME", Name);
            args.EventData.Add("ONLINE", onLine);

            OnRaiseEventDelegate d = new OnRaiseEventDelegate(this.RaiseEventPCOOnLine);
            Invoker.Instance.MainInvoke(d, new object[] { args });
        }

        /// <summary>
        /// Raises the event under the literal name PCO_ONLINE; subscribers must use that exact
        /// string.
        /// </summary>
        private void RaiseEventPCOOnLine(OTAppEventArgs args)
        {
            ObjectStore.events.SubscriptionManager.Instance.RaiseEvent(
                "PCO_ONLINE", args);
        }

        private void exeNewDocument(string sAction, IManagedDocument oDocument, object oData)
        {
        }
        #endregion


        #endregion

        #region properties

        /// <summary>
        /// Write-only. One value drives both Save entries, and both IDs go through menuMain,
        /// including the toolbar ID; the setter does nothing while menuMain is null.
        /// </summary>
        public bool MenuSaveStatus
        {
            set
            {
                if (menuMain == null) return;

                menuMain.ItemEnable("CommissioningPCO.ID_MAIN_SAVE", value);
                menuMain.ItemEnable("CommissioningPCO.ID_TB_SAVE", value);
            }
        }

        /// <summary>
        /// The getter has no null check and casts FindItem's result to IMenuItem, so it may be read
        /// only after menuMain exists and holds that item. The setter, by contrast, quietly does
        /// nothing without a menu.
        /// </summary>
        public bool MenuSaveAsStatus
        {
            get { return ((IMenuItem)menuMain.FindItem("CommissioningPCO.ID_MAIN_SAVEAS")).Enabled; }

            set
            {
                if (menuMain == null) return;

                menuMain.ItemEnable("CommissioningPCO.ID_MAIN_SAVEAS", value);
            }
        }

        /// <summary>
        /// Same pattern as MenuSaveAsStatus, but on toolMain: reading needs toolMain and the upload
        /// item to exist, while writing is skipped when toolMain is null.
        /// </summary>
        public bool ToolBarUploadEnabled
        {
            get { return ((IMenuItem)toolMain.FindItem("CommissioningPCO.ID_TB_UPLOAD")).Enabled; }

            set
            {
                if (toolMain == null) return;

                toolMain.ItemEnable("CommissioningPCO.ID_TB_UPLOAD", value);
            }
        }

        /// <summary>
        /// Same as ToolBarUploadEnabled, for the download button.
        /// </summary>
        public bool ToolBarDownloadEnabled
        {
            get { return ((IMenuItem)toolMain.FindItem("CommissioningPCO.ID_TB_DOWNLOAD")).Enabled; }

            set
            {
                if (toolMain == null) return;

                toolMain.ItemEnable("CommissioningPCO.ID_TB_DOWNLOAD", value);
            }
        }

        public IControlItem_GroupBar GroupBar 
        {
            get { return groupbar; }
        }

        public CommissioningCommon.Connection Connection
        {
            get { return localConnection; }
        }

        /// <summary>
        /// The first read builds the manager through InitVarManager. That call returns false and
        /// leaves the field null when ConfigStore.File2CF or File2CD is null, so this getter can
        /// still return null. The setter casts to LogicPCO.VarManager, so assigning any other
        /// IVarManager implementation throws InvalidCastException; null is accepted.
        /// </summary>
        public CommissioningCommon.IVarManager VarManager
        {
            get
            {
                if (varManager == null)
                    InitVarManager();

                return varManager;
            }
            set { varManager = (LogicPCO.VarManager)value; }
        }

        public PublicVarManager PublicVarManager
        {
            get { return publicVarManager; }
            set { publicVarManager = value; }
        }

        public LogManager LogManager
        {
            get { return logManager; }
            set { logManager = value; }
        }

        public ImageStore Images
        {
            get { return images; }
        }

        public bool File2CxLocked
        {
            get { return file2CxLocked; }
            set { file2CxLocked = value; }
        }

        public Services OnLineServices
        {
            get { return onLineServices; }
            set { onLineServices = value; }
        }

        public Services OffLineServices
        {
            get { return offLineServices; }
            set { offLineServices = value; }
        }

        public IDriver.IDriver Driver
        {
            get { return driver; }
        }

        public string Context
        {
            get { return context; }
            set { context = value; }
        }
        

        #endregion

        public Dictionary<int, GraphTempStore> GraphStoreList
        {
            get { return graphStoreList; }
            set { graphStoreList = value; }
        }

        public CommissioningCommon.Help HelpRef
        {
            get { return help; }
        }

        public bool UserWantToDisconnect
        {
            get { return bUserWantToDisconnect; }
        }

        /// <summary>
        /// Exposes the same enable flag that the compilation start and end handlers switch off and
        /// on.
        /// </summary>
        public bool EnableGroupBar
        {
            get { return enable; }
            set { enable = value; }
        }

        #region Metodi

        /// <summary>
        /// Builds the status bar. The online indicator starts offline with its two translated
        /// texts, followed by a progress bar, a text slot and a resizable space, all registered
        /// under names prefixed with context.
        /// </summary>
        private void InitializeStatusBar()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.InitializeStatusBar");

            onLineControl = new OnLineControl();
            onLineControl.OnLineText = T.Get("%CONNECTION.ONLINE%");
            onLineControl.OffLineText = T.Get("%CONNECTION.OFFLINE%");
            onLineControl.SetOnLine(false);
            onLineControl.FlashInterval = 500;
            onLineControl.Name = "GLOBAL.STATUS";
            statusbar.AddControl(onLineControl);
            statusbar.AddProgressBar(context + ".PROGRESSBAR", 200, 0, 0, 100, OTLOAD, String.Empty);
            statusbar.AddText(context + ".TEXT", "");
            statusbar.AddResizableSpace(context + ".EMPTYSPACE");

            // When a connection is already up while the status bar is built, the indicator
            // switches to online at once; otherwise it stays offline from SetOnLine(false) above.
            if (Connection != null && Connection.IsConnected())
            {
                SetOnLine(true);
            }
        }

        /// <summary>
        /// Finds the notification list view by context + ".ListView" and configures it with one
        /// "Notify" column in details view. If the search finds nothing, listNotify stays null and
        /// the next call searches again.
        /// </summary>
        private void InitializeListView()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.InitializeListView");

            // Just one instance...
            if (listNotify != null)
                return;

            listNotify = myPluginManager.GUIEngine.WorkBench.ControlContainer.Search(context + ".ListView") as IControlItem_ListView;
            if (listNotify != null)
            {
                listNotify.GridLines = true;
                listNotify.Scrollable = true;
                listNotify.FullRowSelect = true;
                listNotify.View = GUIEngine.WorkBench.ControlContainer.View.Details;
                listNotify.AutoArrange = true;
                listNotify.HeaderStyle = GUIEngine.WorkBench.ControlContainer.ColumnHeaderStyle.Clickable;
                listNotify.Columns.Add("Notify", 800, GUIEngine.WorkBench.ControlContainer.HorizontalAlignment.Left);
            }
        }

        /// <summary>
        /// Unlike the list view, the result of Search is used without a null check, so a control
        /// named context + ".GroupBar1" must exist. The early return keeps the two event handlers
        /// from being attached twice.
        /// </summary>
        private void InitializeGroupBar()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.InitializeGroupBar");

            if (groupbar != null)
                return;

            groupbar = myPluginManager.GUIEngine.WorkBench.ControlContainer.Search(context + ".GroupBar1") as IControlItem_GroupBar;

            // Miss Drag & drop entro il group enter e ingloba dentro il group bar
            groupbar.DragEnabled = false;
            groupbar.OneItemPerRow = true;

            // Select First Group-Tab
            groupbar.SelectGroup(0);

            groupbar.GroupBarTab_SelectionChanged += new EventTabSelectionChanged(GroupBar_TabClick);
            groupbar.GroupBarItem_Click += new EventItemClick(groupbar_GroupBarItem_Click);

            groupbar.ItemEnable(0, 4, true); // questo è il pulsante di disconnessione

            // For any application other than PCO, rewrites the bar text, every tab caption and
            // every item caption through TFix. index and itemIndex follow the enumeration order of
            // GetTabList and GetTabItemList, which is the order the Set calls expect. Example for
            // pRack: a tab "pCO info" becomes "pRack info".
            if (ConfigStore.CustomApp != CustomApps.PCO)
            {
                var text = TFix(groupbar.Text);
                groupbar.Text = text;

                var index = 0;
                foreach(string tab in groupbar.GetTabList())
                {
                    groupbar.SetTabCaption(index, TFix(tab));
                    var itemIndex = 0;
                    foreach(string item in groupbar.GetTabItemList(index))
                    {
                        groupbar.SetTabItemCaption(index, itemIndex, TFix(item));
                        itemIndex++;
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Builds the connection grid once. It uses LOCAL, REMOTE, AUTO_PLAN, AUTO_SV, MANUAL,
        /// COMM_USB and AUTO_BAUDRATE, which PreInitDoc loads, and calls
        /// ConfigStore.GetModems(driver), so PreInitDoc must have run first.
        /// </summary>
        private void InitializePropertyGrid()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.InitializePropertyGrid");

            if (propertyConnection != null)
                return;

            propertyConnection = myPluginManager.GUIEngine.WorkBench.ControlContainer.Search(context + ".PropertyConnection") as IControlItem_PropertyGrid;
            propertyConnection.PropertySort = GUIEngine.WorkBench.ControlContainer.PropertySort.Categorized;
            propertyConnection.ToolBarVisible = false;
            propertyConnection.UseCompatibleTextRendering = true;

            // The initial combo value follows ConfigStore.ConnectionDirect: true shows LOCAL,
            // false shows REMOTE.
            propertyConnection.AddCustomProperty(
                "\t\t\t\t" + T.Get("%PROPERTYCONNECTION.CONNECTIONMODE%"), 
                CONNECTIONMODE, 
                T.Get("%PROPERTYCONNECTION.DIRECTMODE%"), 
                new CustomComboProperty(
                    ConfigStore.ConnectionDirect ? LOCAL : REMOTE, 
                    new string[] { LOCAL, REMOTE }
                ), 
                "", 
                false, 
                true);

            // Maps the stored address mode to its display text. A mode outside these four cases
            // leaves an empty string, which is not one of the combo's options.
            string address = "";
            switch (ConfigStore.ConnectionDirectAddressMode)
            {
                case ConnectionMode.PLAN: address = AUTO_PLAN; break;
                case ConnectionMode.SV: address = AUTO_SV; break;
                case ConnectionMode.MANUAL: address = MANUAL; break;
                case ConnectionMode.USB: address = COMM_USB; break;
            }

            propertyConnection.AddCustomProperty(
                    "\u200B\u200B\u200B" + T.Get("%PROPERTYCONNECTION.DIRECT%"),
                    DIRECTBAUDRATE,
                    "\u200B\u200B\u200B" + T.Get("%PROPERTYCONNECTION.BAUDRATE%", "Baud Rate"),
                    new CustomComboProperty(
                        AUTO_BAUDRATE,
                        new string[] {
                            AUTO_BAUDRATE,
                            "28800",
							"38400"
                        }),
                    "",
                    false,
                    true);

            propertyConnection.AddCustomProperty(
                "\u200B\u200B\u200B" + T.Get("%PROPERTYCONNECTION.DIRECT%"),
                DIRECTADDRESSMODE,
                "\u200B\u200B" + T.Get("%PROPERTYCONNECTION.ADDRESSMODE%"),
                new CustomComboProperty(
                    address,
                    new string[] {
                        AUTO_PLAN,
                        AUTO_SV,
                        COMM_USB,
                        MANUAL
                    }),
                "",
                false,
                true);


            // Shows the stored address unless it equals Connection.ConnectionPLAN or
            // Connection.ConnectionSV, in which case 0 is shown instead. The flag before the last
            // argument is true for every mode except MANUAL, which matches the read-only switch
            // applied further down.
            propertyConnection.AddCustomProperty(
                "\u200B\u200B\u200B" + T.Get("%PROPERTYCONNECTION.DIRECT%"),
                DIRECTADDRESS,
                "\u200B" + T.Get("%PROPERTYCONNECTION.ADDR%"),
                (ConfigStore.ConnectionDirectAddress != Connection.ConnectionPLAN 
                && ConfigStore.ConnectionDirectAddress != Connection.ConnectionSV ? ConfigStore.ConnectionDirectAddress : 0),
                "",
                ConfigStore.ConnectionDirectAddressMode != ConnectionMode.MANUAL ? true : false, 
                true);

            propertyConnection.AddCustomProperty(
                "\u200B\u200B\u200B" + T.Get("%PROPERTYCONNECTION.DIRECT%"),
                DIRECTPASSWORD,
                T.Get("%PROPERTYCONNECTION.PASSWORD%"),
                ConfigStore.ConnectionDirectPassword,
                "",
                false,
                true);

            // The remote entries pass true in that same flag position. The direct/remote block
            // below sets the read-only state of every entry again anyway.
            propertyConnection.AddCustomProperty(
                "\u200B\u200B" + T.Get("%PROPERTYCONNECTION.REMOTE%"),
                REMOTEADDRESS,
                T.Get("%PROPERTYCONNECTION.ADDR%"),
                new CustomNumericProperty(ConfigStore.ConnectionRemoteAddress),
                "",
                true,
                true);



            propertyConnection.AddCustomProperty(
                "\u200B\u200B" + T.Get("%PROPERTYCONNECTION.REMOTE%"),
                REMOTEPASSWORD,
                T.Get("%PROPERTYCONNECTION.PASSWORD%"),
                ConfigStore.ConnectionRemotePassword,
                "",
                true,
                true);

            propertyConnection.AddCustomProperty(
                "\u200B\u200B" + T.Get("%PROPERTYCONNECTION.REMOTE%"),
                REMOTEPHONE,
                T.Get("%PROPERTYCONNECTION.PHONE%"),
                ConfigStore.ConnectionRemotePhoneNr,
                "",
                true,
                true);

            // The port combo starts at the stored port, with ConfigStore.GetCOMPorts() as its
            // options.
            propertyConnection.AddCustomProperty(
                "\u200B" + T.Get("%PROPERTYCONNECTION.CONNECTION%"),
                CONNECTIONPORT,
                T.Get("%PROPERTYCONNECTION.PORT%"),
                new CustomComboProperty(
                    ConfigStore.CommunicationPort,
                    ConfigStore.GetCOMPorts()),
                "",
                false,
                true);

            // The modem combo starts with a single blank option. The real modem list comes from
            // ConfigStore.GetModems(driver), and it is loaded only in the remote branch below.
            propertyConnection.AddCustomProperty(
                "\u200B" + T.Get("%PROPERTYCONNECTION.CONNECTION%"),
                CONNECTIONMODEM,
                T.Get("%PROPERTYCONNECTION.MODEM%"),
                new CustomComboProperty(
                    ConfigStore.CommunicationModem,
                    new string[] { " " }),
                "",
                false,
                true);

            // Attached after every entry has been added; user edits to the grid go to
            // propertyConnection_PropertyGridItem_Changed.
            propertyConnection.PropertyGridItem_Changed += new EventPropertyGridChangedDelegate(propertyConnection_PropertyGridItem_Changed);

            // Stato di default dei campi di connessione
            if (ConfigStore.ConnectionDirect)
            {
                propertyConnection.SetPropertyReadOnly(REMOTEADDRESS, true);
                propertyConnection.SetPropertyReadOnly(REMOTEPASSWORD, true);
                propertyConnection.SetPropertyReadOnly(REMOTEPHONE, true);
                propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, false);
                propertyConnection.SetPropertyReadOnly(DIRECTPASSWORD, false);
                propertyConnection.SetPropertyReadOnly(DIRECTBAUDRATE, false);
                propertyConnection.SetPropertyReadOnly(DIRECTADDRESSMODE, false);
                propertyConnection.SetPropertyReadOnly(CONNECTIONMODEM, true);
                propertyConnection.SetPropertyReadOnly(CONNECTIONPORT, false);
            }
            else
            {
                propertyConnection.SetPropertyReadOnly(REMOTEADDRESS, false);
                propertyConnection.SetPropertyReadOnly(REMOTEPASSWORD, false);
                propertyConnection.SetPropertyReadOnly(REMOTEPHONE, false);
                propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, true);
                propertyConnection.SetPropertyReadOnly(DIRECTPASSWORD, true);
                propertyConnection.SetPropertyReadOnly(DIRECTBAUDRATE, true);
                propertyConnection.SetPropertyReadOnly(DIRECTADDRESSMODE, true);
                propertyConnection.SetPropertyReadOnly(CONNECTIONMODEM, false);
                propertyConnection.SetPropertyReadOnly(CONNECTIONPORT, true);

                propertyConnection.SetPropertyValue(CONNECTIONMODEM, new CustomComboProperty(
                    ConfigStore.CommunicationModem,
                    ConfigStore.GetModems(driver)));
            }

            // Runs after the block above, so in direct mode it overrides the editable address set
            // there. For example, mode SV or USB makes DIRECTADDRESS read-only again, while MANUAL
            // keeps it editable.
            switch (ConfigStore.ConnectionDirectAddressMode)
            {
                case ConnectionMode.PLAN:
                case ConnectionMode.SV:
                case ConnectionMode.USB:
                    propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, true);
                    break;
                case ConnectionMode.MANUAL:
                    propertyConnection.SetPropertyReadOnly(DIRECTADDRESS, false);
                    break;
            }
            // Proprietà della scheda
            if (propertySystem != null)
                return;

            propertySystem = myPluginManager.GUIEngine.WorkBench.ControlContainer.Search(context + ".PropertySystem") as IControlItem_PropertyGrid;
            propertySystem.ToolBarVisible = false;
            propertySystem.UseCompatibleTextRendering = true;

            // The PCOTYPE row gets a category that depends on the application; for any CustomApps
            // value other than PCO and pRack, no PCOTYPE row is added.
            switch (ConfigStore.CustomApp)
            {
                case CustomApps.PCO: propertySystem.AddCustomProperty("\u200B\u200B\u200BpCO", "PCOTYPE", T.Get("%PROPERTYSYSTEM.PCOTYPE%"), "", "", true, true); break;
                case CustomApps.pRack: propertySystem.AddCustomProperty("\u200B\u200B\u200BpRack", "PCOTYPE", T.Get("%PROPERTYSYSTEM.PCOTYPE%"), "", "", true, true); break;
            }

            // Every system row is created with an empty value under a fixed key such as BIOSVERS
            // or RAM. Filling a row later needs that same key.
            propertySystem.AddCustomProperty("\u200B\u200BBIOS", "BIOSVERS", T.Get("%PROPERTYSYSTEM.BIOSVERSION%"), "", "", true, true);
            propertySystem.AddCustomProperty("\u200B\u200BBIOS", "BIOSDATE", T.Get("%PROPERTYSYSTEM.BIOSDATE%"), "", "", true, true);

            propertySystem.AddCustomProperty("\u200BBOOT", "BOOTVERS", T.Get("%PROPERTYSYSTEM.BOOTVERSION%"), "", "", true, true);
            propertySystem.AddCustomProperty("\u200BBOOT", "BOOTDATE", T.Get("%PROPERTYSYSTEM.BOOTDATE%"), "", "", true, true);
            propertySystem.AddCustomProperty("\u200BBOOT", "BOOTDEV", T.Get("%PROPERTYSYSTEM.BOOTDEVICE%", "Boot Device"), "", "", true, true);

            // The Memory rows use T.Get with an English fallback, so the category and labels still
            // have text when a dictionary key is missing.
            propertySystem.AddCustomProperty(T.Get("%PROPERTYSYSTEM.MEMORY%", "Memory"), "PCOMODEL", T.Get("%PROPERTYSYSTEM.PCOMODEL%", "pCO Model"), "", "", true, true);
            propertySystem.AddCustomProperty(T.Get("%PROPERTYSYSTEM.MEMORY%", "Memory"), "FLASHINTERNAL", T.Get("%PROPERTYSYSTEM.FLASHINT%", "Flash Int."), "", "", true, true);
            propertySystem.AddCustomProperty(T.Get("%PROPERTYSYSTEM.MEMORY%", "Memory"), "FLASHEXTERNAL", T.Get("%PROPERTYSYSTEM.FLASHEXT%", "Flash Ext."), "", "", true, true);
            propertySystem.AddCustomProperty(T.Get("%PROPERTYSYSTEM.MEMORY%", "Memory"), "RAM", T.Get("%PROPERTYSYSTEM.RAM%", "Ram"), "", "", true, true);


        }

        /// <summary>
        /// For any application other than PCO, passes each main-menu item's text through TFix; IDs
        /// whose item is not a ToolStripItem are skipped. menuMain must be set before this runs.
        /// </summary>
        private void InitializeMenu()
        {
            if (ConfigStore.CustomApp != CustomApps.PCO)
            {
                foreach(string id in menuMain.GetItemsIDs())
                {
                    var item = menuMain.FindItem(id) as System.Windows.Forms.ToolStripItem;
                    if (item != null)
                        menuMain.SetItemText(id, TFix(item.Text));
                }
            }
        }

        /// <summary>
        /// Prepares everything the plugin needs before its first document, in this order: log,
        /// application type, log level, tab context-menu hook, dictionaries, shared strings,
        /// driver, offline services, connection, SolutionManager detection, home page and help.
        /// CustomApp is set before the dictionary switch and before any TFix call, because both
        /// read it.
        /// </summary>
        private HomePageDocument PreInitDoc()
        {
            // Imposto il log all'interno della classe condivisa
            Util.SetLog(log);

            // The appSetting must exactly match a CustomApps member name; Enum.IsDefined with a
            // string is case-sensitive. So "pRack" is accepted, while "prack" or a missing key
            // leaves CustomApp as it was.
            string managerType = ConfigurationManager.AppSettings["pCOManagerType"];
            if (!String.IsNullOrEmpty(managerType) && Enum.IsDefined(typeof(CustomApps), managerType))
            {
                ConfigStore.CustomApp = (CustomApps)Enum.Parse(typeof(CustomApps), managerType);
            }

            // Imposto la gestione del Log Level tramite il File di Configurazione
            try
            {
                // If the Log section or its Level attribute cannot be read, the error is logged
                // and initialization goes on with the current level.
                Util.SeLogLevel(base.PluginManager.GetPluginConfigurationSection(this, "Log").getAttribute("Level"));
            }
            catch (Exception)
            {
                Util.LogIt(Util.LogLevel.ERROR, "Unable to get Log level setting");
            }

            // Elimina il menu del nome del Context sulle PageContextMenu
            ((Crownwood.DotNetMagic.Controls.TabbedGroups)base.PluginManager.GUIEngine.WorkBench.DocumentContainer.MDIManagerControl).PageContextMenu += new Crownwood.DotNetMagic.Controls.TabbedGroups.PageContextMenuHandler(OLPlugin_PageContextMenu);
            
            // Load dictionary for both string used in the plugin class and namespace
            switch (ConfigStore.CustomApp)
            {
                // PCO loads the plugin dictionary as is. pRack also hands TFix to T.Init and
                // rewrites the main window title through TFix. Any other value skips T.Init here.
                case CustomApps.PCO:
                    T.Init(GenericDictionary);
                    break;
                case CustomApps.pRack:
                    T.Init(GenericDictionary, TFix);

                    var form = base.PluginManager.ApplicationForm.WindowForm as Form;
                    if (form != null)
                        form.Text = TFix(form.Text);

                    break;
            }

            // The dictionaries of the shared libraries are loaded for every application type.
            CommissioningCommon.T.Init(GenericDictionary);
            CommissioningConfCategory.T.Init(GenericDictionary);
            CommissioningConfAccessLevel.T.Init(GenericDictionary);

            // Load the common string
            TRUE = T.Get("%PLUGIN.TRUE%", "True");
            // These strings become the combo values and options in InitializePropertyGrid.
            // AUTO_PLAN and AUTO_SV share the translated AUTO text and differ only by their
            // suffix, which keeps them distinct options; AUTO_BAUDRATE is the bare AUTO text.
            FALSE = T.Get("%PLUGIN.FALSE%", "False");
            LOCAL = T.Get("%PLUGIN.LOCAL%", "Local");
            REMOTE = T.Get("%PLUGIN.REMOTE%", "Remote");
            AUTO_PLAN = T.Get("%PLUGIN.AUTO%") + " (pLAN)";
            AUTO_SV = T.Get("%PLUGIN.AUTO%") + " (BMS)";
            MANUAL = T.Get("%PLUGIN.MANUAL%");
            COMM_USB = T.Get("%PLUGIN.COMM_USB%");
            AUTO_BAUDRATE = T.Get("%PLUGIN.AUTO%");

            // Creates the concrete driver, which is shared below with the offline services and the
            // connection; check failures from it are only logged. ConnectionDirect is then forced
            // to true, so the property grid starts in direct mode unless something changes it in
            // between.
            driver = new driver_pco_middlelevel.Driver();
            ((driver_pco_middlelevel.Driver)driver).OnCheckFail += new driver_pco_middlelevel.Driver.OnCheckFailDelegate(OLPlugin_OnCheckFail);
            ConfigStore.ConnectionDirect = true;

            // The version text starts empty and the call's return value is ignored; DLLVer
            // receives whatever the driver left in driver_ver.
            string driver_ver = "";
            driver.Get_Driver_Version(ref driver_ver);
            ConfigStore.DLLVer = driver_ver;

            // Only the offline services are created here; OnLineServices is assigned through its
            // property.
            offLineServices = new Services(false, Services.Protocol.OffLine, driver);

            // The connection gets three status-bar callbacks and the shared driver; its four
            // connection events are hooked to this plugin just below.
            localConnection = new ConnectionPco(new CommissioningCommon.Connection.SetStatusBarTextDelegate(SetStatusBarTextInvoke),
                                                new CommissioningCommon.Connection.SetStatusBarProgressDelegate(SetStatusBarProgressInvoke),
                                                new CommissioningCommon.Connection.SetOnLineDelegate(SetOnLineInvoke), 
                                                driver);

            ((ConnectionPco)localConnection).StatusBarTextString = STATUSBAR_TEXT;

            // Associo i delegate per la gestione della connessione
            localConnection.OnConnecting += new CommissioningCommon.Connection.OnConnectingDelegate(localConnection_OnConnecting);
            localConnection.OnConnected += new CommissioningCommon.Connection.OnConnectedDelegate(localConnection_OnConnected);
            localConnection.OnErrorConnecting += new CommissioningCommon.Connection.OnErrorConnectingDelegate(localConnection_OnErrorConnecting);
            localConnection.OnDisconnected += new CommissioningCommon.Connection.OnDisconnectedDelegate(localConnection_OnDisconnected);

            // isObvaZo is true only when the workbench already has a context named
            // SolutionManager; the home page is then switched to that layout.
            if (base.PluginManager.GUIEngine.WorkBench.DocumentContainer.Contexts().Contains("SolutionManager"))
            {
                isObvaZo = true;
            }else isObvaZo = false;

            HomePageDocument _home = new HomePageDocument(this);

            if (isObvaZo) _home.SetForObvaZo();

            // la pagina html contenente l'help per la libreria
            help = new CommissioningCommon.Help(this,
                base.PluginManager.Language,
                base.ApplicationData.getNode("Help").getAttribute("Path"));
            // F1 interception is turned off, and a second help path, relative to the help root, is
            // set.
            help.InterceptF1(false);
            help.HelpPath2 = Path.Combine("mergedProjects", "PcoManager");

            return _home;
        }

        /// <summary>
        /// Only pRack changes the text: every case-sensitive "pCO" becomes "pRack", so "pCO
        /// Manager" becomes "pRack Manager" while "PCO" stays as it is. For PCO the input is
        /// returned untouched, even when it is null; for other applications s must be non-null
        /// because Contains is called on it.
        /// </summary>
        private string TFix(string s)
        {
            if (ConfigStore.CustomApp != CustomApps.PCO && s.Contains("pCO"))
            {
                switch (ConfigStore.CustomApp)
                {
                    case CustomApps.pRack: s = s.Replace("pCO", "pRack"); break;
                }
            }
            return s;
        }
        
        private void OLPlugin_OnCheckFail(string msg)
        {
            Util.LogIt(Util.LogLevel.ERROR, msg);
        }

        /// <summary>
        /// Cancels the tab context menu only while this plugin's context is in the foreground; tabs
        /// of other contexts keep their menu.
        /// </summary>
        private void OLPlugin_PageContextMenu(Crownwood.DotNetMagic.Controls.TabbedGroups tg, Crownwood.DotNetMagic.Controls.TGContextMenuEventArgs e)
        {
            if (myPluginManager.GUIEngine.WorkBench.ForegroundContext == context)
            {
                e.Cancel = true;
            }
        }

        /// <summary>
        /// Builds the manager only when it is missing; otherwise it just resets the current
        /// filters. The result is false when the CF or CD file is not set.
        /// </summary>
        public bool InitVarManager()
        {
            return InitVarManager(false, false);
        }
        
        /// <summary>
        /// force and reload act the same way. Both CF and CD must be set, while CT is passed as it
        /// is. An empty log filename, though not a null one, defaults to Log.csv in the startup
        /// folder. An existing manager is reinitialized with the three files only, keeping its
        /// language, log file and driver. Afterwards the current document, if it supports them,
        /// refreshes its variables and its view.
        /// </summary>
        public bool InitVarManager(bool reload, bool force)
        {            
            Util.LogIt(Util.LogLevel.VERBOSE, "OLPlugin.InitVarManger force:{0}", force);

            if ((varManager == null) || force || reload)
            {
                if(ConfigStore.File2CF == null)
                    return false;

                if (ConfigStore.File2CD == null)
                    return false;

                if (ConfigStore.LogFilename == "")
                    ConfigStore.LogFilename = Path.Combine(Application.StartupPath, "Log.csv");

                if (varManager == null)
                    varManager = new LogicPCO.VarManager(ConfigStore.File2CF, 
                        ConfigStore.File2CD, 
                        ConfigStore.File2CT, 
                        PluginManager.Language,
                        ConfigStore.LogFilename,
                        driver);
                else
                    varManager.Init(ConfigStore.File2CF, 
                        ConfigStore.File2CD, 
                        ConfigStore.File2CT);

                IReadWriteVariable idoc = GetCurrentDoc() as IReadWriteVariable;
                if (idoc != null)
                    idoc.UpdateVars();

                IModule cDoc = GetCurrentDoc() as IModule;
                if (cDoc != null)
                    cDoc.UpdateView();
            }
            else
                varManager.CurrentFilter.ResetFilters();
            // When the manager already exists and neither flag is set, only the filters are reset;
            // true means a manager is available.
            return true;
        }
        #endregion
    }
}
