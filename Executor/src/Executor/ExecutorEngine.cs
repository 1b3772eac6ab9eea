/*
 * Runs actions on business engines loaded as plugins, and keeps undo/redo history for those
 * actions. The constructors fill the engine registry, either by scanning the application folder or
 * from a filtered manifest list, and Initialize subscribes the event-to-action bridge and starts
 * engines. Execute sends COPY, CUT and PASTE to their own paths. Any other action, or its
 * sub-actions, runs inside an automatic or manual transaction, and each transactional result is
 * gathered into one UserAction that is pushed onto an undo/redo stack. There is either one shared
 * stack or, in document-based mode, one stack per context and document. Undo and Redo pop an
 * entry, let each recorded engine restore and refresh its state, and publish the changed items.
 * The field myStack is reassigned by most lookups, so the last lookup decides which stack later
 * calls and the state event use.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Reflection;
using System.Runtime.CompilerServices;
using ObjectStore.configuration;
using ObjectStore;
using ObjectStore.state;
using ObjectStore.events;
using ObjectStore.pluginbase;
using BusinessEngine;
using SolteLin.Utils;

using ObjectStore.stdout;
using ObjectStore.log;

namespace Executor
{
    /// <summary>
    /// Keeps transaction flags, snapshot counts and undo/redo stacks per instance. The transaction
    /// flags are read again by nested Execute calls, so an action that calls back into Execute
    /// while a transaction is open joins that transaction instead of opening its own.
    /// </summary>
    public class ExecutorEngine : IExecutor
    {
        /// <summary>
        /// Marker put in a manual transaction's UserAction context until a real context is known.
        /// PrivateExecute tests for it to capture the context and document for rollback, and
        /// replaces it with the real context on the first transactional sub-action.
        /// </summary>
        private const string CTX_EMPTY = "$$EMPTY_CTX$$";

        #region Log
        /// <summary>
        /// Its logger name is set again in PrivateUndoRedo before each debug check, so debug output
        /// depends on that logger's level.
        /// </summary>
        LogWrapper NZLogEXE = new LogWrapper();
        #endregion
        #region Undo/Redo

        /*LOG*/
        private bool logEnabled;
        /// <summary>
        /// Becomes true once PrivateExecute has read the "logevents" environment key, so that
        /// lookup runs only on the first execution.
        /// </summary>
        private bool logChecked;

        //addedd to support limbo monitoring option 
        private bool logMonitor;

        //MACRO level undo/redo
        private AfterExecuteDelegate afterExecute;     //Solo grab alla fine dell'azione

        //snapshot
        //initialized to 'false', overridden by the config file.
        private bool enableSnapshotManagement = false;

        /// <summary>
        /// True while Execute has opened a transaction of its own. The TrxStartAuto and
        /// TrxStartManual setters each clear the other flag, so at most one of the two kinds is
        /// marked as running.
        /// </summary>
        private bool trxAutoStarted;

        // used to manage transaction level of operation
        private bool trxManualStarted;

        // used to manage failure on a transaction level of operation
        private bool trxAborted;

        // used to mange document association
        private IManagedDocument trxDocument;       //target document

        // used to manage undo/redo for composed action with an canUndo setted into 'Clear'
        private bool forceClearStack;

        // used to manage undo/redo on a transaction level
        private UserAction oTrxUserAction;

        /// <summary>
        /// Object counts taken from oBusinessEngineShot when a transaction starts and again when it
        /// ends; both are handed to CountSnapshot.PrintReport.
        /// </summary>
        private CountSnapshot beforeSnapshot;
        private CountSnapshot afterSnapshot;
        //Log the length of objectds in objectstore
        private AbstractBusinessEngine oBusinessEngineShot;

        /// <summary>
        /// Raised after Execute, Undo and Redo finish their work, even when they return a failure
        /// code. It receives the action name, or "SYSTEM-UNDO" / "SYSTEM-REDO", together with the
        /// document and the data.
        /// </summary>
        public event AfterExecuteDelegate AfterExecute
        {
            // Synchronized accessors lock on this instance, so that concurrent subscribe and
            // unsubscribe calls do not lose a handler during the delegate combine.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                afterExecute += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                afterExecute -= value;
            }
        }

        /* Per gestire operazioni annidate mi servono stack diversi che hanno come chiave un contesto e una tabella con chiave documento */
        private bool document_based_undoredo = true;
        /// <summary>
        /// In shared mode this is the only stack. In document-based mode it works as a cursor, set
        /// to whichever per-document stack was looked up last, and it is null after a lookup that
        /// finds nothing.
        /// </summary>
        private UndoRedoStack myStack = new UndoRedoStack();     //di default stack globale
        /// <summary>
        /// Maps a context name to a dictionary keyed by document IndexID (or GLOBAL_UNDOREDO when
        /// there is no document), which holds the stack. Entries are created only by
        /// manageUndoRedoStack and are all removed by ClearUndoResdoStack.
        /// </summary>
        private Dictionary<string, UndoRedoStackDictionary> myUndoRedo = new Dictionary<string, UndoRedoStackDictionary>();        //il contesto
        /// <summary>
        /// Context, and with trxDocument the document, captured by the first Execute in a manual
        /// transaction; RollbackCurrentTransaction undoes on their stack. trxInit resets both
        /// whenever a transaction flag is set.
        /// </summary>
        private string trxContext = string.Empty;

        /// <summary>
        /// Action ID of the open transaction, taken from the target stack. Every sub-action
        /// executed under it receives this ID, so they are recorded, pushed and undone as one
        /// UserAction.
        /// </summary>
        private int iTrxMacroAction = -1;

        /// <summary>
        /// Registry of loaded engines, looked up by name with Find. Copy, Cut, Paste and CanPaste
        /// read Instance straight from Find's result, so callers must pass a registered engine
        /// name.
        /// </summary>
        private PluginTypes.AvailableBusinessEngines colAvailableBE = new PluginTypes.AvailableBusinessEngines();

        /// <summary>
        /// Loads engines by scanning the application base directory; the flag selects per-document
        /// stacks instead of one shared stack.
        /// </summary>
        public ExecutorEngine(bool document_based_undoredo)
        {
            this.document_based_undoredo=document_based_undoredo;
            loadBusinessEngine();
        }

        /// <summary>
        /// Uses the shared stack and reads the "logevents" key right away, instead of waiting for
        /// the first Execute.
        /// </summary>
        public ExecutorEngine()
            : this(false)
        {
            logEnabled = OTEnvironment.ContainsKey("logevents");
        }

        /// <summary>
        /// Loads only the manifests whose LogicalType equals FilterBy, and attaches each manifest
        /// to its engine so that the engine can be started lazily.
        /// </summary>
        public ExecutorEngine(CollectionManifestFile listaManifest, string FilterBy, bool document_based_undoredo)
        {
            this.document_based_undoredo = document_based_undoredo;
            loadBusinessEngine(listaManifest, FilterBy);
        }

        /// <summary>
        /// Same manifest-based loading, with one shared undo/redo stack.
        /// </summary>
        public ExecutorEngine(CollectionManifestFile listaManifest, string FilterBy)
            : this(listaManifest, FilterBy, false)
        {
        }

        #endregion

        #region IExecutor Members

        /// <summary>
        /// Subscribes TranslateEventIntoAction to the "TranslateEventIntoActionEvent" event, then
        /// calls the parameterless Initialize on every loaded engine, without the manifest start
        /// flags and without reading snapshot settings.
        /// </summary>
        public void Initialize()
        {
            SubscriptionManager.Instance.AddDelegateSubscription("TranslateEventIntoActionEvent", 
                new OTHandler(TranslateEventIntoAction));
            foreach (PluginTypes.AvailableBusinessEngine be in colAvailableBE.Values)
                be.Instance.Initialize();
        }

        /// <summary>
        /// Starts one engine by name with its manifest, then reads the snapshot settings. The
        /// settings are read on every call, including calls made by StartBE and RecursiveStartBE
        /// during lazy startup.
        /// </summary>
        public void Initialize(string name)
        {
            SubscriptionManager.Instance.AddDelegateSubscription("TranslateEventIntoActionEvent", 
                new OTHandler(TranslateEventIntoAction));
            PluginTypes.AvailableBusinessEngine availableBE = null;

            // An unknown name skips starting any engine, but the configuration below is still
            // read.
            if ((availableBE = colAvailableBE.Find(name)) != null)
            {
                // IsStarting is set before the engine's Initialize and cleared after it. A second
                // call for the same name made while the engine is starting, such as through a
                // dependency cycle, skips this block instead of running it again.
                if (!availableBE.InternalManifestFile.IsStarting)
                {
                    availableBE.InternalManifestFile.IsStarting = true;
                    // An engine already marked as started only has its flags refreshed; its
                    // Initialize is not called a second time.
                    if (!availableBE.InternalManifestFile.IsStarted)
                        availableBE.Instance.Initialize(availableBE.InternalManifestFile);

                    availableBE.InternalManifestFile.HasBeenMadeInitialization = true;
                    availableBE.InternalManifestFile.IsStarting = false;
                    availableBE.InternalManifestFile.IsStarted = true;
                }
            }

            //get Snapshot_Management method from config file 
            var SnapManStoString = OTEnvironment.Get("EnableSnapshotManagement");
            // TryParse writes false on failure, but the field is assigned only on success. So
            // "True" or "false" take effect, while a missing or malformed value keeps the earlier
            // setting.
            var snapManStoBool = enableSnapshotManagement;
            if (Boolean.TryParse(SnapManStoString, out snapManStoBool))
            {
                enableSnapshotManagement = snapManStoBool;
            }

            //get Snapshot limits
            
            //get max limit value
            var MaxLimitStoString = OTEnvironment.Get("Snapshot_Max_Limit");
            // The limits are static on CountSnapshot, so they apply to every ExecutorEngine in the
            // process. A non-integer setting leaves the current limit as it is.
            var MaxLimitStoInt = SolteLin.Utils.CountSnapshot.NOTIFY_MAX_LIMIT;
            if (Int32.TryParse(MaxLimitStoString, out MaxLimitStoInt))
            {
                SolteLin.Utils.CountSnapshot.NOTIFY_MAX_LIMIT = MaxLimitStoInt;
            }

            //get min limit value
            var MinLimitStoString = OTEnvironment.Get("Snapshot_Min_Limit");
            var MinLimitStoInt = SolteLin.Utils.CountSnapshot.NOTIFY_MIN_LIMIT;
            if (Int32.TryParse(MinLimitStoString, out MinLimitStoInt))
            {
                SolteLin.Utils.CountSnapshot.NOTIFY_MIN_LIMIT = MinLimitStoInt;
            }

        }

        /// <summary>
        /// Disposes every registered engine instance; the undo/redo stacks and the registry itself
        /// are left unchanged.
        /// </summary>
        public void Dispose()
        {
            foreach (PluginTypes.AvailableBusinessEngine be in colAvailableBE.Values)
                be.Instance.Dispose();
        }

        #region Undo/Redo

        #region [TransactionEngine setting]

        /// <summary>
        /// True for either kind of transaction; Execute uses it to decide whether to open an
        /// automatic one or join the one already running.
        /// </summary>
        public bool TrxStarted
        {
            get
            {
                return (trxAutoStarted || trxManualStarted);
            }
        }

        private bool TrxStartAuto
        {
            get
            {
                return trxAutoStarted;
            }
            // Setting either value, even false, first calls trxInit, which clears the captured
            // rollback context and document and the aborted mark.
            set
            {
                trxInit();
                trxAutoStarted = value;
                trxManualStarted = false;
            }
        }

        private bool TrxStartManual
        {
            get
            {
                return trxManualStarted;
            }
            set
            {
                trxInit();
                trxAutoStarted = false;
                trxManualStarted = value;
            }
        }

        /// <summary>
        /// Resets the rollback target and the aborted mark at the start of each transaction, so a
        /// rollback never reaches an earlier transaction's document.
        /// </summary>
        private void trxInit()
        {
            trxContext = string.Empty;
            trxDocument = null;
            trxAborted = false;
        }

        /// <summary>
        /// Clears only the flags. trxContext and trxDocument stay set, because
        /// RollbackCurrentTransaction stops the transaction first and then undoes on them.
        /// </summary>
        private void TrxStop()
        {
            trxAutoStarted = false;
            trxManualStarted = false;
        }

        /// <summary>
        /// Initialize a transaction a can be commited or rollbacked
        /// </summary>
        public bool StartManualTransaction()
        {
            // Returns false without changes when any transaction, automatic or manual, is already
            // open.
            if (!TrxStarted)
            {
                forceClearStack = false;
                TrxStartManual = true;

                // The ID is taken from myStack as it stands, which in document-based mode is the
                // stack selected by the last lookup. The UserAction is later pushed onto whatever
                // stack PrivateExecute selects for the executed context.
                iTrxMacroAction = myStack.GetNewActionID();
                oTrxUserAction = new UserAction(iTrxMacroAction);
                // in manual situation the context could not be filled (depended on commit / rollback call)
                // it a key for undo operation
                oTrxUserAction.Context = CTX_EMPTY;
                oTrxUserAction.DocumentRef = null;  //la dichiaro su entrambe le tipologie
                //Enable snapshot management according to config file.
                if (enableSnapshotManagement == true && oBusinessEngineShot != null)
                {
                    // A before-count is taken only if an earlier PrivateExecute with snapshot
                    // management on has already chosen oBusinessEngineShot.
                    beforeSnapshot = oBusinessEngineShot.GetCountSnapshot();
                }
                // TrxStartManual is true at this point, so a successful start returns true.
                return TrxStartManual;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Save a transaction in undo/redo object
        /// </summary>
        public bool CommitManualTransaction()
        {
            // The actions were already pushed onto their stack while they executed, so committing
            // only stops the transaction, does a pending clear and reports snapshots. It returns
            // false when no manual transaction is open, including while an automatic one runs.
            if (TrxStarted)
            {
                if (TrxStartManual)
                {
                    TrxStop();

                    if (forceClearStack)
                    {
                        if (myStack != null)
                        { 
                            // Clears the current cursor stack. PrivateExecute usually handles a
                            // pending clear at the end of each Execute, so this runs only if the
                            // flag is still set.
                            myStack.ClearAll();
                        }
                        forceClearStack = false;
                    }

                    //Enable snapshot management according to config file.
                    if (enableSnapshotManagement == true && oBusinessEngineShot != null)
                    {
                        afterSnapshot = oBusinessEngineShot.GetCountSnapshot();
                        CountSnapshot.PrintReport(beforeSnapshot, afterSnapshot, true);
                    }

                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Stops the manual transaction, then undoes the top entry of the stack for the captured
        /// context and document. If no Execute ran since the start, the context is still empty and
        /// the document null, so only a stack stored under an empty context can be undone.
        /// </summary>
        public bool RollbackCurrentTransaction()
        {
            if (TrxStarted)
            {
                if (TrxStartManual)
                {
                    TrxStop();
                    trxAborted = true;

                    if (CanUndo(trxContext, trxDocument))
                    {
                        Undo(trxContext, trxDocument, new Hashtable());
                    }
                    forceClearStack = false;
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                return false;
            }
        }
        
        #region private method

        /// <summary>
        /// Used inside PrivateExecute for an automatic transaction. Unlike
        /// RollbackCurrentTransaction, it leaves the transaction flags set, so the caller's
        /// end-of-transaction handling still runs.
        /// </summary>
        private bool PrivateRollbackCurrentTransaction()
        {
            if (TrxStarted)
            {
                trxAborted = true;

                if (CanUndo(trxContext, trxDocument))
                {
                    Undo(trxContext, trxDocument, new Hashtable());
                }
                forceClearStack = false;

                // Returns true whenever a transaction is open, whether or not there was anything
                // to undo.
                return true;
            }
            else
            {
                return false;
            }
        }

        #endregion

        #endregion

        /// <summary>
        /// Drops the stored stack for this document in this context, so its history is lost and the
        /// next Execute starts a new one. It does nothing in shared mode or when the context has no
        /// table.
        /// </summary>
        public void Filter(string sContext, IManagedDocument oDocument)
        {

            if (!document_based_undoredo)
                return ;

            int iDocIndex;
            UndoRedoStackDictionary oActiveContextTable = GetContextTable(sContext, oDocument, out iDocIndex);
            
            if (oActiveContextTable == null)
                return;

            if (oActiveContextTable.ContainsKey(iDocIndex))
                oActiveContextTable.Remove(iDocIndex);   //refreshview_aftersave (parent.parent.doc)
        }
        /// <summary>
        /// GetDocStack reassigns myStack, so this check also selects the stack that later calls
        /// such as RaiseEventStateUndoRedo read. In shared mode both arguments are ignored.
        /// </summary>
        public bool CanUndo(string sContext, IManagedDocument oDocument)
        {
             myStack = GetDocStack(sContext, oDocument);
             return myStack != null && myStack.CanUndo;
        }
        public bool CanRedo(string sContext, IManagedDocument oDocument)
        {
            myStack = GetDocStack(sContext, oDocument);
            return myStack != null && myStack.CanRedo;
        }

        /// <summary>
        /// Undoes the newest entry of the selected stack, then notifies afterExecute even when
        /// nothing was popped and the result is EXECUTOR_UNKNOWN.
        /// </summary>
        public int Undo(string sContext, IManagedDocument oDocument, object oData)
        {
            int iRes= PrivateUndoRedo(sContext, oDocument, oData, true); 

            //L’evento di toolbar è quello di CTX_SAVE che viene lanciato per ogni tipo di EU (Node/Item/Link). 
            //       Ad oggi a fine azione se non si ha User Edit di Note se ne cerca uno in tutto il contesto. 
            //       La nostra proposta sarebbe di andarla a cercare la DOC e tutti i suoi figli.
            if (afterExecute != null)//Solo grab alla fine dell'azione
            {
                afterExecute("SYSTEM-UNDO", oDocument, oData);
            }

            return iRes;
        }

        /// <summary>
        /// Mirrors Undo, using the redo side of the stack, and raises afterExecute with
        /// "SYSTEM-REDO".
        /// </summary>
        public int Redo(string sContext, IManagedDocument oDocument, object oData)
        {
            int iRes = PrivateUndoRedo(sContext, oDocument, oData, false);

            if (afterExecute != null)//Solo grab alla fine dell'azione
            {
                afterExecute("SYSTEM-REDO", oDocument, oData);
            }

            return iRes;
        }

        /// <summary>
        /// This following method can be used to get next context to act depends on undo/redo action stack
        /// </summary>
        /// <returns>string context</returns>
        public string GetContextForNextActionToUndo()
        {
            // Looks up a null context and document. In document-based mode GetContextTable returns
            // null for a null context, so this gives an empty string; only the shared stack can
            // report a context here.
            string sContext = string.Empty;

            myStack = GetDocStack(null, null);
            // Only previews the next undo entry without popping it; callers can then pass this
            // context to Undo.
            UserAction poppedUndoRedoUA = (myStack == null) ? null : myStack.PreviewUndoRedoAction(true);

            if (poppedUndoRedoUA != null)
            {
                sContext = poppedUndoRedoUA.Context;
            }

            return sContext;
        }
        public string GetContextForNextActionToRedo()
        {
            // Same preview for the redo side. In document-based mode it returns an empty string
            // for the same reason as the undo version.
            string sContext = string.Empty;

            myStack = GetDocStack(null, null);
            UserAction poppedUndoRedoUA = (myStack == null) ? null : myStack.PreviewUndoRedoAction(false);

            if (poppedUndoRedoUA != null)
            {
                sContext = poppedUndoRedoUA.Context;
            }

            return sContext;
        }

        /// <summary>
        /// Pops one UserAction and replays every item on the engine named in it, then raises begin
        /// and end events around the replay. It returns EXECUTOR_OK only when an entry was popped.
        /// </summary>
        public int PrivateUndoRedo(string sContext, IManagedDocument oDocument, object oData, bool isUndo)
        { 
            if (logEnabled)
            {
                EventLogger.AddLogInfo(LogInfoType.INFO, isUndo?"BASE UNDO":"BASE REDO", sContext);
            }

            // Same key rule as manageUndoRedoStack: the document's IndexID, or GLOBAL_UNDOREDO
            // when there is no document. It goes into the event data as STARTING_DOC.
            int iDocKey = (oDocument == null) ? Constants.GLOBAL_UNDOREDO : oDocument.ItemReference.IndexID;

            // Per-document stacks cannot be found without a document, so undo or redo without one
            // reports EXECUTOR_UNKNOWN.
            if (document_based_undoredo && oDocument == null)
            {
                return Constants.EXECUTOR_UNKNOWN;
            }
            
              
            myStack = GetDocStack(sContext,  oDocument);
            if (myStack == null)
            {
                return Constants.EXECUTOR_UNKNOWN;
            }

            UserAction poppedUndoRedoUA = null;

            poppedUndoRedoUA = isUndo ? myStack.PopUndo() : myStack.PopRedo();

            if (poppedUndoRedoUA != null)
            {
                OTAppEventArgs args = new OTAppEventArgs("GLOBAL");
                args.EventData.Add("RAISING_CTX", sContext);
                args.EventData.Add("STARTING_DOC", iDocKey);
                args.EventData.Add("STARTING_DOC_REF", poppedUndoRedoUA.DocumentRef);
                // BEGIN_UNDOREDO is raised asynchronously, while END_UNDOREDO below is raised
                // synchronously with the same args object after all items are restored.
                SubscriptionManager.Instance.RaiseAsyncEvent("BEGIN_UNDOREDO", args);
                
                // Works on a copy so that reversing does not reorder the UserAction's own item
                // list. Undo restores items last-to-first (A,B,C becomes C,B,A), and redo replays
                // them in recorded order.
                List<UserActionItem> items = new List<UserActionItem>( poppedUndoRedoUA.UserActionItems );
                if (isUndo)
                    items.Reverse();
               
                
                foreach (UserActionItem item in items)
                {
                    // Uses the engine name recorded when the item was executed, so that engine
                    // must still be in the registry.
                    IBusinessEngine myBE = colAvailableBE.Find(item.BusinessEngine).Instance;
                    
                    // isUndo tells the engine which side of the recorded ActionResult to apply;
                    // the returned list describes the changed states for refresh and notification.
                    ObjectStateList oList = myBE.RestoreState(item.ActionResult, oData, isUndo  );

                    //ReReadValueUI per refreshare UI
                    myBE.Refresh(oData, oList);
                    
                    // Published for each item separately, so listeners get one UNDOREDO_SEND_DATA
                    // event per restored item.
                    SignalDataChange(oData, oList, isUndo);


                }

                SubscriptionManager.Instance.RaiseEvent("END_UNDOREDO", args);

                #region Log
                // The logger name is set before each check; debug output is written only for
                // entries that have a description.
                NZLogEXE.SetLogger("ObvaZo.LoggingNZ");
                if (NZLogEXE.IsDebugEnabled)
                {
                    if (poppedUndoRedoUA != null && poppedUndoRedoUA.Description != null)
                    {
                        if (isUndo)
                        {
                            NZLogEXE.Debug("NZLOG: Undo: " + poppedUndoRedoUA.ToString() + " - Context: " + sContext);
                        }
                        else
                        {
                            NZLogEXE.Debug("NZLOG: Redo: " + poppedUndoRedoUA.ToString() + " - Context: " + sContext);
                        }
                    }
                }
                #endregion

                return Constants.EXECUTOR_OK;
            }
            else
            {
                return Constants.EXECUTOR_UNKNOWN;
            }
        }

        /*Fix per refresh: al fine di timporvare lo star delle strutture (Nodi creati/distrutti con DELETE/UNDO/REDO.. etc) */
        private void SignalDataChange(object oData, ObjectStateList oList, bool isUndo)
        {
            // Turns one restored item's state changes into item references tagged as create,
            // delete or modify, and publishes them. It returns without raising an event when the
            // list is null or empty.
            if (oList == null)
                return;
            
            List< ExtGenericItemReference > oRifList = new List< ExtGenericItemReference >();
            if (oList.Count == 0)
                return;

            for (int iChange = 0; iChange < oList.Count; iChange++)
            {
                ChangedStateDescriptor stateDescriptor = oList.Get(iChange);
                ExtGenericItemReference oRif = null;

                StructureChangeList oSubList = null;

                // For structure changes, undo reads the list from OldState and redo reads it from
                // NewState, because the side being restored is the one that describes what now
                // exists.
                if (isUndo == true)
                {
                    if ((stateDescriptor.OldState != null) && (stateDescriptor.OldState is StructureChangeList))
                    {
                        oSubList = stateDescriptor.OldState as StructureChangeList;
                    }
                }
                else
                {
                    if ((stateDescriptor.NewState != null) && (stateDescriptor.NewState is StructureChangeList))
                    {
                        oSubList = stateDescriptor.NewState as StructureChangeList;
                    }
                }
                
                /* ATTENZIONE IL CONTROLLO E' PERCHE' IN QUESTO METODO POSSO GESTIRE SIA CREAZIONE/SOPPRESSIONE */
                if (oSubList != null)
                {
                    for (int iSubChange = 0; iSubChange < oSubList.Count; iSubChange++)
                    {
                        StructureChange _tmpStrChange = oSubList.Get(iSubChange);
                        // Each ADD entry in the chosen list becomes a CreateItem reference, using
                        // the item state's IDs when present and the change's own IDs otherwise.
                        if (_tmpStrChange.ActionType == _tmpStrChange.ADD)
                        {
                            if (_tmpStrChange.ItemState != null)
                                oRifList.Add(new ExtGenericItemReference(_tmpStrChange.ItemState.StructureID, _tmpStrChange.ItemState.IndexID, StateChangeOperation.CreateItem));
                            else
                                oRifList.Add(new ExtGenericItemReference(_tmpStrChange.StructureID, _tmpStrChange.IndexID, StateChangeOperation.CreateItem));
                        }
                        else if (_tmpStrChange.ActionType == _tmpStrChange.REMOVE)
                        {
                            // On redo a REMOVE entry deletes the item it names. On undo, the item
                            // to delete is taken from the entry at the same position in the
                            // NewState list; when that list is shorter, no reference is added.
                            if (isUndo == false)
                            {
                                if (_tmpStrChange.ItemState != null)
                                    oRifList.Add(new ExtGenericItemReference(_tmpStrChange.ItemState.StructureID, _tmpStrChange.ItemState.IndexID, StateChangeOperation.DeleteItem));
                                else
                                    oRifList.Add(new ExtGenericItemReference(_tmpStrChange.StructureID, _tmpStrChange.IndexID, StateChangeOperation.DeleteItem));
                            }
                            else
                            {
                                StructureChangeList _tmpstrList;
                                if (isUndo == true)
                                    _tmpstrList = stateDescriptor.NewState as StructureChangeList;
                                else
                                    _tmpstrList = stateDescriptor.OldState as StructureChangeList;

                                if (_tmpstrList.Count > iSubChange)
                                {
                                    StructureChange _tmpStChangeItem = _tmpstrList.Get(iSubChange);
                                    if (_tmpStChangeItem.ItemState != null)
                                        oRifList.Add(new ExtGenericItemReference(_tmpStChangeItem.ItemState.StructureID, _tmpStChangeItem.ItemState.IndexID, StateChangeOperation.DeleteItem));
                                    else
                                        oRifList.Add(new ExtGenericItemReference(_tmpStChangeItem.StructureID, _tmpStChangeItem.IndexID, StateChangeOperation.DeleteItem));
                                }
                            }
                        }
                    }
                }
                else
                {
                    // Plain property changes become ModifyItem. The IndexID is replaced from the
                    // new state: for example, a reference with IndexID -1 and a NewState list with
                    // IndexID 7 becomes 7. With no NewState, the descriptor's own IndexID is used.
                    oRif = new ExtGenericItemReference(stateDescriptor.GetObjectGenericItemReference, StateChangeOperation.ModifyItem);
                    //changedStateDescriptor mi da un valore indexID =-1 se e' una proprietà del singolo item
                    if (stateDescriptor.NewState is StructureChangeList)
                    {
                        if (oRif.IndexID < 0)
                        {
                            StructureChangeList structListChange = stateDescriptor.NewState as StructureChangeList;
                            oRif.IndexID = structListChange.IndexID;
                        }
                    }
                    else
                        if (stateDescriptor.NewState == null)
                            oRif.IndexID = stateDescriptor.IndexID;
                        else
                            oRif.IndexID = stateDescriptor.NewState.IndexID;
                    oRifList.Add(oRif);

                }
            }
            

                // Raised synchronously once all changes are collected; the list can be empty when
                // no REMOVE entry on undo found a counterpart.
                OTAppEventArgs oArgs = new OTAppEventArgs("GLOBAL");
                oArgs.EventData.Add("UNDOREDO_DATA_LIST", oRifList);
                SubscriptionManager.Instance.RaiseEvent("UNDOREDO_SEND_DATA", oArgs);
            
        }

        /// <summary>
        /// Looks up a stack without creating one. In shared mode it returns myStack unchanged.
        /// Otherwise it also overwrites myStack with the result, which is null for a null or
        /// unknown context or an unknown document key.
        /// </summary>
        private UndoRedoStack GetDocStack(string sContext, IManagedDocument oDocument)
        {
            if (!document_based_undoredo)
                return myStack;

            int iDocIndex;
            UndoRedoStackDictionary oActiveContextTable = GetContextTable(sContext, oDocument, out iDocIndex);

            if (oActiveContextTable == null)
                return null;

            myStack = null;
            if (!oActiveContextTable.TryGetValue(iDocIndex, out myStack))
                return null;

            return myStack;
        }

        /// <summary>
        /// docReference is always set, even when the context table is missing, so callers can still
        /// use the key.
        /// </summary>
        private UndoRedoStackDictionary GetContextTable(string sContext, IManagedDocument oDocument, out int docReference)
        {
            docReference = (oDocument == null) ? Constants.GLOBAL_UNDOREDO : oDocument.ItemReference.IndexID;

            UndoRedoStackDictionary oActiveContextTable = null;
            // The null check avoids Dictionary's ArgumentNullException; a null context is treated
            // like an unknown one.
            if (sContext == null || !myUndoRedo.TryGetValue(sContext, out oActiveContextTable))
                oActiveContextTable = null;

            return oActiveContextTable;
        }


        /// <summary>
        /// Verifico se esiste una action che mi permette di fare la paste
        /// </summary>
        public bool CanPaste(string sBusinessEngine)
        {
            // The engine itself decides whether paste is possible; the executor keeps no clipboard
            // state of its own.
            IBusinessEngine myBE = null;
            myBE = colAvailableBE.Find(sBusinessEngine).Instance;
            if (null != myBE)
                return myBE.CanPaste();

            return false;
        }

        /// <summary>
        /// Copia gli item selezionati nel documento oDocument
        /// </summary>
        public int Copy(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData)
        {
            // Copy records nothing for undo. Data that is not a Hashtable reaches the engine as
            // null because of the as cast.
            return colAvailableBE.Find(sBusinessEngine).Instance.Copy(oDocument, oData as Hashtable);
        }
        /// <summary>
        /// Ritorna la descrizione delle action contenute in undoredo stack
        /// </summary>
        public string[] GetUndoRedoStackActionsDescriptions(string sContext, string sBusinessEngine, IManagedDocument oDocument)
        {
            // In document-based mode this needs an existing stack for the context and document,
            // because the result is used without a null check. It returns null when the stack
            // holds no actions.
            UndoRedoStack oUndoRedoStack = GetDocStack(sContext, oDocument); //myStack;
            List< UserAction > list = oUndoRedoStack.ActionsList;
            if (null == list || list.Count == 0)
                return null;

            // Descriptions come out in the reverse of ActionsList's order.
            list.Reverse();
            string[] oStringDescriptions = new string[list.Count];
            for (int iIndex = 0; iIndex < list.Count; iIndex++)
            { 
                oStringDescriptions[iIndex] = list[iIndex].Description; 
            }
             
            return oStringDescriptions;
        }

        public void ClearUndoResdoStack()
        { 
            // An empty context is passed only as the event's RAISINGCONTEXT; every stack is
            // cleared regardless.
            ClearUndoResdoStack(string.Empty); //su tutte le stack
        }
        /// <summary>
        /// Clears the current cursor stack and removes every context table, then raises the state
        /// event with an empty action name. The context argument only labels that event.
        /// </summary>
        public void ClearUndoResdoStack(string context)
        {
            if (myStack != null)
            {
                myStack.ClearAll();
            }
            if (myUndoRedo != null)
            {
                myUndoRedo.Clear();
            }

            RaiseEventStateUndoRedo(context, string.Empty);
        }

        /// <summary>
        /// Operazione di cut
        /// </summary>
        public int Cut(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData)
        {
            // Cut is recorded as its own one-item UserAction outside the transaction machinery. A
            // failed cut removes its reserved ID and returns -1.
            IBusinessEngine myBE = null; 
            if (null !=( myBE= colAvailableBE.Find(sBusinessEngine).Instance))
            {
                string sAction = "CUT";
                int iDocKey = (oDocument == null) ? Constants.GLOBAL_UNDOREDO : oDocument.ItemReference.IndexID;
                // This always creates the context and document entries, even in shared mode, so
                // sContext must not be null or Dictionary throws ArgumentNullException.
                UndoRedoStackDictionary oURSDRef = manageUndoRedoStack(sContext, oDocument);
                UndoRedoStack oTargetStack = document_based_undoredo ? oURSDRef[iDocKey] : myStack;
                // The ID is reserved on the target stack before the engine runs, because the
                // engine receives it; on failure it is removed again.
                int iMacroAction = oTargetStack.GetNewActionID();
                UserAction ua_macro = new UserAction(iMacroAction);
                ActionResult oResult = myBE.Cut(oDocument, iMacroAction, sAction, oData as Hashtable, null);
                if (oResult.ReturnCode == Constants.EXECUTOR_OK)
                {
                    //inserisce il risultato dell'esecuzione nella lista del macroAction
                    UserActionItem item = new UserActionItem(sBusinessEngine, iMacroAction, sAction, oResult);
                    ua_macro.Add(item);

                    if (!ua_macro.IsEmpty)
                    {
                        oTargetStack.Push(ua_macro, false);
                    }
                }
                else
                {
                    oTargetStack.Remove(iMacroAction);
                    return -1;
                }
                return oResult.ReturnCode;
            }
            return -1;
        }
        /// <summary>
        /// Operzione di paste
        /// </summary>
        public int Paste(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData, bool newClonedCopy)
        {
            // Follows Cut's recording rules. The direct cast throws InvalidCastException when
            // oData is neither a Hashtable nor null.
            IBusinessEngine myBE = null;
            if (null != (myBE = colAvailableBE.Find(sBusinessEngine).Instance))
            {
                string sAction = "PASTE";
                int iDocKey = (oDocument == null) ? Constants.GLOBAL_UNDOREDO : oDocument.ItemReference.IndexID;
                UndoRedoStackDictionary oURSDRef = manageUndoRedoStack(sContext, oDocument);
                UndoRedoStack oTargetStack = document_based_undoredo ? oURSDRef[iDocKey] : myStack;
                int iMacroAction = oTargetStack.GetNewActionID();
                UserAction ua_macro = new UserAction(iMacroAction);
                ActionResult oResult = myBE.Paste(oDocument, iMacroAction, sAction, (Hashtable)oData, null, newClonedCopy);
                if (oResult.ReturnCode == Constants.EXECUTOR_OK)
                {
                    //inserisce il risultato dell'esecuzione nella lista del macroAction
                    UserActionItem item = new UserActionItem(sBusinessEngine, iMacroAction, sAction, oResult);
                    ua_macro.Add(item);
                    oTargetStack.Push(ua_macro, false);
                }
                else
                {
                    oTargetStack.Remove(iMacroAction);
                    return -1;
                }
                return oResult.ReturnCode;
            }
            return -1;
        }

        /*--------------------------------------------------*/
        private void TranslateEventIntoAction(OTAppEventArgs eventArgs)
        {
            // Turns a subscribed event into an Execute call. The event's PLUGIN value is used as
            // the context, there is no document, and the business engine name is fixed. Afterwards
            // the event data is replaced with whatever the engine left in the Hashtable.
            Hashtable data = new Hashtable();
            //modificato per compatibilita
            string action = string.Empty;
            string plugin = string.Empty;
            object val = null;
            // ACTION is required, because PrivateExecute later reads the action ID from the data
            // under this same key.
            if (eventArgs.EventData.TryGetValue("ACTION", out val))
            {
                data.Add("ACTION", val);
                action = val.ToString();
            }
            else
                throw new Exception("DEV>TranslateEventIntoAction> Empty name action");

            if (eventArgs.EventData.TryGetValue("PLUGIN", out val))
            {
                data.Add("PLUGIN", val);
                plugin = val.ToString();
            }
            else
                throw new Exception("DEV>TranslateEventIntoAction> Empty name plug");

            // ACTION and PLUGIN are skipped because they were added above, and a second Add of the
            // same key would throw.
            foreach (string s in eventArgs.EventData.Keys)
                if (s != "ACTION" && s != "PLUGIN")
                    data.Add(s, eventArgs.EventData[s]);

            //Preserve NeedPreventiveCheck flag
            if (eventArgs.NeedPreventiveCheck)
            {
                if (data.ContainsKey("NeedPreventiveCheck"))
                    data["NeedPreventiveCheck"] = true;
                else
                    data.Add("NeedPreventiveCheck", true);
            }

            //Preserve DoIt flag
            if (eventArgs.DoIt)
            {
                if (data.ContainsKey("DoIt"))
                    data["DoIt"] = true;
                else
                    data.Add("DoIt", true);
            }

            // Runs through the public Execute, so afterExecute also fires for actions that come
            // from events.
            Execute(plugin, null, "SolteLin", action, data);

            #region clean the message - it doesn't contain "cancel" content anymore
            // The event data is rebuilt from the Hashtable, which the engine may have changed, so
            // callers see keys the engine added or updated.
            eventArgs.EventData.Clear();
            bool cancelFound = false;
            bool cancelValue = false;
            foreach (string s in data.Keys)
            {
                // The CANCEL key is matched without regard to case, and its value must be a bool,
                // because the cast throws for any other type, including the string "True".
                if (s.ToUpperInvariant() == "CANCEL")
                {
                    cancelFound = true;
                    //Changed cast to bool extraction - string.ToBoolean is too restrictive (serialization issue with True => it doesn't cancel than)
                    cancelValue = (bool)data[s];
                }

                eventArgs.EventData.Add(s, data[s]);
            }

            if (cancelFound)
                eventArgs.Cancel = cancelValue;
            #endregion
        }

        /// <summary>
        /// IBusinessEngine è la Master Editor
        /// </summary>
        /// <param name="sContext">Nome del contesto a cui appartiene l'azione (per Undo_Redo)</param>
        /// <param name="oDocument">documento su cui viene fatta l'azione</param>
        /// <param name="sAction">azione da eseguire</param>
        /// <param name="oData">parametri dell'azione</param>
        public int Execute(string sContext, IManagedDocument oDocument, string sBusinessEngine, string sAction, Hashtable oData)
        {
             // PrivateExecute does the work; afterExecute then receives sAction even when the
             // result is a failure code.
             int iRes = PrivateExecute(sContext, oDocument, sBusinessEngine, sAction, oData);
             if (afterExecute != null)//Solo grab alla fine dell'azione
             {
                afterExecute(sAction,oDocument, oData);
             }

             return iRes;
        }

        /// <summary>
        /// Returns the engine's result code, -1 for an empty engine name or a failed transactional
        /// sub-action, -2 for a missing ACTION value, and -3 when the engine cannot be started.
        /// </summary>
        private int PrivateExecute(string sContext, IManagedDocument oDocument, string sBusinessEngine, string sAction, Hashtable oData)
        {
            /* Gestione Log */
            if (!logChecked)
            {
                logEnabled = OTEnvironment.ContainsKey("logevents");
                logChecked = true;
            }

            // A null or empty engine name goes straight to the else branch and returns -1.
            if (sBusinessEngine!=null && sBusinessEngine!=string.Empty)
            { 
                //per tutto quello che non è API di CUT/ PASTE /..de ffungono male con il multiBE
                switch( sAction){
                    case "COPY":
                        return Copy(sContext, oDocument, sBusinessEngine, oData);
                    case "CUT":
                        return Cut(sContext, oDocument, sBusinessEngine, oData);
                    case "PASTE":
                        return Paste(sContext, oDocument, sBusinessEngine, oData, true);
                 }

                /* Gestione Log */
                if (logEnabled)
                {
                    EventLogger.AddLogInfo(LogInfoType.INFO, sAction, sContext);
                }
            
            
            Debug.WriteLine("[BEGIN Execute] sAction: " + sAction);
            bool bAutoTransStarted = false;
            // The same document key that manageUndoRedoStack uses, so the indexer below always
            // finds the entry it just created.
            int iDocKey = (oDocument == null) ? Constants.GLOBAL_UNDOREDO : oDocument.ItemReference.IndexID;
            
            if (document_based_undoredo)
            {
                // The stack is created or selected before the transaction starts, so that the
                // action ID below comes from the stack the UserAction will be pushed onto.
                UndoRedoStackDictionary oURSD = manageUndoRedoStack(sContext, oDocument);     //inversione di ordine nella gestione delle stack di UR - se non lo inverto lascia le operazioni di undo/redo differenti a seconda dell'azione che la produce (general o manual) - undo/redo ok in entrambi i casi
                myStack = oURSD[iDocKey];
            }


            // Opens an automatic transaction only at the outermost level. A nested Execute, or one
            // inside a manual transaction, leaves bAutoTransStarted false, so it shares the outer
            // ID and UserAction and does not close the transaction.
            if (!TrxStarted)
            {
                TrxStartAuto = true;
                // per default set id
                iTrxMacroAction = myStack.GetNewActionID();

                // in all mode setting
                oTrxUserAction = new UserAction(iTrxMacroAction);
                oTrxUserAction.Context = sContext;
                // Stores a clone of the document's reference, as the starting document sent in
                // undo/redo events.
                oTrxUserAction.DocumentRef = (oDocument == null) ? null : oDocument.ItemReference.Clone();  //la dichiaro su entrambe le tipologie

                bAutoTransStarted = true;
            }
            else if (TrxStartManual && oTrxUserAction.Context == CTX_EMPTY)       //trxManual
            {
                oTrxUserAction.DocumentRef = (oDocument == null) ? null : oDocument.ItemReference.Clone();  //la dichiaro su entrambe le tipologie
                trxContext = sContext;
                trxDocument = oDocument;
            }

            IBusinessEngine oSingleBusinessEngine = null;
            PluginTypes.AvailableBusinessEngine be_structure = colAvailableBE.Find(sBusinessEngine);
            // An unregistered engine name throws here instead of returning a code.
            if (be_structure == null)
                throw new Exception("AvailableBE is null BE:" + sBusinessEngine);

//gestire come viene lanciato il manifest con riferimenti
            if (!be_structure.InternalManifestFile.HasBeenMadeInitialization)
            {
                ManifestFile myManFile = colAvailableBE.Find(sBusinessEngine).InternalManifestFile;
                string myass = myManFile.PathAbsoluteAssembly;
                if (myManFile != null)
                {
                    be_structure = StartBE(myManFile);
                    if (be_structure == null || be_structure.InternalManifestFile.IsMissingDependency)
                        return -3;
                }
                else
                    return -2;
            }

            oSingleBusinessEngine = be_structure.Instance;

            // The action ID comes from the data's ACTION entry, not from sAction;
            // TranslateEventIntoAction puts the same value in both.
            string action = oData[ "ACTION"] as string;
            if( string.IsNullOrEmpty( action) )
                return -2;

            // The action's metadata decides the undo behavior, the target engine and whether it
            // runs as a list of sub-actions.
            IBusinessEngineAction beAction = oSingleBusinessEngine.GetAction(action);

            /********************* inizio modifiche per undo/redo *********************/
            //aggiornamento descrizione della macro action
            if (oTrxUserAction != null)
            {
                oTrxUserAction.Description = beAction.Description;

                // Only undoable actions write their description to the output stream.
                if (beAction.canUndo.Equals(UndoBehaviour.Transactional))
                {
                    /*Scrittura output UNDO*/
                    OtStdOutput.WriteAsync("\n" + oTrxUserAction.Description);
                }
            }

            List<IBusinessEngineAction> actionsToExecute = null;
            // A composed action runs its sub-actions in list order, each on its own TargetBE; a
            // plain action runs alone.
            if (beAction.isComposed)
                actionsToExecute = new List<IBusinessEngineAction>(beAction.SubActions);
            else
            {
                actionsToExecute = new List<IBusinessEngineAction>();
                actionsToExecute.Add(beAction);
            }
            
            ActionResult oActionResult = null;

            // A single sub-action that clears the history marks the whole run. The stack is then
            // cleared at the end of this Execute, after everything has been pushed.
            foreach (IBusinessEngineAction ieamTmp in actionsToExecute)
            {
                if (ieamTmp.canUndo == UndoBehaviour.ClearUndoRedoStack)
                {
                    forceClearStack = true;
                    break;
                }
            }
			
            
            //Enable snapshot management according to config file.
            if (enableSnapshotManagement == true)
            {
                //Log the length of objectds in objectstore
                if (oBusinessEngineShot == null)
                {
                    // The snapshot engine is chosen once, from the first action run with snapshots
                    // on, and reused for every later count.
                    oBusinessEngineShot = colAvailableBE.Find(beAction.TargetBE).Instance as AbstractBusinessEngine;
                }
                if (oBusinessEngineShot != null)
                {
                    // TrxStarted is already true at this point, so the before-count is taken only
                    // when this call opened the automatic transaction.
                    if ((!TrxStarted) || bAutoTransStarted == true)
                    {
                        beforeSnapshot = oBusinessEngineShot.GetCountSnapshot();
                    }
                }
            }
         
            foreach (IBusinessEngineAction ieamTmp in actionsToExecute)
            {
                // Each sub-action runs on its own target engine, which may differ from the engine
                // that defined the composed action.
                IBusinessEngine _myBE = colAvailableBE.Find(ieamTmp.TargetBE).Instance;

                // State recording is turned off for sub-actions that are not undoable or that
                // clear history, so that they leave no restorable state, and the previous mode is
                // put back afterwards.
                bool oldMode = GlobalStateManagement.StateManagement;
                if (ieamTmp.canUndo == UndoBehaviour.ClearUndoRedoStack || ieamTmp.canUndo == UndoBehaviour.NoTransactional)
                    GlobalStateManagement.StateManagement = false;
                /************************ fine modifiche per undo/redo ***********************/


                oActionResult = _myBE.Execute(oDocument, iTrxMacroAction, ieamTmp.ID, oData, null);

                GlobalStateManagement.StateManagement = oldMode;

                if (ieamTmp.canUndo == UndoBehaviour.Transactional)
                {
                    // The first transactional sub-action of a manual transaction gives it its real
                    // context, which later stops PrivateExecute from capturing rollback targets
                    // again.
                    if (TrxStartManual && (oTrxUserAction.Context == CTX_EMPTY))
                    {
                        oTrxUserAction.Context = sContext;
                    }

                    if (oActionResult.ReturnCode == Constants.EXECUTOR_OK)
                    {
                        //inserisce il risultato dell'esecuzione nella lista del macroAction
                        UserActionItem item = new UserActionItem(ieamTmp.TargetBE, iTrxMacroAction, ieamTmp.ID, oActionResult);
                        oTrxUserAction.Add(item);
                    }
                    else
                    {
                        // Undoes the partial work of a failed composed action. For example, if A
                        // and B succeed and C fails, the UserAction holding A and B is pushed and
                        // undone (B, then A), its ID is removed, and -1 is returned.
                        if (!oTrxUserAction.IsEmpty)
                        {
                            if (document_based_undoredo)
                            {
                                // The stack is selected again because myStack may have been
                                // reassigned while the sub-action ran, for example by a nested
                                // Execute or a CanUndo call.
                                UndoRedoStackDictionary oDic = myUndoRedo[sContext];
                                myStack = oDic[iDocKey];                //Undo/Redo Only the first Transaction is TrxUndo - Use to add under SercAction Undo
                            }
                            myStack.Push(oTrxUserAction, false);

                            Undo(sContext, oDocument, oData);    //Try to undo the failed command
                        }

                        if (document_based_undoredo)
                        {
                            UndoRedoStackDictionary oDic = myUndoRedo[sContext];
                            myStack = oDic[iDocKey];
                        }
                        myStack.Remove(iTrxMacroAction);        //force removing of (now - failed) exec

                        return -1;
                    }

                    // The UserAction is pushed after each successful transactional sub-action,
                    // onto the stack selected again for this context and document.
                    if (!oTrxUserAction.IsEmpty)
                    { 
                        if (document_based_undoredo)
                        {
                            UndoRedoStackDictionary oDic = myUndoRedo[sContext];
                            myStack = oDic[iDocKey];
                        }


                        myStack.Push(oTrxUserAction, false);
                    }

                    // When the automatic transaction has been marked aborted, its newest entry is
                    // undone and the remaining sub-actions are skipped.
                    if (TrxStartAuto &&     //trxAuto
                        trxAborted &&
                        PrivateRollbackCurrentTransaction()
                        )
                    {
                        break;
                    }
                }

                //cancellazione di tutta la stack di undo redo
                if (ieamTmp.canUndo == UndoBehaviour.ClearUndoRedoStack)
                {
                    if (document_based_undoredo)
                    {
                        UndoRedoStackDictionary oDic = manageUndoRedoStack(sContext, oDocument);
                        myStack = oDic[iDocKey];
                    }

                    myStack.ClearAll();

                    System.GC.Collect();
                }
                
            }
            // Only the call that opened the automatic transaction closes it and reports snapshots;
            // nested calls skip this part.
            if( TrxStarted)
            {
                if (TrxStartAuto && bAutoTransStarted)
                {
                    TrxStop();

                    if (enableSnapshotManagement == true)//misuro gli snapshot anche per la committ
                    {
                        afterSnapshot = oBusinessEngineShot.GetCountSnapshot();
                        CountSnapshot.PrintReport(beforeSnapshot, afterSnapshot, true);

                        // A non-empty notify message from the snapshot report is forwarded as
                        // NOTIFY_SNAPSHOT_REPORT.
                        if (!String.IsNullOrEmpty(CountSnapshot.NotifyMessage))
                        {
                            OTAppEventArgs args = new OTAppEventArgs("Executor");
                            args.EventData.Add("GENERALOBJECT", CountSnapshot.NotifyMessage);
                            SubscriptionManager.Instance.RaiseEvent("NOTIFY_SNAPSHOT_REPORT", args);
                        }
                    }
                }

                // A clear requested by any sub-action is done here while any transaction is open,
                // including a manual one. The flag is reset, so CommitManualTransaction usually
                // finds nothing left to clear.
                if (forceClearStack == true)
                {
                    if (document_based_undoredo)
                    {
                        UndoRedoStackDictionary oDic = manageUndoRedoStack(sContext, oDocument);
                        myStack = oDic[iDocKey];
                    }

                    myStack.ClearAll();

                    System.GC.Collect();

                    forceClearStack = false;

                }

            }
            // The state event is raised only for successful undoable actions. oActionResult holds
            // the result of the last sub-action that ran.
            if (oActionResult.ReturnCode == Constants.EXECUTOR_OK &&
                beAction != null && 
                beAction.canUndo == UndoBehaviour.Transactional)
            {
                RaiseEventStateUndoRedo(sContext, sAction); 
            }
            
            
            return oActionResult.ReturnCode;
        }
            else
                return -1;
        }

        /// <summary>
        /// Reports whether undo and redo are possible on myStack as it currently stands, which is
        /// the stack chosen by the most recent lookup or Execute.
        /// </summary>
        private void RaiseEventStateUndoRedo(string sContext, string sActionName)
        {
            bool bCanUndo = myStack != null && myStack.CanUndo;
            bool bCanRedo = myStack != null && myStack.CanRedo;

            OTAppEventArgs args = new OTAppEventArgs("Executor");
            args.EventData.Add("ACTIONNAME", sActionName);
            args.EventData.Add("CANUNDO", bCanUndo);
            args.EventData.Add("CANREDO", bCanRedo);
            args.EventData.Add("RAISINGCONTEXT", sContext);
            SubscriptionManager.Instance.RaiseEvent("UNDOABLEACTIONEXECUTED", args);
       
        }

        /// <summary>
        /// Metodo che si occupa di gestite e creare una Stack di undo redo per ogni coppia (contesto,Documento)
        /// </summary>
        /// <returns>Ritorna il dizionario delle stack del contesto</returns>
        private UndoRedoStackDictionary manageUndoRedoStack(string sContext, IManagedDocument ioDocument)
        {
            // Finds or creates both levels, so callers can index the returned dictionary with the
            // same key; for example, context "A" and document IndexID 5 give myUndoRedo["A"][5]. A
            // null context throws ArgumentNullException.
            int iDocKey = (ioDocument == null) ? Constants.GLOBAL_UNDOREDO : ioDocument.ItemReference.IndexID;

            UndoRedoStackDictionary oDic = null;

            if (!myUndoRedo.TryGetValue(sContext, out oDic))
            {
                oDic = new UndoRedoStackDictionary();
                myUndoRedo.Add(sContext, oDic);
            }
            UndoRedoStack oStack = null;
            if (!oDic.TryGetValue(iDocKey, out oStack))
            {
               oStack = new UndoRedoStack();
               oDic.Add(iDocKey, oStack);
            }
            return oDic;
        }
        #endregion



        private void loadBusinessEngine()
        {
            // FileInfo.Extension includes the leading dot and Equals compares case-sensitively, so
            // the setting must match exactly, for example ".dll".
            NameValueCollection tSettings = ConfigurationSettings.AppSettings;
            string extensionFiles = tSettings["libraryextension"];
            string[] sDLLs = Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory);
            foreach (string sDLL in sDLLs)
            {
                FileInfo info = new FileInfo(sDLL);
                if (info.Extension.Equals(extensionFiles))
                {
                    Assembly asmC = null;
                    try
                    {
                        // Files that fail to load are skipped, so one bad file does not stop the
                        // scan.
                        asmC = Assembly.LoadFrom(sDLL);
                    }
                    catch (BadImageFormatException)
                    {
                        continue;
                    }
                    catch (Exception)
                    {
                        continue;
                    }

                    // Every public, non-abstract type that implements IBusinessEngine is created
                    // with its parameterless constructor. No manifest is attached, so these
                    // engines are not started lazily by StartBE.
                    foreach (Type myType in asmC.GetTypes())
                    {
                        if (myType.IsPublic && !myType.IsAbstract)
                        {
                            // vedere se è una BE
                            Type myTypeInterf = myType.GetInterface(typeof(IBusinessEngine).ToString(), true);
                            if (myTypeInterf != null)
                            {
                                PluginTypes.AvailableBusinessEngine tmpNew = new PluginTypes.AvailableBusinessEngine();
                                tmpNew.AssemblyPath = sDLL;
                                tmpNew.Instance = Activator.CreateInstance(asmC.GetType(myType.ToString())) as IBusinessEngine;
                                colAvailableBE.Add(tmpNew);
                            }
                            myTypeInterf = null;
                        }
                    }
                    asmC = null;
                }

            }
        }
        
        /// <summary>
        /// Load specific BusinessEngine identified by typeManifest parameter
        /// </summary>
        /// <param name="typeManifest">Mast be - Studio or Runtime</param>
        private void loadBusinessEngine(CollectionManifestFile pListaManifest, string typeManifest)
        {
            // limitato ai manifest di Studio
            foreach (ManifestFile myManFile in pListaManifest)
            {
                // Only manifests of the requested logical type are loaded, and each manifest whose
                // assembly file exists adds at most one engine.
                if (myManFile.LogicalType != typeManifest)
                    continue;

                Assembly asmC = null;
                // carico solo se ho il file fisico ....
                try
                {
                    if (!System.IO.File.Exists(myManFile.PathAbsoluteAssembly)) 
                        continue;

                    // A BadImageFormatException leaves asmC null, so that manifest is skipped; any
                    // other load error is rethrown with its message.
                    asmC = Assembly.LoadFrom(myManFile.PathAbsoluteAssembly);
                }
                catch( System.BadImageFormatException )
                {
                } 
                catch (Exception exc)
                {
                    throw new Exception("Excepiton load BE >" + exc.Message);
                }

                if (asmC != null)
                {
                    Type[] myTypes = null;
                    try { myTypes = asmC.GetTypes(); }
                    catch (Exception exc)
                    { throw new Exception("loadBusinessEngine: ex>" + exc.Message); }

                    foreach (Type myType in myTypes)
                    {
                        if (myType.IsPublic && !myType.IsAbstract)
                        {
                            // vedere se è una BE
                            Type myTypeInterf = myType.GetInterface(typeof(IBusinessEngine).ToString(), true);
                            if (myTypeInterf != null)
                            {
                                PluginTypes.AvailableBusinessEngine tmpNew = new PluginTypes.AvailableBusinessEngine();
                                tmpNew.AssemblyPath = myManFile.PathAbsoluteAssembly;
                                // The type checked above only confirms that the assembly contains
                                // an engine. The instance is created from the manifest's
                                // CompleteName, and the loop then stops.
                                tmpNew.Instance = Activator.CreateInstance(asmC.GetType(myManFile.CompleteName)) as IBusinessEngine;
                                // aggiungo il manifest associato alla BE
                                tmpNew.InternalManifestFile = myManFile;

                                // Marked as not started, so the first Execute for this engine
                                // starts it through StartBE.
                                tmpNew.InternalManifestFile.IsStarted = false;                             
                                colAvailableBE.Add(tmpNew);
                                break;
                            }
                            myTypeInterf = null;
                        }
                    }
                    asmC = null;
                }
            }

        
        }

        /// <summary>
        /// Returns the live registry, so changes made by callers affect lookups in this executor.
        /// </summary>
        public PluginTypes.AvailableBusinessEngines AvailableBusinessEngine
        {
            get
            {
                return colAvailableBE;
            }
        }

        /*Start CUstom solo per be parallela*/
        private PluginTypes.AvailableBusinessEngine StartBE(ManifestFile myManFile)
        {
            // Starts each direct reference first; a reference that cannot be found or started
            // stops the loop and returns null. Only direct references are started, because
            // Initialize does not walk a dependency's own references.
            string sName = string.Empty;
            ManifestFile myManifest = null;
            bool init = true;
            //recursive
            for (int j = 0; j < myManFile.References.Count; j++)
            {
                sName = (myManFile.References[j] as ReferenceFile).Name;

                try
                {
                    // Find's result is used without a check, so an exception here is treated the
                    // same as a missing reference.
                    myManifest = colAvailableBE.Find(sName).InternalManifestFile;
                }
                catch (Exception)
                {
                    myManifest = null;
                }

                if (myManifest != null)
                {
                    init = init && RecursiveStartBE(myManifest);
                }
                else
                {
                    init = false;
                }

                if (!init)
                    break;


            }
            if (init)
            {
                string sname = myManFile.Name;
                PluginTypes.AvailableBusinessEngine oAvailableBE = null;
                // Runs the named engine's Initialize, then sets its flags again in case the name
                // lookup in Initialize found nothing.
                Initialize(sname);
                colAvailableBE.Find(sname).InternalManifestFile.HasBeenMadeInitialization = true;
                colAvailableBE.Find(sname).InternalManifestFile.IsStarted = true;


                oAvailableBE = colAvailableBE.Find(sname);
                if (oAvailableBE == null)
                    return null;
                else
                    return oAvailableBE;
            }
            else
                return null;
        }

        /// <summary>
        /// Returns true right away for a manifest already handled, which ends reference cycles. The
        /// flag is set before Initialize so that a cycle coming back here returns at once.
        /// </summary>
        private bool RecursiveStartBE(ManifestFile myManifestFile)
        {
            if (myManifestFile.HasBeenMadeInitialization)
                return true;

            myManifestFile.HasBeenMadeInitialization = true;         //Loop Risolto
            Initialize(myManifestFile.CompleteName);
            // Initialize leaves IsStarted false when CompleteName does not match a registered
            // engine, so that dependency makes the start fail.
            return myManifestFile.IsStarted;
        }
        #endregion

        /// <summary>
        /// Setting the value passes the same setting on to every registered engine.
        /// </summary>
        public bool CanBeMonitor
        {
            set
            {
                logMonitor = value;

                //addedd to support limbo monitoring option 
                foreach (KeyValuePair<string, PluginTypes.AvailableBusinessEngine> p in colAvailableBE)
                {
                    p.Value.Instance.CanBeMonitor = value;
                }               
            }
            get { return logMonitor; }
        }
        private void logEventMsg(string sContext, IManagedDocument oDocument, string sBusinessEngine, string sAction, Hashtable oData)
        {
        }
    }

}
