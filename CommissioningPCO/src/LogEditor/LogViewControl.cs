/*
 * Fills the panel's labels and progress bar from one LogData, turning stored codes into readable
 * text. The constructor shows a blank log so the designer placeholders never appear at run time.
 * Each ShowRowInfo call builds a fresh public-variable map from ConfigStore.FilePVTPath, used only
 * to turn the stop event ID into a variable name. Every caption comes from T.Get with a key and a
 * fallback format.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using CommissioningPCO;

using static LogicPCO.Config;

namespace CommissioningPCO.LogEditor
{
    public partial class LogViewControl : UserControl
    {
        /// <summary>
        /// ShowRowInfo compares log.LogType against these two codes; any other value leaves the
        /// type text empty.
        /// </summary>
        public const string LOGTYPE_EVENT = "E";
        public const string LOGTYPE_FREQ = "F";

        public LogViewControl()
        {
            InitializeComponent();

            if (!DesignMode)
            {
                // The placeholder log has empty strings and zero counts, so the labels read as
                // zeros and blanks instead of "*Name" and the like.
                ShowRowInfo(new LogData("", "", 0, 0, 0, 0, 0, "", 0, new List<ushort>()));
            }
        }

        public void ShowRowInfo(LogData log)
        {
            PublicVarManager objectsPublicVars = null;
            Dictionary<ushort, PublicVariableData> publicVarsByID = null;
                      
            objectsPublicVars = new PublicVarManager(ConfigStore.FilePVTPath);
            publicVarsByID = objectsPublicVars.GetPublicVariables();

            lblName.Text = string.Format( T.Get("%COMMON.LOG_NAME%", "Name : {0}"), log.LogName);
            
            if (log.LogType == LOGTYPE_EVENT)
                lblType.Text = string.Format(T.Get("%COMMON.LOG_TYPE%", "Type : {0}",
                                             T.Get("%COMMON.LOG_TYPE_EVENT%", "event log")));
            else if (log.LogType == LOGTYPE_FREQ)
                lblType.Text = string.Format(T.Get("%COMMON.LOG_TYPE%", "Type : {0}",
                                             T.Get("%COMMON.LOG_TYPE_FREQ%", "frequency log")));
            else
                lblType.Text = string.Format(T.Get("%COMMON.LOG_TYPE%", "Type : {0}",
                                             ""));

            lblNumVars.Text = string.Format( 
                T.Get("%COMMON.LOG_LOGGEDVARS%", "Logged Variables : {0}"), 
                log.NumberVars );

            lblNumEvents.Text = string.Format( T.Get("%COMMON.LOG_NREVENTS%", "Number Events : {0}"), log.NumberEvents );
            
            
            lblNumberRec.Text = string.Format(
                T.Get("%COMMON.LOG_NRGARANTRECS%", "Number Garanteed Records : {0}"), 
                    log.NumberRecordsGuaranteed
            );

            lblSampleTime.Text = string.Format( T.Get("%COMMON.LOG_SAMPLETIME%", "Sample Time : {0}"), log.SampleTime );
            lblTotalTime.Text = string.Format( T.Get("%COMMON.LOG_TOTALTIME%", "Total Time : {0}"), log.TotalTime );
            
            
            // Null, empty and "0" all mean no stop event. Anything else is parsed as a ushort ID:
            // "12" looks up key 12, and an ID missing from the map shows the fallback text.
            // Non-numeric text or a value above 65535 makes Convert.ToUInt16 throw.
            if (log.StopEvent != null && log.StopEvent != "" && log.StopEvent != "0")
            {
                lblStopEvent.Text = string.Format(
                    T.Get("%COMMON.LOG_STOPEVENT%", "Stop Event : {0}"),
                    (publicVarsByID != null && publicVarsByID.ContainsKey(Convert.ToUInt16(log.StopEvent)) ?
                        publicVarsByID[Convert.ToUInt16(log.StopEvent)].VARPUB_STRINGA :
                        "UNKNOWN STOP EVENT!")
                    );
            }
            else
            {
                lblStopEvent.Text = string.Format(
                    T.Get("%COMMON.LOG_STOPEVENT%", "Stop Event : {0}"),                    
                        ""
                    );
            }

            lblStoredMemory.Text = T.Get("%COMMON.LOG_STOREDMEM%", "Stored Memory");
            // ProgressBar.Value throws outside Minimum..Maximum (0..100 by default), so
            // StoredMemory is treated as a percentage: 42 fills the bar to 42 and shows "42%".
            prbStoredMemory.Value = log.StoredMemory;
            lblValue.Text = log.StoredMemory.ToString() + '%';
        }
    }
}
