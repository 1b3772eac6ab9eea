/*
 * Modal prompt for one line of text: callers set Question, Value, Password and EmptyIsInvalid,
 * show the form, then read Value when DialogResult is OK. Enter and Escape in the text box close
 * the form with OK or Cancel, just like the two buttons. When empty input is invalid, the OK
 * button is disabled while the box is empty and Enter is ignored, so an empty answer cannot be
 * confirmed from the keyboard.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommissioningCommon
{
	public class SimpleTextEditor : System.Windows.Forms.Form
	{
		public SimpleTextEditor()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}
		public string Question
		{
			set { lblName.Text = value; }
		}
		public string Value
		{
			get { return txtName.Text; }
			set { txtName.Text = value; }
		}
		public bool Password
		{
			set
			{
				// An asterisk masks every typed character; the null character turns masking off
				// and shows plain text.
				if(value == true) txtName.PasswordChar = '*';
				else txtName.PasswordChar = '\0';
			}
		}
		private bool emptyIsInvalid;
		public bool EmptyIsInvalid
		{
			set { emptyIsInvalid = value; }
		}

		private void txtName_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			bool valid = emptyIsInvalid ? txtName.Text != "" : true;
			if(e.KeyCode == Keys.Return)
			{
				if(valid)
				{
					DialogResult = DialogResult.OK;
					Close();
				}
			}
			else if(e.KeyCode == Keys.Escape)
			{
				DialogResult = DialogResult.Cancel;
				Close();
			}
		}

		private void btnOk_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.OK;
			Close();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			DialogResult = DialogResult.Cancel;
			Close();
		}

		private void SimpleTextEditor_Load(object sender, System.EventArgs e)
		{
			// EmptyIsInvalid and Value must be set before the form is shown, because this first
			// check runs only once, on load.
			if(emptyIsInvalid && txtName.Text == "")
			{
				btnOk.Enabled = false;
			}
			InitLang();
		}

		private void txtName_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// KeyUp fires after the keystroke has changed the text, so both typing and deleting
			// re-enable or disable OK.
			bool valid = emptyIsInvalid ? txtName.Text != "" : true;
			btnOk.Enabled = valid;
		}

		private void InitLang()
		{
			btnCancel.Text = T.Get("%COMMON.CANCEL%", "Cancel");
			btnOk.Text = T.Get("%COMMON.OK%", "Ok");
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}
		#region Windows Forms Designer generated code
		private void InitializeComponent()
		{
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(15, 32);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(138, 20);
			this.txtName.TabIndex = 5;
			this.txtName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyDown);
			this.txtName.KeyUp += new System.Windows.Forms.KeyEventHandler(this.txtName_KeyUp);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(15, 0);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(138, 29);
			this.lblName.TabIndex = 4;
			this.lblName.Text = "*Name";
			this.lblName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// btnOk
			// 
			this.btnOk.Location = new System.Drawing.Point(15, 68);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(36, 26);
			this.btnOk.TabIndex = 6;
			this.btnOk.Text = "*Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(98, 68);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(55, 26);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "*Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// SimpleTextEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(169, 104);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "SimpleTextEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.SimpleTextEditor_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.ComponentModel.IContainer components;
	}
}
