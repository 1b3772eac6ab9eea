/*
 * Builds a white wizard step with the exterior page layout that hosts the inherited Description
 * control and exposes its control name through the step interface.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OTWizard
{
	public class BaseExteriorStep : BaseStep, IBaseStep
	{
		private System.ComponentModel.IContainer components;

		public BaseExteriorStep()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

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
		#region Component Designer generated code
		
		private void InitializeComponent() {
			//
			// BaseExteriorStep
			//
			this.SuspendLayout();

			Description.BackColor = Color.White;
			Description.Size = new System.Drawing.Size(308, 48);

			this.BackColor = Color.White;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {Description});
			this.Name = "BaseExteriorStep";
			this.PageLayout = OTWizard.PageLayout.ExteriorPage;
			this.Size = new System.Drawing.Size(324, 313);
			this.ResumeLayout(false);
		}
		#endregion

		#region IBaseStep Members

		/// <summary>
		/// Explicit interface implementation that reads and writes the control's own Name.
		/// </summary>
		string IBaseStep.Name
		{
			get { return this.Name; }
			set { this.Name = value; }
		}
		#endregion

	}
}
