/*
 * Variable filter panel locked to alarms: on load, All is cleared, Alarms is checked and shown
 * red, and the All, Digital, Integer, Analogic, Input and Output boxes are disabled. Watched and
 * Logged stay enabled.
 */
using System;

using CommissioningCommon;
using static CommissioningCommon.Util;

namespace CommissioningPCO.Alarms
{
    public class VarFilterAlarmControl : VarFilterControl
    {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            //
            // chkDigital
            //
            this.chkDigital.Location = new System.Drawing.Point(77, 39);
            this.chkDigital.Text = "Digital";
            //
            // chkInteger
            //
            this.chkInteger.Text = "Integer";
            //
            // chkAnalogic
            //
            this.chkAnalogic.Location = new System.Drawing.Point(77, 2);
            this.chkAnalogic.Text = "Analogic";
            //
            // chkAll
            //
            this.chkAll.Text = "All";
            //
            // chkAlarm
            //
            this.chkAlarm.Location = new System.Drawing.Point(212, 39);
            this.chkAlarm.Text = "Alarms";
            this.chkAlarm.Click += new System.EventHandler(this.chkAlarm_Click);
            //
            // chkInput
            //
            this.chkInput.Text = "Input";
            //
            // chkOutput
            //
            this.chkOutput.Text = "Output";
            //
            // chkWatched
            //
            this.chkWatched.Text = "Watched";
            //
            // chkLogged
            //
            this.chkLogged.Text = "Logged";

            //
            // VarFilterAlarmControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "VarFilterAlarmControl";
            this.Load += new System.EventHandler(this.VarFilterAlarmControl_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        public VarFilterAlarmControl()
        {
            InitializeComponent();
        }

        #region Events

        /// <summary>
        /// Checked is set back to true on every click, so Alarms cannot be turned off.
        /// </summary>
        private void chkAlarm_Click(object sender, EventArgs e)
        {
            Util.LogIt(LogLevel.TRACE, "VarFilterAlarmControl.chkAlarm_Click");
            chkAlarm.Checked = true;
            chkAlarm.ForeColor = System.Drawing.Color.Red;
        }

        #endregion

        private void VarFilterAlarmControl_Load(object sender, EventArgs e)
        {
            // Runs at load, after InitializeComponent has labeled and placed the boxes.
            Util.LogIt(LogLevel.TRACE, "VarFilterAlarmControl_Load");

            // Filtro padrão é Alarmes apenas
            chkAll.Checked = false;
            chkAll.ForeColor = System.Drawing.Color.Black;
            chkAlarm.Checked = true;
            chkAlarm.ForeColor = System.Drawing.Color.Red;

            chkAll.Enabled = false;
            chkDigital.Enabled = false;
            chkInteger.Enabled = false;
            chkAnalogic.Enabled = false;
            chkInput.Enabled = false;
            chkOutput.Enabled = false;
        }
    }
}
