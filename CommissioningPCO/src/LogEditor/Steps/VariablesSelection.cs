#region File Information
//-----------------------------------------------------------------------------
//
//  METROPOLIS Project Engineering.
//
//  Module name: "VariablesSelection.cs"
//  Created on: 19/12/2007
//
//  Filename: VariablesSelection.cs
//
//  Description: Contain the VariablesSelection 
//  object definition.
// 
//  Since version: 1.5.0
//
//-----------------------------------------------------------------------------
#endregion

using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

using CommissioningCommon;
using LogicPCO;

namespace CommissioningPCO.LogEditor.Steps
{
    [System.ComponentModel.DesignerCategory("UserControl")]
    public class VariablesSelection : OTWizard.BaseInteriorStep
    {
        #region Fields
        /// <summary>
        /// Log definition shared with the wizard's other steps. This step reads LogType and
        /// logEvents, adds and removes variable ids in logVariables, and writes NumberVars when the
        /// step is validated.
        /// </summary>
        private LogData logData;
        /// <summary>
        /// Built once in the constructor from the configured PVT file path, then used to refill the
        /// grid each time the step is shown.
        /// </summary>
        private PublicVarManager publicVarManager;
        private System.ComponentModel.IContainer components;
        private VarListStepControl usrVarList;
        private TextBox tbxNumSelVariables;
        private Label lblPercentage;
        private ProgressBar meter;
        private string helpPath = "";
        /// <summary>
        /// Holds the last font this control created for the percentage label, so SetPercentageFont
        /// can dispose it when a new one replaces it.
        /// </summary>
        private Font percentageFont;
        #endregion

        #region Properties
        /// <summary>
        /// An empty value, which is the default, makes OnHelp do nothing.
        /// </summary>
        public string HelpPath
        {
            set { helpPath = value; }
        }
        #endregion

        #region Constructor
        public VariablesSelection(LogData log)
        {
            Util.LogIt(Util.LogLevel.LOG_VERBOSE, "VariablesSelection Created");
            
            logData = log; 
            publicVarManager = new PublicVarManager(LogicPCO.Config.ConfigStore.FilePVTPath);
            
            // This creates the controls and wires the event handlers, so it must run before
            // tbxNumSelVariables is touched below.
            InitializeComponent();

            // The count starts at "0" so that ValidateStep parses a number even if the grid never
            // reports a selection.
            tbxNumSelVariables.Text = "0";
        }
        #endregion

        #region Events of the step
        private void VariablesSelection_ShowStep(object sender, OTWizard.ShowStepEventArgs e)
        {
            Util.LogIt(Util.LogLevel.LOG_VERBOSE, "VariablesSelection.VariablesSelection_ShowStep");

            Wizard.BackEnabled = true;
            // Next stays off because the wizard ends here through Finish. Finish is enabled only
            // when CanGoNext holds and the estimated flash use is at most 100 percent.
            Wizard.NextEnabled = false;

            int percent = CalculateMemory();
            Wizard.FinishEnabled = (CanGoNext() && (percent<=100));

            // Back leads to the step that matches the log type. Any other LogType leaves
            // PreviousStep unchanged.
            if (logData.LogType == "E")
                PreviousStep = "EventsSelection";
            else if (logData.LogType == "F")
                PreviousStep = "FrequencySelection";

            // The table is rebuilt from publicVarManager on every show, and then rows already in
            // logVariables are marked. This way, returning to the step still shows earlier
            // choices.
            usrVarList.InitTable();
            usrVarList.FillTable(publicVarManager);
            usrVarList.ResizeGrid();
            //Evidenzio le variabili gi? inserite nel log
            if (logData.logVariables != null)
                usrVarList.UpdateVarRowStatus(logData.logVariables);
        }


        private void VariablesSelection_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {

            Dictionary<ushort, PublicVariableData> unitArray = usrVarList.PublicVarList;
            Util.LogIt(Util.LogLevel.LOG_VERBOSE, "VariablesSelection.VariablesSelection_ValidateStep");
            // The textbox holds the count last reported by the grid through OnSelectedVariable or
            // OnUpdateTable.
            logData.NumberVars = Convert.ToInt32(tbxNumSelVariables.Text);
        }
        #endregion

        #region Control events
        /// <summary>
        /// sender carries the variable id, converted to ushort, and num carries the new selected
        /// count. The id is added or removed according to the row's SELECTED flag, then flash use
        /// and the Finish state are recomputed.
        /// </summary>
        private void usrVarList_OnSelectedVariable(object sender, int num)
        {
            Util.LogIt(Util.LogLevel.LOG_VERBOSE, "VariablesSelection.usrVarList_OnSelectedVariable");

            tbxNumSelVariables.Text = num.ToString();

            if (logData.logVariables == null)
                logData.logVariables = new List<ushort>();

            if (usrVarList.PublicVarList[Convert.ToUInt16(sender)].SELECTED)
                logData.logVariables.Add(Convert.ToUInt16(sender));
            else
                logData.logVariables.Remove(Convert.ToUInt16(sender));


            int percent = CalculateMemory();
            Wizard.FinishEnabled = (CanGoNext() && (percent <= 100));
          
        }
        /// <summary>
        /// Asks LogManager for the flash space the current log needs, as a percent. The meter is
        /// capped at 100 because a ProgressBar rejects a Value above its Maximum, which is left at
        /// the default of 100. For example, 130 gives a full meter and a dark red, bold "130%"
        /// label.
        /// </summary>
        private int CalculateMemory()
        {
            int percent=0;
            LogManager.CalcolaIngombroFlash(ref logData, ref percent);
            if (percent > 100)
            {
                meter.Value = 100;
                this.lblPercentage.Text = percent.ToString() + "%";
                this.lblPercentage.ForeColor = Color.DarkRed;
                SetPercentageFont(FontStyle.Bold);

            }
            else
            {
                meter.Value = percent;
                this.lblPercentage.Text = percent.ToString() + "%";
                this.lblPercentage.ForeColor = Color.Black;
                SetPercentageFont(FontStyle.Regular);
            }
            return percent;

        }
        private void SetPercentageFont(FontStyle style)
        {
            // The first call finds oldFont null, so the label's designer font is replaced but not
            // disposed. Later calls dispose only fonts this method made.
            Font oldFont = percentageFont;
            percentageFont = new Font(lblPercentage.Font, style);
            this.lblPercentage.Font = percentageFont;
            if (oldFont != null)
                oldFont.Dispose();
        }
        /// <summary>
        /// Event logs need at least one event and one variable, and frequency logs need at least
        /// one variable. Any other LogType yields true.
        /// </summary>
        private bool CanGoNext()
        {
            bool result = true;

            if (logData.LogType == "E")
            {
                if ((logData.logEvents == null) ||
                    (logData.logVariables == null) ||
                    (logData.logEvents.Count == 0) ||
                    (logData.logVariables.Count == 0))
                    result = false;
            }
            else if (logData.LogType == "F")
            {
                if ((logData.logVariables == null) ||
                    (logData.logVariables.Count == 0))
                    result = false;
            }
            return result;
        }

        /// <summary>
        /// Sent when the grid refreshes its table. It updates only the displayed count, not
        /// logVariables.
        /// </summary>
        private void usrVarList_OnUpdateTable(int num)
        {
            tbxNumSelVariables.Text = num.ToString();
        }
        #endregion

        #region Form events
        private void VariablesSelection_Load(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.LOG_VERBOSE, "VariablesSelection.VariablesSelection_Load");

            InitLang();

        }
       #endregion

        #region Implementation
        private void InitLang()
        {
            Util.LogIt(Util.LogLevel.LOG_VERBOSE, "VariablesSelection.InitLang");

            this.StepDescription = T.Get("%LOGEDITOR.STEP_DESCRVARS%", "Selection of variables");
            this.StepShortTitle = T.Get("%LOGEDITOR.STEP_SHORTVARS%", "Variables");
            // StepTitle and StepShortTitle share the same text key.
            this.StepTitle = T.Get("%LOGEDITOR.STEP_SHORTVARS%", "Variables");

        }

        /// <summary>
        /// Opens Wizard.htm under helpPath in a new help form.
        /// </summary>
        protected override void OnHelp()
        {
            if (helpPath != "")
            {
                HelpContainingForm help = new HelpContainingForm();
                help.UrlString = Path.Combine(helpPath, "Wizard.htm");
                help.Show();
            }
        }
        #endregion

        #region Component Designer generated code
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: the grid is at the top left, the count box to its right, and the meter and
        /// percentage label below the grid. The grid events and the ShowStep, ValidateStep and Load
        /// handlers are hooked up here.
        /// </summary>
        private void InitializeComponent()
        {
            this.tbxNumSelVariables = new System.Windows.Forms.TextBox();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.meter = new System.Windows.Forms.ProgressBar();
            this.usrVarList = new VarListStepControl();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Text = "*Selection Of Variables";
            // 
            // tbxNumSelVariables
            // 
            this.tbxNumSelVariables.Location = new System.Drawing.Point(464, 8);
            this.tbxNumSelVariables.Name = "tbxNumSelVariables";
            this.tbxNumSelVariables.ReadOnly = true;
            this.tbxNumSelVariables.Size = new System.Drawing.Size(40, 20);
            this.tbxNumSelVariables.TabIndex = 2;
            // 
            // lblPercentage
            // 
            this.lblPercentage.Location = new System.Drawing.Point(400, 262);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(50, 14);
            this.lblPercentage.TabIndex = 7;
            this.lblPercentage.Text = "*100%";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // meter
            // 
            this.meter.Location = new System.Drawing.Point(1, 262);
            this.meter.Name = "meter";
            this.meter.Size = new System.Drawing.Size(393, 14);
            this.meter.Step = 1;
            this.meter.TabIndex = 6;
            // 
            // usrVarList
            // 
            this.usrVarList.Location = new System.Drawing.Point(0, 0);
            this.usrVarList.Name = "usrVarList";
            this.usrVarList.PublicVarList = null;
            this.usrVarList.Size = new System.Drawing.Size(450, 259);
            this.usrVarList.TabIndex = 1;
            this.usrVarList.OnSelectedVariable += new VarListStepControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
            this.usrVarList.OnUpdateTable += new VarListStepControl.OnUpdateTableDelegate(this.usrVarList_OnUpdateTable);
            // 
            // VariablesSelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.meter);
            this.Controls.Add(this.tbxNumSelVariables);
            this.Controls.Add(this.usrVarList);
            this.Name = "VariablesSelection";
            this.Size = new System.Drawing.Size(472, 350);
            this.StepDescription = "*Selection Of Variables";
            this.StepShortTitle = "*Variables Selection";
            this.StepTitle = "*Variables Selection";
            this.ShowStep += new OTWizard.ShowStepEventHandler(this.VariablesSelection_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.VariablesSelection_ValidateStep);
            this.Load += new System.EventHandler(this.VariablesSelection_Load);
            this.Controls.SetChildIndex(this.usrVarList, 0);
            this.Controls.SetChildIndex(this.tbxNumSelVariables, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.meter, 0);
            this.Controls.SetChildIndex(this.lblPercentage, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

    }
}
