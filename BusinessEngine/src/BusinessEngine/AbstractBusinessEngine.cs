/*
 * Gives business engines a shared base. It loads an XML configuration with application data, an
 * optional localized dictionary, business actions, logging settings and applicative event
 * handlers. It dispatches named actions by reflection, either to methods or to executor classes,
 * and it runs clipboard copy, cut and paste and undo/redo restoration over a registry of
 * selectable structures. Initialize must run first, because BaseInitialize fills
 * myApplicationData, which ReadBusinessActions, AssignLogInfo and SubscribeToApplicativeEvents
 * then read. Each document's selection (ItemTable) is created on first use and registered in
 * myStructureSpace under an ID counting up from 90000, and all selections share one clipboard and
 * myObjectStateList, which subclass Refresh calls fill and ActionResults carry back.
 */
using System;
using System.IO; 
using System.Reflection;
using System.Collections;
using System.Collections.Generic;
using ObjectStore.pluginbase;
using ObjectStore.state;
using ObjectStore.log;
using ObjectStore.dictionary;
using ObjectStore.events;
using ObjectStore.reflection;
using ObjectStore.configuration;
using ObjectStore.xml;
using SolteLin.Utils;


namespace BusinessEngine
{
	/// <summary>
    /// <para>Abstract Class that implements <see cref="IBusinessEngine"/> interface</para>
	/// </summary>
	/// <seealso cref="IBusinessEngine"/>
	public abstract class AbstractBusinessEngine : IBusinessEngine
	{
        /// <summary>
        /// Joins library path and class name into the cache key of myExtExecutionClassList, e.g.
        /// Lib "Ext.dll" and Class "My.Cls" give "Ext.dll:My.Cls".
        /// </summary>
        private const string LIB_CLASS_SEPARATOR = ":";

        #region Member Variables
        protected string myName = String.Empty;
        protected string myDescription = String.Empty;
        protected string myAuthor = String.Empty;
        protected int myMajorVersion = 0;
        protected int myMinorVersion = 1;
        
        public const string  SECTION_DICTIONARY = "dictionary";
		public const string	 SECTION_APPLICATION= "ApplicationData";
        /// <summary>
        /// Next structure ID for a new document selection; InitializeDocSelection post-increments
        /// it, so the first selection gets 90000 and the second 90001.
        /// </summary>
        protected int selectionStructureIDX = DEF_SELECTION_LIST_BASE;
        protected const int DEF_SELECTION_LIST_BASE = 90000;

        /// <summary>
        /// Running index given to each ObjectItem that Paste adds to a selection; it is never
        /// reset, so it keeps growing across pastes and documents.
        /// </summary>
        protected int selectionIndexIDX = 0;
        protected string myLocalPath = "";

        protected IXMLNode myXMLConfig = null;
        protected LocalizedDictionary myLocalizedDictionary=null;
        /// <summary>
        /// Holds the ApplicationData section, replaced by its translated copy when a dictionary is
        /// configured; if it stays null, actions, logging settings and applicative events are all
        /// skipped.
        /// </summary>
        protected IXMLNode myApplicationData = null;
        /// <summary>
        /// Collects the changed states of the current operation; every ItemTable made in
        /// GetDocSelection receives it, and Execute, Cut and Paste return it inside their
        /// ActionResult.
        /// </summary>
        protected ObjectStateList myObjectStateList = new ObjectStateList();
        /// <summary>
        /// Maps action names to boxed booleans read by canUndo; nothing in this class adds to it,
        /// and a missing name means false.
        /// </summary>
        protected Hashtable myCanUndoList = new Hashtable();
        /// <summary>
        /// Registry of structures by StructureID; RestoreState, Copy, Cut and Paste index it
        /// directly, so every StructureID they meet must be registered or a KeyNotFoundException is
        /// thrown.
        /// </summary>
        protected Dictionary<int, IDescriptableItemState> myStructureSpace = new Dictionary<int, IDescriptableItemState>();
        protected object myStructureSpace_SyncRoot = new object();
        /// <summary>
        /// One clipboard shared by all document selections of this engine.
        /// </summary>
        protected CustomClipboard myClipboard = new CustomClipboard(true);
        /// <summary>
        /// Copy and Cut set this false and Paste sets it true.
        /// </summary>
        protected bool alreadyPasted = false;

        /// <summary>
        /// Maps a document's ItemReference.IndexID, or -1 when there is no document, to that
        /// document's ItemTable.
        /// </summary>
        protected Hashtable mySelectedItems = new Hashtable();

        /// <summary>
        /// Valid actions read from the BusinessActions section, keyed by action ID.
        /// </summary>
        protected Dictionary<string, IBusinessEngineAction> myBusinessActionList = new Dictionary<string, IBusinessEngineAction>();


        /// <summary>
        /// Executor caches: the internal list is keyed by class name, the external list by Lib +
        /// ":" + Class.
        /// </summary>
        protected Dictionary<string, IExternalExecutionClass> myIntExecutionClassList = new Dictionary<string, IExternalExecutionClass>();
        protected Dictionary<string, IExternalExecutionClass> myExtExecutionClassList = new Dictionary<string, IExternalExecutionClass>();


        /// <summary>
        /// Event name to handlers, filled and subscribed at the end of BaseInitialize and
        /// unsubscribed in Dispose.
        /// </summary>
        private Dictionary<string, List<OTHandler>> myApplicativeHandlers = new Dictionary<string, List<OTHandler>>();




        /// <summary>
        /// AssignLogInfo may replace this with a wrapper for a configured log file.
        /// </summary>
        protected LogWrapper log = new LogWrapper();

        /// <summary>
        /// Backs CanBeMonitor; when true, MainExecute raises LOG_ACTIONINFO before dispatching each
        /// action.
        /// </summary>
        private bool logMonitor = false;
        #endregion
	

         #region Public properties



        public string Description
		{
			get{return myDescription;}
		}

		public string Author
		{
			get{return myAuthor;}
		}
		
		public string Name
		{
			get{return myName;}
			set{myName=value;}
		}


        public int MajorVersion
		{
			get{return myMajorVersion;}
		}

		public int MinorVersion
		{
			get{return myMinorVersion;}
		}

		/// <summary>
		/// Empty until Initialize(ManifestFile) sets it to the assembly folder with a trailing
		/// separator; the parameterless Initialize prepends it to Name to build the config path.
		/// </summary>
		public string LocalPath
		{
			get{return myLocalPath;}
		}

        
        
        public LogWrapper Log
        {
            get
            {
                return log;
            }
        }
        public LocalizedDictionary GenericDictionary
        {
            get
            {
                return myLocalizedDictionary;
            }
        }

        public IXMLNode ApplicationData
        {
            get
            {
                return myApplicationData;
            }
        }

        #endregion

        #region Abstract methods
        /// <summary>
        /// Subclasses add changed states to oList; Copy, Cut and Paste call it as their last step,
        /// passing myObjectStateList.
        /// </summary>
        public abstract void Refresh(object oData, ObjectStateList oList);

        /// <summary>
        /// Paste calls this before PasteModifier; bCloned is true only when the clipboard holds a
        /// copy and a cloned paste was requested.
        /// </summary>
        public abstract void UpdateClipboardReferences(ICollection oClipboardItems, bool bCloned);

        /// <summary>
        /// Cut calls this after every selected item was cut, while the selection still lists them.
        /// </summary>
        public abstract void RefreshMutualReferences(ItemTable oSelItems, object oData, ObjectStateList oList);

        public abstract void PasteModifier(IManagedDocument oDocument, ICollection oClipboardItems, bool bCloned, object oData);
        #endregion

        #region Events
        #region Private methods
        /// <summary>
        /// Registers a new document selection in the structure space
        /// </summary>
        /// <param name="selectedItems">the selection to register</param>
        private void InitializeDocSelection(ItemTable selectedItems)
        {
            // Every selection shares the engine's single clipboard.
            selectedItems.Clipboard = myClipboard;
            // Dictionary.Add throws on a duplicate key, so each selection needs a fresh ID that no
            // other registered structure uses.
            selectedItems.StructureID = selectionStructureIDX++;
            myStructureSpace.Add(selectedItems.StructureID, selectedItems);
        }
        #endregion
        /// <summary>
        /// Raises the event identified by <i>eventName</i>
        /// </summary>
        public void RaiseEvent(string eventName, OTAppEventArgs eventArgs)
        {
            ObjectStore.events.SubscriptionManager.Instance.RaiseEvent(eventName, eventArgs);
        }


        public void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs)
        {
            ObjectStore.events.SubscriptionManager.Instance.RaiseAsyncEvent(eventName, eventArgs);
        }


        public void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs, bool waitForAllCompleted)
        {
            ObjectStore.events.SubscriptionManager.Instance.RaiseAsyncEvent(eventName, eventArgs, waitForAllCompleted);
        }
        #endregion

        protected ItemTable GetDocSelection(IManagedDocument doc)
        {
            // -1 is the key for selections made without a document, so every call with a null
            // document shares one selection.
            int iDocReference = -1;

            if (doc != null)
            {
                iDocReference = doc.ItemReference.IndexID;

            }
            return GetDocSelection(iDocReference );
        }


        protected ItemTable GetDocSelection(int docReference)
        {
            // A selection is created and registered the first time a document reference is seen;
            // later calls return the same ItemTable.
            if (mySelectedItems.Contains(docReference ))
            {
                return mySelectedItems[docReference ]  as ItemTable;
            }

            ItemTable selectedItems = new ItemTable(myObjectStateList);
            InitializeDocSelection(selectedItems);
            mySelectedItems.Add(docReference ,selectedItems);

            return selectedItems;
        }

		#region Public methods
		#region Method:Initialize
		/// <summary>
		/// <para>Initialize a business engine.</para>
		/// </summary>
		public void Initialize()
		{
			
			// Builds the path by concatenation, e.g. LocalPath "/be/" and Name "Orders" give
			// "/be/Orders.xml"; with an empty LocalPath the file is looked up relative to the
			// current directory.
			String nomefile = this.LocalPath + this.Name + ".xml" ; 
			BaseInitialize(nomefile );
		}
        public void Initialize(ManifestFile pManifestFile)
        {
            // The trailing separator is needed because Initialize() and AssignLogInfo append names
            // to LocalPath by plain concatenation.
            myLocalPath = System.IO.Path.GetDirectoryName(pManifestFile.PathAbsoluteAssembly) + Path.DirectorySeparatorChar;
            string strFileName = pManifestFile.PathAbsoluteXMLConfig;
            
            BaseInitialize(strFileName);
        }

        #endregion
        #region Method:Dispose
        /// <summary>
		/// <para>This method allows a BusinessEngine to undersand who has to unsubscribe events</para>
		/// </summary>
		public void Dispose()
		{
			
            // Removes the handler lists that SubscribeToApplicativeEvents registered, one call per
            // event name.
            foreach (string key in myApplicativeHandlers.Keys)
            {
                ObjectStore.events.SubscriptionManager.Instance.RemoveDelegateSubscription(key, myApplicativeHandlers[key]);
            }

			return;
		}
        #endregion
		#region Method:BaseInitialize
		/// <summary>
		/// <para>This method reads the xml configuration file of a Buisiness Engine.</para>
		/// </summary>
		/// <param name="nomefile">the path of xml file</param>
		/// <example>
		///		Here is a simple example of <b>Initialize</b>
		///		<code>
		///			
		///			BaseInitialize ("path ..\\myBusinessEngine.xml");
		///			
		///		</code>
		///	</example>
		private void BaseInitialize(String nomefile )  
		{
			
			
			// A missing file throws in the else branch, so no actions are read and no events are
			// subscribed.
			if (System.IO.File.Exists ( nomefile ) == true)
			{

                // The parser comes from the factory named by the IMPL_XMLFACTORY property, or the
                // default factory.
                myXMLConfig  = (ObjectStore.factory.ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory).parseFromFile (nomefile , false);
                

                IXMLNode dictionaryNode = null;

                if (myXMLConfig.hasNode(SECTION_APPLICATION))
                    myApplicationData = myXMLConfig.getNode(SECTION_APPLICATION);

				if (myXMLConfig.hasNode (SECTION_DICTIONARY) ==true ) 
					dictionaryNode = myXMLConfig.getNode (SECTION_DICTIONARY);

               

                if (dictionaryNode != null)
                {

                    // Asks subscribers for the IDE language; LANGUAGE is read from EventData right
                    // after the call, so a subscriber is expected to have stored it there by then.
                    OTAppEventArgs eventArgs = new OTAppEventArgs(Name);
                    
                    ObjectStore.events.SubscriptionManager.Instance.RaiseAsyncEvent("GETIDELANGUAGEINFO", eventArgs);

                    string language = eventArgs.EventData["LANGUAGE"] as string;


                    if (dictionaryNode.hasAttribute("type") && dictionaryNode.getAttribute("type").Equals("EXTERNAL") && dictionaryNode.hasAttribute("file"))
                    {

                        string externalFolder = Path.Combine(myLocalPath , language );
                        string externalDictionary = Path.Combine(externalFolder, dictionaryNode.getAttribute("file"));

                        if (File.Exists(externalDictionary))
                        {
                            dictionaryNode = (ObjectStore.factory.ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory).parseFromFile(externalDictionary, false);
                        }
                    }

                    myLocalizedDictionary = new LocalizedDictionary(dictionaryNode, language, true);

                    // An unnamed dictionary takes the engine's Name as its key.
                    if (myLocalizedDictionary.Name == string.Empty)
                    {
                        myLocalizedDictionary.Name = Name;
                    }

                    // Dictionary names are shared through DictionaryManager; a second dictionary
                    // with the same name stops initialization with an exception.
                    if (!DictionaryManager.Instance.Contains(myLocalizedDictionary.Name))
                    {
                        DictionaryManager.Instance.AddDictionary(myLocalizedDictionary.Name, myLocalizedDictionary);
                    }
                    else
                    {
                        throw new Exception("FRAMEWORK ERROR: More dictionaries with the same identifier '" + myLocalizedDictionary.Name +
                            "'. Error occurren in module '" + this.Name + "-" + this.Description + "'");
                    }
                    // ApplicationData is swapped for its translation before actions, logging and
                    // events are read from it.
                    myApplicationData = myLocalizedDictionary.TranslateXML(language, myApplicationData);
                }
                // Both read myApplicationData, so they must come after the translation above.
                ReadBusinessActions();
                this.AssignLogInfo();
            }
            else
                throw new Exception("File " + nomefile + " not found [" + Name + "]");

            // Runs only when the file existed, since the else branch throws.
            SubscribeToApplicativeEvents();
        }
        #endregion

        #region Method:ReadBusinessActions
        private void ReadBusinessActions()
        {

            IXMLNode bActions = null;

            // With no ApplicationData or no BusinessActions section, the action list stays empty.
            if (myApplicationData == null || !myApplicationData.hasNode("BusinessActions"))
                return;

            if ((bActions = myApplicationData.getNode ("BusinessActions" )) != null)
			{

				// Each child node becomes an action; invalid ones are dropped, and Add throws if
				// two valid actions share an ID.
				for (int i = 0; i < bActions.size(); i++) 
				{
                    IXMLNode xmlAction = bActions.getNode(i);
                    IBusinessEngineAction beAction = new BusinessEngineAction(xmlAction, this.Name);

                    if (beAction.isValid ) 
                        myBusinessActionList.Add(beAction.ID , beAction);
                    
				}
			}
		}


		/// <summary>
        /// Returns the BusinessEngineAction which corresponds to the specified ID
        /// </summary>
        /// <param name="sActionID">BusinessEngineAction ID</param>
        /// <returns>BusinessEngineAction</returns>
		public IBusinessEngineAction GetAction(string sActionID)
		{
            IBusinessEngineAction outAction = null;

            // An unknown ID yields null, which MainExecute turns into result -1.
            if (!myBusinessActionList.TryGetValue(sActionID, out outAction ) )
				return null;
		
            return outAction ;
		}
        #endregion

        #region Method:logging AssignLogInfo,SetMinLogLevel
        private void AssignLogInfo()
        {
            IXMLNode xmlLogging = null;

            // A custom log file is used only when Logging has a non-blank file attribute and a
            // logger child; the file path is LocalPath plus the attribute.
            if (myApplicationData != null && myApplicationData.hasNode("Logging"))
            {
                xmlLogging = myApplicationData.getNode("Logging");
                if (xmlLogging != null)
                {
                    if (xmlLogging.hasAttribute("file"))
                    {
                        string logName = xmlLogging.getAttribute("file");
                        if (!string.IsNullOrEmpty(logName.Trim()))
                        {
                            if (xmlLogging.hasNode("logger"))
                            {
                                string logger = xmlLogging.getNode("logger").getAttribute("name");
                                log = new LogWrapper(this.LocalPath + logName, logger);
                            }
                        }
                    }
                }
            }

            // Covers both a missing configuration and a configured wrapper that is not valid, by
            // falling back to the fixed logger name.
            if (!log.IsValid)
            {
                log.SetLogger("ObvaZo.Logging");
            }
        }
        #endregion

        void SubscribeToApplicativeEvents()
        {
            IXMLNode xmlApplicativeEvents = null;

            // Without an ApplicativeEvents section nothing is subscribed, and Dispose then has
            // nothing to remove.
            if (myApplicationData == null || !myApplicationData.hasNode("ApplicativeEvents"))
                return;

            if ((xmlApplicativeEvents = myApplicationData.getNode("ApplicativeEvents")) != null)
            {
                for (int idx = 0; idx < xmlApplicativeEvents.size(); idx++)
                {
                    IXMLNode xmlEvent = xmlApplicativeEvents.getNode(idx);

                    // An entry needs a non-blank name and delegateMethod; when GetHandler returns
                    // null for the method on this type, the entry is skipped.
                    if (xmlEvent.hasAttribute("name") && xmlEvent.hasAttribute("delegateMethod"))
                    {
                        string eventName = xmlEvent.getAttribute("name").Trim();
                        string delegateMethodName = xmlEvent.getAttribute("delegateMethod").Trim();

                        if (!string.IsNullOrEmpty(eventName) && !string.IsNullOrEmpty(delegateMethodName))
                        {
                            OTHandler handler = ObjectStore.events.SubscriptionManager.GetHandler(delegateMethodName, this , this.GetType());

                            if (handler != null)
                            {
                                // Several entries with the same event name collect into one list.
                                if (!myApplicativeHandlers.ContainsKey(eventName))
                                {
                                    myApplicativeHandlers.Add(eventName, new List<OTHandler>());
                                }
                                
                                myApplicativeHandlers[eventName].Add(handler);
                            }
                        }
                    }
                }
                    
            }
            
            // Subscribes once per event name, after all entries have been read.
            foreach (string key in myApplicativeHandlers.Keys)
            {
                 ObjectStore.events.SubscriptionManager.Instance.AddDelegateSubscription(key, myApplicativeHandlers[key] );
            }                
        }
        #region Method:RestoreState
        /// <summary>
		/// <para>Restores a state on the structure</para>
		/// </summary>
		/// <param name="oAction">previous state</param>
		/// <param name="oData">operation data</param>
        /// <param name="isUndo">a flag to indicate that the performed action request is an undo</param>
		/// <returns>a new <see cref="ObjectStateList"/> with children active state</returns>
		/// <seealso cref="ObjectStateList"/>
		public ObjectStateList RestoreState (ActionResult oAction, object oData, bool isUndo)
		{
            ObjectStateList undoReturnList = null;

            // Without state info nothing is restored and null is returned.
            if (oAction.HasStateInfo())
            {
                // Works on a clone, so reversing does not reorder the list stored in oAction.
                undoReturnList = (oAction.StateList.Clone() as ObjectStateList);
                //Restore children state list

                ChangedStateDescriptor firstCs = undoReturnList.Get(0) as ChangedStateDescriptor;

                //SE è una undo O è una redo e devo fare il reverse
                if ((isUndo) || (!isUndo && firstCs.NeedReverseOnRestore))
                    undoReturnList.Reverse();

                // Undo replays changes newest first, e.g. recorded [A,B,C] restores C,B,A; redo
                // keeps the recorded order unless the first descriptor asks for reverse. A
                // StructureID of -1 is skipped; any other must be in myStructureSpace.
                for (int i = 0; i < undoReturnList.Count; i++)
                {
                    ChangedStateDescriptor cs = undoReturnList.Get(i) as ChangedStateDescriptor;
                    if (cs.StructureID != -1)
                        myStructureSpace[cs.StructureID].RestoreState(isUndo, cs);
                }
            }

            return undoReturnList;
		}
        #endregion
        #region Method:canUndo
        /// <summary>
		/// <para>Using the action name as a parameter, returns true if the specific action makes parte of the structure editing.</para>
		/// </summary>
		/// <param name="sAction">the action name</param>
        public bool canUndo(String sAction)
		{
			// An absent name gives false; a stored value must be a bool, or the cast throws.
			Object oResult = myCanUndoList[sAction];
			return ((oResult==null) ? false : ((bool)oResult==true));
		}
        #endregion
        #region Method:MainExecute
        /// <summary>
        /// our real dispatcher
        /// </summary>
        /// <param name="oDocument"></param>
        /// <param name="iMacroAction"></param>
        /// <param name="sAction"></param>
        /// <param name="oData"></param>
        /// <returns>the operation result code</returns>
        public int MainExecute(IManagedDocument oDocument, int iMacroAction, string sAction, Hashtable oData, ActionResult oActionResult)
        {
            string actionName = "";
            string methodName = "";
            string targetName = "";
            string sourceName = "";



            // -1 is returned when the action is unknown or invalid or its class cannot be found;
            // otherwise the value comes from the target method or executor.
            IBusinessEngineAction cAction = GetAction(sAction);



            if (cAction != null)
            {
                if (cAction.isValid)
                {
                    actionName = cAction.ID;
                    methodName = cAction.Method;

                    if (oDocument != null)
                    {
                        targetName = oDocument.DocName;
                    }

                    sourceName = Name;

                    // Looks up a non-public instance method named by Method on the runtime type
                    // and calls it with (ID, oData, oActionResult).
                    if (cAction.isInternalMethodExec)
                    {
                        object subject = this;
                        object[] parameters = new object[] { cAction.ID, oData, oActionResult };

                        Type subjectClass = subject.GetType().UnderlyingSystemType;

                        MethodInfo m = subjectClass.GetMethod(cAction.Method, BindingFlags.NonPublic | BindingFlags.Instance );

                        DynamicInvokeHandler invoker = DynamicInvoker.GetMethodInvoker(subjectClass, m);
                        if (CanBeMonitor)
                        {
                            targetName = subjectClass.Name;

                            logEventMsg(actionName, methodName, sourceName, targetName, oData);

                        }

                        // Unboxing to Int32 requires the target method to return exactly int.
                        return (Int32)invoker(subject, parameters);




                    }
                    else if (cAction.isInternalClassExec || cAction.isExternalClassExec)
                    {
                        //Get or create from the List of Class	
                        IExternalExecutionClass classExecutor = null;

                        // isNew records whether the cache lacked this executor, using the key form
                        // that matches internal or external execution.
                        bool isNew = false;

                        if (cAction.isInternalClassExec)
                            isNew = !myIntExecutionClassList.ContainsKey(cAction.Class);
                        else
                            isNew = !myExtExecutionClassList.ContainsKey(cAction.Lib + LIB_CLASS_SEPARATOR + cAction.Class);

                        if (!isNew)
                            classExecutor = cAction.isInternalClassExec ? myIntExecutionClassList[cAction.Class]  : myExtExecutionClassList[cAction.Lib + LIB_CLASS_SEPARATOR + cAction.Class];

                         

                        Assembly assembly = null ;

                        if (cAction.isInternalClassExec)
                        {
                            // Internal classes are resolved in the assembly that contains this
                            // class.
                            assembly = Assembly.GetExecutingAssembly();
                        }
                        else if (cAction.isExternalClassExec)
                        {
                            assembly = Assembly.LoadFrom(cAction.Lib);
                        }

                        // GetType needs the namespace-qualified class name; a null result falls
                        // through to -1.
                        Type cLibrary = assembly.GetType(cAction.Class);


                        if (cLibrary != null)
                        {

                            // The class needs a parameterless constructor and must implement
                            // IExternalExecutionClass; Reset runs before every ExecuteAction.
                            classExecutor = Activator.CreateInstance(cLibrary) as IExternalExecutionClass;

                            classExecutor.Reset();

                            if (CanBeMonitor)
                            {
                                targetName = cLibrary.Name;

                                logEventMsg(actionName, methodName, sourceName, targetName, oData);
                            }

                            int oOper = classExecutor.ExecuteAction(this, cAction, oData, oActionResult);

                            // The executor is stored in the cache only on first use of its key.
                            if (isNew)
                            {
                                if (cAction.isInternalClassExec)
                                    myIntExecutionClassList[cAction.Class] = classExecutor;
                                else
                                    myExtExecutionClassList[cAction.Lib + LIB_CLASS_SEPARATOR + cAction.Class] = classExecutor;
                            }

                            return oOper;

                        }
                    }
                }
            }

            return -1;
        }
        #endregion

        #region Method:Execute
        /// <summary>
		/// <para>executes an action.</para>
		/// </summary>
		/// <param name="oDocument">a document associated with action</param>
		/// <param name="iMacroAction">the macro action type</param>
		/// <param name="sAction">the action name</param>
		/// <param name="oData">operation data</param>
		/// <returns>an <see cref="ActionResult"/> with the operation result and the changed states.</returns>
		public	ActionResult Execute (IManagedDocument oDocument, int iMacroAction, String sAction, Hashtable oData, ActionResult oActionResult)
		{
            // Cleared first so the returned ActionResult carries only this action's changed
            // states.
            if (myObjectStateList != null)
                myObjectStateList.Clear();

            int oOperationResult = MainExecute(oDocument, iMacroAction, sAction, oData, oActionResult);

            return new ActionResult(oOperationResult , myObjectStateList);
		}
        /// <summary>
		/// <para>Gets the flag that indicates if something is available to be pasted.</para>
		/// </summary>
		/// <returns>a boolean indicating whether the clipboard is active</returns>
		public bool CanPaste()
		{
			return !myClipboard.IsEmpty;
		}
        #endregion
        #region Method:Copy
        /// <summary>
		/// <para>copies a list of document object in clipboard</para>
		/// </summary>
		/// <param name="oDocument">a <see cref="IManagedDocument"/> object</param>
		/// <returns>the operation result code</returns>
		/// <seealso cref="IManagedDocument"/>
		public int Copy(IManagedDocument oDocument, Hashtable oData)
		{
			// generic operations
			ItemTable docSelection = GetDocSelection(oDocument);
			// An empty selection returns 0 and leaves the clipboard's old content in place.
			if(docSelection.Values.Count == 0)
				return 0;
			
			// put in clipboard
			myClipboard.Clear();
			// Copy mode lets Paste pass bCloned true when a cloned copy is requested.
			myClipboard.IsCopy = true;
            ObjectItem oWO = null;
			
            // A Stack built from the selection pops items in reverse enumeration order, and the
            // loop stops at the first entry that is not an ObjectItem.
            Stack fifo = new Stack(docSelection.Values);
            while ((fifo.Count > 0) && ((oWO = fifo.Pop() as ObjectItem) != null))
            {
                GenericItemReference oGIRef = oWO.Value as GenericItemReference;

                // Only structures implementing the interface named by CLIPBOARD_ENABLE_OBJECT copy
                // the item; the others are skipped.
                if ((myStructureSpace[ oGIRef.StructureID].GetType ()).GetInterface (GlobalConfiguration.CLIPBOARD_ENABLE_OBJECT ) != null )
                    (myStructureSpace[ oGIRef.StructureID] as IClipboardEnabled).Copy ( oGIRef.IndexID);
            }

			// update state
			Refresh(oData, myObjectStateList);
			alreadyPasted = false;
			return 0;
		}
        #endregion
        #region Method:Cut
        /// <summary>
		/// <para>cuts a list of document object taking them off from their structure.</para>
		/// </summary>
		/// <param name="oDocument">a <see cref="IManagedDocument"/> object</param>
		/// <param name="oData">operation data</param>
        /// <returns>an <see cref="ActionResult"/> with the changed states.</returns>
		public ActionResult Cut (IManagedDocument oDocument, int iMacroAction, String sAction, Hashtable oData, ActionResult oActionResult)
		{
			// generic operations
			ItemTable docSelection = GetDocSelection(oDocument);
			// Returns before the state list is cleared, so the result holds whatever the previous
			// operation left there.
			if(docSelection.Values.Count == 0)
				return new ActionResult (0, myObjectStateList);
			if (myObjectStateList != null)
				myObjectStateList.Clear();
			
			// put in clipboard
			myClipboard.IsCopy = false;
			// With IsCopy false, Paste passes bCloned false to both subclass hooks.
			myClipboard.Clear();
            GenericItemReference oGIRef;
            foreach ( ObjectItem oWO in docSelection.Values)
			{
				// must override only to set correct cut mode
                oGIRef = oWO.Value as GenericItemReference;
                if ((myStructureSpace[oGIRef.StructureID].GetType()).GetInterface(GlobalConfiguration.CLIPBOARD_ENABLE_OBJECT) != null)
                    (myStructureSpace[oGIRef.StructureID] as IClipboardEnabled).Cut(oGIRef.IndexID);
			}

			// Lets the subclass fix references among the cut items before the selection is
			// emptied.
			RefreshMutualReferences(docSelection, oData, myObjectStateList);
			
			// update state
			docSelection.Clear();
			// The selection is emptied before Refresh, since the cut items have left their
			// structures.
			Refresh(oData, myObjectStateList);
			alreadyPasted = false;
			return new ActionResult(0, myObjectStateList);
		}
        #endregion
        #region Method:Paste
        /// <summary>
		/// <para>Pastes a clipboard content to a document of BusinessEngine</para>
		/// </summary>
		/// <param name="oDocument">a <see cref="IManagedDocument"/> object indicating the working document of BusinessEngine</param>
		/// <param name="oData">operation data</param>
		/// <returns>an <see cref="ActionResult"/> with the changed states.</returns>
		/// <seealso cref="IManagedDocument"/>
		public ActionResult Paste (IManagedDocument oDocument,  int iMacroAction, String sAction, Hashtable oData, ActionResult oActionResult, bool newClonedCopy)
		{
			if (myObjectStateList != null)
				myObjectStateList.Clear();
			// Paste does not check CanPaste; with an empty clipboard the hooks still run, the
			// selection is kept and nothing is pasted.
			ICollection myClipboardData = myClipboard.Get();
		    
            // bCloned example: after Copy with newClonedCopy true, both hooks get true; after Cut
            // they get false either way.
            UpdateClipboardReferences(myClipboardData, (myClipboard.IsCopy && newClonedCopy ) );
			PasteModifier(oDocument, myClipboardData, (myClipboard.IsCopy && newClonedCopy), oData);
			
			foreach(IDescriptableItemState elem in myClipboardData)
            {

                // Each structure receives a clone, so the clipboard items stay unchanged for later
                // pastes.
                if ((myStructureSpace[elem.StructureID].GetType()).GetInterface(GlobalConfiguration.CLIPBOARD_ENABLE_OBJECT) != null)
                {
                    ((myStructureSpace[elem.StructureID]) as IClipboardEnabled).Paste(((System.ICloneable)elem).Clone() as IDescriptableItemState);
                }
            }

            ItemTable docSelection = GetDocSelection(oDocument);
			// The selection is replaced only when something was pasted.
			if(myClipboardData.Count >0)
				docSelection.Clear();

			foreach(IDescriptableItemState elem in myClipboardData)
			{
                
				GenericItemReference oGIRef = elem.GetItemReference;
				// The new selection entries reference the clipboard items themselves, each taking
				// the next selectionIndexIDX.
				ObjectItem oRefItem = new ObjectItem(oGIRef, this.selectionIndexIDX++ , docSelection.StructureID, myObjectStateList);
				docSelection.Add(oRefItem);
			}

			// With newClonedCopy false the clipboard is emptied, so CanPaste then returns false.
			if(!newClonedCopy)
				myClipboard.Clear();
			
			Refresh(oData, myObjectStateList);
			alreadyPasted = true;
			return new ActionResult(0, myObjectStateList);
		}
        #endregion


        #region Method:utility assignHashValue
        /// <summary>
        /// Writes oValue under sKey when oData is not null; when the stored value is null or
        /// missing, the key is removed and added again.
        /// </summary>
        protected void assignHashValue(object oData, string sKey, Object oValue)
		{
			if(oData != null)
			{
				Hashtable ht = oData as Hashtable ;
				if( ht [sKey ] != null)
				{
					ht[sKey] = oValue;
				}
				else
				{
					ht.Remove(sKey);
					ht.Add(sKey, oValue);
				}
			}
		}
        #endregion

        #region GetCountSnapshot()
        public virtual CountSnapshot GetCountSnapshot()
		{
			// The base returns null; engines override it to supply counts.
			return null;
		}
		#endregion
		#endregion
        #region CanBeMonitor

        public bool CanBeMonitor
        {
            get
            {
                return logMonitor;
            }
            set
            {
                logMonitor = value;
            }
        }
        #endregion        
        #region BusinessEngineActionList
        public Dictionary<string, IBusinessEngineAction> BusinessEngineActionList
        {
            get
            {
                return myBusinessActionList;
            }
        }
        #endregion
        #region Private Methos
        /// <summary>
        /// Packs action ID, method, source, target and data under fixed keys and raises
        /// LOG_ACTIONINFO; MainExecute calls it only when CanBeMonitor is true.
        /// </summary>
        private void logEventMsg(string actionName, string methodName, string source, string target, Hashtable oData)
        {
            OTAppEventArgs eventArgs = new OTAppEventArgs(this.Name);

            eventArgs.EventData.Add("TYPE", "ACTION");
            eventArgs.EventData.Add("ACTION_ID", actionName);
            eventArgs.EventData.Add("ACTION_METHOD", methodName);
            eventArgs.EventData.Add("ACTION_SOURCE", source);
            eventArgs.EventData.Add("ACTION_TARGET", target);
            eventArgs.EventData.Add("ACTION_DATA", oData);

            this.RaiseEvent("LOG_ACTIONINFO", eventArgs);
        }
        #endregion

    }
}
