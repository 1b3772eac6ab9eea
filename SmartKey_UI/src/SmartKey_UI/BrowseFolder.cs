/*
 * User control with a label, a path text box and a browse button. The button opens a folder dialog
 * and copies its selected path into the text box. Every text change, whether typed or from the
 * dialog, raises PathChanged. Properties expose the label, button and text box text plus the box
 * width, and EnableBrowseFolder turns the box and button on or off together.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
	/// <summary>
	/// Summary description for BrowseFolder.
	/// </summary>
	public class BrowseFolder : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.TextBox tbxPath;
		private System.Windows.Forms.Label lblPath;
		private System.Windows.Forms.Button btnBrowse;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.ComponentModel.Container components = null;
		
		public string btnText
		{
			get
			{
				return btnBrowse.Text.ToString();
				
			}
			set
			{
				btnBrowse.Text=value;
			}
		}

		public string lblText
		{
			get
			{
				return lblPath.Text.ToString();
			}
			set
			{
				lblPath.Text=value;
			}
		}

		public string tbxText
		{
			get
			{
				return tbxPath.Text.ToString();
			}
			set
			{
				tbxPath.Text=value;
			}
		}

		public int tbxWidth
		{
			get
			{
				return tbxPath.Width;
			}
			set
			{
				tbxPath.Width=value;
			}
		}
		public BrowseFolder()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// A transparent BackColor needs SupportsTransparentBackColor set first, otherwise
			// setting it throws.
			this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			this.BackColor = Color.Transparent;
		}

		public void EnableBrowseFolder(bool enabled)
		{
			tbxPath.Enabled=enabled;
			btnBrowse.Enabled=enabled;
		
		}

		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbxPath = new System.Windows.Forms.TextBox();
			this.lblPath = new System.Windows.Forms.Label();
			this.btnBrowse = new System.Windows.Forms.Button();
			this.folderBrowserDialog1 = new System.Windows.Forms.FolderBrowserDialog();
			this.SuspendLayout();
			// 
			// tbxPath
			// 
			this.tbxPath.Location = new System.Drawing.Point(8, 32);
			this.tbxPath.Name = "tbxPath";
			this.tbxPath.Size = new System.Drawing.Size(232, 20);
			this.tbxPath.TabIndex = 0;
			this.tbxPath.Text = "";
			this.tbxPath.TextChanged += new System.EventHandler(this.tbxPath_TextChanged);
			// 
			// lblPath
			// 
			this.lblPath.BackColor = System.Drawing.Color.Transparent;
			this.lblPath.Location = new System.Drawing.Point(8, 8);
			this.lblPath.Name = "lblPath";
			this.lblPath.Size = new System.Drawing.Size(232, 23);
			this.lblPath.TabIndex = 1;
			this.lblPath.Text = "Directory";
			// 
			// btnBrowse
			// 
			this.btnBrowse.Location = new System.Drawing.Point(248, 32);
			this.btnBrowse.Name = "btnBrowse";
			this.btnBrowse.Size = new System.Drawing.Size(24, 20);
			this.btnBrowse.TabIndex = 2;
			this.btnBrowse.Text = "...";
			this.btnBrowse.Click += new System.EventHandler(this.btnBrowse_Click);
			// 
			// BrowseFolder
			// 
			this.BackColor = System.Drawing.SystemColors.Control;
			this.Controls.Add(this.btnBrowse);
			this.Controls.Add(this.lblPath);
			this.Controls.Add(this.tbxPath);
			this.Name = "BrowseFolder";
			this.Size = new System.Drawing.Size(288, 72);
			this.ResumeLayout(false);

		}
		#endregion

		private void btnBrowse_Click(object sender, System.EventArgs e)
		{
			// The box only receives SelectedPath when the dialog is confirmed; on cancel
			// it keeps its current text.
			if (folderBrowserDialog1.ShowDialog(this) == DialogResult.OK)
				tbxPath.Text=folderBrowserDialog1.SelectedPath.ToString();
		}

		public event EventHandler PathChanged;

		/// <summary>
		/// Relays the text box's TextChanged as PathChanged, with this control as the sender.
		/// </summary>
		private void tbxPath_TextChanged(object sender, System.EventArgs e)
		{
			if (PathChanged!=null)
			{
				PathChanged(this,EventArgs.Empty);
			}
		}
	}
}
