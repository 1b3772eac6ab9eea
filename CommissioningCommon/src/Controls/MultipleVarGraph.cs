/*
 * Wraps a MultipleDinamicGraph in a user control and keeps a dictionary of plotted variables under
 * the same index as the curves it adds to that inner graph. Callers add variables or constants
 * first, then call an Initialize overload to set range and labels, and then push values by index.
 * Initialize without arguments takes the range from the variables' own Min and Max; the string
 * overload parses the bounds or falls back to that. Digital variables get remapped values when
 * pushed, so their on and off levels are visible beside analog curves.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace CommissioningCommon.Controls
{
	public class MultipleVarGraph : UserControl
	{
		#region Member vars
		protected bool autoScale = true;
		protected bool smooth = true; 
		protected string xLabel = "";
		protected string yLabel = "";
		protected int samples = 2400;					// Number or samples kept in memory (for storage or statistics)
		protected int samplesShown = 300;				// Samples shown at a time
		/// <summary>
		/// AddVariable rejects nulls and indexes already present, so each index here matches
		/// exactly one curve.
		/// </summary>
		protected System.Collections.Generic.Dictionary<int, VariableData> variables;
		/// <summary>
		/// Constants are tracked apart from variables, so a constant's index is checked only
		/// against other constants.
		/// </summary>
		protected System.Collections.Generic.Dictionary<int, string> constants;
		protected int currentScaleMax;
		protected int currentScaleMin;
		#endregion

		#region Members public
		public System.Collections.Generic.Dictionary<int, VariableData> Variables { get { return variables; } }
		/// <summary>
		/// Unlike Smooth and the labels, which reach the inner graph only on the next Initialize,
		/// AutoScale is passed on at once.
		/// </summary>
		public bool AutoScale { get { return autoScale; } set { autoScale = value; dinamicGraph.Autoscale = value; } }
		public bool Smooth { get { return smooth; } set { smooth = value; } }
		public string XLabel { get { return xLabel; } set { xLabel = value; } }
		public string YLabel { get { return yLabel; } set { yLabel = value; } }

		public int Samples { get { return samples; } set { samples = value; } }
		public int SamplesShown { get { return samplesShown; } set { samplesShown = value; } }

		public ZedGraphControl Zed {
			get { return dinamicGraph.Zed; }
		}
		/// <summary>
		/// With highlighting on, digital samples are drawn at 60% of the axis maximum or minimum.
		/// </summary>
		private double highlightFactor = 0.6;

		/// <summary>
		/// The fixed range in ScaleMax and ScaleMin is used only when both are nonzero; a range
		/// with either end at 0 falls back to the padded computed range.
		/// </summary>
		public double ScaleMax { get { return scaleMax; } set { scaleMax = value; } }
		protected double scaleMax = 0.0d;
		public double ScaleMin { get { return scaleMin; } set { scaleMin = value; } }
		protected double scaleMin = 0.0d;
		#endregion

		#region Constructor
		public MultipleVarGraph()
		{
			InitializeComponent();
			variables = new System.Collections.Generic.Dictionary<int, VariableData>();
			constants = new System.Collections.Generic.Dictionary<int, string>();
		}
		#endregion

		#region Member functions
		public void Initialize()
		{
			if (variables == null || variables.Count==0 )
			{
				// The empty case only disables the inner graph; unlike the two-argument overload,
				// it does not call its Initialize.
				dinamicGraph.Enabled = false;
			}
			else
			{
				// Starting from the opposite extremes lets the first variable replace both;
				// variables spanning 0..10 and -5..3 give -5..10.
				double valMin = double.MaxValue;
				double valMax = double.MinValue;
				double valVarMin;
				double valVarMax;
				foreach (VariableData var in variables.Values)
				{
					valVarMin = var.GetDoubleValue( var.Min );
					valVarMax = var.GetDoubleValue( var.Max );
					if (valVarMin < valMin)
						valMin = valVarMin;
					if (valVarMax > valMax)
						valMax = valVarMax;
				}
				Initialize(valMin, valMax);
			}
		}

		public void Initialize(string min, string max)
		{
			double dMin = 0;
			double dMax = 0;
			// Both bounds must parse; if either fails, the range is derived from the variables
			// instead.
			if( double.TryParse( min, out dMin ) && double.TryParse( max, out dMax ) )
				Initialize( dMin, dMax );
			else
				Initialize();
			

		}

		public void Initialize(double min, double max)
		{
			if (variables == null || variables.Count == 0 )
			{
				dinamicGraph.Enabled = false;
			}
			else
			{
				dinamicGraph.Enabled = true;
				dinamicGraph.Title = "";
				dinamicGraph.Autoscale = autoScale;
				dinamicGraph.Smooth = smooth;

				if ((scaleMin != 0.0d) && (scaleMax != 0.0d))
				{
					dinamicGraph.MaxValue = scaleMax;
					dinamicGraph.MinValue = scaleMin;
				}
				else
				{
					// Pads the range by 10% on each side: min 0, max 100 gives -10..110. When min
					// equals max the range has zero width.
					dinamicGraph.MinValue = min - (max - min) * 0.1;
					dinamicGraph.MaxValue = max + (max - min) * 0.1;
				}

				dinamicGraph.XLabel = xLabel;
				dinamicGraph.YLabel = yLabel;
				dinamicGraph.SamplesShown = samplesShown;
			}
			dinamicGraph.Initialize();
		}

		public virtual bool PushValue(int index, double val, bool highlight)
		{
			// With highlighting on, a digital value above 0 becomes MaxValue*0.6 and anything else
			// MinValue*0.6; on a -10..110 axis that is 66 or -6. Without highlighting, a digital 0
			// becomes -1; other values and unknown indexes pass unchanged.
			if (highlight)
			{
				if (variables.ContainsKey(index))
				{
					if (variables[index].Type == VariableData.VarType.Digital)
					{
						double highVal = dinamicGraph.MaxValue * highlightFactor;
						double lowVal = dinamicGraph.MinValue * highlightFactor;
						if (val > 0.0)
							val = highVal;
						else
							val = lowVal;
					}
				}
			}
			else
			{
				if (variables.ContainsKey(index) && (variables[index].Type == VariableData.VarType.Digital) && (val == 0.0))
					val = -1;
			}
			return dinamicGraph.PushValue(index, val);
		}

		/// <summary>
		/// This overload skips the digital remapping; the time-based subclass overrides it.
		/// </summary>
		public virtual bool PushValue(int index, double val)
		{
			return dinamicGraph.PushValue(index, val);
		}

		public virtual bool PushValueAtPoint(int index, double x, double y)
		{
			bool result = dinamicGraph.PushValueAtPoint(index, x, y);
			
			return result;
		}

		public virtual bool PushValuesAtPoint(int index, double[] xs, double[] ys)
		{
			return dinamicGraph.PushValuesAtPoint(index, xs, ys);
		}

		public Color GetColor(int index)
		{
			return dinamicGraph.Curves[index].Color;
		}

		public double getMaxCounter()
		{
			return dinamicGraph.getMaxCounter();
		}

		/// <summary>
		/// All three AddVariable overloads silently ignore a null variable or an index already in
		/// use; this one keeps an existing point list and counter, and the one with a color as well
		/// calls AddCurveAndInit.
		/// </summary>
		public void AddVariable(int index, VariableData var, RollingPointPairList pointList, double maxCounter)
		{
			if ((var != null) && (!variables.ContainsKey(index)))
			{
				variables.Add(index, var);
				dinamicGraph.AddCurve(index, var, pointList, maxCounter);
			}
		}

		public void AddVariable(int index, VariableData var, System.Drawing.Color color)
		{
			if ((var != null) && (!variables.ContainsKey(index)))
			{
				variables.Add(index, var);
				dinamicGraph.AddCurve(index, var, color);
			}
		}

		public void AddVariable(int index, VariableData var, System.Drawing.Color color, RollingPointPairList pointList, double counter)
		{
			if ((var != null) && (!variables.ContainsKey(index)))
			{
				variables.Add(index, var);
				dinamicGraph.AddCurveAndInit(index, var, color, pointList, counter);
			}
		}

		internal void AddConstant(int index, string constant, System.Drawing.Color color)
		{
			if (!constants.ContainsKey(index))
			{
				constants.Add(index, constant);
				dinamicGraph.AddCurve(index, constant, color);
			}
		}

		/// <summary>
		/// Only variables are removed here; curves added by AddConstant are not.
		/// </summary>
		public void RemoveVariable(int index)
		{
			if (variables.ContainsKey(index))
			{
				variables.Remove(index);
				dinamicGraph.RemoveCurve(index);
			}
		}

		public void ClearVariables()
		{
			variables.Clear();
			constants.Clear();
			dinamicGraph.ClearCurves();
		}

		/// <summary>
		/// For each digital variable only, asks the inner graph to apply highlightFactor when
		/// highlighting is on or to reverse it otherwise; analog curves are left alone.
		/// </summary>
		public void adjustDigitals(bool highLightCheked)
		{ 
			foreach (int index in variables.Keys)
			{
				if (variables[index].Type == VariableData.VarType.Digital)
				{
					if (highLightCheked)
					{
						dinamicGraph.HighLightDigital(index, highlightFactor);
					}
					else
					{
						dinamicGraph.ReverseHighLightDigital(index);
					}
				}
			}
		}
		public void Test(bool start)
		{
			dinamicGraph.Test(start);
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
			this.dinamicGraph = new MultipleDinamicGraph();
			this.SuspendLayout();
			// 
			// dinamicGraph
			// 
			this.dinamicGraph.Autoscale = true;
			this.dinamicGraph.Dock = System.Windows.Forms.DockStyle.Fill;
			this.dinamicGraph.Location = new System.Drawing.Point(0, 0);
			this.dinamicGraph.MaxValue = 100D;
			this.dinamicGraph.MinValue = -100D;
			this.dinamicGraph.Name = "dinamicGraph";
			this.dinamicGraph.Size = new System.Drawing.Size(677, 332);
			this.dinamicGraph.TabIndex = 0;
			this.dinamicGraph.Title = "";
			this.dinamicGraph.XLabel = "";
			this.dinamicGraph.YLabel = "";
			// 
			// MultipleVarGraph
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.dinamicGraph);
			this.Name = "VarGraph";
			this.Size = new System.Drawing.Size(677, 332);
			this.ResumeLayout(false);

		}

		private MultipleDinamicGraph dinamicGraph;
		private System.ComponentModel.IContainer components = null;

		#endregion
	}
}
