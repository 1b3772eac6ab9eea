/*
 * Acts as one shared registry that maps case-insensitive event names to a multicast OTHandler
 * delegate, and raises those events. Subscribers add or remove delegates directly or by naming a
 * non-public instance method. RaiseEvent and RaiseAsyncEvent both go through InternalRaiseEvent,
 * which checks the args flags, can report to LOG_EVENTINFO and the event logger, and runs the
 * handlers once or twice depending on the preventive-check flag. It then tells OnSpyEvent whether
 * a handler cancelled.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Threading;
using ObjectStore.configuration;
namespace ObjectStore.events
{
    public class SubscriptionManager
    {
        #region membri privati
        /// <summary>
        /// A key with a null value means the name was subscribed at some point but has no handlers
        /// now; DelegateSubscriptionIsRegister treats that as not registered.
        /// </summary>
        private Dictionary<string, OTHandler> mySubscriptionList;
        private static SubscriptionManager instance;
        #endregion membri privati

        #region events
        /// <summary>
        /// Raised for each raise that found handlers, after all passes have run: sync is true only
        /// for RaiseEvent, wait echoes waitForAllComplete, and cancelled is Cancel as read at that
        /// moment.
        /// </summary>
        public delegate void SpyEventHandler(bool sync, bool wait, string name, string context, OTAppEventArgs message, bool cancelled);
        public event SpyEventHandler OnSpyEvent;
        #endregion events

        #region costruttore
        private bool logEnabled = false;

        private SubscriptionManager()
        {
            // Read once at construction, so EventLogger output for this instance depends on
            // whether the environment had a logevents key at that time.
            logEnabled = OTEnvironment.ContainsKey("logevents");
            mySubscriptionList = new Dictionary<string, OTHandler>(StringComparer.InvariantCultureIgnoreCase);
        }
        #endregion costruttore

        #region properties
        public Dictionary<string, OTHandler> SubscriptionEventList
        {
            get
            {
                return mySubscriptionList;
            }
        }

        public static SubscriptionManager Instance
        {
            get
            {
                // Creates the single instance on first access; SendEvent reads the field directly
                // and so does nothing until this getter has run once.
                if (instance == null)
                {
                    instance = new SubscriptionManager();
                }
                return instance;
            }
        }

        private static Type tDelegate = typeof(OTHandler);
        public static OTHandler GetHandler(string methodName, object target, Type tartgetType)
        {
            // Only non-public instance methods are found, so other names give null, which the Add
            // and Remove overloads reject with false; a method whose signature does not match
            // OTHandler makes CreateDelegate throw.
            MethodInfo mi = tartgetType.GetMethod(methodName, BindingFlags.Instance | BindingFlags.NonPublic);
            if (mi != null)
                return Delegate.CreateDelegate(tDelegate,
                    target, mi) as OTHandler;
            else
                return null;
        }
        #endregion properties

        #region methods
        #region raise event
        private void ASyncInvocation(OTHandler handler, OTAppEventArgs eventArgs, bool waitForAllComplete)
        {
            if (handler != null)
            {
                // Each subscriber is started on its own through BeginInvoke on the thread pool, so
                // they run at the same time and a Cancel set by one does not stop the others.
                Delegate[] invocationList = handler.GetInvocationList();
                Dictionary<IAsyncResult, OTHandler> resultlist = new Dictionary<IAsyncResult, OTHandler>();

                foreach (Delegate d in invocationList)
                {
                    OTHandler currenthanlder = d as OTHandler;
                    resultlist.Add(currenthanlder.BeginInvoke(eventArgs, null, null), currenthanlder);
                }
                // When waiting, the loop polls every 20 ms and calls EndInvoke on each finished
                // call, which rethrows that handler's exception here. It ends on a pass that finds
                // every remaining call complete. Without waiting, the method returns right after
                // starting the calls.
                if (waitForAllComplete)
                {
                    bool done = false;
                    while (!done)
                    {
                        done = true;
                        if (resultlist.Count > 0)
                            Thread.Sleep(20);
                        List<IAsyncResult> todelete = new List<IAsyncResult>();

                        foreach (IAsyncResult ar in resultlist.Keys)
                        {
                            done &= ar.IsCompleted;
                            if (ar.IsCompleted)
                            {
                                if (resultlist.ContainsKey(ar))
                                {
                                    resultlist[ar].EndInvoke(ar);
                                    todelete.Add(ar);
                                }
                            }
                        }

                        foreach (IAsyncResult ar in todelete)
                        {
                            if (ar.IsCompleted)
                                resultlist.Remove(ar);
                        }
                    }
                }
            }
        }

        private void SyncInvocation(OTHandler handler, OTAppEventArgs eventArgs)
        {
            if (handler != null)
            {
                Delegate[] invocationList = handler.GetInvocationList();
                // Handlers run in subscription order on the calling thread, and the loop stops as
                // soon as one sets Cancel, so later subscribers are not called.
                foreach (Delegate d in invocationList)
                {
                    OTHandler currenthanlder = d as OTHandler;
                    if (currenthanlder != null)
                        currenthanlder.Invoke(eventArgs);

                    if (eventArgs.Cancel)
                        return;
                }
            }
        }
        public void RaiseEvent(string eventName, OTAppEventArgs eventArgs)
        {
            InternalRaiseEvent(true, true, eventName, eventArgs);
        }

        public void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs)
        {
            RaiseAsyncEvent(eventName, eventArgs, true);
        }

        public void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs, bool waitForAllComplete)
        {
            InternalRaiseEvent(false, waitForAllComplete, eventName, eventArgs);
        }

        private void InternalRaiseEvent(bool SyncCall, bool waitForAllComplete, string eventName, OTAppEventArgs eventArgs)
        {
            // When DoIt and NeedPreventiveCheck are both false, the event is dropped before any
            // lookup, logging or spy notification.
            if (eventArgs == null)
                eventArgs = new OTAppEventArgs("SubscriptionManager");
            else if (!eventArgs.DoIt && !eventArgs.NeedPreventiveCheck)
                return;

            if (!mySubscriptionList.ContainsKey(eventName))
            {
                if (logEnabled)
                {
                    EventLogger.AddLogInfo(LogInfoType.cross_event, eventName + " - NO SUCH EVENT REGISTERED", eventArgs.Context);
                }
            }
            else
            {
                OTHandler handlers = mySubscriptionList[eventName];
                if (handlers != null)
                {
                    if (CanBeMonitor)
                    {
                        logEventMsg(eventName, eventArgs, handlers);
                    }
                    if (logEnabled)
                    {
                        EventLogger.AddLogInfo(LogInfoType.cross_event, eventName, eventArgs.Context);
                    }

                    // The check pass is always synchronous, even for an async raise, so Cancel is
                    // settled before the action pass is decided.
                    if (SyncCall || eventArgs.NeedPreventiveCheck)
                        SyncInvocation(handlers, eventArgs);
                    else
                        ASyncInvocation(handlers, eventArgs, waitForAllComplete);

                    // After an async raise that does not wait, handlers may still be running, so
                    // this reads Cancel as it stands right now.
                    if (eventArgs.Cancel == true)
                    {
                        if (OnSpyEvent != null)
                            OnSpyEvent(SyncCall, waitForAllComplete, eventName, eventArgs.Context, eventArgs, true);
                    }
                    else
                    {
                        // Example: args built with doPreventiveCheck true start with
                        // NeedPreventiveCheck true and DoIt false, and the first pass lets
                        // handlers veto by setting Cancel. Setting DoIt to true then clears
                        // NeedPreventiveCheck, and the same handlers run again to act, sync or
                        // async according to SyncCall.
                        if (eventArgs.NeedPreventiveCheck == true)
                        {
                            eventArgs.DoIt = true;
                            if (SyncCall)
                                SyncInvocation(handlers, eventArgs);
                            else
                                ASyncInvocation(handlers, eventArgs, waitForAllComplete);
                        }

                        if (OnSpyEvent != null)
                            OnSpyEvent(SyncCall, waitForAllComplete, eventName, eventArgs.Context, eventArgs, false);
                    }
                }
                else
                {
                    if (logEnabled)
                    {
                        EventLogger.AddLogInfo(LogInfoType.cross_event, eventName + " - NO HANDLERS", eventArgs.Context);
                    }
                }
            }
        }
        #endregion raise event

        #region gestione handler
        public bool AddDelegateSubscription(string eventName, OTHandler d)
        {
            if (d == null)
            {
                return false;
            }

            // An unknown name is first stored with a null delegate so that the += below has an
            // entry to combine onto.
            if (!mySubscriptionList.ContainsKey(eventName))
            {
                OTHandler otl = null;
                mySubscriptionList.Add(eventName, otl);
            }

            bool alreadySubscribed = false;
            if (mySubscriptionList[eventName] != null)
            {
                Delegate[] d2 = mySubscriptionList[eventName].GetInvocationList();
                for (int i = 0; i < d2.Length; i++)
                {
                    if (d2[i] == null)
                        continue;
                    // Delegate equality compares target and method, so subscribing the same method
                    // on the same object twice is ignored, and the call still returns true.
                    if (d2[i].Equals(d))
                    {
                        alreadySubscribed = true;
                        break;
                    }
                }
            }

            if (!alreadySubscribed)
            {
                SubscriptionEventList[eventName] +=
                d;
            }

            return true;
        }

        /// <summary>
        /// Wraps the named method as an OTHandler; if no such non-public instance method exists,
        /// the handler is null and false is returned.
        /// </summary>
        public bool AddDelegateSubscription(string eventName, string methodName, object target, Type tartgetType)
        {
            OTHandler h = GetHandler(methodName, target, tartgetType);
            return AddDelegateSubscription(eventName, h);
        }

        public bool AddDelegateSubscription(string eventName, List<OTHandler> list)
        {
            bool esito = true;
            if (list == null)
            {
                return false;
            }

            foreach (OTHandler ph in list)
            {
                // The && short-circuits, so after the first false result the rest of the list is
                // not added.
                esito = esito && AddDelegateSubscription(eventName, ph);
            }

            return esito;
        }

        public bool DelegateSubscriptionIsRegister(string eventName)
        {
            if (String.IsNullOrEmpty(eventName))
                return false;
            if (mySubscriptionList.ContainsKey(eventName) && (mySubscriptionList[eventName] != null))
                return true;
            return false;
        }

        public bool RemoveDelegateSubscription(string eventName, OTHandler d)
        {
            if (d == null)
            {
                return false;
            }

            if (mySubscriptionList.ContainsKey(eventName))
            {
                // Removing a delegate that was never subscribed leaves the entry unchanged and
                // still returns true; removing the last one sets the entry to null but keeps the
                // key.
                SubscriptionEventList[eventName] -=
                    d;
            }
            else
            {
                return false;
            }

            return true;
        }

        public bool RemoveDelegateSubscription(string eventName, string methodName, object target, Type tartgetType)
        {
            OTHandler h = GetHandler(methodName, target, tartgetType);

            return RemoveDelegateSubscription(eventName, h);
        }

        public bool RemoveDelegateSubscription(string eventName, List<OTHandler> list)
        {
            bool esito = true;
            if (list == null)
            {
                return false;
            }

            foreach (OTHandler ph in list)
            {
                esito = esito && RemoveDelegateSubscription(eventName, ph);
            }

            return esito;
        }
        #endregion gestione handler

        #region log eventi
        private void logEventMsg(string eventName, OTAppEventArgs eventArgs, OTHandler otHandler)
        {
            if (eventName == "LOG_EVENTINFO" || eventName == "LOG_ACTIONINFO")
                // to avoid loop subscription since datafiller listen for this two event
                // to log all subscribed events
                return;
            // The monitoring report is raised synchronously through RaiseEvent, so LOG_EVENTINFO
            // handlers run before the original event's own handlers.
            OTAppEventArgs args = new OTAppEventArgs("SubscriptionManager");
            args.EventData.Add("EVENT_NAME", eventName);
            args.EventData.Add("EVENT_CONTEXT", eventArgs.Context);
            args.EventData.Add("EVENT_HANDLER", otHandler);
            args.EventData.Add("EVENT_ARGS", eventArgs);

            RaiseEvent("LOG_EVENTINFO", args);
        }
        #endregion log eventi
        #endregion methods

        #region static methods
        /// <summary>
        /// Raise for callers that hold only a dictionary, which becomes EventData, so values
        /// written by handlers are visible to the caller afterwards. It raises synchronously, and
        /// only when the manager already exists and the name has an entry.
        /// </summary>
        public static void SendEvent(string sender, string eventname, ref Dictionary<string, object> dictionary)
        {
            OTAppEventArgs args = null;
            SubscriptionManager mgr = null;
            if (instance != null)
            {
                mgr = instance;
                args = new OTAppEventArgs(sender, dictionary, null);
                if (mgr != null)
                    if (mgr.mySubscriptionList.ContainsKey(eventname))
                        mgr.RaiseEvent(eventname, args);
            }
        }
        #endregion stati methods

        private bool logMonitor = false;

        /// <summary>
        /// if someone has to monitor each event subscription
        /// is necessary to activate the flag CanBeMonitor
        /// </summary>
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
    }
}
