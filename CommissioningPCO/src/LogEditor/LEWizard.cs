/*
 * Builds and runs a modal four-step wizard that edits one LogData object. The same LogData
 * reference goes to every step, so each step reads and writes shared state. HelpPath and VarList
 * must be set before StartWizard, because they are copied into the steps there. StartWizard blocks
 * until the dialog closes, and it relays Finish and Cancel clicks to this class's own events.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using OTWizard;
using CommissioningCommon;

using CommissioningPCO.LogEditor.Steps;


namespace CommissioningPCO.LogEditor
{
	public class LEWizard
	{
		#region newborder code
		/// <summary>
		/// Static, so it is shared by every LEWizard instance; each constructor replaces it, and
		/// StartWizard shows the one created most recently.
		/// </summary>
		private static OTWizard.BaseWizard wizard;
		#endregion 

		#region Delegato Canc/OK/Help
		/// <summary>
		/// Subscribers receive the same LogData passed to the constructor, as filled in by the
		/// steps.
		/// </summary>
		public delegate void OnFinishClickedDelegate( LogData logData );
		public event OnFinishClickedDelegate OnFinishClick;

		/// <summary>
		/// A handler must be attached before StartWizard, because OnCancelClicked invokes this
		/// event without a null check.
		/// </summary>
		public delegate void OnCancelClickedDelegate();
		public event OnCancelClickedDelegate OnCancelClick;

		#endregion

		#region Path di Help
		private string helpPath = "";

		public string HelpPath
		{
			set
			{
				helpPath = value;
			}
		}
		#endregion

		#region Lista variabili
		private List<string> varList;

		public List<string> VarList
		{
			set
			{
				varList = value;
			}
		}
		#endregion


		#region Costruttori
		/// <summary>
		/// Passed by reference to every step, so edits made in any step are visible here; it stays
		/// null with the parameterless constructor.
		/// </summary>
		private LogData logData;
		public LEWizard()
		{
			Util.LogIt( Util.LogLevel.TRACE, "LEWizard() Created");
			wizard = new BaseWizard( );	
		}
	
		public LEWizard( LogData log )
		{
			Util.LogIt( Util.LogLevel.TRACE, "LEWizard(LogData) Created");
			
			wizard = new BaseWizard();	
			logData = log;
		}
		#endregion

		#region StartWizard

		public void StartWizard()
		{
			Util.LogIt( Util.LogLevel.TRACE, "LEWizard.StartWizard");
			// set steps
			wizard.FirstStepName = "LogDefinition";
			// set text
			wizard.Text = T.Get( "%LOGEDITOR.WIZARD%", "Log Editor Wizard");

		
	    
			// add step 1

			LogDefinition 		logDefStep = new LogDefinition( logData );	
			// These values are read only at this point, so changes made to VarList or HelpPath
			// after StartWizard begins never reach the steps.
			logDefStep.VarList = varList;
			logDefStep.HelpPath = helpPath;
			wizard.AddStep( "LogDefinition", logDefStep );
     

			// add step 2
			EventsSelection eventsStep = new EventsSelection( logData );
			eventsStep.HelpPath = helpPath;
			wizard.AddStep( "EventsSelection", eventsStep );

			// add step 3
			
			FrequencySelection			frequencySelection = new FrequencySelection( logData );
			frequencySelection.HelpPath = helpPath;
			wizard.AddStep( "FrequencySelection", frequencySelection );



			// add step 4
			VariablesSelection variablesSelection = new VariablesSelection( logData );
			variablesSelection.HelpPath = helpPath;
			wizard.AddStep( "VariablesSelection", variablesSelection );

			wizard.SideBarImage = CommissioningPCO.Properties.Resources.customSideBarImagePribero;
			wizard.Logo = new Bitmap(CommissioningPCO.Properties.Resources.logo_ovale_pribero_1,112,56);

            
			wizard.ControlBox = false;
			wizard.ShowTabs = false;
			wizard.StartPosition = FormStartPosition.CenterScreen;   
            
	    	
			// set button label based on Language
			wizard.helpText = T.Get( "%WIZARD.HELP%", "Help" );
			wizard.cancelText = T.Get( "%WIZARD.CANCEL%", "Cancel" );;
			wizard.backText = T.Get( "%WIZARD.BACK%", "Back");
			wizard.nextText = T.Get( "%WIZARD.NEXT%", "Next");
			wizard.finishText = T.Get( "%WIZARD.FINISH%", "Finish");
			
			wizard.ManageCancelAsEvent = true;
			// Cancel is routed through OnCancelClicked to the OnCancelClick subscribers.
			wizard.CancelClicked += new EventHandler( OnCancelClicked );

			wizard.FinishClicked += new EventHandler( OnFinishClicked );

			// ShowDialog blocks until the form closes, so the lines below run only after Finish or
			// Cancel.
			wizard.ShowDialog();



			wizard.CancelClicked -= new EventHandler(OnCancelClicked );
			VariablesSelection tmpstep = (VariablesSelection) wizard.GetStep( "VariablesSelection" );
			// Disposing ends this wizard; another StartWizard needs a new LEWizard, since the
			// static field then still refers to the disposed form.
			wizard.Dispose();
        
		}
	
		#endregion

		#region gestione Click su Cancel e Finish
		private void OnCancelClicked( object sender, System.EventArgs e )
		{
			Util.LogIt( Util.LogLevel.TRACE, "LEWizard.OnCancelClicked" );
			OnCancelClick();
		}
	
		
		private void OnFinishClicked( object sender, System.EventArgs e )
		{
			Util.LogIt( Util.LogLevel.TRACE, "LEWizard.OnFinishClicked" );

		
			// Invoking with no subscriber throws, so a handler must be attached before
			// StartWizard.
			OnFinishClick( logData );
		}
#endregion
	}
}
