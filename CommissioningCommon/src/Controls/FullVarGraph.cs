/*
 * FullVarGraph wraps a VarGraph chart together with a variable picker, autoscale and smooth
 * switches, a sync flag, a time-window slider, a reset button and a read-only current-value box.
 * The host sets VarManager, VarList and GraphStore, with VarManager first because the GraphStore
 * setter uses it, and then calls Initialize. After that, each NewSampleArrived call reads the
 * chosen variable, shows its text, pushes it to the chart and bumps GraphStore.Counter.
 * GraphTempStore keeps the point list, variable name and counter outside the control, so a new
 * FullVarGraph given the same store resumes the same curve. Zoom/pan and slider changes are raised
 * as events, and ApplyZoomAndPanel and ApplyXScale apply such changes coming from elsewhere.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO.Ports;
using System.Net.Sockets;
using System.Windows.Forms;

using PcoSystem;				// Info

using File2CFHelper;			// File2CFHelper

using ZedGraph;
using Label = System.Windows.Forms.Label;




namespace CommissioningCommon.Controls
{
    public class FullVarGraph : UserControl
    {
        // ==========
        // Events
        // ==========
        public delegate void OnZoomOrPanDelegate(FullVarGraph sender, ZoomState zoomState);
        /// <summary>
        /// Raised whenever the inner VarGraph reports a zoom or pan, with this control as sender so
        /// a listener can tell which graph it came from.
        /// </summary>
        public event OnZoomOrPanDelegate OnZoomOrPan;

        public delegate void OnXScaleChangedDelegate(FullVarGraph sender, int xScale);
        /// <summary>
        /// Raised only from the slider's Scroll handler, not from ApplyXScale, because setting
        /// TrackBar.Value in code does not raise Scroll. Mirroring a scale onto another graph
        /// therefore does not echo back.
        /// </summary>
        public event OnXScaleChangedDelegate OnXScaleChanged;

        // ==========
        // Variables
        // ==========
        private IVarManager varManager;
        /// <summary>
        /// The names offered in the combo box. This list must be set before Initialize, which calls
        /// VarList.ToArray.
        /// </summary>
        private List<string> varList;
        /// <summary>
        /// The variable selected in the combo box, or null while the placeholder entry is chosen.
        /// NewSampleArrived and InitVarGraph act only when it is non-null.
        /// </summary>
        private VariableData variable;

        /// <summary>
        /// The placeholder text, filled in by Initialize. cbxVar_SelectedIndexChanged compares the
        /// combo text against it to detect that no variable is chosen.
        /// </summary>
        private string notSet = "";

        private GraphTempStore graphStore;
        /// <summary>
        /// Stays false until Initialize ends. Until then, combo changes set variable but do not
        /// write graphStore.VarName or rebuild the chart.
        /// </summary>
        private bool initialized = false;
        private bool sync = false;
        private bool testing = false;

        // ==========
        // Designer fields
        // ==========
        private System.ComponentModel.IContainer components = null;
        private VarGraph varGraph;
        private ComboBox cbxVar;
        private CheckBox chkAutoscale;
        private Label lblCurrent;
        private TextBox txtCurrent;
        private Button btnTest;
        private Button btnReset;
        private TrackBar trkXScale;
        private CheckBox chkSmooth;
        private CheckBox chkSync;

        // ==========
        // Constructor
        // ==========
        public FullVarGraph()
        {
            InitializeComponent();
        }

        // ==========
        // On new sample arrived
        // ==========
        public void NewSampleArrived(int timeSample)
        {
            // Returns early if the control has been disposed, since a sample may still arrive
            // after the control is closed.
            if (this.IsDisposed)
                return;

            if (variable != null)
            {
                // The same formatted string is both displayed and parsed, so the chart plots what
                // the text box shows.
                string currentValue = varManager.VarToShow(variable, true, variable.ReadValueG.GetValue(variable));
                // The text box is not written directly; SetCurrentValue is handed to MainInvoke
                // with the text as its argument.
                ObjectStore.ui.Invoker.Instance.MainInvoke(new SetCurrentValueDelegate(SetCurrentValue), new object[] { currentValue });

                double val;
                // Parsing uses the current culture. For example, "12.5" pushes 12.5, while text
                // that does not parse pushes a sample with no value.
                if (double.TryParse(currentValue, out val))
                    varGraph.PushValue(val);
                else
                    varGraph.PushValue();

                // The counter grows once per sample, numeric or not, and only while a variable is
                // selected.
                graphStore.Counter += 1;
            }
        }
        delegate void SetCurrentValueDelegate(string val);
        delegate void SetFrequencyDelegate(int timeSample);

        // ==========
        // Set current value
        // ==========
        private void SetCurrentValue(string val)
        {
            txtCurrent.Text = val;
        }

        // ==========************** PROPERTIES **************==========

        // Variable manager
        public IVarManager VarManager
        {
            get { return varManager; }
            // Assigning null is ignored and the previous manager is kept.
            set { if (value == null) return; varManager = value; }
        }

        // Variable list
        public List<string> VarList
        {
            get { return varList; }
            // Assigning null is ignored; the list is read only when Initialize runs.
            set { if (value == null) return; varList = value; }
        }

        // Graph store
        public GraphTempStore GraphStore
        {
            get { return graphStore; }
            set
            {
                // Assigning null is ignored. A real store also needs VarManager to be set already,
                // because the code below calls varManager.GetVarData.
                if (value == null) return;
                graphStore = value;

                // The chart draws straight from the store's point list, so the stored curve
                // appears without being replayed.
                varGraph.PointList = graphStore.PointList;
                varGraph.Variable = varManager.GetVarData(graphStore.VarName);
                // The combo shows the stored name only if GetVarData resolves it to a variable.
                if (varGraph.Variable != null)
                    cbxVar.Text = varGraph.Variable.Name;

                // The chart's counter is copied from the store, so it continues from the stored
                // count instead of restarting at zero.
                varGraph.Counter = graphStore.Counter;
            }
        }

        // Sync
        public bool Sync
        {
            // Read-only; only chkSync changes this flag, and this control itself never acts on it.
            get { return sync; }
        }


        // ==========
        // Initialize
        // ==========
        public void Initialize()
        {
            // Add Variables
            notSet = T.Get("%COMMON.GRAPH_SELECTVAR%", "Select Variable");
            // The list is rebuilt with the placeholder at index 0 followed by VarList, so calling
            // Initialize again does not duplicate entries.
            cbxVar.Items.Clear();
            cbxVar.Items.Add(notSet);
            cbxVar.Items.AddRange(VarList.ToArray());
            // If GraphStore already restored a variable, its name is selected; otherwise the
            // placeholder is. Either choice can raise SelectedIndexChanged while initialized is
            // still false, which sets variable only, and InitVarGraph below then builds the chart.
            if (varGraph.Variable != null)
                cbxVar.Text = varGraph.Variable.Name;
            else
                cbxVar.SelectedIndex = 0;

            // Init graph
            InitVarGraph();

            // Mark as Initialized:
            initialized = true;
        }

        // ==========
        // Initialize VarGraph
        // ==========
        private void InitVarGraph()
        {
            // With a variable selected, the chart gets that variable's Min and Max, formatted
            // through VarToShow, as its range. With none selected it is initialized without a
            // range.
            if (variable != null)
                varGraph.Initialize(varManager.VarToShow(variable, true, variable.Min), varManager.VarToShow(variable, true, variable.Max));
            else
                varGraph.Initialize();
        }

        /// <summary>
        /// set the zoom state
        /// </summary>
        /// <param name="zoomState"></param>
        public void ApplyZoomAndPanel(ZoomState zoomState)
        {
            // Only applies the state to the chart; no OnZoomOrPan is raised, so applying an
            // incoming zoom does not rebroadcast it.
            varGraph.ApplyZoomAndPan(zoomState);
        }

        /// <summary>
        /// set the XScale
        /// </summary>
        /// <param name="xScale"></param>
        public void ApplyXScale(int xScale)
        {
            // The value must lie within the slider's 30..1200 range, or TrackBar throws
            // ArgumentOutOfRangeException. The chart is then re-initialized for the new window
            // width.
            trkXScale.Value = xScale;
            varGraph.SamplesShown = xScale;
            InitVarGraph();
        }

        // ==========
        // Variable chanced
        // ==========
        private void cbxVar_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The text is read rather than SelectedItem, so whatever string the combo shows is
            // used as the variable name.
            string varName = cbxVar.Text;

            // After Initialize, the store records every choice, including the placeholder text.
            if (initialized)
                graphStore.VarName = varName;

            if (varName != notSet)
            {
                variable = VarManager.GetVarData(varName);

                // Activates or not Autoscale:
                if (variable.MinRifName == "" && variable.MaxRifName == "")
                    chkAutoscale.Enabled = true;    // Autoscale enabled
                else
                {
                    // When either reference name is set, autoscale is forced on and locked. If the
                    // box was unchecked, checking it here also runs chkAutoscale_CheckedChanged.
                    varGraph.AutoScale = true;      // Force an Autoscale!
                    chkAutoscale.Checked = true;
                    chkAutoscale.Enabled = false;   // Autoscale disabled
                }
            }
            else
            {
                variable = null;
            }

            if (initialized)
            {
                // The old curve is cleared before the new variable is assigned, so points from two
                // variables never share one curve.
                varGraph.ClearCurve();
                varGraph.Variable = variable;
                InitVarGraph();
            }
        }

        // ==========
        // Autoscale
        // ==========
        private void chkAutoscale_CheckedChanged(object sender, EventArgs e)
        {
            // The chart is re-initialized so its axis range follows the new autoscale choice.
            varGraph.AutoScale = chkAutoscale.Checked;
            InitVarGraph();
        }

        // ==========
        // Reset
        // ==========
        private void btnReset_Click(object sender, EventArgs e)
        {
            // Clears the curve and restarts the stored counter at 0 for both this graph and its
            // store.
            varGraph.ClearCurve();
            graphStore.Counter = 0;
        }

        // ==========
        // XScale
        // ==========
        private void trkXScale_Scroll(object sender, EventArgs e)
        {
            // The slider value is the number of samples shown; the default is 300 of the chart's
            // 1200.
            varGraph.SamplesShown = trkXScale.Value;
            InitVarGraph();

            // Raised after the local chart has been updated, carrying the new sample count.
            if (OnXScaleChanged != null)
                OnXScaleChanged(this, trkXScale.Value);
        }

        // ==========
        // Smooth
        // ==========
        private void chkSmooth_CheckedChanged(object sender, EventArgs e)
        {
            // Re-initialized so the smoothing change takes effect.
            varGraph.Smooth = chkSmooth.Checked;
            InitVarGraph();
        }

        /// <summary>
        /// Captions are set on Load rather than in the constructor, replacing the starred designer
        /// texts.
        /// </summary>
        private void FullVarGraph_Load(object sender, EventArgs e)
        {
            InitLang();
        }

        /// <summary>
        /// Forwards the inner chart's zoom/pan with this control added as sender.
        /// </summary>
        private void varGraph_OnZoomOrPan(ZoomState zoomState)
        {
            if (OnZoomOrPan != null)
                OnZoomOrPan(this, zoomState);
        }

        private void chkSync_CheckedChanged(object sender, EventArgs e)
        {
            // The flag is only stored; the host reads it through Sync.
            sync = chkSync.Checked;
        }

        private void InitLang()
        {
            // Each caption comes from T.Get, given a key and an English text.
            this.chkAutoscale.Text = T.Get("%COMMON.GRAPH_AUTOSCALE%", "Autoscale");
            this.chkSmooth.Text = T.Get("%COMMON.GRAPH_SMOOTH%", "Smooth");
            this.chkSync.Text = T.Get("%COMMON.GRAPH_SYNC%", "Sync");
            this.btnReset.Text = T.Get("%COMMON.GRAPH_RESET%", "Reset");
            this.lblCurrent.Text = T.Get("%COMMON.GRAPH_CURRENT%", "Current");
        }

        private void btnTest_Click(object sender, EventArgs e)
        {
            // Each click flips the test mode and passes the new state to the chart.
            testing = !testing;
            varGraph.Test(testing);
        }

        // ==========
        // Dispose
        // ==========
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases the parts it owns; the child controls are disposed by
            // the base class.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // ==========
        // Initialize Component
        // ==========
        private void InitializeComponent()
        {
            this.cbxVar = new ComboBox();
            this.chkAutoscale = new CheckBox();
            this.lblCurrent = new Label();
            this.txtCurrent = new TextBox();
            this.btnTest = new Button();
            this.btnReset = new Button();
            this.trkXScale = new TrackBar();
            this.chkSmooth = new CheckBox();
            this.chkSync = new CheckBox();
            this.varGraph = new VarGraph();
            ((System.ComponentModel.ISupportInitialize)(this.trkXScale)).BeginInit();
            this.SuspendLayout();
            //
            // cbxVar
            //
            this.cbxVar.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.cbxVar.FormattingEnabled = true;
            this.cbxVar.Location = new Point(836, 4);
            this.cbxVar.Margin = new Padding(4, 4, 4, 4);
            this.cbxVar.Name = "cbxVar";
            this.cbxVar.Size = new Size(163, 24);
            this.cbxVar.TabIndex = 1;
            this.cbxVar.SelectedIndexChanged += new EventHandler(this.cbxVar_SelectedIndexChanged);
            //
            // chkAutoscale
            //
            this.chkAutoscale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkAutoscale.Checked = true;
            this.chkAutoscale.CheckState = CheckState.Checked;
            this.chkAutoscale.Location = new Point(836, 60);
            this.chkAutoscale.Margin = new Padding(4, 4, 4, 4);
            this.chkAutoscale.Name = "chkAutoscale";
            this.chkAutoscale.Size = new Size(164, 21);
            this.chkAutoscale.TabIndex = 3;
            this.chkAutoscale.Text = "*Autoscale";
            this.chkAutoscale.UseVisualStyleBackColor = true;
            this.chkAutoscale.CheckedChanged += new EventHandler(this.chkAutoscale_CheckedChanged);
            //
            // lblCurrent
            //
            this.lblCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.lblCurrent.Location = new Point(832, 41);
            this.lblCurrent.Margin = new Padding(4, 0, 4, 0);
            this.lblCurrent.Name = "lblCurrent";
            this.lblCurrent.Size = new Size(83, 16);
            this.lblCurrent.TabIndex = 9;
            this.lblCurrent.Text = "*Current:";
            //
            // txtCurrent
            //
            this.txtCurrent.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.txtCurrent.Location = new Point(923, 37);
            this.txtCurrent.Margin = new Padding(4, 4, 4, 4);
            this.txtCurrent.Name = "txtCurrent";
            this.txtCurrent.ReadOnly = true;
            this.txtCurrent.Size = new Size(76, 22);
            this.txtCurrent.TabIndex = 10;
            //
            // btnTest
            //
            this.btnTest.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnTest.Location = new Point(967, 69);
            this.btnTest.Margin = new Padding(4, 4, 4, 4);
            this.btnTest.Name = "btnTest";
            this.btnTest.Size = new Size(33, 21);
            this.btnTest.TabIndex = 13;
            this.btnTest.Text = "T";
            this.btnTest.UseVisualStyleBackColor = true;
            this.btnTest.Visible = false;
            this.btnTest.Click += new EventHandler(this.btnTest_Click);
            //
            // btnReset
            //
            this.btnReset.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnReset.Location = new Point(932, 100);
            this.btnReset.Margin = new Padding(4, 4, 4, 4);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new Size(68, 23);
            this.btnReset.TabIndex = 14;
            this.btnReset.Text = "*Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Click += new EventHandler(this.btnReset_Click);
            //
            // trkXScale
            //
            this.trkXScale.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.trkXScale.LargeChange = 50;
            this.trkXScale.Location = new Point(832, 126);
            this.trkXScale.Margin = new Padding(4, 4, 4, 4);
            this.trkXScale.Maximum = 1200;
            this.trkXScale.Minimum = 30;
            this.trkXScale.Name = "trkXScale";
            this.trkXScale.Size = new Size(168, 56);
            this.trkXScale.SmallChange = 10;
            this.trkXScale.TabIndex = 15;
            this.trkXScale.TickFrequency = 100;
            this.trkXScale.TickStyle = TickStyle.Both;
            this.trkXScale.Value = 300;
            this.trkXScale.Scroll += new EventHandler(this.trkXScale_Scroll);
            //
            // chkSmooth
            //
            this.chkSmooth.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkSmooth.Checked = true;
            this.chkSmooth.CheckState = CheckState.Checked;
            this.chkSmooth.Location = new Point(836, 81);
            this.chkSmooth.Margin = new Padding(4, 4, 4, 4);
            this.chkSmooth.Name = "chkSmooth";
            this.chkSmooth.Size = new Size(100, 21);
            this.chkSmooth.TabIndex = 16;
            this.chkSmooth.Text = "*Smooth";
            this.chkSmooth.UseVisualStyleBackColor = true;
            this.chkSmooth.CheckedChanged += new EventHandler(this.chkSmooth_CheckedChanged);
            //
            // chkSync
            //
            this.chkSync.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.chkSync.Location = new Point(836, 102);
            this.chkSync.Margin = new Padding(4, 4, 4, 4);
            this.chkSync.Name = "chkSync";
            this.chkSync.Size = new Size(88, 21);
            this.chkSync.TabIndex = 17;
            this.chkSync.Text = "*Sync";
            this.chkSync.UseVisualStyleBackColor = true;
            this.chkSync.CheckedChanged += new EventHandler(this.chkSync_CheckedChanged);
            //
            // varGraph
            //
            this.varGraph.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.varGraph.AutoScale = true;
            this.varGraph.Counter = 0D;
            this.varGraph.CurveColor = Color.Blue;
            this.varGraph.Location = new Point(0, 0);
            this.varGraph.Margin = new Padding(5);
            this.varGraph.Name = "varGraph";
            this.varGraph.PointList = null;
            this.varGraph.Samples = 1200;
            this.varGraph.SamplesShown = 300;
            this.varGraph.Size = new Size(824, 184);
            this.varGraph.Smooth = true;
            this.varGraph.TabIndex = 0;
            this.varGraph.Variable = null;
            this.varGraph.XLabel = "";
            this.varGraph.YLabel = "";
            this.varGraph.OnZoomOrPan += new VarGraph.OnZoomOrPanDelegate(this.varGraph_OnZoomOrPan);
            //
            // FullVarGraph
            //
            this.AutoScaleDimensions = new SizeF(8F, 16F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BorderStyle = BorderStyle.Fixed3D;
            this.Controls.Add(this.chkSync);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.btnTest);
            this.Controls.Add(this.txtCurrent);
            this.Controls.Add(this.lblCurrent);
            this.Controls.Add(this.chkAutoscale);
            this.Controls.Add(this.cbxVar);
            this.Controls.Add(this.varGraph);
            this.Controls.Add(this.trkXScale);
            this.Controls.Add(this.chkSmooth);
            this.Margin = new Padding(4, 4, 4, 4);
            this.MinimumSize = new Size(4, 184);
            this.Name = "FullVarGraph";
            this.Size = new Size(1019, 184);
            this.Load += new EventHandler(this.FullVarGraph_Load);
            ((System.ComponentModel.ISupportInitialize)(this.trkXScale)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
