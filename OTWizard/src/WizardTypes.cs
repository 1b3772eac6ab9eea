/*
 * The contracts between BaseWizard and its steps, written from their callers (BaseWizard.cs,
 * BaseExteriorStep.cs and the log editor steps of CommissioningPCO): the step and wizard interfaces, the step
 * store, the layout/closing/direction enums and the Show event of a step.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace OTWizard
{
	/// <summary>Whether closing the wizard with a Cancel result asks the user first.</summary>
	public enum AllowClose { AlwaysAllow, Ask }

	/// <summary>Page layout of a step: banner on top (interior) or side panel (exterior); None keeps the current one.</summary>
	public enum PageLayout { None, InteriorPage, ExteriorPage }

	/// <summary>How a step was reached.</summary>
	public enum StepDirection { Jump, NextStep, PreviousStep, InitialStep }

	public class ShowStepEventArgs : EventArgs
	{
		public ShowStepEventArgs(StepDirection direction) { Direction = direction; }
		public StepDirection Direction { get; }
	}

	public delegate void ShowStepEventHandler(object sender, ShowStepEventArgs e);

	/// <summary>What the wizard reads and sets on a step.</summary>
	public interface IBaseStep
	{
		string Name { get; set; }
		string StepTitle { get; set; }
		string StepShortTitle { get; set; }
		string StepDescription { get; set; }
		string NextStep { get; set; }
		string PreviousStep { get; set; }
		PageLayout PageLayout { get; set; }
		Image SideBarLogo { get; set; }
		Image SideBarImage { get; set; }
		int TabIconIndex { get; set; }
		IBaseWizard Wizard { get; set; }
		void EnableStep(bool enable);
	}

	/// <summary>What a step reads and drives on its wizard.</summary>
	public interface IBaseWizard
	{
		bool BackEnabled { get; set; }
		bool NextEnabled { get; set; }
		bool FinishEnabled { get; set; }
		DialogResult DialogResult { get; set; }
		DialogResult ShowDialog();
		void MoveNext();
		void MoveBack();
		event EventHandler BackClicked;
		event EventHandler NextClicked;
		event EventHandler FinishClicked;
		event EventHandler HelpClicked;
	}

	/// <summary>The wizard's steps by name; an unknown name reads as null.</summary>
	public class WizardStepDictionary : IDisposable
	{
		private readonly Dictionary<string, IBaseStep> steps = new Dictionary<string, IBaseStep>();

		public IBaseStep this[string name]
		{
			get { IBaseStep step; return name != null && steps.TryGetValue(name, out step) ? step : null; }
			set { steps[name] = value; }
		}

		public void Remove(string name) { steps.Remove(name); }

		public WizardStepDictionaryEnumerator GetEnumerator() { return new WizardStepDictionaryEnumerator(steps.GetEnumerator()); }

		/// <summary>Disposes every step and empties the store.</summary>
		public void Dispose()
		{
			foreach (IBaseStep step in steps.Values)
				(step as IDisposable)?.Dispose();
			steps.Clear();
		}

		public class WizardStepDictionaryEnumerator
		{
			private Dictionary<string, IBaseStep>.Enumerator inner;
			internal WizardStepDictionaryEnumerator(Dictionary<string, IBaseStep>.Enumerator inner) { this.inner = inner; }
			public bool MoveNext() { return inner.MoveNext(); }
			public IBaseStep Value { get { return inner.Current.Value; } }
		}
	}
}
