/*
 * Shows a confirmation prompt before a memory erase and, only when the user answers Yes, raises
 * BtnEraseClick so the owner carries out the erase. The prompt text is fetched by key from the
 * MessageHandler that the constructor builds from infoMessages. The caption properties let the
 * owner set the window and button texts after construction. The form closes after either answer.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.MessageHandlingUnicode;


namespace SmartKey_UI
{
	/// <summary>
	/// Manages the eraseing of the memory of the smartkey,
	/// if the user selected the options -Complete erasing- in the
	/// download procedure.
	/// </summary>
	public class MemoryErase : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button btnErase;
		private System.Windows.Forms.Button btnExit;
		private System.ComponentModel.Container components = null;
		public string BtnEraseText
		{
			get
			{
				return btnErase.Text;
			}
			set
			{
				btnErase.Text = value;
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

		/// <summary>
		/// Constructor
		/// </summary>
		public MemoryErase(string infoMessages)
		{
			InitializeComponent();
			// mHandler has to exist before btnErase_Click runs, because that handler asks it for
			// the "ConfirmErase" message.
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MemoryErase));
			this.btnErase = new System.Windows.Forms.Button();
			this.btnExit = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnErase
			// 
			this.btnErase.Location = new System.Drawing.Point(32, 16);
			this.btnErase.Name = "btnErase";
			this.btnErase.TabIndex = 0;
			this.btnErase.Text = "Erase";
			this.btnErase.Click += new System.EventHandler(this.btnErase_Click);
			// 
			// btnExit
			// 
			this.btnExit.Location = new System.Drawing.Point(168, 16);
			this.btnExit.Name = "btnExit";
			this.btnExit.TabIndex = 1;
			this.btnExit.Text = "Exit";
			this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
			// 
			// MemoryErase
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(292, 61);
			this.Controls.Add(this.btnExit);
			this.Controls.Add(this.btnErase);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.Name = "MemoryErase";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "MemoryErase";
			this.ResumeLayout(false);

		}
		#endregion

		public event EventHandler BtnEraseClick;
		public BrariTra.Projects.CommonLibraries.MessageHandlingUnicode.MessageHandler mHandler;

		private void btnErase_Click(object sender, System.EventArgs e)
		{
			mHandler.RaiseMessage("ConfirmErase");
			DialogResult dialog = MessageBox.Show(mHandler.MessageDescription,"",
				MessageBoxButtons.YesNo);
			if (dialog == DialogResult.Yes)
			{
				// When nothing is subscribed, a Yes answer does nothing beyond closing the form.
				if(BtnEraseClick != null)
				{
					BtnEraseClick(this, EventArgs.Empty);
				}
			}
			// Close runs on both Yes and No, so each opening of the dialog allows one confirmation
			// at most.
			Close();
		}

		private void btnExit_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
