namespace CommissioningPCO.UserControls
{
    partial class MultipleUpload
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.lstDeviceList = new System.Windows.Forms.CheckedListBox();
            this.lblAdvice = new System.Windows.Forms.Label();
            this.pan = new System.Windows.Forms.Panel();
            this.btnAbort = new System.Windows.Forms.Button();
            this.lblTotalProgres = new System.Windows.Forms.Label();
            this.pbrTotalProgres = new System.Windows.Forms.ProgressBar();
            this.btnUpload = new System.Windows.Forms.Button();
            this.lblPartialProgress = new System.Windows.Forms.Label();
            this.pbrPartialProgress = new System.Windows.Forms.ProgressBar();
            this.pbrScanning = new System.Windows.Forms.ProgressBar();
            this.pan.SuspendLayout();
            this.SuspendLayout();
            // 
            // lstDeviceList
            // 
            this.lstDeviceList.CheckOnClick = true;
            this.lstDeviceList.Enabled = false;
            this.lstDeviceList.FormattingEnabled = true;
            this.lstDeviceList.Location = new System.Drawing.Point(21, 12);
            this.lstDeviceList.Name = "lstDeviceList";
            this.lstDeviceList.Size = new System.Drawing.Size(155, 124);
            this.lstDeviceList.TabIndex = 0;
            this.lstDeviceList.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.lstDeviceList_ItemCheck);
            // 
            // lblAdvice
            // 
            this.lblAdvice.AutoSize = true;
            this.lblAdvice.Location = new System.Drawing.Point(195, 12);
            this.lblAdvice.Name = "lblAdvice";
            this.lblAdvice.Size = new System.Drawing.Size(303, 13);
            this.lblAdvice.TabIndex = 7;
            this.lblAdvice.Text = "*Select devices to upload to from left side list and press Upload";
            // 
            // pan
            // 
            this.pan.Controls.Add(this.btnAbort);
            this.pan.Controls.Add(this.lblTotalProgres);
            this.pan.Controls.Add(this.pbrTotalProgres);
            this.pan.Controls.Add(this.btnUpload);
            this.pan.Controls.Add(this.lblPartialProgress);
            this.pan.Controls.Add(this.pbrPartialProgress);
            this.pan.Location = new System.Drawing.Point(182, 28);
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(414, 121);
            this.pan.TabIndex = 8;
            // 
            // btnAbort
            // 
            this.btnAbort.Location = new System.Drawing.Point(241, 20);
            this.btnAbort.Name = "btnAbort";
            this.btnAbort.Size = new System.Drawing.Size(75, 23);
            this.btnAbort.TabIndex = 18;
            this.btnAbort.Text = "*Abort";
            this.btnAbort.UseVisualStyleBackColor = true;
            this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
            // 
            // lblTotalProgres
            // 
            this.lblTotalProgres.AutoSize = true;
            this.lblTotalProgres.Location = new System.Drawing.Point(4, 54);
            this.lblTotalProgres.Name = "lblTotalProgres";
            this.lblTotalProgres.Size = new System.Drawing.Size(75, 13);
            this.lblTotalProgres.TabIndex = 17;
            this.lblTotalProgres.Text = "*Total process";
            // 
            // pbrTotalProgres
            // 
            this.pbrTotalProgres.Location = new System.Drawing.Point(7, 70);
            this.pbrTotalProgres.Name = "pbrTotalProgres";
            this.pbrTotalProgres.Size = new System.Drawing.Size(406, 16);
            this.pbrTotalProgres.TabIndex = 16;
            // 
            // btnUpload
            // 
            this.btnUpload.Location = new System.Drawing.Point(101, 20);
            this.btnUpload.Name = "btnUpload";
            this.btnUpload.Size = new System.Drawing.Size(75, 23);
            this.btnUpload.TabIndex = 15;
            this.btnUpload.Text = "*Upload";
            this.btnUpload.UseVisualStyleBackColor = true;
            this.btnUpload.Click += new System.EventHandler(this.btnUpload_Click);
            // 
            // lblPartialProgress
            // 
            this.lblPartialProgress.AutoSize = true;
            this.lblPartialProgress.Location = new System.Drawing.Point(4, 89);
            this.lblPartialProgress.Name = "lblPartialProgress";
            this.lblPartialProgress.Size = new System.Drawing.Size(80, 13);
            this.lblPartialProgress.TabIndex = 14;
            this.lblPartialProgress.Text = "*Partial process";
            // 
            // pbrPartialProgress
            // 
            this.pbrPartialProgress.Location = new System.Drawing.Point(7, 105);
            this.pbrPartialProgress.Name = "pbrPartialProgress";
            this.pbrPartialProgress.Size = new System.Drawing.Size(406, 16);
            this.pbrPartialProgress.TabIndex = 13;
            // 
            // pbrScanning
            // 
            this.pbrScanning.Location = new System.Drawing.Point(21, 133);
            this.pbrScanning.Maximum = 32;
            this.pbrScanning.Name = "pbrScanning";
            this.pbrScanning.Size = new System.Drawing.Size(155, 16);
            this.pbrScanning.TabIndex = 14;
            // 
            // MultipleUpload
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(608, 169);
            this.Controls.Add(this.pbrScanning);
            this.Controls.Add(this.lblAdvice);
            this.Controls.Add(this.lstDeviceList);
            this.Controls.Add(this.pan);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.KeyPreview = true;
            this.Name = "MultipleUpload";
            this.Text = "*Multiple Upload";
            this.Load += new System.EventHandler(this.MultipleUpload_Load);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MultipleUpload_KeyUp);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MultipleUpload_FormClosing);
            this.pan.ResumeLayout(false);
            this.pan.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.CheckedListBox lstDeviceList;
        private System.Windows.Forms.Label lblAdvice;
        private System.Windows.Forms.Panel pan;
        private System.Windows.Forms.Button btnAbort;
        private System.Windows.Forms.Label lblTotalProgres;
        private System.Windows.Forms.ProgressBar pbrTotalProgres;
        private System.Windows.Forms.Button btnUpload;
        private System.Windows.Forms.Label lblPartialProgress;
        private System.Windows.Forms.ProgressBar pbrPartialProgress;
        private System.Windows.Forms.ProgressBar pbrScanning;
    }
}
