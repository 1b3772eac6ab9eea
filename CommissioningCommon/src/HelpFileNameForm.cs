/*
 * A small form with one text box; FileName reads back exactly what the box holds and setting it
 * replaces the box text, with no check or trimming. Dispose releases the designer container before
 * the base form.
 */
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace CommissioningCommon
{
	/// <summary>
	/// Zusammenfassung für HelpFileNameForm.
	/// </summary>
	public class HelpFileNameForm : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.TextBox textBox1;
		
		#region Initialization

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

		/// <summary>
		/// Erforderliche Methode für die Designerunterstützung. 
		/// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
		/// </summary>
		private void InitializeComponent()
		{
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(27, 37);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(635, 20);
			this.textBox1.TabIndex = 0;
			// 
			// HelpFileNameForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(687, 107);
			this.Controls.Add(this.textBox1);
			this.Name = "HelpFileNameForm";
			this.Text = "HelpFileNameForm";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		public HelpFileNameForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The text box is the only storage, so a value set here is shown to the user and any edit
		/// replaces it.
		/// </summary>
		public string FileName
		{
			get
			{
				return textBox1.Text;
			}
			set
			{
				textBox1.Text = value;
			}
		}
	}
}
