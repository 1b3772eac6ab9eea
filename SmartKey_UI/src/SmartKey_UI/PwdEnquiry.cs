/*
 * Prompts for a masked password of up to four characters, and can show a wrong-password notice
 * above the field. Ok, or Enter through AcceptButton, and Exit both just close the form. They
 * differ only in that Exit first raises BtnExitSelected, so a caller learns of a cancel from that
 * event and then reads PasswordValue.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
	public class PwdEnquiry : System.Windows.Forms.Form
	{
		/// <summary>
		/// MaxLength 4 limits typing only, so text set through PasswordValue can be longer.
		/// </summary>
		private TextBox tbxPassword;
		private Label lblPassword;
		/// <summary>
		/// Stays hidden unless the constructor receives true.
		/// </summary>
		private Label lblPwdErrata;
		private Button btnPassword, btnExit;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Properties
		public string PasswordValue
		{
			get
			{
				return this.tbxPassword.Text;
			}
			set
			{
				this.tbxPassword.Text = value;
			}
		}
		public string LblPasswordText
		{
			get
			{
				return this.lblPassword.Text;
			}
			set
			{
				this.lblPassword.Text = value;
			}
		}
		public string LblPasswordErrText
		{
			get
			{
				return this.lblPwdErrata.Text;
			}
			set
			{
				this.lblPwdErrata.Text = value;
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
		#endregion
		public PwdEnquiry()
		{
			InitializeComponent();
		}
		/// <summary>
		/// Passing false gives the same form as the parameterless constructor.
		/// </summary>
		public PwdEnquiry(bool PwdErrata)
		{
			InitializeComponent();
			if(PwdErrata)
				this.lblPwdErrata.Visible = true;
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
		#region Windows Forms Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(PwdEnquiry));
      this.tbxPassword = new System.Windows.Forms.TextBox();
      this.lblPassword = new System.Windows.Forms.Label();
      this.lblPwdErrata = new System.Windows.Forms.Label();
      this.btnPassword = new System.Windows.Forms.Button();
      this.btnExit = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // tbxPassword
      //
      this.tbxPassword.Location = new System.Drawing.Point(80, 32);
      this.tbxPassword.MaxLength = 4;
      this.tbxPassword.Name = "tbxPassword";
      this.tbxPassword.PasswordChar = '*';
      this.tbxPassword.TabIndex = 0;
      this.tbxPassword.Text = "";
      //
      // lblPassword
      //
      this.lblPassword.Location = new System.Drawing.Point(8, 32);
      this.lblPassword.Name = "lblPassword";
      this.lblPassword.Size = new System.Drawing.Size(64, 23);
      this.lblPassword.TabIndex = 1;
      this.lblPassword.Text = "Password";
      this.lblPassword.TextAlign = System.Drawing.ContentAlignment.TopCenter;
      //
      // lblPwdErrata
      //
      this.lblPwdErrata.Location = new System.Drawing.Point(32, 8);
      this.lblPwdErrata.Name = "lblPwdErrata";
      this.lblPwdErrata.Size = new System.Drawing.Size(200, 16);
      this.lblPwdErrata.TabIndex = 3;
      this.lblPwdErrata.Text = "Password not correct.";
      this.lblPwdErrata.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
      this.lblPwdErrata.Visible = false;
      //
      // btnPassword
      //
      this.btnPassword.Location = new System.Drawing.Point(200, 32);
      this.btnPassword.Name = "btnPassword";
      this.btnPassword.Size = new System.Drawing.Size(40, 20);
      this.btnPassword.TabIndex = 4;
      this.btnPassword.Text = "Ok";
      this.btnPassword.Click += new System.EventHandler(this.btnPassword_Click);
      //
      // btnExit
      //
      this.btnExit.Location = new System.Drawing.Point(200, 64);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(40, 20);
      this.btnExit.TabIndex = 5;
      this.btnExit.Text = "Exit";
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      //
      // PwdEnquiry
      //
      this.AcceptButton = this.btnPassword;
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(272, 95);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.btnPassword);
      this.Controls.Add(this.lblPwdErrata);
      this.Controls.Add(this.lblPassword);
      this.Controls.Add(this.tbxPassword);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "PwdEnquiry";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "PwdEnquiry";
      this.ResumeLayout(false);

		}
		#endregion

		private void btnPassword_Click(object sender, System.EventArgs e)
		{
			this.PasswordValue = this.tbxPassword.Text;
			// The typed text stays in the box after closing, so the caller can still read
			// PasswordValue.
			this.Close();
		}
		/// <summary>
		/// Closing from the title bar does not raise this event, so it reports only an Exit click.
		/// </summary>
		public event System.EventHandler BtnExitSelected;
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			// With no subscribers the delegate is null, hence the check before raising it while
			// the form is still open.
			if(BtnExitSelected!=null)
				BtnExitSelected(this,System.EventArgs.Empty);
			this.Close();
		}
	}
}
