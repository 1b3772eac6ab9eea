/*
 * Extends the variable view with a statistics box. ShowRowInfo lets the base view show the
 * variable first, then fills six labels with localized captions and values picked by the
 * variable's type. INT and FLOAT get max, min and mean, BOOL gets ON time, OFF time and on/off
 * cycle count, and any other type gets N/A throughout.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using CommissioningCommon;
using CommissioningConfCategory;
using ObjectStore;

namespace CommissioningPCO.Watch
{
	public class VarViewWatchControl : VarViewControl
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox gbxStats;
		private System.Windows.Forms.Label lblMedia;
		private System.Windows.Forms.Label lblTOff;
		private System.Windows.Forms.Label lblTOn;
		private System.Windows.Forms.Label lblOnOfCycles;
		private System.Windows.Forms.Label lblMinStat;
		private System.Windows.Forms.Label lblMaxStat;
        

		
		public VarViewWatchControl() : base()
		{	
			// InitializeComponent must come first, because InitLang writes to gbxStats, which is
			// still null until the controls are built.
			InitializeComponent();	
			InitLang();
		}

		/// <summary>
		/// Show the information about the variable passed as parameter
		/// </summary>
		/// <param name="var">The variable to show</param>
		public override void ShowRowInfo(VariableData var)
		{
			base.ShowRowInfo(var);

			string start;		//start 
			string span;		//span
			string peak;		//peak
			string trough;		//trough
			string avg;		//avg
			string freq;		//freq
            // This one localized N/A string fills every statistic that does not apply to the
            // variable's type.
            string nonApp = T.Get("%WATCH.NA%", "N/A");
			
			//define the statistic string
			if((var.Type == VariableData.VarType.INT)||(var.Type == VariableData.VarType.FLOAT))
			{
				peak = var.GetFormattedString(var.StatMax);
				trough = var.GetFormattedString(var.StatMin);
				start = nonApp;
				span = nonApp;
				avg = var.GetFormattedString(var.StatMedia);
				freq = nonApp;
			}
			else if(var.Type == VariableData.VarType.BOOL)
			{
				peak = nonApp;
				trough = nonApp;
				// For BOOL, start carries the time spent ON and span the time spent OFF; they feed
				// lblTOn and lblTOff below.
				start = FormatTimeSpan(var.StatTOnSpan);
				span = FormatTimeSpan(var.StatTOffSpan);
				avg = nonApp;
				freq = var.StatOnOffCycles.ToString();
			}	
			else
			{
				peak = nonApp;
				trough = nonApp;
				start = nonApp;
				span = nonApp;
				avg = nonApp;
				freq = nonApp;
			}
			
			lblMaxStat.Text = T.Get("%WATCH.MAXVAL%", "Max Value") + " : " + peak;
			lblMinStat.Text = T.Get("%WATCH.MINVAL%", "Min Value") + " : " + trough;
			lblTOn.Text = T.Get("%WATCH.TIMEON%", "Time ON") + " : "+ start;
			lblTOff.Text = T.Get("%WATCH.TIMEOFF%", "Time OFF") + " : "+ span;
			lblMedia.Text = T.Get("%WATCH.MEDIA%", "Arithmetic Media") + " : " + avg;
			lblOnOfCycles.Text = T.Get("%WATCH.ONOFFCYCLES%", "On/Off Cycles") + " : " + freq;
		}

		//format a timespan to show only hours minutes seconds
		//between square brackets
		private string FormatTimeSpan(TimeSpan ts)
		{
			// Hours come from TotalHours cast to long, so durations past a day keep counting: 26 h
			// 5 min 3 s gives [26:05:03] rather than wrapping to 02.
			return "[" + ((long)ts.TotalHours).ToString("00") + ":" + ts.Minutes.ToString("00") + ":" + ts.Seconds.ToString("00") + "]";
		}


		private void InitLang()
		{
			gbxStats.Text = T.Get("%WATCH.STAT%", "Statistics");

		}


		#region Standard Code
		
		/// Clean up any resources being used.
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The base class disposes its own resources whether or not disposing is true.
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.gbxStats = new System.Windows.Forms.GroupBox();
			this.lblMinStat = new System.Windows.Forms.Label();
			this.lblMaxStat = new System.Windows.Forms.Label();
			this.lblTOff = new System.Windows.Forms.Label();
			this.lblTOn = new System.Windows.Forms.Label();
			this.lblOnOfCycles = new System.Windows.Forms.Label();
			this.lblMedia = new System.Windows.Forms.Label();
			this.gbxStats.SuspendLayout();
			this.SuspendLayout();
			// 
			// gbxStats
			// 
			this.gbxStats.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right);
			this.gbxStats.Controls.Add(this.lblMinStat);
			this.gbxStats.Controls.Add(this.lblMaxStat);
			this.gbxStats.Controls.Add(this.lblTOff);
			this.gbxStats.Controls.Add(this.lblTOn);
			this.gbxStats.Controls.Add(this.lblOnOfCycles);
			this.gbxStats.Controls.Add(this.lblMedia);
			this.gbxStats.Location = new System.Drawing.Point(4, 76);
			this.gbxStats.Margin = new System.Windows.Forms.Padding(4);
			this.gbxStats.Name = "gbxStats";
			this.gbxStats.Padding = new System.Windows.Forms.Padding(4);
			this.gbxStats.Size = new System.Drawing.Size(995, 65);
			this.gbxStats.TabIndex = 23;
			this.gbxStats.TabStop = false;
			this.gbxStats.Text = "*Statistics";
			// 
			// lblMinStat
			// 
			this.lblMinStat.Location = new System.Drawing.Point(539, 38);
			this.lblMinStat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMinStat.Name = "lblMinStat";
			this.lblMinStat.Size = new System.Drawing.Size(257, 18);
			this.lblMinStat.TabIndex = 5;
			this.lblMinStat.Text = "*Min value : -20";
			// 
			// lblMaxStat
			// 
			this.lblMaxStat.Location = new System.Drawing.Point(539, 20);
			this.lblMaxStat.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMaxStat.Name = "lblMaxStat";
			this.lblMaxStat.Size = new System.Drawing.Size(257, 18);
			this.lblMaxStat.TabIndex = 4;
			this.lblMaxStat.Text = "*Max value : 2000";
			// 
			// lblTOff
			// 
			this.lblTOff.Location = new System.Drawing.Point(273, 38);
			this.lblTOff.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTOff.Name = "lblTOff";
			this.lblTOff.Size = new System.Drawing.Size(257, 18);
			this.lblTOff.TabIndex = 3;
			this.lblTOff.Text = "*Time Off : 00:15:06";
			// 
			// lblTOn
			// 
			this.lblTOn.Location = new System.Drawing.Point(273, 20);
			this.lblTOn.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTOn.Name = "lblTOn";
			this.lblTOn.Size = new System.Drawing.Size(257, 18);
			this.lblTOn.TabIndex = 2;
			this.lblTOn.Text = "*Time On : 00:15:06";
			// 
			// lblOnOfCycles
			// 
			this.lblOnOfCycles.Location = new System.Drawing.Point(8, 38);
			this.lblOnOfCycles.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblOnOfCycles.Name = "lblOnOfCycles";
			this.lblOnOfCycles.Size = new System.Drawing.Size(257, 18);
			this.lblOnOfCycles.TabIndex = 1;
			this.lblOnOfCycles.Text = "*On/Off Cycles : 20";
			// 
			// lblMedia
			// 
			this.lblMedia.Location = new System.Drawing.Point(8, 20);
			this.lblMedia.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblMedia.Name = "lblMedia";
			this.lblMedia.Size = new System.Drawing.Size(257, 18);
			this.lblMedia.TabIndex = 0;
			this.lblMedia.Text = "*Arithmetic Media : 100";
			// 
			// VarViewWatchControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.gbxStats);
			this.Margin = new System.Windows.Forms.Padding(5);
			this.Name = "VarViewWatchControl";
			this.Size = new System.Drawing.Size(1003, 142);
			this.Controls.SetChildIndex(this.gbxStats, 0);
			this.gbxStats.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
