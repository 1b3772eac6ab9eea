/*
 * Makes MultipleVarGraph plot against time: the X axis shows dates, and the plain PushValue stamps
 * each sample with the current local time converted to ZedGraph's XDate number, then plots it as a
 * point. DateTime2Double gives callers the same number scale for their own X values.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace CommissioningCommon.Controls
{
	public class MultipleTimeBasedVarGraph : MultipleVarGraph
	{
		private TimeSpan sampleTime = new TimeSpan(0,0,1);

		public MultipleTimeBasedVarGraph()
		{
			InitializeComponent();
			Zed.GraphPane.XAxis.Type = AxisType.Date;
		}

		
		#region Members public
		public TimeSpan SampleTime
		{ 
			get { return sampleTime; } 
			set { sampleTime = value; } 
		}

        public override bool PushValue(int index, double val)
		{
			// The time is read when the value is pushed, so the X position is arrival time rather
			// than any time carried by the value.
			XDate fecha = new XDate( DateTime.Now );
			return base.PushValueAtPoint( index, fecha.XLDate, val );
		}

		#endregion

		#region Member static functions
		/// <summary>
		/// Use this to build X values for PushValueAtPoint that line up with those produced by
		/// PushValue.
		/// </summary>
		public static double DateTime2Double( DateTime date )
		{
			return XDate.DateTimeToXLDate( date );	
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// MultipleTimeBasedVarGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.Name = "MultipleTimeBasedVarGraph";
			this.ResumeLayout(false);

		}

		private System.ComponentModel.IContainer components = null;

		#endregion

	
	}
}
