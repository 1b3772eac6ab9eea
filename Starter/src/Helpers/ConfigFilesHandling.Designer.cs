namespace Starter.Helpers
{
    partial class ConfigFilesHandling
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.labelFilename = new System.Windows.Forms.Label();
            this.textBoxFilename = new System.Windows.Forms.TextBox();
            this.buttonSearchFile = new System.Windows.Forms.Button();
            this.buttonSaveLoad = new System.Windows.Forms.Button();
            this.buttonClose = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // labelFilename
            // 
            this.labelFilename.AutoSize = true;
            this.labelFilename.Location = new System.Drawing.Point(9, 9);
            this.labelFilename.Name = "labelFilename";
            this.labelFilename.Size = new System.Drawing.Size(23, 13);
            this.labelFilename.TabIndex = 0;
            this.labelFilename.Text = "File";
            // 
            // textBoxFilename
            // 
            this.textBoxFilename.Location = new System.Drawing.Point(12, 25);
            this.textBoxFilename.Name = "textBoxFilename";
            this.textBoxFilename.Size = new System.Drawing.Size(361, 20);
            this.textBoxFilename.TabIndex = 1;
            // 
            // buttonSearchFile
            // 
            this.buttonSearchFile.Location = new System.Drawing.Point(379, 25);
            this.buttonSearchFile.Name = "buttonSearchFile";
            this.buttonSearchFile.Size = new System.Drawing.Size(24, 20);
            this.buttonSearchFile.TabIndex = 2;
            this.buttonSearchFile.Text = "...";
            this.buttonSearchFile.UseVisualStyleBackColor = true;
            this.buttonSearchFile.Click += new System.EventHandler(this.buttonSearchFile_Click);
            // 
            // buttonSaveLoad
            // 
            this.buttonSaveLoad.Location = new System.Drawing.Point(247, 73);
            this.buttonSaveLoad.Name = "buttonSaveLoad";
            this.buttonSaveLoad.Size = new System.Drawing.Size(75, 23);
            this.buttonSaveLoad.TabIndex = 3;
            this.buttonSaveLoad.Text = "&Save";
            this.buttonSaveLoad.UseVisualStyleBackColor = true;
            this.buttonSaveLoad.Click += new System.EventHandler(this.buttonSaveLoad_Click);
            // 
            // buttonClose
            // 
            this.buttonClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonClose.Location = new System.Drawing.Point(328, 73);
            this.buttonClose.Name = "buttonClose";
            this.buttonClose.Size = new System.Drawing.Size(75, 23);
            this.buttonClose.TabIndex = 4;
            this.buttonClose.Text = "&Close";
            this.buttonClose.UseVisualStyleBackColor = true;
            this.buttonClose.Click += new System.EventHandler(this.buttonClose_Click);
            // 
            // ConfigFilesHandling
            // 
            this.AcceptButton = this.buttonSaveLoad;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.buttonClose;
            this.ClientSize = new System.Drawing.Size(415, 106);
            this.Controls.Add(this.buttonClose);
            this.Controls.Add(this.buttonSaveLoad);
            this.Controls.Add(this.buttonSearchFile);
            this.Controls.Add(this.textBoxFilename);
            this.Controls.Add(this.labelFilename);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.Name = "ConfigFilesHandling";
            this.Opacity = 0D;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Style = Crownwood.DotNetMagic.Common.VisualStyle.IDE2005;
            this.Text = "Export Layout Files";
            this.Load += new System.EventHandler(this.ConfigFilesHandling_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Label labelFilename;
        private System.Windows.Forms.TextBox textBoxFilename;
        private System.Windows.Forms.Button buttonSearchFile;
        private System.Windows.Forms.Button buttonSaveLoad;
        private System.Windows.Forms.Button buttonClose;
    }
}
