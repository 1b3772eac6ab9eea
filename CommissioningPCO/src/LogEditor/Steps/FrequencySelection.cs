/*
 * Lets the user edit a log's sampling interval and total duration as years, months, days, hours,
 * minutes and seconds, and choose its stop event from a combo box. The constructor splits the
 * log's stored second counts into those six parts to fill the text boxes, then binds the combo box
 * to a table built from the public variable list. Every later edit is summed back into seconds and
 * written straight into logData, after which the flash occupation bar is recomputed from it. The
 * initializing flag blocks those write-backs while the boxes are first filled, and leaving the
 * step saves the values once more.
 */
#region Using directives

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using CommissioningCommon;
using OTWizard;

#endregion

namespace CommissioningPCO.LogEditor.Steps
{
    /// <summary>
    /// The wizard step that allows the user to edit the Log's Sample and Total times and to select the log's stop event
    /// </summary>
    [DesignerCategory("UserControl")]
    public class FrequencySelection : BaseInteriorStep
    {
        #region UI
        private GroupBox grbSampleTime;
		private System.ComponentModel.IContainer components;
		private GroupBox grbTotalTime;

		private GroupBox grbStopEvent;
		private ComboBox cbxStopEvent;
        private Label lblSampleYears;
        private TextBox tbxSampleYears;
        private Label lblSampleDays;
        private TextBox tbxSampleDays;
        private Label lblSampleMonths;
        private TextBox tbxSampleMonths;
        private Label lblSampleSeconds;
        private TextBox tbxSampleSeconds;
        private Label lblSampleMinutes;
        private TextBox tbxSampleMinutes;
        private Label lblSampleHours;
        private TextBox tbxSampleHours;
        private TextBox tbxTotalYears;
        private Label lblTotalMinutes;
        private TextBox tbxTotalMinutes;
        private Label lblTotalHours;
        private TextBox tbxTotalHours;
        private Label lblTotalDays;
        private TextBox tbxTotalDays;
        private Label lblTotalMonths;
        private TextBox tbxTotalMonths;
        private Label lblTotalYears;
        private Label lblTotalSeconds;
        private TextBox tbxTotalSeconds;
        private ProgressBar meter;
        private Label lblPercentage;
        #endregion

        #region Protected methods

        /// <summary>
        /// Release the resources
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only an explicit dispose releases the designer container; the base class gets the
            // call either way.
            if (disposing)
            {
                if (components != null)
                    components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Initializes the UI
        /// </summary>
        private void InitializeComponent()
        {
            this.grbSampleTime = new System.Windows.Forms.GroupBox();
            this.lblSampleSeconds = new System.Windows.Forms.Label();
            this.tbxSampleSeconds = new System.Windows.Forms.TextBox();
            this.lblSampleMinutes = new System.Windows.Forms.Label();
            this.tbxSampleMinutes = new System.Windows.Forms.TextBox();
            this.lblSampleHours = new System.Windows.Forms.Label();
            this.tbxSampleHours = new System.Windows.Forms.TextBox();
            this.lblSampleDays = new System.Windows.Forms.Label();
            this.tbxSampleDays = new System.Windows.Forms.TextBox();
            this.lblSampleMonths = new System.Windows.Forms.Label();
            this.tbxSampleMonths = new System.Windows.Forms.TextBox();
            this.lblSampleYears = new System.Windows.Forms.Label();
            this.tbxSampleYears = new System.Windows.Forms.TextBox();
            this.grbTotalTime = new System.Windows.Forms.GroupBox();
            this.lblTotalSeconds = new System.Windows.Forms.Label();
            this.tbxTotalSeconds = new System.Windows.Forms.TextBox();
            this.lblTotalMinutes = new System.Windows.Forms.Label();
            this.tbxTotalMinutes = new System.Windows.Forms.TextBox();
            this.lblTotalHours = new System.Windows.Forms.Label();
            this.tbxTotalHours = new System.Windows.Forms.TextBox();
            this.lblTotalDays = new System.Windows.Forms.Label();
            this.tbxTotalDays = new System.Windows.Forms.TextBox();
            this.lblTotalMonths = new System.Windows.Forms.Label();
            this.tbxTotalMonths = new System.Windows.Forms.TextBox();
            this.lblTotalYears = new System.Windows.Forms.Label();
            this.tbxTotalYears = new System.Windows.Forms.TextBox();
            this.grbStopEvent = new System.Windows.Forms.GroupBox();
            this.cbxStopEvent = new System.Windows.Forms.ComboBox();
            this.meter = new System.Windows.Forms.ProgressBar();
            this.lblPercentage = new System.Windows.Forms.Label();
            this.grbSampleTime.SuspendLayout();
            this.grbTotalTime.SuspendLayout();
            this.grbStopEvent.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Size = new System.Drawing.Size(546, 72);
            this.Description.Text = "*SetFrequency&TotalTime";
            // 
            // grbSampleTime
            // 
            this.grbSampleTime.Controls.Add(this.lblSampleSeconds);
            this.grbSampleTime.Controls.Add(this.tbxSampleSeconds);
            this.grbSampleTime.Controls.Add(this.lblSampleMinutes);
            this.grbSampleTime.Controls.Add(this.tbxSampleMinutes);
            this.grbSampleTime.Controls.Add(this.lblSampleHours);
            this.grbSampleTime.Controls.Add(this.tbxSampleHours);
            this.grbSampleTime.Controls.Add(this.lblSampleDays);
            this.grbSampleTime.Controls.Add(this.tbxSampleDays);
            this.grbSampleTime.Controls.Add(this.lblSampleMonths);
            this.grbSampleTime.Controls.Add(this.tbxSampleMonths);
            this.grbSampleTime.Controls.Add(this.lblSampleYears);
            this.grbSampleTime.Controls.Add(this.tbxSampleYears);
            this.grbSampleTime.Location = new System.Drawing.Point(40, 8);
            this.grbSampleTime.Name = "grbSampleTime";
            this.grbSampleTime.Size = new System.Drawing.Size(368, 88);
            this.grbSampleTime.TabIndex = 1;
            this.grbSampleTime.TabStop = false;
            this.grbSampleTime.Text = "*SampleTime";
            // 
            // lblSampleSeconds
            // 
            this.lblSampleSeconds.Location = new System.Drawing.Point(248, 56);
            this.lblSampleSeconds.Name = "lblSampleSeconds";
            this.lblSampleSeconds.Size = new System.Drawing.Size(64, 20);
            this.lblSampleSeconds.TabIndex = 11;
            this.lblSampleSeconds.Text = "*Seconds";
            this.lblSampleSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSampleSeconds
            // 
            this.tbxSampleSeconds.Location = new System.Drawing.Point(320, 56);
            this.tbxSampleSeconds.Name = "tbxSampleSeconds";
            this.tbxSampleSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbxSampleSeconds.TabIndex = 10;
            this.tbxSampleSeconds.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblSampleMinutes
            // 
            this.lblSampleMinutes.Location = new System.Drawing.Point(128, 56);
            this.lblSampleMinutes.Name = "lblSampleMinutes";
            this.lblSampleMinutes.Size = new System.Drawing.Size(64, 20);
            this.lblSampleMinutes.TabIndex = 9;
            this.lblSampleMinutes.Text = "*Minutes";
            this.lblSampleMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSampleMinutes
            // 
            this.tbxSampleMinutes.Location = new System.Drawing.Point(200, 56);
            this.tbxSampleMinutes.Name = "tbxSampleMinutes";
            this.tbxSampleMinutes.Size = new System.Drawing.Size(40, 20);
            this.tbxSampleMinutes.TabIndex = 8;
            this.tbxSampleMinutes.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblSampleHours
            // 
            this.lblSampleHours.Location = new System.Drawing.Point(8, 56);
            this.lblSampleHours.Name = "lblSampleHours";
            this.lblSampleHours.Size = new System.Drawing.Size(64, 20);
            this.lblSampleHours.TabIndex = 7;
            this.lblSampleHours.Text = "*Hours";
            this.lblSampleHours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSampleHours
            // 
            this.tbxSampleHours.Location = new System.Drawing.Point(80, 56);
            this.tbxSampleHours.Name = "tbxSampleHours";
            this.tbxSampleHours.Size = new System.Drawing.Size(40, 20);
            this.tbxSampleHours.TabIndex = 6;
            this.tbxSampleHours.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblSampleDays
            // 
            this.lblSampleDays.Location = new System.Drawing.Point(248, 24);
            this.lblSampleDays.Name = "lblSampleDays";
            this.lblSampleDays.Size = new System.Drawing.Size(64, 20);
            this.lblSampleDays.TabIndex = 5;
            this.lblSampleDays.Text = "*Days";
            this.lblSampleDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSampleDays
            // 
            this.tbxSampleDays.Location = new System.Drawing.Point(320, 24);
            this.tbxSampleDays.Name = "tbxSampleDays";
            this.tbxSampleDays.Size = new System.Drawing.Size(40, 20);
            this.tbxSampleDays.TabIndex = 4;
            this.tbxSampleDays.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblSampleMonths
            // 
            this.lblSampleMonths.Location = new System.Drawing.Point(128, 24);
            this.lblSampleMonths.Name = "lblSampleMonths";
            this.lblSampleMonths.Size = new System.Drawing.Size(64, 20);
            this.lblSampleMonths.TabIndex = 3;
            this.lblSampleMonths.Text = "*Months";
            this.lblSampleMonths.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSampleMonths
            // 
            this.tbxSampleMonths.Location = new System.Drawing.Point(200, 24);
            this.tbxSampleMonths.Name = "tbxSampleMonths";
            this.tbxSampleMonths.Size = new System.Drawing.Size(40, 20);
            this.tbxSampleMonths.TabIndex = 2;
            this.tbxSampleMonths.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblSampleYears
            // 
            this.lblSampleYears.Location = new System.Drawing.Point(8, 24);
            this.lblSampleYears.Name = "lblSampleYears";
            this.lblSampleYears.Size = new System.Drawing.Size(64, 20);
            this.lblSampleYears.TabIndex = 1;
            this.lblSampleYears.Text = "*Years";
            this.lblSampleYears.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxSampleYears
            // 
            this.tbxSampleYears.Location = new System.Drawing.Point(80, 24);
            this.tbxSampleYears.Name = "tbxSampleYears";
            this.tbxSampleYears.Size = new System.Drawing.Size(40, 20);
            this.tbxSampleYears.TabIndex = 0;
            this.tbxSampleYears.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // grbTotalTime
            // 
            this.grbTotalTime.Controls.Add(this.lblTotalSeconds);
            this.grbTotalTime.Controls.Add(this.tbxTotalSeconds);
            this.grbTotalTime.Controls.Add(this.lblTotalMinutes);
            this.grbTotalTime.Controls.Add(this.tbxTotalMinutes);
            this.grbTotalTime.Controls.Add(this.lblTotalHours);
            this.grbTotalTime.Controls.Add(this.tbxTotalHours);
            this.grbTotalTime.Controls.Add(this.lblTotalDays);
            this.grbTotalTime.Controls.Add(this.tbxTotalDays);
            this.grbTotalTime.Controls.Add(this.lblTotalMonths);
            this.grbTotalTime.Controls.Add(this.tbxTotalMonths);
            this.grbTotalTime.Controls.Add(this.lblTotalYears);
            this.grbTotalTime.Controls.Add(this.tbxTotalYears);
            this.grbTotalTime.Location = new System.Drawing.Point(40, 104);
            this.grbTotalTime.Name = "grbTotalTime";
            this.grbTotalTime.Size = new System.Drawing.Size(368, 88);
            this.grbTotalTime.TabIndex = 2;
            this.grbTotalTime.TabStop = false;
            this.grbTotalTime.Text = "*TotalTime";
            // 
            // lblTotalSeconds
            // 
            this.lblTotalSeconds.Location = new System.Drawing.Point(248, 56);
            this.lblTotalSeconds.Name = "lblTotalSeconds";
            this.lblTotalSeconds.Size = new System.Drawing.Size(64, 20);
            this.lblTotalSeconds.TabIndex = 11;
            this.lblTotalSeconds.Text = "*Seconds";
            this.lblTotalSeconds.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTotalSeconds
            // 
            this.tbxTotalSeconds.Location = new System.Drawing.Point(320, 56);
            this.tbxTotalSeconds.Name = "tbxTotalSeconds";
            this.tbxTotalSeconds.Size = new System.Drawing.Size(40, 20);
            this.tbxTotalSeconds.TabIndex = 10;
            this.tbxTotalSeconds.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblTotalMinutes
            // 
            this.lblTotalMinutes.Location = new System.Drawing.Point(128, 56);
            this.lblTotalMinutes.Name = "lblTotalMinutes";
            this.lblTotalMinutes.Size = new System.Drawing.Size(64, 20);
            this.lblTotalMinutes.TabIndex = 9;
            this.lblTotalMinutes.Text = "*Minutes";
            this.lblTotalMinutes.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTotalMinutes
            // 
            this.tbxTotalMinutes.Location = new System.Drawing.Point(200, 56);
            this.tbxTotalMinutes.Name = "tbxTotalMinutes";
            this.tbxTotalMinutes.Size = new System.Drawing.Size(40, 20);
            this.tbxTotalMinutes.TabIndex = 8;
            this.tbxTotalMinutes.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblTotalHours
            // 
            this.lblTotalHours.Location = new System.Drawing.Point(8, 56);
            this.lblTotalHours.Name = "lblTotalHours";
            this.lblTotalHours.Size = new System.Drawing.Size(64, 20);
            this.lblTotalHours.TabIndex = 7;
            this.lblTotalHours.Text = "*Hours";
            this.lblTotalHours.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTotalHours
            // 
            this.tbxTotalHours.Location = new System.Drawing.Point(80, 56);
            this.tbxTotalHours.Name = "tbxTotalHours";
            this.tbxTotalHours.Size = new System.Drawing.Size(40, 20);
            this.tbxTotalHours.TabIndex = 6;
            this.tbxTotalHours.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblTotalDays
            // 
            this.lblTotalDays.Location = new System.Drawing.Point(248, 24);
            this.lblTotalDays.Name = "lblTotalDays";
            this.lblTotalDays.Size = new System.Drawing.Size(64, 20);
            this.lblTotalDays.TabIndex = 5;
            this.lblTotalDays.Text = "*Days";
            this.lblTotalDays.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTotalDays
            // 
            this.tbxTotalDays.Location = new System.Drawing.Point(320, 24);
            this.tbxTotalDays.Name = "tbxTotalDays";
            this.tbxTotalDays.Size = new System.Drawing.Size(40, 20);
            this.tbxTotalDays.TabIndex = 4;
            this.tbxTotalDays.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblTotalMonths
            // 
            this.lblTotalMonths.Location = new System.Drawing.Point(128, 24);
            this.lblTotalMonths.Name = "lblTotalMonths";
            this.lblTotalMonths.Size = new System.Drawing.Size(64, 20);
            this.lblTotalMonths.TabIndex = 3;
            this.lblTotalMonths.Text = "*Months";
            this.lblTotalMonths.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTotalMonths
            // 
            this.tbxTotalMonths.Location = new System.Drawing.Point(200, 24);
            this.tbxTotalMonths.Name = "tbxTotalMonths";
            this.tbxTotalMonths.Size = new System.Drawing.Size(40, 20);
            this.tbxTotalMonths.TabIndex = 2;
            this.tbxTotalMonths.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // lblTotalYears
            // 
            this.lblTotalYears.Location = new System.Drawing.Point(8, 24);
            this.lblTotalYears.Name = "lblTotalYears";
            this.lblTotalYears.Size = new System.Drawing.Size(64, 20);
            this.lblTotalYears.TabIndex = 1;
            this.lblTotalYears.Text = "*Years";
            this.lblTotalYears.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // tbxTotalYears
            // 
            this.tbxTotalYears.Location = new System.Drawing.Point(80, 24);
            this.tbxTotalYears.Name = "tbxTotalYears";
            this.tbxTotalYears.Size = new System.Drawing.Size(40, 20);
            this.tbxTotalYears.TabIndex = 0;
            this.tbxTotalYears.TextChanged += new System.EventHandler(this.textbox_TextChanged);
            // 
            // grbStopEvent
            // 
            this.grbStopEvent.Controls.Add(this.cbxStopEvent);
            this.grbStopEvent.Location = new System.Drawing.Point(40, 200);
            this.grbStopEvent.Name = "grbStopEvent";
            this.grbStopEvent.Size = new System.Drawing.Size(368, 56);
            this.grbStopEvent.TabIndex = 3;
            this.grbStopEvent.TabStop = false;
            this.grbStopEvent.Text = "*StopEvent";
            // 
            // cbxStopEvent
            // 
            this.cbxStopEvent.FormattingEnabled = true;
            this.cbxStopEvent.Location = new System.Drawing.Point(16, 24);
            this.cbxStopEvent.Name = "cbxStopEvent";
            this.cbxStopEvent.Size = new System.Drawing.Size(344, 21);
            this.cbxStopEvent.TabIndex = 0;
            // 
            // meter
            // 
            this.meter.Location = new System.Drawing.Point(40, 262);
            this.meter.Name = "meter";
            this.meter.Size = new System.Drawing.Size(312, 14);
            this.meter.Step = 1;
            this.meter.TabIndex = 4;
            // 
            // lblPercentage
            // 
            this.lblPercentage.Location = new System.Drawing.Point(358, 262);
            this.lblPercentage.Name = "lblPercentage";
            this.lblPercentage.Size = new System.Drawing.Size(50, 14);
            this.lblPercentage.TabIndex = 5;
            this.lblPercentage.Text = "*100%";
            this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // FrequencySelection
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblPercentage);
            this.Controls.Add(this.grbSampleTime);
            this.Controls.Add(this.meter);
            this.Controls.Add(this.grbTotalTime);
            this.Controls.Add(this.grbStopEvent);
            this.Name = "FrequencySelection";
            this.NextStep = "VariablesSelection";
            this.PreviousStep = "LogDefinition";
            this.Size = new System.Drawing.Size(562, 350);
            this.StepDescription = "*SetFrequency&TotalTime";
            this.StepShortTitle = "*SetFrequency";
            this.StepTitle = "*SetFrequency";
            this.ShowStep += new OTWizard.ShowStepEventHandler(this.FrequencySelection_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.FrequencySelection_ValidateStep);
            this.Controls.SetChildIndex(this.grbStopEvent, 0);
            this.Controls.SetChildIndex(this.grbTotalTime, 0);
            this.Controls.SetChildIndex(this.meter, 0);
            this.Controls.SetChildIndex(this.grbSampleTime, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.Controls.SetChildIndex(this.lblPercentage, 0);
            this.grbSampleTime.ResumeLayout(false);
            this.grbSampleTime.PerformLayout();
            this.grbTotalTime.ResumeLayout(false);
            this.grbTotalTime.PerformLayout();
            this.grbStopEvent.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region Private members
        /// <summary>
        /// The log passed to the constructor: InitControls reads it, saveNewLogValues writes to it
        /// and CalculateMemory passes it to LogManager.
        /// </summary>
        private LogData logData;
        /// <summary>
        /// Built from the configured public-variable file path and used only by LoadEvents.
        /// </summary>
        private PublicVarManager publicVarManager;
        /// <summary>
        /// Public variables keyed by ushort code, as returned by GetPublicVariables; when it is
        /// null the combo box holds only the blank row.
        /// </summary>
        private Dictionary<ushort, PublicVariableData> publicVarList;
        /// <summary>
        /// Six-part split of the log's SampleTime, computed in InitControls and written into the
        /// sample boxes; all stay zero when no log was given.
        /// </summary>
        private int origSampleYears, origSampleMonths, origSampleDays, origSampleHours, origSampleMinutes, origSampleSeconds;
        /// <summary>
        /// The same split for TotalTime, written into the total boxes.
        /// </summary>
        private int origTotalYears, origTotalMonths, origTotalDays, origTotalHours, origTotalMinutes, origTotalSeconds;
        /// <summary>
        /// True while InitControls writes the boxes, so textbox_TextChanged skips saving and
        /// recalculating until all twelve hold numbers.
        /// </summary>
        private bool initializing = false;
        #endregion

        #region Constructor and methods
        /// <summary>
        /// Creates a new instance of the frequency selection step.
        /// </summary>
        public FrequencySelection(LogData log)
        {
            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection Created");
            // Controls must exist before InitLang sets their captions and InitControls fills them.
            InitializeComponent();
            InitLang();
            // logData must be set before InitControls and LoadEvents, which both read it.
            logData = log;
            
            publicVarManager = new PublicVarManager(LogicPCO.Config.ConfigStore.FilePVTPath);
            InitControls();
            LoadEvents();
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Method to initialize the controls.
        /// </summary>
        private void InitControls()
        {
            initializing = true;

            int tempDataSave = 0;
            int tempLogStime = 0;
            int tempLogTtime = 0;

            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.InitControls");

            // With no log the orig fields keep their default zero and every box shows 0.
            if (logData != null)
            {
                tempLogStime = logData.SampleTime;
                tempLogTtime = logData.TotalTime;

                // sample time
                tempDataSave = tempLogStime;
                // Largest unit first: a month counts as 2592000 seconds (30 × 86400) and a year as
                // 31104000 (12 such months); for example 90061 seconds gives 0 years, 0 months, 1
                // day, leaving 3661, then 1 hour, leaving 61, then 1 minute and 1 second.
                origSampleYears = tempDataSave / 31104000;
                tempDataSave = tempDataSave - (origSampleYears * 31104000);
                origSampleMonths = tempDataSave / 2592000;
                tempDataSave = tempDataSave - (origSampleMonths * 2592000);
                origSampleDays = tempDataSave / 86400;
                tempDataSave = tempDataSave - (origSampleDays * 86400);
                origSampleHours = tempDataSave / 3600;
                tempDataSave = tempDataSave - (origSampleHours * 3600);
                origSampleMinutes = tempDataSave / 60;
                tempDataSave = tempDataSave - (origSampleMinutes * 60);
                origSampleSeconds = tempDataSave;

                // total time
                tempDataSave = tempLogTtime;
                // saveNewLogValues sums the parts back with the same factors, so an unedited value
                // round-trips exactly.
                origTotalYears = tempDataSave / 31104000;
                tempDataSave = tempDataSave - (origTotalYears * 31104000);
                origTotalMonths = tempDataSave / 2592000;
                tempDataSave = tempDataSave - (origTotalMonths * 2592000);
                origTotalDays = tempDataSave / 86400;
                tempDataSave = tempDataSave - (origTotalDays * 86400);
                origTotalHours = tempDataSave / 3600;
                tempDataSave = tempDataSave - (origTotalHours * 3600);
                origTotalMinutes = tempDataSave / 60;
                tempDataSave = tempDataSave - (origTotalMinutes * 60);
                origTotalSeconds = tempDataSave;
            
            }

            // Each assignment raises TextChanged; the flag set above keeps the handler from saving
            // while later boxes still hold empty text, which Convert.ToInt32 cannot parse.
            tbxSampleYears.Text = origSampleYears.ToString();
            tbxSampleMonths.Text = origSampleMonths.ToString();
            tbxSampleDays.Text = origSampleDays.ToString();
            tbxSampleHours.Text = origSampleHours.ToString();
            tbxSampleMinutes.Text = origSampleMinutes.ToString();
            tbxSampleSeconds.Text = origSampleSeconds.ToString();

            tbxTotalYears.Text = origTotalYears.ToString();
            tbxTotalMonths.Text = origTotalMonths.ToString();
            tbxTotalDays.Text = origTotalDays.ToString();
            tbxTotalHours.Text = origTotalHours.ToString();
            tbxTotalMinutes.Text = origTotalMinutes.ToString();
            tbxTotalSeconds.Text = origTotalSeconds.ToString();

            // From here on every edit saves into logData and refreshes the bar.
            initializing = false;

            }


        /// <summary>
        /// Method to load the controls with the current language
        /// </summary>
        private void InitLang()
        {
            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.InitLang");
            // Designer captions are replaced with T.Get results, each call given a key and an
            // English text.
            grbSampleTime.Text = T.Get("%LOGEDITOR.SAMPLETIME%", "Sample Time");
            grbTotalTime.Text = T.Get("%LOGEDITOR.TOTALTIME%", "Total Time");
            grbStopEvent.Text = T.Get("%LOGEDITOR.STOPEVENT%", "Stop Event");

            lblSampleYears.Text = T.Get("%LOGEDITOR.YEARS%", "Years");
            lblSampleMonths.Text = T.Get("%LOGEDITOR.MONTHS%", "Months");
            lblSampleDays.Text = T.Get("%LOGEDITOR.DAYS%", "Days");
            lblSampleHours.Text = T.Get("%LOGEDITOR.HOURS%", "Hours");
            lblSampleMinutes.Text = T.Get("%LOGEDITOR.MINUTES%", "Minutes");
            lblSampleSeconds.Text = T.Get("%LOGEDITOR.SECONDS%", "Seconds");

            lblTotalYears.Text = T.Get("%LOGEDITOR.YEARS%", "Years");
            lblTotalMonths.Text = T.Get("%LOGEDITOR.MONTHS%", "Months");
            lblTotalDays.Text = T.Get("%LOGEDITOR.DAYS%", "Days");
            lblTotalHours.Text = T.Get("%LOGEDITOR.HOURS%", "Hours");
            lblTotalMinutes.Text = T.Get("%LOGEDITOR.MINUTES%", "Minutes");
            lblTotalSeconds.Text = T.Get("%LOGEDITOR.SECONDS%", "Seconds");

            StepDescription = T.Get("%LOGEDITOR.STEP_DESCRSETFREQ%", "Set Frequency and Total Time");
            StepShortTitle = T.Get("%LOGEDITOR.STEP_SHORTSETFREQ%", "Set Frequency");
            // StepTitle and StepShortTitle use the same key and text.
            StepTitle = T.Get("%LOGEDITOR.STEP_SHORTSETFREQ%", "Set Frequency");
        }

        /// <summary>
        /// Method to load on the combo box the events.
        /// </summary>
        private void LoadEvents()
        {          
            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.LoadEvents");
            publicVarList = publicVarManager.GetPublicVariables();
            PublicVariableData pvdata;

            /// Use a cheated table to handle data binding in a way I can control specifying extra blank line.
            DataSet myData = new DataSet("MyDataSet");
            // A one-table DataSet is built by hand so the combo box can start with an empty entry
            // ahead of the variables.
            myData.Tables.Add("MyDataTable");
            myData.Tables["MyDataTable"].Columns.Add("MyColumn");
            myData.Tables["MyDataTable"].Columns.Add("MyColumn2");
            // The first row has empty display text and a null value, which the DataTable stores as
            // DBNull.
            myData.Tables[0].Rows.Add(myData.Tables[0].NewRow());
            myData.Tables[0].Rows[myData.Tables[0].Rows.Count - 1]["MyColumn"] = "";
            myData.Tables[0].Rows[myData.Tables[0].Rows.Count - 1]["MyColumn2"] = null;

            if (publicVarList != null)
            {
                // Rows follow the dictionary's enumeration order; the display column takes
                // VARPUB_STRINGA and the value column CODICE.
                foreach (ushort codice in publicVarList.Keys)
			    {
                    pvdata = (PublicVariableData)publicVarList[codice];

                    myData.Tables[0].Rows.Add(myData.Tables[0].NewRow());
                    myData.Tables[0].Rows[myData.Tables[0].Rows.Count - 1]["MyColumn"] = pvdata.VARPUB_STRINGA;
                    myData.Tables[0].Rows[myData.Tables[0].Rows.Count - 1]["MyColumn2"] = pvdata.CODICE;
			    }
            }

            // Columns added without a type hold strings, so each CODICE is stored as its text.
            cbxStopEvent.DataSource = myData.Tables["MyDataTable"];
            cbxStopEvent.DisplayMember = "MyColumn";
            cbxStopEvent.ValueMember = "MyColumn2";

            // StopEvent is text as well, so an existing stop event is preselected by matching it
            // against that code text.
            if (logData.StopEvent != null)
            {
                cbxStopEvent.SelectedValue = logData.StopEvent;
            }
        }

        #endregion

        #region Events
        /// <summary>
        /// Method checked on step showed
        /// </summary>
        private void FrequencySelection_ShowStep(object sender, OTWizard.ShowStepEventArgs e)
        {
            // Recomputed on every showing because the constructor fills the boxes with
            // initializing set and so never calls CalculateMemory.
            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.FrequencySelection_ShowStep");
            // Show the memory occupation
            CalculateMemory();
            // Initialize the wizard navigation buttons
            Wizard.BackEnabled = true;
            // Back and Next are always enabled and Finish disabled; nothing on this step blocks
            // moving on.
            Wizard.NextEnabled = true;
            Wizard.FinishEnabled = false;
        }

        /// <summary>
        /// Method checked on step validated
        /// </summary>
        private void FrequencySelection_ValidateStep(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is never set, so validation always lets the wizard leave the step after
            // saving.
            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.FrequencySelection_ValidateStep");
            /// Save changes in the object
            saveNewLogValues();
        }

        /// <summary>
        /// Method to save the new log values.
        /// </summary>
        private void saveNewLogValues()
        {
            long tempSampleValue = 0;
            long tempTotalValue = 0;

            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.saveNewLogValues");
            // Reverses the split made in InitControls: boxes reading 0 y, 0 mo, 1 d, 1 h, 1 min, 1
            // s give 86400 + 3600 + 60 + 1 = 90061.
            tempSampleValue = Convert.ToInt64(tbxSampleSeconds.Text) + Convert.ToInt64(tbxSampleMinutes.Text) * 60 + Convert.ToInt64(tbxSampleHours.Text) * 3600 + Convert.ToInt64(tbxSampleDays.Text) * 86400 + Convert.ToInt64(tbxSampleMonths.Text) * 2592000 + Convert.ToInt64(tbxSampleYears.Text) * 31104000;
            tempTotalValue = Convert.ToInt64(tbxTotalSeconds.Text) + Convert.ToInt64(tbxTotalMinutes.Text) * 60 + Convert.ToInt64(tbxTotalHours.Text) * 3600 + Convert.ToInt64(tbxTotalDays.Text) * 86400 + Convert.ToInt64(tbxTotalMonths.Text) * 2592000 + Convert.ToInt64(tbxTotalYears.Text) * 31104000;

            logData.SampleTime = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, tempSampleValue));
            logData.TotalTime = (int)Math.Max(int.MinValue, Math.Min(int.MaxValue, tempTotalValue));
            // When nothing is selected the previous StopEvent is kept; the blank first row yields
            // DBNull, whose ToString is empty, so choosing it stores an empty string.
            if (cbxStopEvent.SelectedValue != null)
            {               
                    logData.StopEvent = cbxStopEvent.SelectedValue.ToString(); 
            }
        }

        /// <summary>
        /// Method checked on text changed
        /// </summary>
        private void textbox_TextChanged(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.INFO_LEV, "FrequencySelection.textbox_TextChanged");

            // A box whose text does not parse as an int, including one just cleared, is reset to
            // "0"; that assignment raises TextChanged again, and the nested call handles the new
            // value before this one continues.
            if (!IsNumeric(((TextBox)sender).Text))
            {
                ((TextBox)sender).Text = "0";
            }

            // During InitControls the numeric check above still runs, but saving and recalculating
            // are skipped.
            if (initializing)
            {
                return;
            }

            // Saving must come first because CalculateMemory works only from logData, not from the
            // boxes.
            saveNewLogValues();
            CalculateMemory();
        }

        /// <summary>
        /// Method to calculate the memory occupation of the log.
        /// </summary>
        private int CalculateMemory()
        {
            int occupation = 0;

            // occupation is filled by LogManager.CalcolaIngombroFlash from the log's current
            // settings and is shown as a percentage.
            LogManager.CalcolaIngombroFlash(ref logData, ref occupation);

            // The bar keeps its default 0–100 range and would reject a larger Value, so it is
            // capped while the label shows the real figure in bold dark red; for example 130 gives
            // a full bar and "130%".
            if (occupation > 100)
            {
                meter.Value = 100;
                lblPercentage.Text = occupation.ToString() + "%";
                lblPercentage.ForeColor = Color.DarkRed;
                SetPercentageFont(FontStyle.Bold);
            }
            else
            {
                // A new Font is built on each call, so the style returns to regular once
                // occupation drops to 100 or below.
                meter.Value = occupation;
                lblPercentage.Text = occupation.ToString() + "%";
                lblPercentage.ForeColor = Color.Black;
                SetPercentageFont(FontStyle.Regular);
            }

            return occupation;
        }

        /// <summary>
        /// Font last given to lblPercentage by SetPercentageFont.
        /// </summary>
        private Font percentageFont;

        private void SetPercentageFont(FontStyle style)
        {
            Font previousFont = percentageFont;
            percentageFont = new Font(lblPercentage.Font, style);
            lblPercentage.Font = percentageFont;
            if (previousFont != null)
                previousFont.Dispose();
        }

        /// <summary>
        /// Method to test the numeric variable
        /// </summary>
        public bool IsNumeric(string numero)
        {
            // FormatException and OverflowException become false: "" or "abc" gives false, "12" gives true.
            try
            {
                int.Parse(numero);
                return true;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (OverflowException)
            {
                return false;
            }
        }
        #endregion

        #region Online Help
        /// <summary>
        /// Empty until HelpPath is set; while empty, OnHelp does nothing.
        /// </summary>
        private string helpPath = "";
        public string HelpPath
        {
            set { helpPath = value; }
        }
        protected override void OnHelp()
        {
            if (helpPath != "")
            {
                HelpContainingForm f = new HelpContainingForm();
                // The page is always Wizard.htm inside helpPath, opened in a non-modal
                // HelpContainingForm.
                f.UrlString = System.IO.Path.Combine(helpPath, "Wizard.htm");
                f.Show();
            }
        }
        #endregion
    }
}
