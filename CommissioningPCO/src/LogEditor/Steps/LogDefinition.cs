/*
 * Wizard step that edits one LogData object. ShowStep fills the controls from it, or defaults to
 * an event log when it has no name, and picks the next step. The radio buttons switch the next
 * step and enable or disable the record-count box. ValidateStep checks the inputs, writes them
 * back into the same LogData and rejects names found in the list given through VarList. Load
 * applies translated captions, and OnHelp opens the wizard help page when a help path was set.
 */
using CommissioningCommon;
using OTWizard;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommissioningPCO.LogEditor.Steps
{
    [DesignerCategory("UserControl")]
    public partial class LogDefinition : BaseInteriorStep
    {
        #region Variables

        /// <summary>
        /// variable containing log data
        /// </summary>
        private LogData logData;

        /// <summary>
        /// variable containing the names of variables (Logs and Aggregators)
        /// </summary>
        private List<string> varList;

        /// <summary>
        /// path to the help directory
        /// </summary>
        private string helpPath = "";

        #endregion

        #region Constructor

        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="log">the <see cref="LogData"/> containing the log data</param>
        public LogDefinition(LogData log)
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition Created");

            InitializeComponent();
            // ShowStep reads logData to fill the form, and saveNewLogValues writes the form's
            // values back into it.
            logData = log;
        }

        #endregion

        #region Properties

        /// <summary>
        /// varList
        /// </summary>
        public List<string> VarList
        {
            set
            {
                // When this is never set, varList stays null and ValidateStep skips the
                // duplicate-name check.
                varList = value;
            }
        }

        /// <summary>
        /// help path
        /// </summary>
        public string HelpPath
        {
            set
            {
                // While this stays empty, OnHelp opens nothing.
                helpPath = value;
            }
        }

        #endregion

        #region Private Methods

        private void LogDefinition_ShowStep(object sender, ShowStepEventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.LogDefinition_ShowStep");

            // From this step only Next is offered; Back and Finish are turned off.
            Wizard.BackEnabled = false;
            Wizard.NextEnabled = true;
            Wizard.FinishEnabled = false;

            // With a null LogName the form defaults to an event log; otherwise it is refilled from
            // logData.
            if (logData.LogName != null)
            {
                // A LogType other than "E" or "F" leaves both buttons as they were, and the
                // NextStep choice below then follows whichever button is checked.
                if (logData.LogType == "E")
                {
                    // Checking a button raises its CheckedChanged handler, which also sets
                    // NextStep and enables or disables tbxNumRec.
                    rbnEventType.Checked = true;
                    tbxNumRec.Text = logData.NumberRecordsGuaranteed.ToString();
                }
                else if (logData.LogType == "F")
                {
                    rbnFreqType.Checked = true;
                }
                tbxLogName.Text = logData.LogName;
            }
            else
            {
                rbnEventType.Checked = true;
            }
            
            // NextStep is set again here because CheckedChanged does not fire when the button was
            // already checked.
            if (rbnEventType.Checked)
            {
                NextStep = "EventsSelection";
            }
            else if (rbnFreqType.Checked)
            {
                NextStep = "FrequencySelection";
            }
        }

        private void rbnEventType_CheckedChanged(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.rbnEventType_CheckedChanged");

            // Both buttons raise CheckedChanged on a switch; acting only on the newly checked one
            // stops the unchecked button from overriding NextStep.
            if (rbnEventType.Checked)
            {
                NextStep = "EventsSelection";
                // The guaranteed record count applies only to event logs, so the box is enabled
                // here and disabled for frequency logs.
                tbxNumRec.Enabled = true;
            }
        }

        private void rbnFreqType_CheckedChanged(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.rbnFreqType_CheckedChanged");

            if (rbnFreqType.Checked)
            {
                NextStep = "FrequencySelection";
                tbxNumRec.Enabled = false;
            }
        }

        private void LogDefinition_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Cancelling the wizard skips all checks, so invalid input cannot block closing.
            if (Wizard.DialogResult == DialogResult.Cancel) return;

            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.LogDefinition_ValidateStep");

            System.Text.StringBuilder sb = new System.Text.StringBuilder();

            // The limit is checked before saveNewLogValues pads odd-length names, so a
            // 39-character name passes here and becomes 40 characters.
            if (tbxLogName.Text.Length > 40)
            {
                if (sb.Length > 0) sb.Append("\r\n");
                string s = T.Get("%LOGEDITOR.LOGNAMEMAX%", "Log name max length is 40 characters");
                sb.Append(s);
                if (sb.Length > 0)
                    MessageBox.Show(sb.ToString(), T.Get("%LOGEDITOR.VALIDATE%", "Data Validation"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                // Setting Cancel keeps the wizard on this step; each failed check shows its own
                // warning and returns, so only the first problem is reported.
                e.Cancel = true;
                return;
            }
           
            // IsNumeric accepts the Int16 range while saveNewLogValues converts to UInt16, so "-5"
            // passes here but is rejected there; frequency logs skip this check.
            if (rbnEventType.Checked && IsNumeric(tbxNumRec.Text) == false)
            {
                if (sb.Length > 0) sb.Append("\r\n");
                string s = T.Get("%LOGEDITOR.NRRECNUMERIC%", "Number of records field must be numeric");
                sb.Append(s);
                if (sb.Length > 0)
                    MessageBox.Show(sb.ToString(), T.Get("%LOGEDITOR.VALIDATE%", "Data Validation"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                e.Cancel = true;
                return;
            }

            // saveNewLogValues writes into logData before the duplicate check, so the name
            // compared next already carries any padding dot.
            if (!saveNewLogValues())
            {
                e.Cancel = true;
                return;
            }

            if (varList != null)
            {
                // The match is exact and case-sensitive, since List.Contains uses the string's
                // default equality.
                if (varList.Contains(tbxLogName.Text))
                {
                    MessageBox.Show(T.Get("%LOGEDITOR.NAMEALREADYEXIST%", "Name already exist. Try an other one."), T.Get("%LOGEDITOR.VALIDATE%", "Data Validation"),
                        System.Windows.Forms.MessageBoxButtons.OK,
                        System.Windows.Forms.MessageBoxIcon.Warning);
                    e.Cancel = true;
                }
            }
        }

        private void LogDefinition_Load(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.LogDefinition_Load");
            // Replaces the designer's placeholder captions with translated texts.
            InitLang();
        }

        /// <summary>
        /// Check if the string contains a number
        /// </summary>
        /// <param name="numero">string to check</param>
        /// <returns>true if the string is a number</returns>
        public bool IsNumeric(string numero)
        {
            try
            {
                // Int16.Parse accepts -32768 to 32767 with an optional sign and surrounding white
                // space; "40000" overflows and "" fails the format, and both give false.
                Int16.Parse(numero);
                return true;
            }
            catch (System.FormatException)
            {
                return false;
            }
            catch (Exception)
            {
                // This catch covers OverflowException and ArgumentNullException, so null input
                // also returns false.
                return false;
            }
        }

        /// <summary>
        /// update the internal <see cref="LogData"/> with the values of the form
        /// </summary>
        /// <returns>true if the update was sucessful</returns>
        private bool saveNewLogValues()
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.saveNewLogValues");

            // Integer division drops the remainder: for "Log" (3 chars), 3/2*2 = 2 differs from 3,
            // so it becomes "Log."; the text box itself is updated, so the user sees the dot.
            try
            {
                // the internal log works only for multiple of 2
                if ((tbxLogName.Text.Length / 2) * 2 != tbxLogName.Text.Length)
                    tbxLogName.Text = tbxLogName.Text + ".";

                logData.LogName = tbxLogName.Text;

                if (rbnEventType.Checked)
                {
                    logData.LogType = "E";
                    // A negative count that IsNumeric accepted throws OverflowException here and
                    // lands in the catch below.
                    logData.NumberRecordsGuaranteed = Convert.ToUInt16(tbxNumRec.Text);                    
                }
                else
                {
                    logData.LogType = "F";
                }
            }
            catch (Exception ex)
            {
                // Returning false makes ValidateStep cancel the step; fields assigned before the
                // exception keep their new values.
                MessageBox.Show("Function saveNewLogValues: " + ex.Message);
                return false;
            }
            return true;
        }

        protected override void OnHelp()
        {
            if (helpPath != "")
            {
                HelpContainingForm frmUsingHtmlHelpViewerControl = new HelpContainingForm();
                // The help window is shown modeless, so the wizard stays usable while it is open.
                frmUsingHtmlHelpViewerControl.UrlString = System.IO.Path.Combine(helpPath, "Wizard.htm");
                frmUsingHtmlHelpViewerControl.Show();
            }
        }

        #endregion

        #region Language

        private void InitLang()
        {
            Util.LogIt(Util.LogLevel.Debug, "LogDefinition.InitLang");
            grpType.Text = T.Get("%LOGEDITOR.LOGTYPE%", "Log Type");
            rbnFreqType.Text = T.Get("%LOGEDITOR.FREQ%", "Frequency");
            rbnEventType.Text = T.Get("%LOGEDITOR.EVENT%", "Event");
            lblLogName.Text = T.Get("%LOGEDITOR.LOGNAME%", "Log name");
            lblNumRec.Text = T.Get("%LOGEDITOR.NRRECGUARANTEED%", "Number of Records Guaranteed");

            this.StepDescription = T.Get("%LOGEDITOR.STEP_DESCRFEATURES%", "Definition Of Principal Log Features");
            this.StepShortTitle = T.Get("%LOGEDITOR.STEP_SHORTFEATURES%", "Log Features");
            // StepTitle reuses the short-title key, so both titles show the same text.
            this.StepTitle = T.Get("%LOGEDITOR.STEP_SHORTFEATURES%", "Log Features");
        }

        #endregion
    }
}
