using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace SmartKey_UI
{
	/// <summary>
	/// Summary description for smartkey_UI_About.
	/// </summary>
	public class smartkey_UI_About : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox pictureBox;
		private System.ComponentModel.Container components = null;

		public smartkey_UI_About()
		{
			//
			// Required for Windows Form Designer support
			//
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

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(smartkey_UI_About));
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.SuspendLayout();
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(0, 0);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(432, 64);
			this.pictureBox.TabIndex = 0;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			this.pictureBox.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBox_Paint);
			// 
			// smartkey_UI_About
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 14);
			this.ClientSize = new System.Drawing.Size(432, 61);
			this.Controls.Add(this.pictureBox);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Smartkey_UI_About";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "About Pribero SmartKey User Interface";
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Because the text is drawn in the Paint handler, it is redrawn with every repaint and is
		/// not lost when the window is covered.
		/// </summary>
		private void pictureBox_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			WriteAbout(e);
		}

		/// <summary>
		/// Draws both lines in white at x 140, bold at y 18 and italic at y 38, using 8-point
		/// versions of the form's font, so the text sits on the image without separate labels.
		/// </summary>
		private void WriteAbout(PaintEventArgs e)
		{
			Font font = new Font(this.Font.Name, 8, FontStyle.Bold);
			Font fontIta = new Font(this.Font.Name, 8, FontStyle.Italic);
			SolidBrush lightBrush = new SolidBrush(Color.White);
			StringFormat rowFormat = new StringFormat();

			string appNameRow = CONSTANTS.APP_NAME_AND_VERSION_ABOUT;
			string copyright = CONSTANTS.COPYRIGHTS;

			e.Graphics.DrawString(appNameRow, font, lightBrush, 140, 18);
			e.Graphics.DrawString(copyright, fontIta, lightBrush, 140, 38);

			font.Dispose();
			fontIta.Dispose();
			lightBrush.Dispose();
			rowFormat.Dispose();
		}
		private void pictureBox_Click(object sender, System.EventArgs e)
		{
	
		}
	}
}
