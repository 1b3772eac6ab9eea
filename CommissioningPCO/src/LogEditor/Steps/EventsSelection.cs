/*
 * A wizard step where the user ticks public variables to log as events. The chosen variable
 * indexes are kept in logData.logEvents, and their count ends up in NumberEvents. Each time the
 * step is shown, the grid is rebuilt from the public-variable file and earlier choices are marked
 * again. Every toggle updates the list, recomputes the estimated flash use shown as a bar and
 * percentage, and decides again whether Next is allowed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using OTWizard;
using static LogicPCO.Config;
using CommissioningCommon;


namespace CommissioningPCO.LogEditor.Steps
{
	[DesignerCategory("UserControl")]
	public class EventsSelection : BaseInteriorStep
	{
		private System.ComponentModel.IContainer components;
		private VarListStepControl usrVarList;
		private System.Windows.Forms.TextBox tbxNumSelEvents;
		private System.Windows.Forms.Label lblPercentage;
		private System.Windows.Forms.ProgressBar meter;
		private LogData logData;
		private PublicVarManager publicVarManager;
		private Font percentageFont;
		#region Costruttori
		public EventsSelection(LogData log)
		{
			Util.LogIt( Util.LogLevel.TRACE, "EventsSelection Created");
			
			logData = log;
			// The variable table is read once, from ConfigStore.FilePVTPath, when the step is
			// built.
			publicVarManager = new PublicVarManager( ConfigStore.FilePVTPath );
		
			InitializeComponent();
			InitLang();
			
			// Starting at "0" lets ValidateStep convert the box to a number even when nothing was
			// selected.
			tbxNumSelEvents.Text = "0";
		}
		#endregion
		
		#region Component Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
				// percentageFont is created by SetPercentageFont and is owned by this control, so
				// it is disposed here.
				if(percentageFont != null)
					percentageFont.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Each SetChildIndex call moves a control to index 0, so lblPercentage ends frontmost; the
		/// starred step titles are replaced by InitLang right after this runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.tbxNumSelEvents = new System.Windows.Forms.TextBox();
			this.lblPercentage = new System.Windows.Forms.Label();
			this.meter = new System.Windows.Forms.ProgressBar();
			this.usrVarList = new VarListStepControl();

			this.SuspendLayout();
            
			// Description
			// 
			this.Description.Text = "*Selection Of Events";
            
			// 
			// tbxNumSelEvents
			// 
			this.tbxNumSelEvents.Location = new System.Drawing.Point(464, 8);
			this.tbxNumSelEvents.Name = "tbxNumSelEvents";
			this.tbxNumSelEvents.ReadOnly = true;
			this.tbxNumSelEvents.Size = new System.Drawing.Size(40, 20);
			this.tbxNumSelEvents.TabIndex = 2;
			// 
			// lblPercentage
			//
			this.lblPercentage.Location = new System.Drawing.Point(399, 262);
			this.lblPercentage.Name = "lblPercentage";
			this.lblPercentage.Size = new System.Drawing.Size(50, 14);
			this.lblPercentage.TabIndex = 9;
			this.lblPercentage.Text = "*100%";
			this.lblPercentage.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// meter 
			//
			this.meter.Location = new System.Drawing.Point(0, 262);
			this.meter.Name = "meter";
			this.meter.Size = new System.Drawing.Size(393, 14);
			this.meter.Step = 1;
			this.meter.TabIndex = 8;
			// 
			// usrVarList
			// 
			this.usrVarList.Location = new System.Drawing.Point(0, 0);
			this.usrVarList.Name = "usrVarList";
			this.usrVarList.PublicVarList = null;
			this.usrVarList.Size = new System.Drawing.Size(450, 259);
			this.usrVarList.TabIndex = 1;
			this.usrVarList.OnSelectedVariable += new VarListStepControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
			this.usrVarList.OnUpdateTable += new VarListStepControl.OnUpdateTableDelegate(this.usrVarList_OnUpdateTable);
			// 
			// EventsSelection
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.lblPercentage);
			this.Controls.Add(this.meter);
			this.Controls.Add(this.tbxNumSelEvents);
			this.Controls.Add(this.usrVarList);
			this.Name = "EventsSelection";
			this.NextStep = "VariablesSelection";
			this.PreviousStep = "LogDefinition";
			this.Size = new System.Drawing.Size(472, 350);
			this.StepDescription = "*Selection Of Events";
			this.StepShortTitle = "*Events Selection";
			this.StepTitle = "*Selection Of Events";
			this.ShowStep += new OTWizard.ShowStepEventHandler(this.EventsSelection_ShowStep);
			this.ValidateStep +=new System.ComponentModel.CancelEventHandler(this.EventsSelection_ValidateStep);
		    this.Load += new System.EventHandler(this.EventsSelection_Load);
			
			this.Controls.SetChildIndex( usrVarList, 0 );
			this.Controls.SetChildIndex( tbxNumSelEvents, 0 );
			this.Controls.SetChildIndex( Description, 0 );
			this.Controls.SetChildIndex( meter, 0 );
			this.Controls.SetChildIndex( lblPercentage, 0 );

			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion

		#region EventsSelection_ShowStep
		private void EventsSelection_ShowStep( object sender, OTWizard.ShowStepEventArgs e )
		{
			Util.LogIt( Util.LogLevel.TRACE, "EventsSelection.EventsSelection_ShowStep"); 

			// Recomputed on every show, because earlier steps may have changed logData.
			CalculateMemory();
			Wizard.BackEnabled = true;
			Wizard.NextEnabled = CanGoNext();
			Wizard.FinishEnabled = false;

			
			// Caricamento della lista di variabili nel GridView
			this.usrVarList.InitTable();
			// FillTable rebuilds the rows from the file on each show, so UpdateVarRowStatus is
			// needed afterwards to mark the saved selections again.
			this.usrVarList.FillTable( publicVarManager );
			this.usrVarList.ResizeGrid();

			if ( logData.logEvents != null )
				this.usrVarList.UpdateVarRowStatus( logData.logEvents );
		}
		#endregion

		#region EventsSelection_ValidateStep
		private void EventsSelection_ValidateStep( object sender, System.ComponentModel.CancelEventArgs e )
		{
			Util.LogIt( Util.LogLevel.TRACE, "EventsSelection.EventsSelection_ValidateStep"); 

			Dictionary<ushort, PublicVariableData> lista = this.usrVarList.PublicVarList;
			// The count comes from the text box, which both grid callbacks keep equal to the
			// number the grid reports.
			logData.NumberEvents = Convert.ToInt32( tbxNumSelEvents.Text );
		}
		#endregion

		#region Gestione Eventi
		/// <summary>
		/// sender carries the variable index as a value convertible to ushort; num is the grid's
		/// current selection count.
		/// </summary>
		private void usrVarList_OnSelectedVariable(object sender, int num)
		{
			Util.LogIt( Util.LogLevel.TRACE, "EventsSelection.usrVarList_OnSelectedVariable");

			tbxNumSelEvents.Text = num.ToString();
			if ( logData.logEvents == null )
				logData.logEvents = new List<UInt16>();

			// The grid has already flipped SELECTED, so this keeps logEvents in step with it;
			// Remove of an absent index does nothing.
			if ( usrVarList.PublicVarList[Convert.ToUInt16(sender)].SELECTED == true )
				logData.logEvents.Add( Convert.ToUInt16( sender ) );
			else
				logData.logEvents.Remove( Convert.ToUInt16( sender ) );

			CalculateMemory();
			Wizard.NextEnabled = CanGoNext();
		}
		#endregion

		#region Settaggio della barra del memory Ingombro
		private int CalculateMemory()
		{
			int 	val = 0;	// memory

            // val is returned as a percentage of flash capacity.
            LogManager.CalcolaIngombroFlash( ref logData, ref val );

			// ProgressBar.Value must stay within its default 0–100 range, so 130 shows a full bar
			// and a dark-red bold "130%", while 40 shows a bar at 40 and a black regular "40%".
			if ( val > 100 )
			{
				meter.Value = 100;
				lblPercentage.Text = val.ToString() + "%";
				lblPercentage.ForeColor = Color.DarkRed;
				SetPercentageFont( FontStyle.Bold );
			}
			else
			{
				meter.Value = val;
				lblPercentage.Text = val.ToString() + "%";
                lblPercentage.ForeColor = Color.Black;
				SetPercentageFont( FontStyle.Regular );
			}
			return val;
		}

		/// <summary>
		/// The new font is assigned before the old one is disposed, so the label never holds a
		/// disposed font.
		/// </summary>
		private void SetPercentageFont( FontStyle style )
		{
			Font oldFont = percentageFont;
			percentageFont = new Font( lblPercentage.Font, style );
			lblPercentage.Font = percentageFont;
			if ( oldFont != null )
				oldFont.Dispose();
		}
		#endregion

		#region Gestione del CanGoNext e Finish
		/// <summary>
		/// Only event logs (LogType "E") need at least one event selected; for any other type Next
		/// stays enabled.
		/// </summary>
		private bool CanGoNext()
		{
			bool	ret = true;

			// Controllo se almeno una variabile è stata selezionata
			if ( logData.LogType == "E" )
			{
				if ( logData.logEvents == null || logData.logEvents.Count == 0 )
					ret = false;
			}
			
			return ret;
		}
		#endregion

		#region Gestione dell'evento OnUpdate
		/// <summary>
		/// Only the displayed count changes here; logEvents is left as it is.
		/// </summary>
		private void usrVarList_OnUpdateTable(int num)
		{
			tbxNumSelEvents.Text = num.ToString();
		}
		
		#endregion

		#region EventsSelection_Load
		private void EventsSelection_Load(object sender, System.EventArgs e)
		{
			Util.LogIt( Util.LogLevel.TRACE, "EventsSelection.EventsSelection_Load");
		}
		#endregion

		#region InitLang
		private void InitLang()
		{
			StepDescription = T.Get("%LOGEDITOR.STEP_DESCRSELEVENT%", "Selection of events");
			StepShortTitle = T.Get("%LOGEDITOR.STEP_SHORTSELEVENT%", "Events");
			StepTitle = T.Get("%LOGEDITOR.STEP_SHORTSELEVENT%", "Events");
		}
		#endregion

		#region Path di help
		string helpPath = "";
		public string HelpPath
		{
			set
			{
				helpPath = value;
			}
		}

		protected override void OnHelp()
		{
			// With no help path set, Help does nothing; otherwise Wizard.htm under that path opens
			// without blocking the wizard.
			if ( helpPath != "" )
			{
				CommissioningCommon.HelpContainingForm showHelp = new CommissioningCommon.HelpContainingForm();
				showHelp.UrlString = System.IO.Path.Combine( helpPath, "Wizard.htm" );
	
				// Mostro in modo non modale
				showHelp.Show();
			}
		}
		#endregion


	}
}
