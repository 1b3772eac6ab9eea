namespace CommissioningCommon.Sinoptic
{
    partial class PropertiesEditorMain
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
            this.btnImage = new System.Windows.Forms.Button();
            this.txtImage = new System.Windows.Forms.TextBox();
            this.lblImage = new System.Windows.Forms.Label();
            this.btnOk = new System.Windows.Forms.Button();
            this.lblSizeHeight = new System.Windows.Forms.Label();
            this.lblSizeWidth = new System.Windows.Forms.Label();
            this.lblSize = new System.Windows.Forms.Label();
            this.nudSizeHeight = new System.Windows.Forms.NumericUpDown();
            this.nudSizeWidth = new System.Windows.Forms.NumericUpDown();
            this.lstAlarms = new System.Windows.Forms.ListBox();
            this.btnAlarmDel = new System.Windows.Forms.Button();
            this.btnAlarmAdd = new System.Windows.Forms.Button();
            this.txtAlarmsString = new System.Windows.Forms.TextBox();
            this.lblOptions = new System.Windows.Forms.Label();
            this.cbxAlarmsKey = new System.Windows.Forms.ComboBox();
            this.picImage = new System.Windows.Forms.PictureBox();
            this.lblMinSampleTime = new System.Windows.Forms.Label();
            this.nudMinSampleTime = new System.Windows.Forms.NumericUpDown();
            this.lblColor = new System.Windows.Forms.Label();
            this.colorSelector1 = new ColorSelector();
            this.txtPassword = new System.Windows.Forms.TextBox();
            this.lblPassword = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeHeight)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeWidth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSampleTime)).BeginInit();
            this.SuspendLayout();
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(227, 85);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(25, 20);
            this.btnImage.TabIndex = 25;
            this.btnImage.Text = "...";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // txtImage
            // 
            this.txtImage.Location = new System.Drawing.Point(121, 85);
            this.txtImage.Name = "txtImage";
            this.txtImage.ReadOnly = true;
            this.txtImage.Size = new System.Drawing.Size(100, 20);
            this.txtImage.TabIndex = 24;
            // 
            // lblImage
            // 
            this.lblImage.Location = new System.Drawing.Point(15, 88);
            this.lblImage.Name = "lblImage";
            this.lblImage.Size = new System.Drawing.Size(100, 17);
            this.lblImage.TabIndex = 23;
            this.lblImage.Text = "*Image";
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOk.Location = new System.Drawing.Point(189, 502);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 30;
            this.btnOk.Text = "*Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // lblSizeHeight
            // 
            this.lblSizeHeight.Location = new System.Drawing.Point(118, 38);
            this.lblSizeHeight.Name = "lblSizeHeight";
            this.lblSizeHeight.Size = new System.Drawing.Size(75, 16);
            this.lblSizeHeight.TabIndex = 37;
            this.lblSizeHeight.Text = "*Height";
            // 
            // lblSizeWidth
            // 
            this.lblSizeWidth.Location = new System.Drawing.Point(118, 9);
            this.lblSizeWidth.Name = "lblSizeWidth";
            this.lblSizeWidth.Size = new System.Drawing.Size(75, 16);
            this.lblSizeWidth.TabIndex = 36;
            this.lblSizeWidth.Text = "*Width";
            // 
            // lblSize
            // 
            this.lblSize.Location = new System.Drawing.Point(12, 9);
            this.lblSize.Name = "lblSize";
            this.lblSize.Size = new System.Drawing.Size(100, 16);
            this.lblSize.TabIndex = 35;
            this.lblSize.Text = "*Size";
            // 
            // nudSizeHeight
            // 
            this.nudSizeHeight.Location = new System.Drawing.Point(199, 36);
            this.nudSizeHeight.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSizeHeight.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSizeHeight.Name = "nudSizeHeight";
            this.nudSizeHeight.Size = new System.Drawing.Size(50, 20);
            this.nudSizeHeight.TabIndex = 34;
            this.nudSizeHeight.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // nudSizeWidth
            // 
            this.nudSizeWidth.Location = new System.Drawing.Point(199, 7);
            this.nudSizeWidth.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudSizeWidth.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudSizeWidth.Name = "nudSizeWidth";
            this.nudSizeWidth.Size = new System.Drawing.Size(50, 20);
            this.nudSizeWidth.TabIndex = 33;
            this.nudSizeWidth.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lstAlarms
            // 
            this.lstAlarms.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstAlarms.FormattingEnabled = true;
            this.lstAlarms.Location = new System.Drawing.Point(15, 283);
            this.lstAlarms.Name = "lstAlarms";
            this.lstAlarms.Size = new System.Drawing.Size(248, 186);
            this.lstAlarms.TabIndex = 58;
            this.lstAlarms.Click += new System.EventHandler(this.lstAlarms_Click);
            // 
            // btnAlarmDel
            // 
            this.btnAlarmDel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlarmDel.Enabled = false;
            this.btnAlarmDel.Location = new System.Drawing.Point(179, 232);
            this.btnAlarmDel.Name = "btnAlarmDel";
            this.btnAlarmDel.Size = new System.Drawing.Size(39, 20);
            this.btnAlarmDel.TabIndex = 57;
            this.btnAlarmDel.Text = "*Del";
            this.btnAlarmDel.UseVisualStyleBackColor = true;
            this.btnAlarmDel.Click += new System.EventHandler(this.btnAlarmDel_Click);
            // 
            // btnAlarmAdd
            // 
            this.btnAlarmAdd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnAlarmAdd.Enabled = false;
            this.btnAlarmAdd.Location = new System.Drawing.Point(224, 232);
            this.btnAlarmAdd.Name = "btnAlarmAdd";
            this.btnAlarmAdd.Size = new System.Drawing.Size(39, 43);
            this.btnAlarmAdd.TabIndex = 56;
            this.btnAlarmAdd.Text = "*Add";
            this.btnAlarmAdd.UseVisualStyleBackColor = true;
            this.btnAlarmAdd.Click += new System.EventHandler(this.btnAlarmAdd_Click);
            // 
            // txtAlarmsString
            // 
            this.txtAlarmsString.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtAlarmsString.Location = new System.Drawing.Point(15, 255);
            this.txtAlarmsString.Name = "txtAlarmsString";
            this.txtAlarmsString.Size = new System.Drawing.Size(203, 20);
            this.txtAlarmsString.TabIndex = 54;
            // 
            // lblOptions
            // 
            this.lblOptions.Location = new System.Drawing.Point(15, 207);
            this.lblOptions.Name = "lblOptions";
            this.lblOptions.Size = new System.Drawing.Size(244, 22);
            this.lblOptions.TabIndex = 53;
            this.lblOptions.Text = "*Alarm List";
            this.lblOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbxAlarmsKey
            // 
            this.cbxAlarmsKey.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAlarmsKey.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAlarmsKey.FormattingEnabled = true;
            this.cbxAlarmsKey.Location = new System.Drawing.Point(15, 233);
            this.cbxAlarmsKey.Name = "cbxAlarmsKey";
            this.cbxAlarmsKey.Size = new System.Drawing.Size(158, 21);
            this.cbxAlarmsKey.TabIndex = 59;
            this.cbxAlarmsKey.SelectedIndexChanged += new System.EventHandler(this.cbxAlarmsKey_SelectedIndexChanged);
            // 
            // picImage
            // 
            this.picImage.Location = new System.Drawing.Point(121, 111);
            this.picImage.Name = "picImage";
            this.picImage.Size = new System.Drawing.Size(131, 69);
            this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.picImage.TabIndex = 60;
            this.picImage.TabStop = false;
            // 
            // lblMinSampleTime
            // 
            this.lblMinSampleTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMinSampleTime.Location = new System.Drawing.Point(23, 478);
            this.lblMinSampleTime.Name = "lblMinSampleTime";
            this.lblMinSampleTime.Size = new System.Drawing.Size(184, 16);
            this.lblMinSampleTime.TabIndex = 62;
            this.lblMinSampleTime.Text = "*Minimum allowed sample time (secs)";
            // 
            // nudMinSampleTime
            // 
            this.nudMinSampleTime.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.nudMinSampleTime.Location = new System.Drawing.Point(213, 476);
            this.nudMinSampleTime.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.nudMinSampleTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudMinSampleTime.Name = "nudMinSampleTime";
            this.nudMinSampleTime.Size = new System.Drawing.Size(50, 20);
            this.nudMinSampleTime.TabIndex = 61;
            this.nudMinSampleTime.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // lblColor
            // 
            this.lblColor.Location = new System.Drawing.Point(15, 61);
            this.lblColor.Name = "lblColor";
            this.lblColor.Size = new System.Drawing.Size(100, 17);
            this.lblColor.TabIndex = 63;
            this.lblColor.Text = "*Color";
            // 
            // colorSelector1
            // 
            this.colorSelector1.BackColor = System.Drawing.SystemColors.Window;
            this.colorSelector1.Context = null;
            this.colorSelector1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.colorSelector1.Location = new System.Drawing.Point(121, 62);
            this.colorSelector1.Name = "colorSelector1";
            this.colorSelector1.ReadOnly = false;
            this.colorSelector1.Size = new System.Drawing.Size(131, 20);
            this.colorSelector1.TabIndex = 66;
            this.colorSelector1.Text = "White";
            this.colorSelector1.Value = System.Drawing.Color.White;
            this.colorSelector1.ValueChanged += new System.EventHandler(this.colorSelector1_ValueChanged);
            // 
            // txtPassword
            // 
            this.txtPassword.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.txtPassword.Location = new System.Drawing.Point(121, 184);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.Size = new System.Drawing.Size(143, 20);
            this.txtPassword.TabIndex = 67;
            // 
            // lblPassword
            // 
            this.lblPassword.Location = new System.Drawing.Point(12, 187);
            this.lblPassword.Name = "lblPassword";
            this.lblPassword.Size = new System.Drawing.Size(100, 17);
            this.lblPassword.TabIndex = 68;
            this.lblPassword.Text = "*Password";
            // 
            // PropertiesEditorMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(276, 537);
            this.ControlBox = false;
            this.Controls.Add(this.lblPassword);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.colorSelector1);
            this.Controls.Add(this.lblColor);
            this.Controls.Add(this.lblMinSampleTime);
            this.Controls.Add(this.nudMinSampleTime);
            this.Controls.Add(this.picImage);
            this.Controls.Add(this.cbxAlarmsKey);
            this.Controls.Add(this.lstAlarms);
            this.Controls.Add(this.btnAlarmDel);
            this.Controls.Add(this.btnAlarmAdd);
            this.Controls.Add(this.txtAlarmsString);
            this.Controls.Add(this.lblOptions);
            this.Controls.Add(this.lblSizeHeight);
            this.Controls.Add(this.lblSizeWidth);
            this.Controls.Add(this.lblSize);
            this.Controls.Add(this.nudSizeHeight);
            this.Controls.Add(this.nudSizeWidth);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.txtImage);
            this.Controls.Add(this.lblImage);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "PropertiesEditorMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "*Properties";
            this.Load += new System.EventHandler(this.PropertiesEditorMain_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeHeight)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSizeWidth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudMinSampleTime)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.TextBox txtImage;
        private System.Windows.Forms.Label lblImage;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label lblSizeHeight;
        private System.Windows.Forms.Label lblSizeWidth;
        private System.Windows.Forms.Label lblSize;
        private System.Windows.Forms.NumericUpDown nudSizeHeight;
        private System.Windows.Forms.NumericUpDown nudSizeWidth;
        private System.Windows.Forms.ListBox lstAlarms;
        private System.Windows.Forms.Button btnAlarmDel;
        private System.Windows.Forms.Button btnAlarmAdd;
        private System.Windows.Forms.TextBox txtAlarmsString;
        private System.Windows.Forms.Label lblOptions;
        private System.Windows.Forms.ComboBox cbxAlarmsKey;
        private System.Windows.Forms.PictureBox picImage;
        private System.Windows.Forms.Label lblMinSampleTime;
        private System.Windows.Forms.NumericUpDown nudMinSampleTime;
        private System.Windows.Forms.Label lblColor;
        private ColorSelector colorSelector1;
        private System.Windows.Forms.TextBox txtPassword;
        private System.Windows.Forms.Label lblPassword;
    }
}
