namespace CommissioningConfAccessLevel
{
    partial class AccessLevelEdit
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
            this.components = new System.ComponentModel.Container();
            this.lstList = new System.Windows.Forms.ListView();
            this.colLevel = new System.Windows.Forms.ColumnHeader();
            this.colName = new System.Windows.Forms.ColumnHeader();
            this.lblAdvice = new System.Windows.Forms.Label();
            this.nudLevel = new System.Windows.Forms.NumericUpDown();
            this.lblAccessLevel = new System.Windows.Forms.Label();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.btnOK = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            this.SuspendLayout();
            // 
            // lstList
            // 
            this.lstList.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.colLevel,
            this.colName});
            this.lstList.FullRowSelect = true;
            this.lstList.GridLines = true;
            this.lstList.Location = new System.Drawing.Point(12, 85);
            this.lstList.Name = "lstList";
            this.lstList.ShowGroups = false;
            this.lstList.Size = new System.Drawing.Size(246, 200);
            this.lstList.TabIndex = 7;
            this.lstList.UseCompatibleStateImageBehavior = false;
            this.lstList.View = System.Windows.Forms.View.Details;
            // 
            // colLevel
            // 
            this.colLevel.Text = "*Level";
            this.colLevel.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // colName
            // 
            this.colName.Text = "*Access Level Name";
            this.colName.Width = 180;
            // 
            // lblAdvice
            // 
            this.lblAdvice.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdvice.Location = new System.Drawing.Point(12, 9);
            this.lblAdvice.Name = "lblAdvice";
            this.lblAdvice.Size = new System.Drawing.Size(246, 47);
            this.lblAdvice.TabIndex = 8;
            this.lblAdvice.Text = "*User arrows or change directly the number for change access level";
            this.lblAdvice.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nudLevel
            // 
            this.nudLevel.Location = new System.Drawing.Point(148, 59);
            this.nudLevel.Maximum = new decimal(new int[] {
            255,
            0,
            0,
            0});
            this.nudLevel.Name = "nudLevel";
            this.nudLevel.Size = new System.Drawing.Size(83, 20);
            this.nudLevel.TabIndex = 9;
            this.nudLevel.ValueChanged += new System.EventHandler(this.nudLevel_ValueChanged);
            this.nudLevel.KeyUp += new System.Windows.Forms.KeyEventHandler(this.nudLevel_KeyUp);
            // 
            // lblAccessLevel
            // 
            this.lblAccessLevel.Location = new System.Drawing.Point(12, 59);
            this.lblAccessLevel.Name = "lblAccessLevel";
            this.lblAccessLevel.Size = new System.Drawing.Size(130, 20);
            this.lblAccessLevel.TabIndex = 10;
            this.lblAccessLevel.Text = "*New access level";
            this.lblAccessLevel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // err
            // 
            this.err.ContainerControl = this;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(12, 291);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(72, 23);
            this.btnOK.TabIndex = 11;
            this.btnOK.Text = "*OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(187, 291);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(72, 23);
            this.btnCancel.TabIndex = 12;
            this.btnCancel.Text = "*Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // AccessLevelEdit
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(271, 319);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.lblAccessLevel);
            this.Controls.Add(this.nudLevel);
            this.Controls.Add(this.lblAdvice);
            this.Controls.Add(this.lstList);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "AccessLevelEdit";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "AccessLevelEdit";
            this.Load += new System.EventHandler(this.AccessLevelEdit_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView lstList;
        private System.Windows.Forms.ColumnHeader colLevel;
        private System.Windows.Forms.ColumnHeader colName;
        private System.Windows.Forms.Label lblAdvice;
        private System.Windows.Forms.NumericUpDown nudLevel;
        private System.Windows.Forms.Label lblAccessLevel;
        private System.Windows.Forms.ErrorProvider err;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOK;
    }
}
