/*
 * Starts a firmware upgrade. The Upgrade button opens a FileSearch dialog, and when that dialog
 * reports a chosen file, this form raises BtnUpgradeClick with the file name and closes. The Exit
 * button only closes. The constructor builds a message handler from infoMessages, and the caption
 * properties let the owner set the window and button texts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.MessageHandlingUnicode;

namespace SmartKey_UI
{
	/// <summary>
	/// Handle the firmware upgrading of the smartkey
	/// </summary>
	public class UpgradeFw : System.Windows.Forms.Form
	{
		
		private System.Windows.Forms.Button btnUpgrade;
		private System.Windows.Forms.Button btnExit;
		private System.ComponentModel.Container components = null;
		public BrariTra.Projects.CommonLibraries.MessageHandlingUnicode.MessageHandler mHandler;
		public string BtnUpgradeText
		{
			get
			{
				return btnUpgrade.Text;
			}
			set
			{
				btnUpgrade.Text = value;
			}
		}
		public string BtnExitText
		{
			get
			{
				return btnExit.Text;
			}
			set
			{
				btnExit.Text = value;
			}
		}
		public string FormName
		{
			get
			{
				return this.Text;
			}
			set
			{
				this.Text = value;
			}
		}
		/**
		 * Constructor
		 */
		public UpgradeFw(string infoMessages)
		{
			InitializeComponent();
			mHandler = new BrariTra.Projects.CommonLibraries.MessageHandlingUnicode.MessageHandler(infoMessages);
		}
		
		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#region Designer generated code
		// <summary> 
		// Required method for Designer support -- do not modify 
		// the contents of this method with the code editor.
		// </summary>
		// 		 
		private void InitializeComponent()
		{
			this.btnUpgrade = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnUpgrade
			// 
			this.btnUpgrade.Location = new System.Drawing.Point(40, 24);
			this.btnUpgrade.Name = "btnUpgrade";
			this.btnUpgrade.TabIndex = 0;
			this.btnUpgrade.Text = "Upgrade";
			this.btnUpgrade.Click += new System.EventHandler(this.btnUpgrade_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(176, 24);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// UpgradeFw
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 77);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnUpgrade);
			this.Name = "UpgradeFw";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "UpgradeFirmware";
			this.ResumeLayout(false);

		}
		#endregion


		/// <summary>
		/// Passes the chosen file name to subscribers in FwFileSelectedEventArgs.
		/// </summary>
		public event FwFileSelectedEventHandler BtnUpgradeClick;

		private void btnUpgrade_Click(object sender, System.EventArgs e)
		{
			FileSearch fileSearch = new FileSearch();
			// The subscription comes before ShowDialog so that a selection made while the dialog
			// is open reaches this form. ShowDialog blocks until FileSearch closes.
			fileSearch.fileSelected += new FileSelectedEventHandler(fileSearch_fileSelected);
			fileSearch.ShowDialog();
			fileSearch.fileSelected -= new FileSelectedEventHandler(fileSearch_fileSelected);
			fileSearch.Dispose();
		}

		private void fileSearch_fileSelected(object sender,FileSelectedEventArgs e)
		{
			string fileName = e.FileName;
			// With no subscriber the file name is dropped, but the form still closes.
			if(BtnUpgradeClick != null)
			{
				BtnUpgradeClick(this, new FwFileSelectedEventArgs(fileName));
			}
			// This is the only Close on the upgrade path. If FileSearch returns without raising
			// fileSelected, the form stays open.
			Close();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
