/*
 * About dialog that replaces the designer's default version text with the release value from the
 * application settings. It also adds the version reported by the key DLL through the
 * ManageSmartKey singleton.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
	/// <summary>
	/// Summary description for SmartKey_UI_About.
	/// </summary>
	public class SmartKeyUI_About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblVersion;
		private System.Windows.Forms.Label lblCopyRight;
		private System.Windows.Forms.Label lblDllVersion;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public SmartKeyUI_About()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// If the release setting is missing, Get returns null and only the prefix text is
			// shown.
			lblVersion.Text = "PRIBERO SmartKey programmer ver " + System.Configuration.ConfigurationSettings.AppSettings.Get("release");
			// Get dll version
			ushort ver;
			int major,minor;
			ManageSmartKey smartKeyDLL = ManageSmartKey.getInstance();
			lblDllVersion.Text = "PRIBERO SmartKey DLL ver ";
			ver = smartKeyDLL.DLLGetVersion();
			// The DLL reports a single number with the minor version in its last decimal digit: 13
			// gives major 13 / 10 = 1 and minor 13 - 10 = 3, shown as 1.3.
			major = ver / 10;
			minor = ver - (major*10);
			lblDllVersion.Text +=  major.ToString() + "." + minor.ToString();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SmartKeyUI_About));
			this.lblVersion = new System.Windows.Forms.Label();
			this.lblCopyRight = new System.Windows.Forms.Label();
			this.lblDllVersion = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// lblVersion
			// 
			this.lblVersion.Location = new System.Drawing.Point(16, 16);
			this.lblVersion.Name = "lblVersion";
			this.lblVersion.Size = new System.Drawing.Size(296, 23);
			this.lblVersion.TabIndex = 0;
			this.lblVersion.Text = "PRIBERO SmartKey Programmer ver 1.3";
			// 
			// lblCopyRight
			// 
			this.lblCopyRight.Location = new System.Drawing.Point(16, 64);
			this.lblCopyRight.Name = "lblCopyRight";
			this.lblCopyRight.Size = new System.Drawing.Size(328, 23);
			this.lblCopyRight.TabIndex = 1;
			this.lblCopyRight.Text = "Copyright (c) 2004 -2008 Pribero SpA. All rights reserved.";
			// 
			// lblDllVersion
			// 
			this.lblDllVersion.Location = new System.Drawing.Point(16, 40);
			this.lblDllVersion.Name = "lblDllVersion";
			this.lblDllVersion.Size = new System.Drawing.Size(296, 23);
			this.lblDllVersion.TabIndex = 2;
			// 
			// SmartKeyUI_About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(368, 93);
			this.Controls.Add(this.lblDllVersion);
			this.Controls.Add(this.lblCopyRight);
			this.Controls.Add(this.lblVersion);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "SmartKeyUI_About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Pribero SmartKey User Interface";
			this.ResumeLayout(false);

		}
		#endregion
	}
}
