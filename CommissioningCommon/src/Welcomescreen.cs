/*
 * Shows a two-button start dialog that records whether the user chose to start a new project or
 * open an existing one, and which file was picked. The caller hands in the OpenFileDialog through
 * FileDialogObj before the form loads; without one, the open button is disabled. Closing is
 * refused until one of the two flags is set, so after the dialog ends the caller reads NewProject,
 * OpenProject and Filename to learn the choice.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon
{
	public class WelcomeScreen : Form
	{
		private bool newProject = false;
		private bool openProject = false;
		private string filename = "";

		private System.Windows.Forms.OpenFileDialog fileDialogObj;
		private System.ComponentModel.IContainer components = null;

		public bool NewProject { get { return newProject; } set { newProject = value; } }
		public bool OpenProject { get { return openProject; } set { openProject = value; } }


		public System.Drawing.Image NewImage
		{
			get { return btnNew.Image; }
			set { btnNew.Image = value; }
		}

		public System.Drawing.Image OpenImage
		{
			get { return btnOpen.Image; }
			set { btnOpen.Image = value; }
		}

		public string NewText { get { return btnNew.Text; } set { btnNew.Text = value; } }
		public string OpenText { get { return btnOpen.Text; } set { btnOpen.Text = value; } }

		public string Title { get { return this.Text; } set { this.Text = value; } }

		public string Filename { get { return filename; } set { filename = value; } }
		public System.Windows.Forms.OpenFileDialog FileDialogObj { get { return fileDialogObj; } set { fileDialogObj = value; } }

		public WelcomeScreen()
		{
			InitializeComponent();
		}

		private void btnNew_Click(object sender, EventArgs e)
		{
			newProject = true;
			this.Close();
		}

		private void btnOpen_Click(object sender, EventArgs e)
		{
			
			DialogResult result = fileDialogObj.ShowDialog( this );
			if (result == DialogResult.OK)
			{
				filename = fileDialogObj.FileName;
				openProject = true;

			}
			// Close runs even when the file dialog was cancelled; with neither flag set, the
			// FormClosing handler cancels it and the start screen stays up.
			this.Close();
		}

		private void WelcomeScreen_FormClosing( object sender, FormClosingEventArgs e )
		{
			// Any close is cancelled here, including the title-bar close button, until a choice
			// has set one of the flags.
			if( NewProject == false && OpenProject == false )
			{
				e.Cancel = true;
			}
		}

		private void WelcomeScreen_Load( object sender, EventArgs e )
		{
			this.InitLang();
			// btnOpen_Click calls ShowDialog on this dialog, so opening is only offered when a
			// dialog has been supplied.
			if( fileDialogObj == null )
			{
				btnOpen.Enabled = false;
			}
		}

		private void InitLang()
		{
			this.Text = T.Get( "%COMMON.WELLCOME%", "Wellcome in Visual Parameter Manager" );
			btnNew.Text = T.Get( "%COMMON.NEW%", "New project" );
			btnOpen.Text = T.Get( "%COMMON.OPEN%", "Open existing project" );
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.btnNew = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// btnNew
			// 
			this.btnNew.Location = new System.Drawing.Point( 31, 33 );
			this.btnNew.Name = "btnNew";
			this.btnNew.Size = new System.Drawing.Size( 94, 83 );
			this.btnNew.TabIndex = 0;
			this.btnNew.Text = "*New Project";
			this.btnNew.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.btnNew.UseVisualStyleBackColor = true;
			this.btnNew.Click += new System.EventHandler( this.btnNew_Click );
			// 
			// btnOpen
			// 
			this.btnOpen.Location = new System.Drawing.Point( 150, 33 );
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size( 94, 83 );
			this.btnOpen.TabIndex = 1;
			this.btnOpen.Text = "*Open Project";
			this.btnOpen.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
			this.btnOpen.UseVisualStyleBackColor = true;
			this.btnOpen.Click += new System.EventHandler( this.btnOpen_Click );
			// 
			// WelcomeScreen
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF( 6F, 13F );
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size( 285, 151 );
			this.Controls.Add( this.btnOpen );
			this.Controls.Add( this.btnNew );
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "WelcomeScreen";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "*Welcome";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler( this.WelcomeScreen_FormClosing );
			this.Load += new System.EventHandler( this.WelcomeScreen_Load );
			this.ResumeLayout( false );

		}

		private System.Windows.Forms.Button btnNew;
		private System.Windows.Forms.Button btnOpen;
	}
}
