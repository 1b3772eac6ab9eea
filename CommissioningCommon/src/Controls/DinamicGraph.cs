/*
 * Wraps a ZedGraph control as a single-curve chart that scrolls as values are pushed in. The
 * public properties only take effect when Initialize runs. Initialize builds or restyles the
 * curve, the grid and both axis scales, and then marks the graph as ready. Each PushValue appends
 * a point at the next integer x, slides the x window when it reaches the right edge, recomputes
 * the step sizes and repaints. Zoom and pan changes made by the user are passed on through
 * OnZoomOrPan, and a saved state can be applied again with ApplyZoomAndPan.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;
using ZedGraph;

namespace CommissioningCommon.Controls
{
    public partial class DinamicGraph : UserControl
    {
        public delegate void OnZoomOrPanDelegate(ZoomState zoomState);
        /// <summary>
        /// Raised with the new ZoomState after each zoom or pan on the chart; the old state is not
        /// passed on.
        /// </summary>
        public event OnZoomOrPanDelegate OnZoomOrPan;

        /// <summary>
        /// Divisor for the x-axis major step: the visible range is split into roughly this many
        /// parts before rounding up to a multiple of 5.
        /// </summary>
        const int NRSTEPS = 70;

        string title = "";
        string xLabel = "";
        string yLabel = "";
        bool autoscale = true;
        bool smooth = true;
        double maxValue = 100;
        double minValue = -100;
        /// <summary>
        /// Capacity of the rolling point list, so only the most recent points are kept;
        /// samplesShown is the width of the visible x window.
        /// </summary>
        int samples = 1200;
        int samplesShown = 300;
        string curveName = "";
        Color curveColor = Color.Blue;

        /// <summary>
        /// Stays false until Initialize finishes; while false, PushValue rejects values and every
        /// context-menu item is disabled.
        /// </summary>
        bool initialized = false;
        /// <summary>
        /// The x coordinate of the next pushed point, so points land at 0, 1, 2 and so on.
        /// </summary>
        double counter = 0;
        RollingPointPairList pointList;

        System.Threading.Timer timer;

        public DinamicGraph()
        {
            InitializeComponent();
           
            // Subscribed once here rather than in Initialize, because the menu builder only
            // relabels and enables items each time the menu opens.
            this.zed.ContextMenuBuilder += new ZedGraphControl.ContextMenuBuilderEventHandler(zed_ContextMenuBuilder);
        }

        #region Public Properties

        public string Title
        {
            get { return title; }
            set { title = value; }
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
        public bool Autoscale
        {
            get { return autoscale; }
            set { autoscale = value; }
        }
        public bool Smooth
        {
            get { return smooth; }
            set { smooth = value; }
        }
        public double MaxValue
        {
            get { return maxValue; }
            set { maxValue = value; }
        }
        public double MinValue
        {
            get { return minValue; }
            set { minValue = value; }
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
        public string CurveName
        {
            get { return curveName; }
            set { curveName = value; }
        }
        public Color CurveColor
        {
            get { return curveColor; }
            set { curveColor = value; }
        }
        public RollingPointPairList PointList
        {
            get { return pointList; }
            set { pointList = value; }
        }
        public double Counter
        {
            get { return counter; }
            set { counter = value; }
        }

        #endregion

        #region Test

        /// <summary>
        /// Initializes the graph and then starts or stops a demo timer that pushes a point every
        /// 100 ms; passing false calls Change(-1, -1), which suspends the timer without disposing
        /// it.
        /// </summary>
        public void Test(bool start)
        {
            Initialize();
            if (timer == null)
            {
                timer = new System.Threading.Timer(new TimerCallback(TimerCallBack));
                this.Disposed += delegate { timer.Dispose(); };
            }

            if (start)
                timer.Change(0, 100);
            else
                timer.Change(-1, -1);
        }

        public void TimerCallBack(object state)
        {

            // Counter is read as degrees, so one sine period takes 360 points (36 s at 100 ms).
            // For example, counter 90 gives 100 and counter 270 gives -100.
            if (IsDisposed || !IsHandleCreated) return;
            try
            {
                BeginInvoke(new MethodInvoker(delegate { PushValue((int)(Math.Sin(Math.PI * counter / 180.0) * 100)); }));
            }
            catch (InvalidOperationException) { }
        }

        #endregion

        /// <summary>
        /// Can be called more than once: it adds the curve only if none exists, and otherwise
        /// restyles the existing curve with the current Smooth value.
        /// </summary>
        public void Initialize()
        {
            GraphPane myGraphPane = zed.GraphPane;

            // Set the titles and axis labels
            myGraphPane.Title.Text = title;
            myGraphPane.XAxis.Title.Text = xLabel;
            myGraphPane.YAxis.Title.Text = yLabel;

            // Removing the handler before adding it keeps a single subscription, even though
            // ClearCurve calls this again.
            zed.ZoomEvent -= new ZedGraphControl.ZoomEventHandler(zed_ZoomEvent);
            zed.ZoomEvent += new ZedGraphControl.ZoomEventHandler(zed_ZoomEvent);

            // A list assigned through PointList beforehand is used as it is; otherwise a new one
            // is made with Samples as its capacity.
            if (myGraphPane.CurveList.Count == 0)
            {
                if (pointList == null)
                    pointList = new RollingPointPairList(this.samples);

                LineItem myCurve = myGraphPane.AddCurve(curveName, pointList, curveColor, SymbolType.Default);
                // When smooth, the line is drawn straight and anti-aliased; otherwise it is drawn
                // as a forward-step staircase.
                myCurve.Line.StepType = smooth ? StepType.NonStep : StepType.ForwardStep;
                myCurve.Line.IsAntiAlias = smooth;
            }
            else
            {
                LineItem item = (LineItem)myGraphPane.CurveList[0];
                item.Line.StepType = smooth ? StepType.NonStep : StepType.ForwardStep;
                item.Line.IsAntiAlias = smooth;
            }
            myGraphPane.BaseDimension = 5;

            // No Legend
            myGraphPane.Legend.IsVisible = false;

            myGraphPane.XAxis.MajorGrid.IsVisible = true;
            myGraphPane.XAxis.MajorGrid.DashOn = 0;
            myGraphPane.XAxis.MajorGrid.Color = Color.LightGray;
            myGraphPane.YAxis.MajorGrid.IsVisible = true;
            myGraphPane.YAxis.MajorGrid.DashOn = 0;
            myGraphPane.YAxis.MajorGrid.Color = Color.LightGray;

            myGraphPane.XAxis.Scale.Min = 0;
            // The first window runs from 0 to SamplesShown, and XAxisScale later slides it
            // forward.
            myGraphPane.XAxis.Scale.Max = this.samplesShown;

            SetXAxisSteps();

            // Scale the axes
            YAxisScale(minValue, maxValue);

            // Calculate the Axis Scale Ranges
            UpdateGraph();
            this.initialized = true;
        }

        /// <summary>
        /// Each item is enabled only once initialized, and known item names get their text from
        /// T.Get, passing a key and a default text.
        /// </summary>
        private void zed_ContextMenuBuilder(ZedGraphControl sender, ContextMenuStrip menuStrip, Point mousePt, ZedGraphControl.ContextMenuObjectState objState)
        {
            foreach (ToolStripItem item in menuStrip.Items)
            {
                item.Enabled = initialized;
                switch (item.Name)
                {
                    case "copy":
                        item.Text = T.Get("%COMMON.GRAPH_MENUCOPY%", "Copy");
                        break;
                    case "save_as":
                        item.Text = T.Get("%COMMON.GRAPH_MENUSAVEAS%", "Save as ...");
                        break;
                    case "page_setup":
                        item.Text = T.Get("%COMMON.GRAPH_MENUPAGESETUP%", "Page Setup ...");
                        break;
                    case "print":
                        item.Text = T.Get("%COMMON.GRAPH_MENUPRINT%", "Print ...");
                        break;
                    case "show_val":
                        item.Text = T.Get("%COMMON.GRAPH_MENUSHOWPOINTS%", "Show Point Values");
                        break;
                    case "unzoom":
                        item.Text = T.Get("%COMMON.GRAPH_MENUUNZOOM%", "Un-Zoom");
                        break;
                    case "unpan":
                        item.Text = T.Get("%COMMON.GRAPH_MENUUNPAN%", "Un-Pan");
                        break;
                    case "unscroll":
                        item.Text = T.Get("%COMMON.GRAPH_MENUUNSCROLL%", "Un-Scroll");
                        break;
                    case "undo_all":
                        item.Text = T.Get("%COMMON.GRAPH_MENUUNDO%", "Undo All Zoom/Pan");
                        break;
                    case "set_default":
                        item.Text = T.Get("%COMMON.GRAPH_MENUDEFAULTSCALE%", "Set Scale to Default");
                        break;
                }
            }
        }


        /// <summary>
        /// 
        /// </summary>
        /// <param name="val"></param>
        public bool PushValue(double val)
        {
            // Returns false without storing anything before Initialize, so values pushed earlier
            // are lost.
            if (!initialized) return false;
           
            if (zed.GraphPane == null)
                return false;
            if (pointList == null)
                return false;

            // The x value is counter as it was before the increment; the rolling list drops its
            // oldest point once full.
            pointList.Add(counter, val);
            counter++;

            XAxisScale(counter, this.samplesShown);
            YAxisScale(minValue, maxValue);
            SetXAxisSteps();
            UpdateGraph();

            return true;
        }

        /// <summary>
        /// Needs Initialize to have run first, because pointList is cleared directly. Clearing
        /// initialized before calling Initialize makes pushes fail during the rebuild, and the same
        /// list object is then attached to the new curve.
        /// </summary>
        public bool ClearCurve()
        {
            this.counter = 0;
            zed.GraphPane.CurveList.Clear();
            this.pointList.Clear();
            this.initialized = false;
            Initialize();
           
            return true;
        }

        /// <summary>
        /// Applica zoom e pan
        /// </summary>
        public void ApplyZoomAndPan(ZoomState state)
        {
            // Sets the pane's scales to the given state; the new scales are not recomputed here
            // and the control is not repainted here.
            state.ApplyState(zed.GraphPane);
        }

        private void zed_ZoomEvent(ZedGraphControl sender, ZoomState oldState, ZoomState newState)
        {
            if (OnZoomOrPan != null)
                OnZoomOrPan(newState);
        }

        /// <summary>
        /// With autoscale on, ZedGraph picks the y limits at the next AxisChange; with it off, the
        /// limits are fixed to the values passed, which the callers take from MinValue and
        /// MaxValue.
        /// </summary>
        private void YAxisScale(double min, double max)
        {
            Scale scale = zed.GraphPane.YAxis.Scale;
            if (autoscale)
            {
                scale.MaxAuto = true;
                scale.MinAuto = true;
            }
            else
            {
                scale.MaxAuto = false;
                scale.MinAuto = false;
                scale.Min = min;
                scale.Max = max;
            }
        }

        /// <summary>
        /// The window slides only once the counter passes one major step before the right edge. For
        /// example, with Max 300, MajorStep 5 and 300 shown, counter 296 gives Max 301 and Min 1.
        /// From then on the window moves one unit with each point.
        /// </summary>
        private void XAxisScale(double currentCounter, int nrSample)
        {
            Scale xScale = this.zed.GraphPane.XAxis.Scale;
            if (counter > xScale.Max - xScale.MajorStep)
            {
                xScale.Max = currentCounter + xScale.MajorStep;
                xScale.Min = xScale.Max - nrSample;
            }
        }

        /// <summary>
        /// The range is divided as integers and then rounded up to the next multiple of 5, adding a
        /// full 5 when it is already a multiple. For example, 300/70 = 4 gives 5, 350/70 = 5 gives
        /// 10 and 1200/70 = 17 gives 20. The minor step is one fifth of the major step.
        /// </summary>
        private void SetXAxisSteps()
        {
            Scale xScale = this.zed.GraphPane.XAxis.Scale;
            int range = (int)(xScale.Max - xScale.Min);
            double prov = range / NRSTEPS;
            xScale.MajorStep = (int)(prov + (5 - prov % 5));
            xScale.MinorStep = xScale.MajorStep / 5;
        }

        /// <summary>
        /// AxisChange recomputes the scales, which autoscale needs, and Invalidate queues a
        /// repaint.
        /// </summary>
        private void UpdateGraph()
        {
            zed.AxisChange();
            this.zed.Invalidate();
        }
    }
}
