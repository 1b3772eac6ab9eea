/*
 * Holds one log definition: its name, its type, its sizing numbers, the codes of its logged
 * variables and, for event logs, its event codes. Clone gives the editor an independent copy whose
 * lists can be changed without touching the original.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing.Printing;
using GUIEngine.WorkBench;
using ObjectStore;
using ObjectStore.ui;
using CommissioningCommon;
using OTWizard;

namespace CommissioningPCO.LogEditor
{
public class LogData : ICloneable
{
    public string LogName;
    public string LogType;
    public ushort NumberRecordsGuaranteed;
    public int NumberVars;
    public int NumberEvents;
    public int SampleTime;
    public int TotalTime;
    public string StopEvent;
    public int StoredMemory;
    /// <summary>
    /// These lists hold variable codes and event codes. logEvents is set only by the
    /// eleven-argument constructor and stays null otherwise.
    /// </summary>
    public List<UInt16> logVariables;
    public List<UInt16> logEvents;


    /// <summary>An empty log definition, which the new-LEF wizard fills; with no name its first step offers an event log.</summary>
    public LogData() : this(null, "", 0, 0, 0, 0, 0, "", 0, new List<UInt16>()) { }

    /// <summary>
    /// This constructor keeps the given list by reference and leaves logEvents null, so it suits
    /// logs that are not of type "E".
    /// </summary>
    public LogData(string LogName, string LogType, UInt16 NumberRecordsGuaranteed, int NumberVars, int NumberEvents, int SampleTime, int TotalTime, string StopEvent, int StoredMemory, List<UInt16> logVars)
    {
        this.LogName = LogName;
        this.LogType = LogType;
        this.NumberRecordsGuaranteed = NumberRecordsGuaranteed;
        this.NumberVars = NumberVars;
        this.NumberEvents = NumberEvents;
        this.SampleTime = SampleTime;
        this.TotalTime = TotalTime;
        this.StopEvent = StopEvent;
        this.StoredMemory = StoredMemory;
        logVariables = logVars;
    }

    public LogData(string LogName, string LogType, UInt16 NumberRecordsGuaranteed, int NumberVars, int NumberEvents, int SampleTime, int TotalTime, string StopEvent, int StoredMemory, List<UInt16> logVars, List<ushort> logEvents)
    {
        this.LogName = LogName;
        this.LogType = LogType;
        this.NumberRecordsGuaranteed = NumberRecordsGuaranteed;
        this.NumberVars = NumberVars;
        this.NumberEvents = NumberEvents;
        this.SampleTime = SampleTime;
        this.TotalTime = TotalTime;
        this.StopEvent = StopEvent;
        this.StoredMemory = StoredMemory;
        logVariables = logVars;
        this.logEvents = logEvents;
    }

    /// <summary>
    /// LogName, LogType and logVariables must be non-null, because each of them is dereferenced
    /// here. Both lists are copied into new List instances, so adding codes to the clone leaves the
    /// original unchanged, and a null StopEvent comes back as "".
    /// </summary>
    public object Clone()
    {
        // Only logs of type "E" get their event list copied; every other type produces a clone
        // with logEvents null.
        if (LogType == "E")
        {
            return new LogData(LogName.Clone().ToString(), LogType.Clone().ToString(), NumberRecordsGuaranteed, NumberVars, NumberEvents,
                              SampleTime, TotalTime, StopEvent != null ? StopEvent.Clone().ToString() : "",
                              StoredMemory, new List<UInt16>(logVariables), new List<UInt16>(logEvents));
                    
        }
        else
        {
            return new LogData(LogName.Clone().ToString(), LogType.Clone().ToString(), NumberRecordsGuaranteed, NumberVars, NumberEvents,
                               SampleTime, TotalTime,  StopEvent != null ? StopEvent.Clone().ToString() : "",
                               StoredMemory, new List<UInt16>(logVariables));
        }
    }
}
}
