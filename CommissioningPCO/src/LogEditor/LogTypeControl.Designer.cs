namespace CommissioningPCO.LogEditor
{
    partial class LogTypeControl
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

        private void InitializeComponent()
        {
            this.rbn_1MB = new System.Windows.Forms.RadioButton();
            this.rbn_2MB = new System.Windows.Forms.RadioButton();
            this.grbLogDimension = new System.Windows.Forms.GroupBox();
            this.prbMemory = new System.Windows.Forms.ProgressBar();
            this.lblMemory = new System.Windows.Forms.Label();
            this.lblValue = new System.Windows.Forms.Label();
            this.grbLogDimension.SuspendLayout();
            this.SuspendLayout();
            // 
            // rbn_1MB
            // 
            this.rbn_1MB.AutoSize = true;
            this.rbn_1MB.Location = new System.Drawing.Point(19, 25);
            this.rbn_1MB.Margin = new System.Windows.Forms.Padding(4);
            this.rbn_1MB.Name = "rbn_1MB";
            this.rbn_1MB.Size = new System.Drawing.Size(57, 21);
            this.rbn_1MB.TabIndex = 0;
            this.rbn_1MB.TabStop = true;
            this.rbn_1MB.Text = "1MB";
            this.rbn_1MB.UseVisualStyleBackColor = true;
            this.rbn_1MB.CheckedChanged += new System.EventHandler(this.rbn_1MB_CheckedChanged);
            // 
            // rbn_2MB
            // 
            this.rbn_2MB.AutoSize = true;
            this.rbn_2MB.Location = new System.Drawing.Point(160, 25);
            this.rbn_2MB.Margin = new System.Windows.Forms.Padding(4);
            this.rbn_2MB.Name = "rbn_2MB";
            this.rbn_2MB.Size = new System.Drawing.Size(57, 21);
            this.rbn_2MB.TabIndex = 1;
            this.rbn_2MB.TabStop = true;
            this.rbn_2MB.Text = "2MB";
            this.rbn_2MB.UseVisualStyleBackColor = true;
            this.rbn_2MB.CheckedChanged += new System.EventHandler(this.rbn_2MB_CheckedChanged);
            // 
            // grbLogDimension
            // 
            this.grbLogDimension.Controls.Add(this.rbn_1MB);
            this.grbLogDimension.Controls.Add(this.rbn_2MB);
            this.grbLogDimension.Location = new System.Drawing.Point(21, 5);
            this.grbLogDimension.Margin = new System.Windows.Forms.Padding(4);
            this.grbLogDimension.Name = "grbLogDimension";
            this.grbLogDimension.Padding = new System.Windows.Forms.Padding(4);
            this.grbLogDimension.Size = new System.Drawing.Size(267, 59);
            this.grbLogDimension.TabIndex = 2;
            this.grbLogDimension.TabStop = false;
            this.grbLogDimension.Text = "*LogDimension";
            // 
            // prbMemory
            // 
            this.prbMemory.Location = new System.Drawing.Point(651, 28);
            this.prbMemory.Margin = new System.Windows.Forms.Padding(4);
            this.prbMemory.Name = "prbMemory";
            this.prbMemory.Size = new System.Drawing.Size(267, 20);
            this.prbMemory.TabIndex = 3;
            // 
            // lblMemory
            // 
            this.lblMemory.AutoSize = true;
            this.lblMemory.Location = new System.Drawing.Point(468, 28);
            this.lblMemory.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblMemory.Name = "lblMemory";
            this.lblMemory.Size = new System.Drawing.Size(123, 17);
            this.lblMemory.TabIndex = 4;
            this.lblMemory.Text = "*OccupiedMemory";
            this.lblMemory.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // lblValue
            // 
            this.lblValue.AutoSize = true;
            this.lblValue.Location = new System.Drawing.Point(926, 28);
            this.lblValue.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblValue.Name = "lblValue";
            this.lblValue.Size = new System.Drawing.Size(0, 17);
            this.lblValue.TabIndex = 5;
            // 
            // LogTypeControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.lblValue);
            this.Controls.Add(this.lblMemory);
            this.Controls.Add(this.prbMemory);
            this.Controls.Add(this.grbLogDimension);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "LogTypeControl";
            this.Size = new System.Drawing.Size(1115, 77);
            this.Load += new System.EventHandler(this.LogTypeControl_Load);
            this.grbLogDimension.ResumeLayout(false);
            this.grbLogDimension.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.RadioButton rbn_1MB;
        private System.Windows.Forms.RadioButton rbn_2MB;
        private System.Windows.Forms.GroupBox grbLogDimension;
        private System.Windows.Forms.ProgressBar prbMemory;
        private System.Windows.Forms.Label lblMemory;
        private System.Windows.Forms.Label lblValue;
    }
}
