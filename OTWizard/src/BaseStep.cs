/*
 * A wizard page: a UserControl carrying its titles, the names of the steps before and after it,
 * its layout and images, and raising a Changed event for each so the attached wizard refreshes
 * its banner and buttons. While attached, the step answers the wizard's buttons: Next validates
 * the step (ValidateStep) and moves on, Back moves back, Finish validates and closes the wizard
 * with OK, Help calls OnHelp. Written from the callers in BaseWizard.cs and the CommissioningPCO steps.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace OTWizard
{
	public class BaseStep : UserControl, IBaseStep
	{
		/// <summary>Description text inside the step.</summary>
		protected Label Description = new Label();

		private string stepTitle = "", stepDescription = "", nextStep = "", previousStep = "";
		private PageLayout pageLayout = PageLayout.None;
		private Image sideBarLogo, sideBarImage;
		private IBaseWizard wizard;

		public event EventHandler StepTitleChanged, StepDescriptionChanged, NextStepChanged, PreviousStepChanged,
			PageLayoutChanged, LogoChanged, SideBarLogoChanged, SideBarImageChanged, ResetStep;
		/// <summary>Raised when the wizard attaches the step.</summary>
		public event ShowStepEventHandler ShowStep;
		/// <summary>Raised after the wizard has also selected the step's tab.</summary>
		public event ShowStepEventHandler ShowedStep;
		/// <summary>Raised before the wizard leaves the step by Next or Finish; Cancel keeps it.</summary>
		public event CancelEventHandler ValidateStep;

		public BaseStep()
		{
			Description.Location = new Point(8, 8);
			Description.Size = new Size(300, 40);
			Description.Name = "Description";
		}

		public string StepTitle { get { return stepTitle; } set { stepTitle = value; StepTitleChanged?.Invoke(this, EventArgs.Empty); } }
		public string StepShortTitle { get; set; } = "";
		public string StepDescription { get { return stepDescription; } set { stepDescription = value; StepDescriptionChanged?.Invoke(this, EventArgs.Empty); } }
		public string NextStep { get { return nextStep; } set { nextStep = value ?? ""; NextStepChanged?.Invoke(this, EventArgs.Empty); } }
		public string PreviousStep { get { return previousStep; } set { previousStep = value ?? ""; PreviousStepChanged?.Invoke(this, EventArgs.Empty); } }
		public PageLayout PageLayout { get { return pageLayout; } set { pageLayout = value; PageLayoutChanged?.Invoke(this, EventArgs.Empty); } }
		public Image SideBarLogo { get { return sideBarLogo; } set { sideBarLogo = value; SideBarLogoChanged?.Invoke(this, EventArgs.Empty); } }
		public Image SideBarImage { get { return sideBarImage; } set { sideBarImage = value; SideBarImageChanged?.Invoke(this, EventArgs.Empty); } }
		public int TabIconIndex { get; set; } = -1;

		/// <summary>The wizard showing the step, or null; the step follows its buttons while set.</summary>
		[Browsable(false), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public IBaseWizard Wizard
		{
			get { return wizard; }
			set
			{
				if (wizard == value)
					return;
				if (wizard != null)
				{
					wizard.NextClicked -= Wizard_NextClicked;
					wizard.BackClicked -= Wizard_BackClicked;
					wizard.FinishClicked -= Wizard_FinishClicked;
					wizard.HelpClicked -= Wizard_HelpClicked;
				}
				wizard = value;
				if (wizard != null)
				{
					wizard.NextClicked += Wizard_NextClicked;
					wizard.BackClicked += Wizard_BackClicked;
					wizard.FinishClicked += Wizard_FinishClicked;
					wizard.HelpClicked += Wizard_HelpClicked;
				}
			}
		}

		public void EnableStep(bool enable) { Enabled = enable; }

		public void FireShowEvent(ShowStepEventArgs e) { ShowStep?.Invoke(this, e); }
		public void FireShowedEvent(ShowStepEventArgs e) { ShowedStep?.Invoke(this, e); }
		public void FireResetStepEvent() { ResetStep?.Invoke(this, EventArgs.Empty); }

		/// <summary>Raises ValidateStep; true when no handler cancelled.</summary>
		private bool IsStepValid()
		{
			CancelEventArgs e = new CancelEventArgs();
			ValidateStep?.Invoke(this, e);
			return !e.Cancel;
		}

		/// <summary>Called when the wizard's Help button is clicked while the step is shown.</summary>
		protected virtual void OnHelp() { }

		private void Wizard_NextClicked(object sender, EventArgs e)
		{
			if (IsStepValid())
				wizard.MoveNext();
		}

		private void Wizard_BackClicked(object sender, EventArgs e) { wizard.MoveBack(); }

		private void Wizard_FinishClicked(object sender, EventArgs e)
		{
			if (IsStepValid())
				wizard.DialogResult = DialogResult.OK;
		}

		private void Wizard_HelpClicked(object sender, EventArgs e) { OnHelp(); }
	}
}
