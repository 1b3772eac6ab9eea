/*
 * Lets the user pick a default folder by typing it or browsing, starting from the folder the
 * caller passes in. After the form closes, the caller reads TbxSelectedDirText. It holds the
 * chosen path only when OK was pressed, because any other way of closing empties it.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
	/// <summary>
	/// Summary description for DefaultDirSelect.
	/// </summary>
	public class DefaultDirSelect : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox tbxSelectedDir;
		private System.Windows.Forms.Button btnSelectDir;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.Button btnOk;
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Stays false unless OK is clicked, so closing with the window's close box counts as
		/// cancelling.
		/// </summary>
		private bool btnOkSelected;
		public string TbxSelectedDirText
		{
			get { return tbxSelectedDir.Text; }
			set { tbxSelectedDir.Text = value; }
		}
		public string BtnSelectDirText
		{
			get { return btnSelectDir.Text; }
			set { btnSelectDir.Text = value; }
		}
		public string NomeForm
		{
			get { return this.Text; }
			set { this.Text = value; }
		}

		public DefaultDirSelect(string logDefDir)
		{
			InitializeComponent();
			if (logDefDir != "")
				tbxSelectedDir.Text = logDefDir;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(DefaultDirSelect));
			this.tbxSelectedDir = new System.Windows.Forms.TextBox();
			this.btnSelectDir = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.btnOk = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// tbxSelectedDir
			// 
			this.tbxSelectedDir.Location = new System.Drawing.Point(8, 40);
			this.tbxSelectedDir.Name = "tbxSelectedDir";
			this.tbxSelectedDir.Size = new System.Drawing.Size(272, 20);
			this.tbxSelectedDir.TabIndex = 0;
			this.tbxSelectedDir.Text = "";
			// 
			// btnSelectDir
			// 
			this.btnSelectDir.Location = new System.Drawing.Point(304, 40);
			this.btnSelectDir.Name = "btnSelectDir";
			this.btnSelectDir.Size = new System.Drawing.Size(40, 23);
			this.btnSelectDir.TabIndex = 1;
			this.btnSelectDir.Text = "...";
			this.btnSelectDir.Click += new System.EventHandler(this.btnSelectDir_Click);
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(304, 88);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(40, 23);
			this.btnOk.TabIndex = 2;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// DefaultDirSelect
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(384, 125);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnSelectDir);
			this.Controls.Add(this.tbxSelectedDir);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "DefaultDirSelect";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DefaultDirSelect";
			this.Closed += new System.EventHandler(this.LogDefaultDirSelect_Closed);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnSelectDir_Click(object sender, System.EventArgs e)
		{
			// A cancelled browse leaves the current text unchanged.
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
				tbxSelectedDir.Text = folderBrowserDialog1.SelectedPath.ToString();
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			btnOkSelected = true;
			this.Close();
		}
		private void LogDefaultDirSelect_Closed(object sender, System.EventArgs e)
		{
			// This clearing runs after the form has closed, so callers see an empty path for every
			// close except OK.
			if (!btnOkSelected)
				tbxSelectedDir.Text = "";
		}
	}
}
