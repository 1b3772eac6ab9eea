using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

using Executor;

using GUIEngine;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.DocumentContainer;

using ObjectStore;
using ObjectStore.configuration;
using ObjectStore.dictionary;
using ObjectStore.events;
using ObjectStore.factory;
using ObjectStore.log;
using ObjectStore.pluginbase;
using ObjectStore.reflection;
using ObjectStore.state;
using ObjectStore.xml;


namespace Plugin {
    /// <summary>
    /// Abstract implementation of IPlugin
    /// </summary>
    public abstract class AbstractPlugin : IPluginInterface, IOptionsForPlugin {
        // Section separator for library + object class
        private const string LIB_CLASS_SEPARATOR = ":";

        protected string myName = string.Empty;
        protected int myMinorVersion;
        protected int myMajorVersion;
        protected string myDescription = string.Empty;
        protected ManifestFile myManifest;
        protected string myAuthor = string.Empty;
        protected bool myJustStart;
        protected bool LoadError;

        // control for notification
        // before a document is closed (it can be external, like
        // a confirmation form), its activity in attached context must be
        // disabled in order to prevent background processing
        protected bool m_bEnableNotify = true;

        // Handling for undo/redo actions
        private static bool onUndoRedo = false;
        private static string onUndoRedo_RaisingContext = string.Empty;
        private static int onUndoRedo_RelatedDocument = Executor.Constants.GLOBAL_UNDOREDO;
        private static GenericItemReference onUndoRedo_RelatedDocument_Ref = null;
        private static ChangeDictionary undoRedoData = new ChangeDictionary();
        public static event UndoRedoNotificationDelegate OnBeginUndoRedo;
        public static event UndoRedoNotificationDelegate OnEndUndoRedo;
        public static event UndoRedoNotificationDelegate OnUndoRedoDataArrival;
        public event AfterNotifyDelegate AfterNotify;

        /// <summary>
        /// Protected notify action list
        /// </summary>
        protected Hashtable myNotifyActionList = new Hashtable();

        /// <summary>
        /// Internal business classes
        /// </summary>
        protected Hashtable myIntExecutionClassList = new Hashtable();

        /// <summary>
        /// External business classes
        /// </summary>
        protected Hashtable myExtExecutionClassList = new Hashtable();

        // Indicates if the system activity must be logged or not
        protected bool logEnabled = false;

        private Dictionary<string, List<OTHandler>> myApplicativeHandlers = new Dictionary<string, List<OTHandler>>();
        protected string myLocalPath = string.Empty;

        protected LocalizedDictionary myLocalizedDictionary;
        protected IPluginManager myPluginManager;
        protected IXMLNode myApplicationData;
        protected IXMLNode myIDEData;

        public AbstractPlugin()
        {
            logEnabled = OTEnvironment.ContainsKey("logevents");
        }

        // Register static handler
        static AbstractPlugin()
        {
            // Register static handlers
            SubscriptionManager.Instance.AddDelegateSubscription("BEGIN_UNDOREDO", new OTHandler(ManageStartUndoRedo));
            SubscriptionManager.Instance.AddDelegateSubscription("END_UNDOREDO", new OTHandler(ManageEndUndoRedo));
            SubscriptionManager.Instance.AddDelegateSubscription("UNDOREDO_SEND_DATA", new OTHandler(GetPartialUndoRedoInfo));
        }

        /// <summary>
        /// Refreshes the plugin after an executed action
        /// </summary>
        /// <param name="oData">Action data</param>
        /// <param name="sAction">Action name</param>
        public abstract void Refresh(object oData, string sAction);

        /// <summary>
        /// Creates a new document view
        /// </summary>
        /// <param name="sDocType">Document type</param>
        /// <param name="oDocumentDefinition">Document definition</param>
        /// <returns>The new document view</returns>
        public abstract IDocumentView getNewDocument(string sDocType, IXMLNode oDocumentDefinition);

        /// <summary>
        /// Subscribes plugin events
        /// </summary>
        public abstract void EventSubscription();

        /// <summary>
        /// Returns the control that an IDEComponents item with a PluginReference to this plugin
        /// asks for by its control type; null when the plugin offers none
        /// </summary>
        public virtual IControlItem GetControlInstance(int controlType)
        {
            return null;
        }

        // Handler on first undo/redo operation event
        private static void ManageStartUndoRedo(OTAppEventArgs e)
        {
            onUndoRedo = true;
            undoRedoData.Clear();
            onUndoRedo_RaisingContext = e.EventData["RAISING_CTX"] as string;
            onUndoRedo_RelatedDocument = (int)e.EventData["STARTING_DOC"];
            onUndoRedo_RelatedDocument_Ref = e.EventData["STARTING_DOC_REF"] as GenericItemReference;
            if (OnBeginUndoRedo != null) {
                OnBeginUndoRedo();
            }
        }

        // Handler on end undo/redo operation event
        private static void ManageEndUndoRedo(OTAppEventArgs e)
        {
            if (OnEndUndoRedo != null) {
                OnEndUndoRedo();
            }
            undoRedoData.Clear();
            onUndoRedo = false;
        }

        // Handler for sending partial undo/redo data
        private static void GetPartialUndoRedoInfo(OTAppEventArgs e)
        {
            // Check if a undo/redo operation is under processing
            if (!onUndoRedo) {
                return;
            }
            List<ExtGenericItemReference> changes = null;
            object outVal = null;
            if (!e.EventData.TryGetValue("UNDOREDO_DATA_LIST", out outVal)) {
                return;
            }
            changes = outVal as List<ExtGenericItemReference>;

            // if no data, return
            if (changes == null) {
                return;
            }

            int localRef = 0;
            SortedList<int, StateChangeOperation> structChanges = null;
            foreach (ExtGenericItemReference item in changes) {
                localRef = item.IndexID;
                structChanges = null;
                if (!undoRedoData.TryGetValue(item.StructureID, out structChanges)) {
                    structChanges = new SortedList<int, StateChangeOperation>();
                    undoRedoData.Add(item.StructureID, structChanges);
                }
                if (structChanges.ContainsKey(localRef)) {
                    structChanges[localRef] |= item.ChangeOperation;
                }
                else {
                    structChanges.Add(localRef, item.ChangeOperation);
                }
            }
            if (OnUndoRedoDataArrival != null) {
                OnUndoRedoDataArrival();
            }
        }

        /// <summary>
        /// PUBLIC
        /// Property: OngoingUndoRedo
        /// Indicates if a undo/redo sequence is under progression
        /// </summary>
        public bool OngoingUndoRedo {
            get { return onUndoRedo; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: UndoRedoData
        /// Retrieves undoredo data
        /// </summary>
        public ChangeDictionary UndoRedoData {
            get { return undoRedoData; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: LocalPath
        /// </summary>
        public string LocalPath {
            get { return myLocalPath; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: Description
        /// </summary>
        public string Description {
            get { return this.myDescription; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: Author
        /// </summary>
        public string Author {
            get { return this.myAuthor; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: Name
        /// </summary>
        public string Name {
            get { return myName; }
            internal set { myName = value; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: MajorVersion
        /// </summary>
        public int MajorVersion {
            get { return this.myMajorVersion; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: MinorVersion
        /// </summary>
        public int MinorVersion {
            get { return this.myMinorVersion; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: JustStart
        /// Get or set if plugin must start application at its load time
        /// </summary>
        public bool JustStart {
            get { return this.myJustStart; }
            set { this.myJustStart = value; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: GenericDictionary
        /// </summary>
        public LocalizedDictionary GenericDictionary {
            get { return this.myLocalizedDictionary; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: PluginManager
        /// </summary>
        public IPluginManager PluginManager {
            get { return this.myPluginManager; }
            set { this.myPluginManager = value; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: PluginManifest
        /// </summary>
        public ManifestFile PluginManifest {
            get { return this.myManifest; }
            set { this.myManifest = value; }
        }

        protected LogWrapper log = new LogWrapper();
        /// <summary>
        /// PUBLIC
        /// Property: Log
        /// </summary>
        public LogWrapper Log {
            get { return this.log; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: ApplicationData
        /// </summary>
        public IXMLNode ApplicationData {
            get { return this.myApplicationData; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: IDEData
        /// </summary>
        public IXMLNode IDEData {
            get { return this.myIDEData; }
        }

        /// <summary>
        /// PUBLIC
        /// Property: EnableNotify
        /// </summary>
        public bool EnableNotify {
            get { return m_bEnableNotify; }
            set { m_bEnableNotify = value; }
        }

        protected string myDefaultBusinessEngine = string.Empty;
        /// <summary>
        /// PUBLIC
        /// Property: DefaultBusinessEngine
        /// </summary>
        public string DefaultBusinessEngine {
            get { return myDefaultBusinessEngine; }
        }

        public bool ErrorWhileLoading {
            get { return LoadError; }
        }

        #region IPlugin Members

        /// <summary>
        /// Raises a global application event
        /// </summary>
        /// <param name="eventName">Global event name</param>
        /// <param name="eventArgs">Global event data</param>
        public void RaiseEvent(string eventName, OTAppEventArgs eventArgs)
        {
            SubscriptionManager.Instance.RaiseEvent(eventName, eventArgs);
        }

        /// <summary>
        /// Raises a global application event in async mode
        /// </summary>
        /// <param name="eventName">Global event name</param>
        /// <param name="eventArgs">Global event data</param>
        public void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs)
        {
            SubscriptionManager.Instance.RaiseAsyncEvent(eventName, eventArgs);
        }

        /// <summary>
        /// Raises a global application event in async mode
        /// </summary>
        /// <param name="eventName">Global event name</param>
        /// <param name="eventArgs">Global event data</param>
        /// <param name="waitForAllCompleted">Wait for all subscribed deleetes to run method defined in subscription</param>
        public void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs, bool waitForAllCompleted)
        {
            SubscriptionManager.Instance.RaiseAsyncEvent(eventName, eventArgs, waitForAllCompleted);
        }

        /// <summary>
        /// Request for plugin container application close (normally Calnedex.IDEContainer)
        /// </summary>
        public void RequestForAppClose()
        {
            myPluginManager.CloseApplication(this);
        }

        /// <summary>
        /// Start a database operations
        /// </summary>
        /// <returns></returns>
        public bool StartManualTransaction()
        {
            return myPluginManager.Executor.StartManualTransaction();
        }

        /// <summary>
        /// Commit all database operations
        /// </summary>
        /// <returns></returns>
        public bool CommitManualTransaction()
        {
            return myPluginManager.Executor.CommitManualTransaction();
        }

        /// <summary>
        /// Rollback of curernt started database operations
        /// If a plugin abort its operation, it could call this method in
        /// order to rollback database operations
        /// </summary>
        /// <returns></returns>
        public bool RollbackCurrentTransaction()
        {
            return myPluginManager.Executor.RollbackCurrentTransaction();
        }

        public bool ClosePluginContext(IPluginManager pluginManager)
        {
            // close any opened plugin documents window
            if (myPluginManager.Equals(pluginManager)) {
                object[] plugInDocuments = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Documents().ToArray();
                foreach (IDocumentItem docItem in plugInDocuments) {
                    if (docItem == null) {
                        continue;
                    }
                    if (!docItem.Context.Equals(Name)) {
                        continue;
                    }
                    // Cast to IManagedDocument in order to get notification of job complete
                    IManagedDocument oDocument = docItem.Document as IManagedDocument;
                    // if not a IManagedDocument, there is nothing to confirm
                    if (oDocument == null) {
                        continue;
                    }
                    // if just loaded and not modified (not interaction) or already on close, close. Otherwise,
                    // manage a on cancel close event (i.e. no confirmation returned or unexpected error ...)
                    if (oDocument.IsOnCancelClose) {
                        // avoid to wait user input
                        return false;
                    }
                    else if (!oDocument.IsOnClose && oDocument.Modified) {
                        // make the plugin document a focused document
                        // even if the closed document is just focused
                        docItem.Document.GetType().InvokeMember("Focus",
                            BindingFlags.InvokeMethod | BindingFlags.Instance | BindingFlags.Public, null, docItem.Document, null);
                        bool bRes = oDocument.ApplicativeClose(false);
                        if (!bRes) {
                            return bRes;
                        }
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Read configuration account data (from startup hive)
        /// </summary>
        /// <param name="pLocalPath">Local Path</param>
        public void ReadConfigurationData(string pLocalPath)
        {
            // clean cached values of plugin xml configuration file
            myPluginManager.CleanPluginXMLCache();

            myLocalPath = pLocalPath;
            // Get configuration account data
            myApplicationData = myPluginManager.GetPluginConfigurationSection(this, "ApplicationData");
            myIDEData = myPluginManager.GetPluginConfigurationSection(this, "IDEComponents");

            // load localized dictionary
            IXMLNode[] dictionaryNodes = myPluginManager.GetMultiNodePluginConfigurationSection(this, "dictionary");
            if (dictionaryNodes != null) {
                for (int i = 0; i < dictionaryNodes.Length; i++) {
                    IXMLNode dictNode = dictionaryNodes[i];
                    if (dictNode.hasAttribute("type")
                        && dictNode.getAttribute("type").Equals("EXTERNAL")
                        && dictNode.hasAttribute("file")) {
                        string dictFilePath = Path.Combine(pLocalPath, myPluginManager.Language);
                        dictFilePath = Path.Combine(dictFilePath, dictNode.getAttribute("file"));
                        // check if file exists
                        if (!File.Exists(dictFilePath)) {
                            // try with default dictionary for the plugin
                            dictFilePath = Path.Combine(pLocalPath, myPluginManager.Language);
                            dictFilePath = Path.Combine(dictFilePath, myManifest.Folder + ".xml");

                            // if not exists ignore anything
                            if (!File.Exists(dictFilePath)) {
                                dictFilePath = string.Empty;
                            }
                        }
                        // if exists, load the file
                        if (!string.IsNullOrEmpty(dictFilePath)) {
                            dictNode = (ObjectCreator.createObjectFromProperty(
                                GlobalConfiguration.IMPL_XMLFACTORY,
                                GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory)
                                .parseFromFile(dictFilePath, false);

                        }
                        if (i == 0) {
                            myLocalizedDictionary = new LocalizedDictionary(dictNode, myPluginManager.Language, true);
                            if (myLocalizedDictionary.Name == string.Empty) {
                                myLocalizedDictionary.Name = Name;
                            }
                            if (!DictionaryManager.Instance.Contains(myLocalizedDictionary.Name)) {
                                DictionaryManager.Instance.AddDictionary(myLocalizedDictionary.Name, myLocalizedDictionary);
                            }
                        }
                        else {
                            string dictName = string.Empty;
                            if (dictionaryNodes[i].hasAttribute("name")) {
                                dictName = dictionaryNodes[i].getAttribute("name");
                            }
                            else {
                                dictName = Name + i.ToString();
                            }
                            int cnt = i;
                            // preserve a unique key
                            while (DictionaryManager.Instance.Contains(dictName)) {
                                cnt++;
                                dictName = Name + cnt.ToString();
                            }
                            try {
                                DictionaryManager.Instance.AddDictionary(dictName, new LocalizedDictionary(dictNode, myPluginManager.Language, true));
                            }
                            catch (Exception) {
                            }
                        }
                    }
                }
            }

            // apply dictionary to application data, when the configuration names one
            if (myLocalizedDictionary != null) {
                myApplicationData = myLocalizedDictionary.TranslateXML(myPluginManager.Language, myApplicationData);
                myIDEData = myLocalizedDictionary.TranslateXML(myPluginManager.Language, myIDEData);
            }

            // assign log instance
            AssignLogInfo();

            // assign default business engine
            AssignDefaultBusinessEngine();

            // read actions for notify method
            ReadNotifyActions();
        }

        #endregion

        #region IOptionsForPlugin Members
        /// <summary>
        /// PUBLIC
        /// Property: Data
        /// Plugin options data
        /// </summary>
        public IXMLNode OptionsData {
            get {
                return myApplicationData;
            }
            set {
                myApplicationData = value;
            }
        }

        /// <summary>
        /// PUBLIC
        /// Method: GetOptionWindow
        /// Retrieves an options window for edit plugin
        /// </summary>
        /// <returns>The window for edit the plugin manager options</returns>
        public IOptionsPageView GetOptionWindow()
        {
            return null;
        }

        /// <summary>
        /// PUBLIC
        /// Method: GetOptionWindow
        /// Retrieves an options window for edit plugin
        /// </summary>
        /// <param name="plugin">Plugin interface</param>
        /// <returns>The window for edit the plugin manager options</returns>
        public IOptionsPageView GetOptionWindow(IPluginInterface plugin)
        {
            return null;
        }

        /// <summary>
        /// PUBLIC
        /// Method: GetOptionWindow
        /// Retrieves an options window for edit plugin
        /// </summary>
        /// <param name="manifest">Plugin manifest</param>
        /// <returns>The window for edit the plugin manager options</returns>
        public IOptionsPageView GetOptionWindow(ManifestFile manifest)
        {
            return null;
        }

        #endregion

        /// <summary>
        /// PUBLIC
        /// Method: Initialize
        /// Called at the end of the plugin load operation.
        /// It is used for initialize plugin.
        /// </summary>
        public void Initialize()
        {
            SubscribeToApplicativeEvents();
        }

        /// <summary>
        /// PUBLIC
        /// Method: Dispose
        /// </summary>
        public void Dispose()
        {
            foreach (string key in myApplicativeHandlers.Keys) {
                SubscriptionManager.Instance.RemoveDelegateSubscription(key, myApplicativeHandlers[key]);
            }
        }

        /// <summary>
        /// PUBLIC
        /// Method: Undo
        /// </summary>
        /// <param name="sContext">Name of context (i.e. name of plugin)</param>
        /// <param name="oDocument">Document to check</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Undo(string sContext, IManagedDocument oDocument)
        {
            Hashtable oHashParam = new Hashtable();

            //Execute undo action
            int iRes = myPluginManager.Executor.Undo(sContext, oDocument, oHashParam);

            //If undo action has been executed with success
            if (iRes == Executor.Constants.EXECUTOR_OK) {
                //Send a refresh to the plugin
                Refresh(oHashParam, "UNDO");
            }

            return iRes;
        }

        /// <summary>
        /// PUBLIC
        /// Method: Redo
        /// </summary>
        /// <param name="sContext">Name of context (i.e. name of plugin)</param>
        /// <param name="oDocument">Document to check</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Redo(string sContext, IManagedDocument oDocument)
        {
            Hashtable oHashParam = new Hashtable();

            //Execute redo action
            int iRes = myPluginManager.Executor.Redo(sContext, oDocument, oHashParam);

            //If redo action has been executed with success
            if (iRes == Executor.Constants.EXECUTOR_OK) {
                //Send a refresh to the plugin
                Refresh(oHashParam, "UNDO");
            }

            return iRes;
        }

        /// <summary>
        /// PUBLIC
        /// Method: Undo
        /// Undo on this plugin
        /// </summary>
        /// <param name="oDocument">Document to check</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Undo(IManagedDocument oDocument)
        {
            return Undo(this.Name, oDocument);
        }

        /// <summary>
        /// PUBLIC
        /// Method: Redo
        /// Redo on this plugin
        /// </summary>
        /// <param name="oDocument">Document to check</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Redo(IManagedDocument oDocument)
        {
            return Redo(this.Name, oDocument);
        }

        /// <summary>
        /// PUBLIC
        /// Method: Cut
        /// </summary>
        /// <param name="sContext">Name of context (i.e. name of plugin)</param>
        /// <param name="oDocument">Document to check</param>
        /// <param name="sBusinessEngine">Business Engine</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Cut(string sContext, IManagedDocument oDocument, string sBusinessEngine)
        {
            Hashtable oHashParam = new Hashtable();

            //Execute cut action
            int iRes = myPluginManager.Executor.Cut(sContext, oDocument, sBusinessEngine, oHashParam);

            //If cut action has been executed with success
            if (iRes == Executor.Constants.EXECUTOR_OK) {
                //Send a refresh to the plugin
                this.Refresh(oHashParam, "CUT");
            }

            return iRes;
        }

        /// <summary>
        /// PUBLIC
        /// Method: Copy
        /// </summary>
        /// <param name="sContext">Name of context (i.e. name of plugin)</param>
        /// <param name="oDocument">Document to check</param>
        /// <param name="sBusinessEngine">Business Engine</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Copy(string sContext, IManagedDocument oDocument, string sBusinessEngine)
        {
            Hashtable oHashParam = new Hashtable();

            //Execute copy action
            int iRes = myPluginManager.Executor.Copy(sContext, oDocument, sBusinessEngine, oHashParam);

            //If copy action has been executed with success
            if (iRes == Executor.Constants.EXECUTOR_OK) {
                //Send a refresh to the plugin
                this.Refresh(oHashParam, "COPY");
            }

            return iRes;
        }

        /// <summary>
        /// PUBLIC
        /// Method: Paste
        /// </summary>
        /// <param name="sContext">Name of context (i.e. name of plugin)</param>
        /// <param name="oDocument">Document to check</param>
        /// <param name="sBusinessEngine">Business Engine</param>
        /// <param name="oData">Data to paste</param>
        /// <param name="newClonedCopy">When pasting into the same document and the same parent, parameter indicates if a cloned instance must be created</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Paste(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData, bool newClonedCopy)
        {
            //Execute paste action
            int iRes = myPluginManager.Executor.Paste(sContext, oDocument, sBusinessEngine, oData, newClonedCopy);

            //If paste action has been executed with success
            if (iRes == Executor.Constants.EXECUTOR_OK) {
                //Send a refresh to the plugin
                this.Refresh(oData, "PASTE");
            }

            return iRes;
        }

        /// <summary>
        /// PUBLIC
        /// Method: Cut
        /// Cut action on this plugin
        /// </summary>
        /// <param name="oDocument">Document to check</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Cut(IManagedDocument oDocument)
        {
            return Cut(this.Name, oDocument, this.myDefaultBusinessEngine);
        }

        /// <summary>
        /// PUBLIC
        /// Method: Copy
        /// Copy action on this plugin
        /// </summary>
        /// <param name="oDocument">Document to check</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Copy(IManagedDocument oDocument)
        {
            return Copy(this.Name, oDocument, this.myDefaultBusinessEngine);
        }

        /// <summary>
        /// PUBLIC
        /// Method: Paste
        /// Paste action on this plugin
        /// </summary>
        /// <param name="oDocument">Document to check</param>
        /// <param name="oData">Data to paste</param>
        /// <param name="newClonedCopy">Indicates if a cloned instance must be created</param>
        /// <returns>EXECUTOR_OK if succesfully</returns>
        public int Paste(IManagedDocument oDocument, object oData, bool newClonedCopy)
        {
            return Paste(this.Name, oDocument, this.myDefaultBusinessEngine, oData, newClonedCopy);
        }

        /// <summary>
        /// PUBLIC
        /// Method: Notify
        /// </summary>
        /// <param name="oDocument">Document to check</param>
        /// <param name="oData">Data to Paste</param>
        public void Notify(IManagedDocument oDocument, object oData)
        {
            if (EnableNotify) {
                string curTarget = Name;
                Hashtable data = oData as Hashtable;
                String notifyActionName = data["ACTION"] as string;
                string checkActionTarget = string.Empty;
                // check if a context is defined 
                if (data.ContainsKey("TargetPluginName")) {
                    checkActionTarget = (string)data["TargetPluginName"];
                    if (!string.IsNullOrEmpty(checkActionTarget)) {
                        curTarget = checkActionTarget;
                    }
                }
                // log entry
                if (logEnabled) {
                    EventLogger.AddLogInfo(LogInfoType.NotificationLog, notifyActionName, curTarget);
                }

                IBusinessAction action = myNotifyActionList[notifyActionName] as IBusinessAction;
                ExecuteAction(action, oDocument, oData, curTarget);
                if (AfterNotify != null) {
                    AfterNotify(notifyActionName, oDocument, oData);
                }
            }
        }

        /// <summary>
        /// Execute the specified notification action
        /// </summary>
        /// <param name="oAction">Action to perform</param>
        /// <param name="oDocument">Document to check</param>
        /// <param name="oData">Data to Paste</param>
        /// <param name="sTargetPlugIn">Plugin context</param>
        /// <returns>false when an action stopped on its error</returns>
        private bool ExecuteAction(IBusinessAction oAction, IManagedDocument oDocument, object oData, string sTargetPlugIn)
        {
            // is a valid action?
            if (oAction != null && oAction.isValid) {
                // if a composed action, execute sub-actions
                if (oAction.isComposed) {
                    ICollection actions = oAction.SubActions;
                    foreach (IBusinessAction act in actions) {
                        IBusinessAction action = myNotifyActionList[act.ID] as IBusinessAction;
                        // A sub-action that stops on its error stops the composed action too.
                        if (!ExecuteAction(action, oDocument, oData, act.TargetPI)) {
                            return false;
                        }
                    }
                }
                // if action must be processed by the current target (plugin)
                else if (sTargetPlugIn.Equals(this.Name)) {
                    // if internal method execution
                    // execute action
                    if (oAction.isInternalMethodExec) {
                        object target = myPluginManager.GetPlugin(oAction.TargetPI);
                        object[] parameters = new object[] { oAction.ID, oDocument, oData };
                        int retVal = Executor.Constants.EXECUTOR_UNKNOWN;
                        Type tType = target.GetType().UnderlyingSystemType;
                        MethodInfo methodInfo = tType.GetMethod(oAction.Method, BindingFlags.NonPublic | BindingFlags.Instance);
                        DynamicInvokeHandler targetMethod = DynamicInvoker.GetMethodInvoker(tType, methodInfo);
                        retVal = (int)targetMethod(target, parameters);
                        if (retVal != Executor.Constants.EXECUTOR_OK && oAction.ExitOnErr) {
                            return false;
                        }
                    }
                    // otherwise next actions are for external purpose and could be class or a script
                    else if (oAction.isInternalClassExec || oAction.isExternalClassExec) {
                        IExternalExecutionClass iInst = null;
                        bool bCheck = oAction.isInternalClassExec ?
                            myIntExecutionClassList.ContainsKey(oAction.Class) :
                            myExtExecutionClassList.ContainsKey(oAction.Lib + LIB_CLASS_SEPARATOR + oAction.Class);
                        if (bCheck) {
                            iInst = (oAction.isInternalClassExec ?
                                myIntExecutionClassList[oAction.Class] :
                                myExtExecutionClassList[oAction.Lib + LIB_CLASS_SEPARATOR + oAction.Class]) as IExternalExecutionClass;
                        }
                        Assembly assembly = null;
                        if (oAction.isInternalClassExec) {
                            assembly = System.Reflection.Assembly.GetExecutingAssembly();
                        }
                        else if (oAction.isExternalClassExec) {
                            assembly = System.Reflection.Assembly.LoadFrom(oAction.Lib);
                        }
                        Type cCurType = assembly.GetType(oAction.Class);
                        if (cCurType != null) {
                            iInst = System.Activator.CreateInstance(cCurType) as IExternalExecutionClass;
                            iInst.Reset();
                            int retVal = iInst.ExecuteAction(myPluginManager, oAction, oDocument, oData, oAction.TargetPI);
                            // in case of first usage, save instance for late use
                            if (!bCheck) {
                                if (oAction.isInternalClassExec) {
                                    myIntExecutionClassList[oAction.Class] = iInst;
                                }
                                else {
                                    myExtExecutionClassList[oAction.Lib + LIB_CLASS_SEPARATOR + oAction.Class] = iInst;
                                }
                            }
                            if (retVal != Executor.Constants.EXECUTOR_OK && oAction.ExitOnErr) {
                                return false;
                            }
                        }
                    }
                }
                // dispatch action to target plugin's context
                else {
                    (oData as Hashtable)["ACTION"] = oAction.ID;
                    IPluginInterface plugin = myPluginManager.GetPlugin(sTargetPlugIn);
                    if (plugin != null) {
                        plugin.Notify(oDocument, oData);
                    }
                    else {
                        IBox oBox = PluginManager.GUIEngine.NewBox();
                        oBox.Show(" Can not find plugin [" + sTargetPlugIn + "].", "PluginManager", BoxButtons.OK, BoxIcon.Error);
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Assign default business engine given in configuration
        /// </summary>
        private void AssignDefaultBusinessEngine()
        {
            if (myApplicationData.hasNode("DefaultBusinessEngine") &&
                myApplicationData.getNode("DefaultBusinessEngine").hasAttribute("value")) {
                myDefaultBusinessEngine = myApplicationData.getNode("DefaultBusinessEngine").getAttribute("value");
            }
        }

        /// <summary>
        /// Read all actions for notify method
        /// </summary>
        private void ReadNotifyActions()
        {
            IXMLNode xActionNode = null;
            if (!myApplicationData.hasNode("NotifyActions")) {
                return;
            }
            if ((xActionNode = myApplicationData.getNode("NotifyActions")) != null) {
                for (int i = 0; i < xActionNode.size(); i++) {
                    IXMLNode node = xActionNode.getNode(i);
                    BusinessAction action = new BusinessAction(node, myDefaultBusinessEngine, this.Name);
                    if (action.isValid && !myNotifyActionList.ContainsKey(action.ID)) {
                        myNotifyActionList.Add(action.ID, action);
                    }
                }
            }
        }

        /// <summary>
        /// Assign specific plugin log informations
        /// </summary>
        private void AssignLogInfo()
        {
            IXMLNode xLogNode = null;
            if (myApplicationData.hasNode("Logging")) {
                if ((xLogNode = myApplicationData.getNode("Logging")) != null && xLogNode.hasAttribute("file")) {
                    string sLogFile = xLogNode.getAttribute("file");
                    if (!string.IsNullOrEmpty(sLogFile.Trim()) && xLogNode.hasNode("logger")) {
                        string sLoggerName = xLogNode.getNode("logger").getAttribute("name");
                        log = new LogWrapper(Path.Combine(this.LocalPath, sLogFile), sLoggerName);
                    }
                }
            }
            // if not valid log instance, assign application default log instance
            if (!log.IsValid) {
                log = myPluginManager.ApplicationContainer.Logger;
            }
        }

        /// <summary>
        /// Register application event associated with plugin handlers
        /// </summary>
        private void SubscribeToApplicativeEvents()
        {
            // Register for plugin configuration change event
            OTHandler handler = new OTHandler(ConfigurationChanged);
            SubscriptionManager.Instance.AddDelegateSubscription("PLUGINCONFIGURATIONCHANGED", handler);

            IXMLNode xEventsNode = null;
            if (!myApplicationData.hasNode("ApplicativeEvents")) {
                return;
            }
            if ((xEventsNode = myApplicationData.getNode("ApplicativeEvents")) != null) {
                IXMLNode eventNode = null;
                for (int i = 0; i < xEventsNode.size(); i++) {
                    eventNode = xEventsNode.getNode(i);
                    try {
                        // check name and method attributes
                        if (eventNode.hasAttribute("name") && eventNode.hasAttribute("delegateMethod")) {
                            string eventName = eventNode.getAttribute("name").Trim();
                            string delegateMethodName = eventNode.getAttribute("delegateMethod").Trim();
                            if (!string.IsNullOrEmpty(eventName) && !string.IsNullOrEmpty(delegateMethodName)) {
                                OTHandler xHandler = SubscriptionManager.GetHandler(delegateMethodName, this, this.GetType());
                                if (xHandler != null) {
                                    if (!myApplicativeHandlers.ContainsKey(eventName)) {
                                        myApplicativeHandlers.Add(eventName, new List<OTHandler>());
                                    }
                                    myApplicativeHandlers[eventName].Add(xHandler);
                                }
                            }
                        }
                    }
                    catch (Exception) {
                    }
                }
            }
            foreach (string key in myApplicativeHandlers.Keys) {
                SubscriptionManager.Instance.AddDelegateSubscription(key, myApplicativeHandlers[key]);
            }
        }

        /// <summary>
        /// Configuration change delegate method which reload configuration if current
        /// plugin has been modified
        /// </summary>
        /// <param name="eventArgs"></param>
        private void ConfigurationChanged(OTAppEventArgs eventArgs)
        {
            object outVal;
            if (!eventArgs.EventData.TryGetValue("CONTEXTSLIST", out outVal)) {
                return;
            }
            List<string> contextsL = outVal as List<string>;
            foreach (string context in contextsL) {
                if (context == this.Name) {
                    ReadConfigurationData(this.LocalPath);
                    break;
                }
            }
        }
    }
}
