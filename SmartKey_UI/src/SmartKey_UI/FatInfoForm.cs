/*
 * Shows four read-only values, each beside a caption label, in a fixed-size dialog centred on its
 * parent. Callers set the values, the captions, the Exit text and the window title through string
 * properties that read and write the controls' Text directly. The Exit button only closes the
 * form. The properties work only after the constructor has built the controls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
		
namespace SmartKey_UI
{
	public class FatInfoForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The value boxes are made ReadOnly in InitializeComponent, so the user cannot edit them
		/// and their text comes only from the properties below.
		/// </summary>
		private TextBox tbxFatRelease;
		private TextBox tbxNumValidFiles;
		private TextBox tbxNumInvalidFiles;
		private TextBox tbxNumErasedFiles;
		private Label lblFatRelease;
		private Label lblNumValidFiles;
		private Label lblNumInvalidFiles;
		private Label lblNumErasedFiles;    
		private Button btnExit;

		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		#region Properties
		/// <summary>
		/// The caption properties replace the default texts set in InitializeComponent, such as
		/// "FAT Release".
		/// </summary>
		public string LblFatRelease
		{
			get
			{
				return this.lblFatRelease.Text;
			}
			set
			{
				this.lblFatRelease.Text = value;
			}
		}
		public string LblNumValidFiles
		{
			get
			{
				return this.lblNumValidFiles.Text;
			}
			set
			{
				this.lblNumValidFiles.Text = value;
			}
		}
		public string LblNumInvalidFiles
		{
			get
			{
				return this.lblNumInvalidFiles.Text;
			}
			set
			{
				this.lblNumInvalidFiles.Text = value;
			}
		}
		public string LblNumErasedFiles
		{
			get
			{
				return this.lblNumErasedFiles.Text;
			}
			set
			{
				this.lblNumErasedFiles.Text = value;
			}
		}
		/// <summary>
		/// Values are stored as given, with no parsing or formatting, so counts must be passed as
		/// ready-made strings, for example "12".
		/// </summary>
		public string FatReleaseText
		{
			get
			{
				return this.tbxFatRelease.Text;
			}
			set
			{
				this.tbxFatRelease.Text = value;
			}
		}
		public string NumValidFilesText
		{
			get
			{
				return this.tbxNumValidFiles.Text;
			}
			set
			{
				this.tbxNumValidFiles.Text = value;
			}
		}
		public string NumInvalidFilesText
		{
			get
			{
				return this.tbxNumInvalidFiles.Text;
			}
			set
			{
				this.tbxNumInvalidFiles.Text = value;
			}
		}
		public string NumErasedFilesText
		{
			get
			{
				return this.tbxNumErasedFiles.Text;
			}
			set
			{
				this.tbxNumErasedFiles.Text = value;
			}
		}
		public string BtnExitText
		{
			get
			{
				return this.btnExit.Text;
			}
			set
			{
				this.btnExit.Text = value;
			}
		}
		/// <summary>
		/// Maps to the window title, which defaults to "FatInfoForm".
		/// </summary>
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

		/// <summary>
		/// InitializeComponent must run before any property is used, because every property
		/// dereferences a control field that is null until then.
		/// </summary>
		public FatInfoForm()
		{
			InitializeComponent();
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
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FatInfoForm));
      this.tbxFatRelease = new System.Windows.Forms.TextBox();
      this.tbxNumValidFiles = new System.Windows.Forms.TextBox();
      this.tbxNumInvalidFiles = new System.Windows.Forms.TextBox();
      this.tbxNumErasedFiles = new System.Windows.Forms.TextBox();
      this.lblFatRelease = new System.Windows.Forms.Label();
      this.lblNumValidFiles = new System.Windows.Forms.Label();
      this.lblNumInvalidFiles = new System.Windows.Forms.Label();
      this.lblNumErasedFiles = new System.Windows.Forms.Label();
      this.btnExit = new System.Windows.Forms.Button();
      this.SuspendLayout();
      //
      // tbxFatRelease
      //
      this.tbxFatRelease.Location = new System.Drawing.Point(120, 32);
      this.tbxFatRelease.Name = "tbxFatRelease";
      this.tbxFatRelease.ReadOnly = true;
      this.tbxFatRelease.TabIndex = 0;
      this.tbxFatRelease.Text = "";
      //
      // tbxNumValidFiles
      //
      this.tbxNumValidFiles.Location = new System.Drawing.Point(120, 72);
      this.tbxNumValidFiles.Name = "tbxNumValidFiles";
      this.tbxNumValidFiles.ReadOnly = true;
      this.tbxNumValidFiles.TabIndex = 1;
      this.tbxNumValidFiles.Text = "";
      //
      // tbxNumInvalidFiles
      //
      this.tbxNumInvalidFiles.Location = new System.Drawing.Point(120, 112);
      this.tbxNumInvalidFiles.Name = "tbxNumInvalidFiles";
      this.tbxNumInvalidFiles.ReadOnly = true;
      this.tbxNumInvalidFiles.TabIndex = 2;
      this.tbxNumInvalidFiles.Text = "";
      //
      // tbxNumErasedFiles
      //
      this.tbxNumErasedFiles.Location = new System.Drawing.Point(120, 152);
      this.tbxNumErasedFiles.Name = "tbxNumErasedFiles";
      this.tbxNumErasedFiles.ReadOnly = true;
      this.tbxNumErasedFiles.TabIndex = 3;
      this.tbxNumErasedFiles.Text = "";
      //
      // lblFatRelease
      //
      this.lblFatRelease.Location = new System.Drawing.Point(16, 32);
      this.lblFatRelease.Name = "lblFatRelease";
      this.lblFatRelease.TabIndex = 4;
      this.lblFatRelease.Text = "FAT Release";
      //
      // lblNumValidFiles
      //
      this.lblNumValidFiles.Location = new System.Drawing.Point(16, 72);
      this.lblNumValidFiles.Name = "lblNumValidFiles";
      this.lblNumValidFiles.TabIndex = 5;
      this.lblNumValidFiles.Text = "Num Valid Files";
      //
      // lblNumInvalidFiles
      //
      this.lblNumInvalidFiles.Location = new System.Drawing.Point(16, 112);
      this.lblNumInvalidFiles.Name = "lblNumInvalidFiles";
      this.lblNumInvalidFiles.TabIndex = 6;
      this.lblNumInvalidFiles.Text = "Num Invalid Files";
      //
      // lblNumErasedFiles
      //
      this.lblNumErasedFiles.Location = new System.Drawing.Point(16, 152);
      this.lblNumErasedFiles.Name = "lblNumErasedFiles";
      this.lblNumErasedFiles.TabIndex = 7;
      this.lblNumErasedFiles.Text = "Num Erased Files";
      //
      // btnExit
      //
      this.btnExit.Location = new System.Drawing.Point(232, 184);
      this.btnExit.Name = "btnExit";
      this.btnExit.Size = new System.Drawing.Size(48, 23);
      this.btnExit.TabIndex = 14;
      this.btnExit.Text = "Exit";
      this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
      //
      // FatInfoForm
      //
      this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
      this.ClientSize = new System.Drawing.Size(292, 213);
      this.Controls.Add(this.btnExit);
      this.Controls.Add(this.lblNumErasedFiles);
      this.Controls.Add(this.lblNumInvalidFiles);
      this.Controls.Add(this.lblNumValidFiles);
      this.Controls.Add(this.lblFatRelease);
      this.Controls.Add(this.tbxNumErasedFiles);
      this.Controls.Add(this.tbxNumInvalidFiles);
      this.Controls.Add(this.tbxNumValidFiles);
      this.Controls.Add(this.tbxFatRelease);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.MaximizeBox = false;
      this.Name = "FatInfoForm";
      this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
      this.Text = "FatInfoForm";
      this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Close sets no DialogResult, so a ShowDialog call returns Cancel.
		/// </summary>
		private void btnExit_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
