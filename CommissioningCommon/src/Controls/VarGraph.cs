/*
 * Hosts one DinamicGraph that fills the control and plots a single VariableData over time. The
 * public properties only store settings, and one of the Initialize overloads copies them, with the
 * variable's name and bounds, into the inner graph. After that, PushValue adds one sample per
 * call, either read from the variable or given by the caller. Zoom and pan events from the inner
 * graph are passed on through OnZoomOrPan, and ApplyZoomAndPan sends a ZoomState back down.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZedGraph;

namespace CommissioningCommon.Controls
{
    public class VarGraph : UserControl
    {
        private IContainer components;
        private DinamicGraph dinamicGraph;

        /// <summary>
        /// These fields reach the inner graph only when Initialize(double, double) runs, so a
        /// change made after initialization has no effect until Initialize is called again.
        /// </summary>
        private bool autoScale = true;
        private bool smooth = true;
        private string xLabel = "";
        private string yLabel = "";
        private int samples = 1200;
        private int samplesShown = 300;
        private Color curveColor = Color.Blue;

        public event OnZoomOrPanDelegate OnZoomOrPan;
        public delegate void OnZoomOrPanDelegate(ZoomState zoomState);

        public VarGraph()
        {
            InitializeComponent();
        }

        private VariableData variable;
        public VariableData Variable
        {
            get { return variable; }
            set { variable = value; }
        }

        public bool AutoScale
        {
            get { return autoScale; }
            set { autoScale = value; }
        }

        public bool Smooth
        {
            get { return smooth; }
            set { smooth = value; }
        }

        public string XLabel
        {
            get { return xLabel; }
            set { xLabel = value; }
        }

        public string YLabel
        {
            get { return yLabel; }
            set { yLabel = value; }
        }

        public int Samples
        {
            get { return samples; }
            set { samples = value; }
        }

        public int SamplesShown
        {
            get { return samplesShown; }
            set { samplesShown = value; }
        }

        public Color CurveColor
        {
            get { return curveColor; }
            set { curveColor = value; }
        }

        public RollingPointPairList PointList
        {
            set { dinamicGraph.PointList = value; }
            get { return dinamicGraph.PointList; }
        }

        public double Counter
        {
            set { dinamicGraph.Counter = value; }
            get { return dinamicGraph.Counter; }
        }

        /// <summary>
        /// Uses the variable's own Min and Max, converted through GetDoubleValue. With no variable
        /// set, the graph is disabled and left uninitialized.
        /// </summary>
        public void Initialize()
        {
            if (variable == null)
            {
                dinamicGraph.Enabled = false;
                return;
            }
            Initialize(variable.GetDoubleValue(variable.Min), variable.GetDoubleValue(variable.Max));
        }

        /// <summary>
        /// If either string fails to parse as a double, falls back to the variable's own bounds
        /// through Initialize().
        /// </summary>
        public void Initialize(string min, string max)
        {
            double doubleMin;
            double doubleMax;
            if (Double.TryParse(min, out doubleMin) && Double.TryParse(max, out doubleMax))
            {
                Initialize(doubleMin, doubleMax);
            }
            else
            {
                Initialize();
            }
        }

        /// <summary>
        /// dinamicGraph.Initialize() runs in both branches, so a disabled graph is still reset.
        /// </summary>
        public void Initialize(double min, double max)
        {
            if (variable == null)
            {
                dinamicGraph.Enabled = false;
            }
            else
            {
                dinamicGraph.Enabled = true;
                dinamicGraph.Title = variable.Name + "(" + variable.Description + ")";
                dinamicGraph.Autoscale = autoScale;
                dinamicGraph.Smooth = smooth;
                // Each bound is moved outward (divided or multiplied by 0.9), so min -90 and max 90 become about -100 and 100.
                dinamicGraph.MinValue = min < 0 ? min/0.9 : min*0.9;
                dinamicGraph.MaxValue = max > 0 ? max/0.9 : max*0.9;
                dinamicGraph.XLabel = xLabel;
                dinamicGraph.YLabel = yLabel;
                dinamicGraph.Samples = samples;
                dinamicGraph.CurveName = variable.Name;
                dinamicGraph.CurveColor = curveColor;
                dinamicGraph.SamplesShown = samplesShown;
            }
            dinamicGraph.Initialize();
        }

        /// <summary>
        /// Requires Variable to be set, because the value is read through the variable's ReadValueG
        /// and then converted with GetDoubleValue.
        /// </summary>
        public bool PushValue()
        {
            return PushValue(variable.GetDoubleValue(variable.ReadValueG.GetValue(variable)));
        }

        public bool PushValue(double val)
        {
            return dinamicGraph.PushValue(val);
        }

        public bool ClearCurve()
        {
            return dinamicGraph.ClearCurve();
        }

        public void ApplyZoomAndPan(ZoomState zoomState)
        {
            dinamicGraph.ApplyZoomAndPan(zoomState);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.dinamicGraph = new CommissioningCommon.Controls.DinamicGraph();
            this.SuspendLayout();
            // 
            // dinamicGraph
            // 
            this.dinamicGraph.Autoscale = true;
            this.dinamicGraph.CurveColor = System.Drawing.Color.Blue;
            this.dinamicGraph.CurveName = "";
            this.dinamicGraph.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dinamicGraph.Location = new System.Drawing.Point(0, 0);
            this.dinamicGraph.MaxValue = 100D;
            this.dinamicGraph.MinValue = -100D;
            this.dinamicGraph.Name = "dinamicGraph";
            this.dinamicGraph.Samples = 1200;
            this.dinamicGraph.Size = new System.Drawing.Size(677, 332);
            this.dinamicGraph.TabIndex = 0;
            this.dinamicGraph.Title = "";
            this.dinamicGraph.XLabel = "";
            this.dinamicGraph.YLabel = "";
            this.dinamicGraph.OnZoomOrPan += new CommissioningCommon.Controls.DinamicGraph.OnZoomOrPanDelegate(this.dinamicGraph_OnZoomOrPan);
            // 
            // VarGraph
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.dinamicGraph);
            this.Name = "VarGraph";
            this.Size = new System.Drawing.Size(677, 332);
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// The null check covers the case where nobody has subscribed to OnZoomOrPan.
        /// </summary>
        private void dinamicGraph_OnZoomOrPan(ZoomState zoomState)
        {
            if (OnZoomOrPan != null)
            {
                OnZoomOrPan(zoomState);
            }
        }

        public void Test(bool start)
        {
            dinamicGraph.Test(start);
        }
    }
}
