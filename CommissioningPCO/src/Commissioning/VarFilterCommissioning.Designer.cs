using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningPCO.Commissioning
{
    partial class VarFilterCommissioning
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // 
            // chkDigital
            // 
            this.chkDigital.Margin = new System.Windows.Forms.Padding(5);
            this.chkDigital.Text = "Digital";
            // 
            // chkInteger
            // 
            this.chkInteger.Text = "Integer";
            // 
            // chkAnalogic
            // 
            this.chkAnalogic.Margin = new System.Windows.Forms.Padding(5);
            this.chkAnalogic.Text = "Analogic";
            // 
            // chkAll
            // 
            this.chkAll.Text = "All";
            // 
            // chkAlarm
            // 
            this.chkAlarm.Location = new System.Drawing.Point(211, 39);
            this.chkAlarm.Margin = new System.Windows.Forms.Padding(5);
            this.chkAlarm.Text = "Alarms";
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
            // VarFilterCommissioning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Margin = new System.Windows.Forms.Padding(5);
            this.Name = "VarFilterCommissioning";
            this.Load += new System.EventHandler(this.VarFilterCommissioning_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
