namespace CommissioningPCO
{
    partial class AboutForm
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Label lblProgramVersion;
        private System.Windows.Forms.Label lblDllVersion;
        private System.Windows.Forms.Label lblRigthsReserved;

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
            this.lblProgramVersion = new System.Windows.Forms.Label();
            this.lblDllVersion = new System.Windows.Forms.Label();
            this.lblRigthsReserved = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblProgramVersion
            // 
            this.lblProgramVersion.AutoSize = true;
            this.lblProgramVersion.Location = new System.Drawing.Point(29, 23);
            this.lblProgramVersion.Name = "lblProgramVersion";
            this.lblProgramVersion.Size = new System.Drawing.Size(85, 13);
            this.lblProgramVersion.TabIndex = 0;
            this.lblProgramVersion.Text = "*ProgramVersion";
            // 
            // lblDllVersion
            // 
            this.lblDllVersion.AutoSize = true;
            this.lblDllVersion.Location = new System.Drawing.Point(29, 52);
            this.lblDllVersion.Name = "lblDllVersion";
            this.lblDllVersion.Size = new System.Drawing.Size(58, 13);
            this.lblDllVersion.TabIndex = 1;
            this.lblDllVersion.Text = "*DllVersion";
            // 
            // lblRigthsReserved
            // 
            this.lblRigthsReserved.AutoSize = true;
            this.lblRigthsReserved.Location = new System.Drawing.Point(29, 80);
            this.lblRigthsReserved.Name = "lblRigthsReserved";
            this.lblRigthsReserved.Size = new System.Drawing.Size(98, 13);
            this.lblRigthsReserved.TabIndex = 2;
            this.lblRigthsReserved.Text = "*AllRightsReserved";
            // 
            // AboutForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(443, 120);
            this.Controls.Add(this.lblRigthsReserved);
            this.Controls.Add(this.lblDllVersion);
            this.Controls.Add(this.lblProgramVersion);
            this.Name = "AboutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "*About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
