namespace CommissioningPCO.LogEditor
{
    partial class LogViewControl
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
            this.lblName = new System.Windows.Forms.Label();
            this.lblType = new System.Windows.Forms.Label();
            this.lblNumberRec = new System.Windows.Forms.Label();
            this.lblNumVars = new System.Windows.Forms.Label();
            this.lblNumEvents = new System.Windows.Forms.Label();
            this.lblSampleTime = new System.Windows.Forms.Label();
            this.lblTotalTime = new System.Windows.Forms.Label();
            this.lblStopEvent = new System.Windows.Forms.Label();
            this.lblStoredMemory = new System.Windows.Forms.Label();
            this.prbStoredMemory = new System.Windows.Forms.ProgressBar();
            this.lblValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblName
            // 
            this.lblName.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblName.Location = new System.Drawing.Point(11, 0);
            this.lblName.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(267, 36);
            this.lblName.TabIndex = 14;
            this.lblName.Text = "*Name";
            this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblType
            // 
            this.lblType.Location = new System.Drawing.Point(11, 34);
            this.lblType.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblType.Name = "lblType";
            this.lblType.Size = new System.Drawing.Size(267, 20);
            this.lblType.TabIndex = 15;
            this.lblType.Text = "*Type";
            // 
            // lblNumberRec
            // 
            this.lblNumberRec.Location = new System.Drawing.Point(299, 34);
            this.lblNumberRec.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumberRec.Name = "lblNumberRec";
            this.lblNumberRec.Size = new System.Drawing.Size(267, 20);
            this.lblNumberRec.TabIndex = 16;
            this.lblNumberRec.Text = "*NumberRecordsGuaranteed";
            // 
            // lblNumVars
            // 
            this.lblNumVars.Location = new System.Drawing.Point(11, 56);
            this.lblNumVars.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumVars.Name = "lblNumVars";
            this.lblNumVars.Size = new System.Drawing.Size(267, 20);
            this.lblNumVars.TabIndex = 17;
            this.lblNumVars.Text = "*NumVars";
            // 
            // lblNumEvents
            // 
            this.lblNumEvents.Location = new System.Drawing.Point(299, 56);
            this.lblNumEvents.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblNumEvents.Name = "lblNumEvents";
            this.lblNumEvents.Size = new System.Drawing.Size(267, 20);
            this.lblNumEvents.TabIndex = 18;
            this.lblNumEvents.Text = "*NumEvents";
            // 
            // lblSampleTime
            // 
            this.lblSampleTime.Location = new System.Drawing.Point(608, 34);
            this.lblSampleTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblSampleTime.Name = "lblSampleTime";
            this.lblSampleTime.Size = new System.Drawing.Size(288, 20);
            this.lblSampleTime.TabIndex = 19;
            this.lblSampleTime.Text = "*SampleTime";
            // 
            // lblTotalTime
            // 
            this.lblTotalTime.Location = new System.Drawing.Point(608, 56);
            this.lblTotalTime.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblTotalTime.Name = "lblTotalTime";
            this.lblTotalTime.Size = new System.Drawing.Size(288, 20);
            this.lblTotalTime.TabIndex = 20;
            this.lblTotalTime.Text = "*TotalTime";
            // 
            // lblStopEvent
            // 
            this.lblStopEvent.Location = new System.Drawing.Point(608, 78);
            this.lblStopEvent.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStopEvent.Name = "lblStopEvent";
            this.lblStopEvent.Size = new System.Drawing.Size(427, 20);
            this.lblStopEvent.TabIndex = 21;
            this.lblStopEvent.Text = "*StopEvent";
            // 
            // lblStoredMemory
            // 
            this.lblStoredMemory.Location = new System.Drawing.Point(11, 76);
            this.lblStoredMemory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStoredMemory.Name = "lblStoredMemory";
            this.lblStoredMemory.Size = new System.Drawing.Size(139, 20);
            this.lblStoredMemory.TabIndex = 22;
            this.lblStoredMemory.Text = "*StoredMemory";
            this.lblStoredMemory.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // prbStoredMemory
            // 
            this.prbStoredMemory.Location = new System.Drawing.Point(302, 77);
            this.prbStoredMemory.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.prbStoredMemory.Name = "prbStoredMemory";
            this.prbStoredMemory.Size = new System.Drawing.Size(245, 20);
            this.prbStoredMemory.TabIndex = 23;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(555, 78);
            this.lblValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(0, 17);
            this.lblValue.TabIndex = 24;
            // 
            // LogViewControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.prbStoredMemory);
            this.Controls.Add(this.lblStoredMemory);
            this.Controls.Add(this.lblStopEvent);
            this.Controls.Add(this.lblTotalTime);
            this.Controls.Add(this.lblSampleTime);
            this.Controls.Add(this.lblNumEvents);
            this.Controls.Add(this.lblNumVars);
            this.Controls.Add(this.lblNumberRec);
            this.Controls.Add(this.lblType);
            this.Controls.Add(this.lblName);
            this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
            this.Name = "LogViewControl";
            this.Size = new System.Drawing.Size(1035, 144);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion



        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.Label lblType;
        private System.Windows.Forms.Label lblNumberRec;
        private System.Windows.Forms.Label lblNumVars;
        private System.Windows.Forms.Label lblNumEvents;
        private System.Windows.Forms.Label lblSampleTime;
        private System.Windows.Forms.Label lblTotalTime;
        private System.Windows.Forms.Label lblStopEvent;
        private System.Windows.Forms.Label lblStoredMemory;
        private System.Windows.Forms.ProgressBar prbStoredMemory;
        private System.Windows.Forms.Label lblValue;

    }
}
