/*
 * Carries one raised event's data to its handlers: the raising context, a case-insensitive
 * name-to-value dictionary, an arbitrary payload, and flags that drive the subscription manager's
 * two-pass check-then-act raise. The DoIt and NeedPreventiveCheck setters keep the two flags
 * opposite. Cancel is public so that any handler can stop further processing.
 */
using System;
using System.Collections.Generic;

namespace ObjectStore.events
{
    public class OTAppEventArgs : EventArgs
    {
        string raisingcontext = String.Empty;
        Dictionary<string, object> eventdata = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);
        Object payload = null;

        bool needPreventiveCheck = false;
        bool doit = true;
        private bool cancel = false;

        public OTAppEventArgs(string raisingContext, Dictionary<string, object> data, Object payload, bool doPreventiveCheck)
            : base()
        {
            raisingcontext = raisingContext;
            this.payload = payload;
            // This goes through the property, so true also forces DoIt to false; the default false
            // leaves DoIt at its initial true.
            NeedPreventiveCheck = doPreventiveCheck;

            // Without a dictionary, a new case-insensitive one is created. A caller's dictionary
            // is used as it is, keeping its own comparer, so anything handlers write into
            // EventData changes the caller's object.
            if (data == null)
                data = new Dictionary<string, object>(StringComparer.InvariantCultureIgnoreCase);

            if (data != null)
                eventdata = data;
        }

        public OTAppEventArgs(string raisingContext, Dictionary<string, object> data, Object payload)
            : this(raisingContext, data, payload, false)
        {

        }

        public OTAppEventArgs(string raisingContext, Object payload)
            : this(raisingContext, null, payload, false)
        {

        }
        public OTAppEventArgs(string raisingContext)
            : this(raisingContext, null, null, false)
        {

        }

        /// <summary>
        /// the context with wich the handler has been generated
        /// </summary>
        public string Context { get { return raisingcontext; } }

        /// <summary>
        /// a generic data holder usefull to treasfer information from a subscriber to another
        /// </summary>
        public Object Payload { get { return payload; } }

        public Dictionary<string, object> EventData { get { return eventdata; } }

        public bool DoIt
        {
            get
            {
                return doit;
            }
            internal set
            {
                doit = value;
                // Turning DoIt on ends the check pass. Setting it to false leaves
                // NeedPreventiveCheck unchanged, so both can end up false, and the manager then
                // skips the event entirely.
                if (doit)
                    needPreventiveCheck = false;
            }
        }

        public bool NeedPreventiveCheck
        {
            get
            {
                return needPreventiveCheck;
            }
            internal set
            {
                needPreventiveCheck = value;
                if (needPreventiveCheck)
                    doit = false;
            }
        }

        public bool Cancel
        {
            get
            {
                return cancel;
            }
            set
            {
                cancel = value;
            }
        }
    }
}
