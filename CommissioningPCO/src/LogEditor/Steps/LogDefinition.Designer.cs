using System.Windows.Forms;
namespace CommissioningPCO.LogEditor.Steps
{
    partial class LogDefinition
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

        #region Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.grpType = new System.Windows.Forms.GroupBox();
            this.rbnFreqType = new System.Windows.Forms.RadioButton();
            this.rbnEventType = new System.Windows.Forms.RadioButton();
            this.tbxLogName = new System.Windows.Forms.TextBox();
            this.lblLogName = new System.Windows.Forms.Label();
            this.tbxNumRec = new System.Windows.Forms.TextBox();
            this.lblNumRec = new System.Windows.Forms.Label();
            this.grpType.SuspendLayout();
            this.SuspendLayout();
            // 
            // Description
            // 
            this.Description.Text = "*DefinitionOfPrincipalLogFeatures";
            // 
            // grpType
            // 
            this.grpType.Controls.Add(this.rbnFreqType);
            this.grpType.Controls.Add(this.rbnEventType);
            this.grpType.Location = new System.Drawing.Point(48, 16);
            this.grpType.Name = "grpType";
            this.grpType.Size = new System.Drawing.Size(120, 88);
            this.grpType.TabIndex = 1;
            this.grpType.TabStop = false;
            this.grpType.Text = "*Log Type";
            // 
            // rbnFreqType
            // 
            this.rbnFreqType.AutoSize = true;
            this.rbnFreqType.Location = new System.Drawing.Point(8, 56);
            this.rbnFreqType.Name = "rbnFreqType";
            this.rbnFreqType.Size = new System.Drawing.Size(88, 17);
            this.rbnFreqType.TabIndex = 1;
            this.rbnFreqType.TabStop = true;
            this.rbnFreqType.Text = "*Frequency";
            this.rbnFreqType.UseVisualStyleBackColor = true;
            this.rbnFreqType.CheckedChanged += new System.EventHandler(this.rbnFreqType_CheckedChanged);
            // 
            // rbnEventType
            // 
            this.rbnEventType.AutoSize = true;
            this.rbnEventType.Location = new System.Drawing.Point(8, 24);
            this.rbnEventType.Name = "rbnEventType";
            this.rbnEventType.Size = new System.Drawing.Size(66, 17);
            this.rbnEventType.TabIndex = 0;
            this.rbnEventType.TabStop = true;
            this.rbnEventType.Text = "*Event";
            this.rbnEventType.UseVisualStyleBackColor = true;
            this.rbnEventType.CheckedChanged += new System.EventHandler(this.rbnEventType_CheckedChanged);
            // 
            // tbxLogName
            // 
            this.tbxLogName.Location = new System.Drawing.Point(192, 32);
            this.tbxLogName.Name = "tbxLogName";
            this.tbxLogName.Size = new System.Drawing.Size(192, 20);
            this.tbxLogName.TabIndex = 2;
            // 
            // lblLogName
            // 
            this.lblLogName.AutoSize = true;
            this.lblLogName.Location = new System.Drawing.Point(192, 14);
            this.lblLogName.Name = "lblLogName";
            this.lblLogName.Size = new System.Drawing.Size(66, 13);
            this.lblLogName.TabIndex = 3;
            this.lblLogName.Text = "*Log Name";
            // 
            // tbxNumRec
            // 
            this.tbxNumRec.Location = new System.Drawing.Point(192, 81);
            this.tbxNumRec.Name = "tbxNumRec";
            this.tbxNumRec.Size = new System.Drawing.Size(96, 20);
            this.tbxNumRec.TabIndex = 4;
            // 
            // lblNumRec
            // 
            this.lblNumRec.AutoSize = true;
            this.lblNumRec.Location = new System.Drawing.Point(192, 63);
            this.lblNumRec.Name = "lblNumRec";
            this.lblNumRec.Size = new System.Drawing.Size(118, 13);
            this.lblNumRec.TabIndex = 5;
            this.lblNumRec.Text = "*Number of Records Guaranteed";
            // 
            // LogDefinition
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grpType);
            this.Controls.Add(this.tbxLogName);
            this.Controls.Add(this.lblLogName);
            this.Controls.Add(this.tbxNumRec);
            this.Controls.Add(this.lblNumRec);
            this.Name = "LogDefinition";
            this.NextStep = "EventsSelection";
            this.Size = new System.Drawing.Size(450, 350);
            this.StepDescription = "*Definition Of Principal Log Features";
            this.StepShortTitle = "*Log Definition";
            this.StepTitle = "*Log Definition";
            this.ShowStep += new OTWizard.ShowStepEventHandler(this.LogDefinition_ShowStep);
            this.ValidateStep += new System.ComponentModel.CancelEventHandler(this.LogDefinition_ValidateStep);
            this.Load += new System.EventHandler(this.LogDefinition_Load);
            this.Controls.SetChildIndex(this.lblNumRec, 0);
            this.Controls.SetChildIndex(this.tbxNumRec, 0);
            this.Controls.SetChildIndex(this.lblLogName, 0);
            this.Controls.SetChildIndex(this.tbxLogName, 0);
            this.Controls.SetChildIndex(this.grpType, 0);
            this.Controls.SetChildIndex(this.Description, 0);
            this.grpType.ResumeLayout(false);
            this.grpType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private GroupBox grpType;
        private RadioButton rbnFreqType;
        private RadioButton rbnEventType;
        private TextBox tbxLogName;
        private Label lblLogName;
        private TextBox tbxNumRec;
        private Label lblNumRec;
    }
}
