/*
 * Small fixed-size dialog that asks the user to choose online or offline mode. The caller can
 * replace the label and button texts through the properties and subscribes to btnOnLineSelected or
 * btnOffLineSelected. Each button raises its event and then closes the form, so subscribers run
 * before the dialog goes away.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;


namespace SmartKey_UI
{
	public class OperatingMode : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblOperatingMode;
		private System.Windows.Forms.Button btnOnline;
		private System.Windows.Forms.Button btnOffLine;
		private System.ComponentModel.Container components=null;
		
		/// <summary>
		/// Passes straight through to the label text, so callers can change the prompt without
		/// reaching the control.
		/// </summary>
		public string LblOperatingMode
		{
			get
			{
				return lblOperatingMode.Text;
			}
			set
			{
				lblOperatingMode.Text=value;
			}
		}
		public string BtnOnLineText
		{
			get
			{
				return btnOnline.Text;
			}
			set
			{
				btnOnline.Text=value;
			}
		}

		public string BtnOffLineText
		{
			get
			{
				return btnOffLine.Text;
			}
			set
			{
				btnOffLine.Text=value;
			}
		}


		public OperatingMode()
		{

			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(OperatingMode));
			this.lblOperatingMode = new System.Windows.Forms.Label();
			this.btnOnline = new System.Windows.Forms.Button();
			this.btnOffLine = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblOperatingMode
			// 
			this.lblOperatingMode.Location = new System.Drawing.Point(24, 16);
			this.lblOperatingMode.Name = "lblOperatingMode";
			this.lblOperatingMode.Size = new System.Drawing.Size(232, 23);
			this.lblOperatingMode.TabIndex = 0;
			this.lblOperatingMode.Text = "Please select the operating mode";
			// 
			// btnOnline
			// 
			this.btnOnline.Location = new System.Drawing.Point(8, 48);
			this.btnOnline.Name = "btnOnline";
			this.btnOnline.Size = new System.Drawing.Size(96, 23);
			this.btnOnline.TabIndex = 3;
			this.btnOnline.Text = "ON LINE";
			this.btnOnline.Click += new System.EventHandler(this.btnOnline_Click);
			// 
			// btnOffLine
			// 
			this.btnOffLine.Location = new System.Drawing.Point(136, 48);
			this.btnOffLine.Name = "btnOffLine";
			this.btnOffLine.Size = new System.Drawing.Size(104, 23);
			this.btnOffLine.TabIndex = 4;
			this.btnOffLine.Text = "OFF LINE";
			this.btnOffLine.Click += new System.EventHandler(this.btnOffLine_Click);
			// 
			// OperatingMode
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(248, 85);
			this.Controls.Add(this.btnOffLine);
			this.Controls.Add(this.btnOnline);
			this.Controls.Add(this.lblOperatingMode);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "OperatingMode";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "OperatingMode";
			this.ResumeLayout(false);

		}
		#endregion

		public event EventHandler btnOnLineSelected;
		
		private void btnOnline_Click(object sender, System.EventArgs e)
		{
			// The null check skips raising the event when nobody has subscribed; the form closes
			// either way.
			if (btnOnLineSelected!=null)
				btnOnLineSelected(this,EventArgs.Empty);
			this.Close();

		}

		public event EventHandler btnOffLineSelected;
		
		

		private void btnOffLine_Click(object sender, System.EventArgs e)
		{
			if (btnOffLineSelected!=null)
				btnOffLineSelected(this,EventArgs.Empty);
			this.Close();
		}
	}
}
