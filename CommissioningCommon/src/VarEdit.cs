/*
 * Base dialog for editing a variable's write value; subclasses supply the editor through SetVal
 * and GetVal. Setting Variable passes the current WriteValue to SetVal. OK stores GetVal() as the
 * new WriteValue and marks the variable Modified, while Cancel leaves it unchanged. Closing is
 * vetoed whenever CloseWin returns false, which by default depends on cancelClose.
 */
namespace CommissioningCommon
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class VarEdit : System.Windows.Forms.Form
	{
		protected VariableData var;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.Button btnCancel;
		/// <summary>
		/// While true, CloseWin returns false and FormClosing cancels every close, including the
		/// one started by OK or Cancel.
		/// </summary>
		protected bool cancelClose;
		protected ICommissioningPlugin plugin;

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public VarEdit()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarEdit Created");
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.CancelButton = btnCancel;
			this.AcceptButton = btnOK;
		}

		/// <summary>
		/// Hook for subclasses to show the incoming value; the base only logs it.
		/// </summary>
		protected virtual void SetVal(int val)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarEdit.SetVal val:{0}", val);
		}

		/// <summary>
		/// Hook for subclasses to read the edited value; the base returns 0.
		/// </summary>
		protected virtual int GetVal()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarEdit.GetVal");
			return 0;
		}

		/// <summary>
		/// Setting DialogResult makes a modal dialog close after the click handler returns, so the
		/// value is written back before the form actually closes.
		/// </summary>
		protected virtual	void OK()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarEdit.OK");
			this.DialogResult = DialogResult.OK;
			var.WriteValue = GetVal();
			var.WriteStatus = VariableData.WriteStatusOption.Modified;
		}

		protected virtual	void Abort()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarEdit.Abort");
			this.DialogResult = DialogResult.Cancel;
		}

		protected virtual bool CloseWin()
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarEdit.CloseWin");
			return !this.cancelClose;
		}

		protected void EnableOK(bool enable)
		{
			btnOK.Enabled = enable;
		}

		protected bool IsOKEnabled()
		{
			return btnOK.Enabled;
		}

		public virtual VariableData Variable
		{
			// Also sets the window title to the variable's name; the variable must be set before
			// OK runs, because OK writes into it.
			set{var = value;this.Text=var.Name;SetVal(var.WriteValue);}
		}

		/// <summary>
		/// Reads the editor's current value through GetVal; it is not taken from the variable.
		/// </summary>
		public int Value
		{
			get{return GetVal();}
		}

		public ICommissioningPlugin Plugin
		{
			get{return this.plugin;}
			set{this.plugin = value;}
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
			this.btnOK = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnOK
			// 
			this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnOK.Location = new System.Drawing.Point(3, 89);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 22);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "*OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(253, 89);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 22);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "*Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// VarEdit
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 117);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "VarEdit";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.VarEdit_Load);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.VarEdit_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion

		private void VarEdit_Load(object sender, System.EventArgs e)
		{
			InitLang();					
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			OK();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Abort();
		}

		private void VarEdit_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Cancelling here keeps the form open even after DialogResult was set.
			e.Cancel = !CloseWin();
		}

		private void InitLang()
		{
			// Button
			btnOK.Text = T.Get("%COMMON.OK%", "OK");
			btnCancel.Text = T.Get("%COMMON.CANCEL%", "Cancel");
		}

	}
}
