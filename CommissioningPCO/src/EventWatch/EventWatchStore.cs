/*
 * Collects snapshots of watched variables each time the variable manager signals a new event
 * sample, and holds them until a consumer drains them. The handler queues one EventVar per watched
 * variable, then a null entry that closes the sample, and raises OnNewDataAvailable. GetNewData
 * empties that queue into both its result and a growing history list. Dispose detaches the handler
 * from the manager.
 */
using System;
using System.Collections.Generic;
using CommissioningCommon;

namespace CommissioningPCO.EventWatch
{
    /// <summary>
    /// Read-only record of one variable reading: its name, sample time, numeric value and display
    /// format.
    /// </summary>
    public class EventVar
    {
        private DateTime time;

        public DateTime Time
        {
            get { return time; }
        }
        private string name;

        public string Name
        {
            get { return name; }
        }
        private double val;

        public double Val
        {
            get { return val; }
        }

        private string format;

        public string Format
        {
            get { return format; }
        }

        public EventVar(string name, DateTime time, double val, string format)
        {
            this.name = name;
            this.time = time;
            this.val = val;
            this.format = format;
        }
    }

    public class EventWatchStore : IDisposable
    {
        public delegate void OnNewDataAvailableDelegate();
        public event OnNewDataAvailableDelegate OnNewDataAvailable;

        private List<EventVar> storage;
        /// <summary>
        /// Holds samples not yet returned by GetNewData; a null entry marks the end of each event
        /// sample.
        /// </summary>
        private Queue<EventVar> buffer;
        private IVarManager varManager;

        public EventWatchStore(IVarManager varManager)
        {
            Util.LogIt(Util.LogLevel.Debug, "EventWatchStore Constructor");
            this.storage = new List<EventVar>();
            this.buffer = new Queue<EventVar>();
            this.varManager = varManager;
            this.varManager.OnNewEventSampleArrived += new OnNewEventSampleArrivedDelegate(varManager_OnNewEventSampleArrived);
        }

        /// <summary>
        /// Returns the live list rather than a copy, so the caller sees later additions and
        /// ResetStorage clears it.
        /// </summary>
        public List<EventVar> GetStorage()
        {
            return this.storage;
        }

        /// <summary>
        /// Drains the buffer in arrival order, null markers included. For example, two watched
        /// variables give A, B, null, and all three go into both the result and storage.
        /// </summary>
        public List<EventVar> GetNewData()
        {
            List<EventVar> newData = new List<EventVar>();
            while (this.buffer.Count > 0)
            {
                EventVar eventVar = this.buffer.Dequeue();
                newData.Add(eventVar);
                this.storage.Add(eventVar);
            }
            return newData;
        }

        public void ResetStorage()
        {
            this.storage.Clear();
            this.buffer.Clear();
        }

        private void varManager_OnNewEventSampleArrived()
        {
            bool newValues = false;
            foreach (VariableData variable in this.varManager.GetVariables().Values)
            {
                if (variable.EventWatched)
                {
                    // DateTime.Now is read once per variable, so times within one sample can
                    // differ slightly.
                    this.buffer.Enqueue(
                        new EventVar(
                            variable.Name,
                            DateTime.Now,
                            variable.GetDoubleValue(variable.ReadValueG.GetValue(variable)),
                            variable.ViewFormat));
                    newValues = true;
                }
            }

            if (newValues)
            {
                // Added only when at least one variable is watched, so an empty sample leaves no
                // marker and raises no event.
                this.buffer.Enqueue(null);
                if (this.OnNewDataAvailable != null)
                {
                    this.OnNewDataAvailable();
                }
            }
        }

        public void Dispose()
        {
            // Removing a newly built delegate works because delegates compare equal by target and
            // method.
            this.varManager.OnNewEventSampleArrived -= new OnNewEventSampleArrivedDelegate(varManager_OnNewEventSampleArrived);
        }
    }
}
