/*
 * A step shown under the wizard's white banner (PageLayout.InteriorPage). The banner shows the
 * step's title and description, so the step's own Description label stays hidden.
 * Written from its callers (the CommissioningPCO log editor steps), after BaseExteriorStep.
 */
using System.Windows.Forms;

namespace OTWizard
{
	public class BaseInteriorStep : BaseStep, IBaseStep
	{
		public BaseInteriorStep()
		{
			SuspendLayout();
			Description.Visible = false;
			Controls.Add(Description);
			Name = "BaseInteriorStep";
			PageLayout = OTWizard.PageLayout.InteriorPage;
			Size = new System.Drawing.Size(412, 264);
			ResumeLayout(false);
		}

		string IBaseStep.Name
		{
			get { return this.Name; }
			set { this.Name = value; }
		}
	}
}
