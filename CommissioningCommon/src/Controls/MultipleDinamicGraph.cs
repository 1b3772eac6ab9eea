/*
 * Plots several live curves on a docked ZedGraph control. Each curve is a Curve object with its
 * own fixed-capacity rolling buffer and running X counter, stored under an integer index in a
 * shared dictionary. Callers add curves, then call Initialize to bind them to the pane and apply
 * titles, smoothing and axis limits; the Push methods accept values only after that. Every push
 * appends to one curve, scrolls the X window to follow its counter, reapplies the Y limits,
 * recomputes tick steps and repaints. A mouse press on the chart sets a freezing flag that stops
 * both axis adjustments until five seconds after release, so a zoom or pan is not overwritten by
 * the next sample.
 */
using System;
using System.Windows.Forms;
using ZedGraph;
using System.Drawing;
using System.Collections.Generic;

namespace CommissioningCommon.Controls {
	/// <summary>
	/// Plots a dinamic graph. You can choose the X and Y axes' titles, the title of the graph, the Y min and max values
	/// and if you want to autoscale.
	/// The curve has a default capacity you can modify depending on your needs. 
	/// </summary>
	public partial class MultipleDinamicGraph : UserControl {
		/// <summary>
		/// Target number of major intervals across the visible X range; SetXAxisSteps divides the
		/// range by it.
		/// </summary>
		private const int NRSTEPS = 70;

		#region Private members

		/// <summary>
		/// Title and labels are copied to the pane only by Initialize, so changing them later has
		/// no effect until it runs again.
		/// </summary>
		private string title = "";
		private string xLabel = "";
		private string yLabel = "";

		private bool autoscale = true;
		private bool smooth = true;
		/// <summary>
		/// Fixed Y limits, used by YAxisScale only while autoscale is off.
		/// </summary>
		private double maxValue = 100;
		private double minValue = -100;

		/// <summary>
		/// Capacity of each new curve's rolling buffer. samplesShown is the width of the visible X
		/// window, so older points stay in the buffer and can be reached by panning.
		/// </summary>
		private int samples = 2400;
		private int samplesShown = 300;

		private Dictionary<int, Curve> curves = null;

		private Color[] colorList =
			{ Color.Black, Color.DarkBlue, Color.DarkRed, Color.DarkGreen, Color.DarkMagenta,
							Color.DarkViolet, Color.DeepSkyBlue, Color.Crimson, Color.SaddleBrown, Color.DarkCyan };
		/// <summary>
		/// Starts at -1 so the first call to the cycling GetNewColor returns the first colour.
		/// </summary>
		private int colorIndex = -1;

		/// <summary>
		/// Set while the mouse is down and for five seconds after release; while it is true,
		/// XAxisScale and YAxisScale return without touching the axes.
		/// </summary>
		private bool freezing = false;

		/// <summary>
		/// Set at the end of Initialize; until then the Push methods return false and the context
		/// menu items stay disabled.
		/// </summary>
		private bool initialized = false;

		private System.Threading.Timer timer;

		#endregion Private members

		/// <summary>
		/// CTOR
		/// </summary>
		public MultipleDinamicGraph() {
			InitializeComponent();

			curves = new Dictionary<int, Curve>();

			zed.ContextMenuBuilder += new ZedGraph.ZedGraphControl.ContextMenuBuilderEventHandler(zed_ContextMenuBuilder);

		}

		#region Properties

		/// <summary>
		/// Gets or sets the graph title.
		/// </summary>
		public string Title {
			get {
				return title;
			}
			set {
				title = value;
			}
		}

		/// <summary>
		/// Gets or sets the graph X axis label.
		/// </summary>
		public string XLabel {
			get {
				return xLabel;
			}
			set {
				xLabel = value;
			}
		}

		/// <summary>
		/// Gets or sets the graph Y axis label.
		/// </summary>
		public string YLabel {
			get {
				return yLabel;
			}
			set {
				yLabel = value;
			}
		}

		/// <summary>
		/// Gets or sets the graph autoscale property.
		/// </summary>
		public bool Autoscale {
			get {
				return autoscale;
			}
			set {
				autoscale = value;
			}
		}

		/// <summary>
		/// Gets or sets the graph smooth property. When smooth is on, it uses anti-aliasing, so the
		/// picture may appear a little blurry.
		/// </summary>
		public bool Smooth {
			get {
				return smooth;
			}
			set {
				smooth = value;
			}
		}

		/// <summary>
		/// Gets the current or sets the initial Y axis' maximum value.
		/// </summary>
		public double MaxValue {
			// With autoscale on, this reports the live axis maximum that ZedGraph computed, not
			// the stored value; the setter takes effect only at the next YAxisScale call.
			get {
				return autoscale ? zed.GraphPane.YAxis.Scale.Max : maxValue;
			}
			set {
				maxValue = value;
			}
		}

		/// <summary>
		/// Gets the current or sets the initial Y axis' minimum value. 
		/// </summary>
		public double MinValue {
			get {
				return autoscale ? zed.GraphPane.YAxis.Scale.Min : minValue;
			}
			set {
				minValue = value;
			}
		}

		/// <summary>
		/// Gets or sets the number of points been shown on the graph, by default.
		/// </summary>
		public int SamplesShown {
			get {
				return samplesShown;
			}
			set {
				samplesShown = value;
			}
		}

		public Dictionary<int, Curve> Curves {
			get { return curves; }
		}

		public ZedGraphControl Zed {
			get { return zed; }
		}

		public int Samples {
			get {
				return samples;
			}
			set {
				samples = value;
			}
		}
		#endregion Properties

		#region Public methods

		/// <summary>
		/// Starts a test for curves.
		/// </summary>
		public void Test(bool start) {
			// Replaces every curve with a single test curve at index 0 and rebinds the pane.
			curves.Clear();
			curves.Add(0, new Curve(0, samples, "Test", Color.Blue));
			Initialize();

			if (timer == null)
				timer = new System.Threading.Timer(new System.Threading.TimerCallback(TimerCallBack));

			// A due time of 0 and a period of 100 fire the callback at once and then every 100 ms;
			// -1 for both disables it.
			if (start)
				timer.Change(0, 100);
			else
				timer.Change(-1, -1);
		}

		public void TimerCallBack(Object state) {
			if (InvokeRequired) {
				BeginInvoke(new System.Threading.TimerCallback(TimerCallBack), state);
				return;
			}
			foreach (Curve c in curves.Values) {
				// Treats the counter as degrees, so counter 30 pushes (int)(0.5*100) = 50; each
				// push advances the counter by one.
				PushValue(c.Index, (int)(Math.Sin((Math.PI * c.Counter) / 180) * 100));
			}
		}

		/// <summary>
		/// Initializes the graph.
		/// </summary>
		public void Initialize() {
			GraphPane pane = zed.GraphPane;

			// Set the Titles
			pane.Title.Text = title;
			pane.XAxis.Title.Text = xLabel;
			pane.YAxis.Title.Text = yLabel;

			pane.Border.IsVisible = false;
			pane.IsBoundedRanges = true;

			// Clear the list.
			pane.CurveList.Clear();

			// Each Curve keeps the LineItem it was drawn with. Curves added after this loop are
			// not on the pane until Initialize runs again.
			foreach (Curve c in curves.Values) {
				LineItem myCurve = pane.AddCurve(c.Name, c.PointList, c.Color, SymbolType.Default);
				// Smooth draws straight anti-aliased segments between points; otherwise each value
				// is held as a step until the next one.
				myCurve.Line.StepType = smooth ? StepType.NonStep : StepType.ForwardStep;
				myCurve.Line.IsAntiAlias = smooth;
				c.LineRef = myCurve;
			}

			// adjust the font size; the 10f is the original font's size. If you wish to change the size, you don't need
			// to change each font's size. You only have to modify this 
			pane.BaseDimension = 10;

			// Turns of the legend.
			pane.Legend.IsVisible = false;

			// Now enable the axis grid
			pane.XAxis.MajorGrid.IsVisible = true;

			// Set the grid to use dashes
			pane.XAxis.MajorGrid.DashOn = 0f;

			// Change the color
			pane.XAxis.MajorGrid.Color = Color.LightGray;

			// Do all the same for Y axis
			pane.YAxis.MajorGrid.IsVisible = true;
			pane.YAxis.MajorGrid.DashOn = 0f;
			pane.YAxis.MajorGrid.Color = Color.LightGray;

			// A numeric X axis starts at 0 with a window of samplesShown; a date axis is left to
			// XAxisScale.
			if (!pane.XAxis.Scale.IsDate) {
				pane.XAxis.Scale.Min = 0;
				pane.XAxis.Scale.Max = samplesShown;
			}

			SetXAxisSteps();
			YAxisScale(this.minValue, this.maxValue);

			UpdateGraph();
			
			initialized = true;
		}

		/// <summary>
		/// Disables every menu item until Initialize has run. It also replaces the text of the
		/// items ZedGraph names copy, save_as and so on with the result of T.Get for the matching
		/// key.
		/// </summary>
		void zed_ContextMenuBuilder(ZedGraph.ZedGraphControl sender, System.Windows.Forms.ContextMenuStrip menuStrip, System.Drawing.Point mousePt, ZedGraph.ZedGraphControl.ContextMenuObjectState objState) {
			foreach (ToolStripItem i in menuStrip.Items) {
				i.Enabled = initialized;
				switch (i.Name) {
					case "copy":
						i.Text = T.Get("%COMMON.GRAPH_MENUCOPY%", "Copy");
					break; 
					
					case "save_as":
						i.Text = T.Get("%COMMON.GRAPH_MENUSAVEAS%", "Save as ...");
						break;
					
					case "page_setup":
						i.Text = T.Get("%COMMON.GRAPH_MENUPAGESETUP%", "Page Setup ...");
						break;
					
					case "print":
						i.Text = T.Get("%COMMON.GRAPH_MENUPRINT%", "Print ...");
						break;
					
					case "show_val":
						i.Text = T.Get("%COMMON.GRAPH_MENUSHOWPOINTS%", "Show Point Values");
						break;

					case "unzoom":
						i.Text = T.Get("%COMMON.GRAPH_MENUUNZOOM%", "Un-Zoom");
						break;

					case "unpan":
						i.Text = T.Get("%COMMON.GRAPH_MENUUNPAN%", "Un-Pan");
						break;

					case "unscroll":
						i.Text = T.Get("%COMMON.GRAPH_MENUUNSCROLL%", "Un-Scroll");
						break;

					case "undo_all":
						i.Text = T.Get("%COMMON.GRAPH_MENUUNDO%", "Undo All Zoom/Pan");
						break;

					case "set_default":
						i.Text = T.Get("%COMMON.GRAPH_MENUDEFAULTSCALE%", "Set Scale to Default");
						break;
				}
			}
		}


		/// <summary>
		/// Appends val at the curve's next counter position. Throws KeyNotFoundException for an
		/// index that was never added, because the dictionary indexer is used directly.
		/// </summary>
		public bool PushValue(int index, double val) {
			if (!initialized)
				return false;

			if (zed.GraphPane == null)
				return false;

			Curve curve = curves[index];
			curve.AddValue(val);

			// Scrolling follows the curve that was just pushed, while the scroll trigger in
			// XAxisScale looks at the first curve.
			XAxisScale(curve.Counter, samplesShown);
			YAxisScale(this.minValue, this.maxValue);
			SetXAxisSteps();
			UpdateGraph();

			return true;
		}

		/// <summary>
		/// Like PushValue, but the caller gives x and it becomes the curve's counter, so x values
		/// must grow for the window to scroll forward.
		/// </summary>
		public bool PushValueAtPoint(int index, double x, double y) {
			if (!initialized)
				return false;

			if (zed.GraphPane == null)
				return false;

			Curve curve = curves[index];
			curve.AddValueAtPoint(x, y);

			XAxisScale(curve.Counter, samplesShown);
			YAxisScale(this.minValue, this.maxValue);
			SetXAxisSteps();
			UpdateGraph();

			return true;
		}

		public bool PushValuesAtPoint(int index, double[] xs, double[] ys) {
			if (!initialized)
				return false;

			if (zed.GraphPane == null)
				return false;

			Curve curve = curves[index];

			// ys is read at the same positions as xs, so it must be at least as long; the axes are
			// adjusted once, after the whole batch.
			for (int i = 0; i < xs.Length; i++) {
				curve.AddValueAtPoint(xs[i], ys[i]);
			}

			XAxisScale(curve.Counter, samplesShown);
			YAxisScale(this.minValue, this.maxValue);
			SetXAxisSteps();
			UpdateGraph();

			return true;
		}

		public Curve GetCurve(int index) {
			if (curves.ContainsKey(index))
				return curves[index];

			return null;
		}

		public Curve GetCurve(string name) {
			foreach (Curve c in curves.Values)
				if (c.Name == name)
					return c;

			return null;
		}

		/// <summary>
		/// Forces a digital-looking curve onto two levels scaled from the current Y limits. With
		/// limits 100 and -100 and factor 0.5, positive points become 50 and all others, including
		/// zero, become -50. The graph is not repainted here.
		/// </summary>
		public void HighLightDigital(int index, double highlightFactor) {

			Curve curve = curves[index];

			double newMaxValue = MaxValue * highlightFactor;
			double newMinValue = MinValue * highlightFactor;

			double count = curve.PointList.Count;

			for (int i = 0; i < count; i++) {
				PointPair pp = curve.PointList[i];

				if (pp.Y > 0)
					pp.Y = newMaxValue;
				else
					pp.Y = newMinValue;
			}
		}

		/// <summary>
		/// Restores the two levels to 1 and -1, using the same split of positive points versus the
		/// rest.
		/// </summary>
		public void ReverseHighLightDigital(int index) {

			Curve curve = curves[index];

			double count = curve.PointList.Count;

			for (int i = 0; i < count; i++) {
				PointPair pp = curve.PointList[i];

				if (pp.Y > 0)
					pp.Y = 1;
				else
					pp.Y = -1;
			}
		}

		#endregion Public Methods

		#region Private methods

		/// <summary>
		/// Adjusts the Y axis' scale.
		/// </summary>
		/// <param name="min">The new scale's lower limit.</param>
		/// <param name="max">The new scale's upper limit.</param>
		private void YAxisScale(double min, double max) {
			if (freezing)
				return;

			Scale yScale = zed.GraphPane.YAxis.Scale;

			// With autoscale on, ZedGraph picks both limits on the next AxisChange; otherwise the
			// stored limits are applied and auto mode is switched off so they stick.
			if (autoscale) {
				yScale.MaxAuto = true;
				yScale.MinAuto = true;
			} else {
				yScale.MaxAuto = false;
				yScale.MinAuto = false;
				yScale.Min = min;
				yScale.Max = max;
			}
		}

		/// <summary>
		/// Adjusts the X axis' scale, depending on the number of points existing.
		/// </summary>
		/// <param name="currentCounter">the last scale's value. This method is called whenever a new value is entered
		/// so the scale needs to be rescaled.</param>
		/// <param name="nrSample">The number of samples shown.</param>
		private void XAxisScale(double currentCounter, int nrSample) {
			if (curves == null || curves.Count == 0)
				return;

			if (freezing)
				return;

			Scale xScale = zed.GraphPane.XAxis.Scale;

			// On a date axis the window width is samplesShown seconds expressed as an XL date
			// span, and the window starts at the first curve's MinX.
			if (xScale.IsDate) {
				Curve curve = GetFirstAvailableCurve();
				double size = XDate.DateTimeToXLDate(DateTime.Now.AddSeconds(samplesShown)) - XDate.DateTimeToXLDate(DateTime.Now);
				xScale.Min = curve.MinX;
				xScale.Max = xScale.Min + size;
				// Once the first curve's counter passes 90% of the window, the maximum moves to a
				// tenth of the span beyond the latest counter.
				if (curve.Counter > xScale.Max - (xScale.Max - xScale.Min) / 10) {
					xScale.Max = currentCounter + (xScale.Max - xScale.Min) / 10;
					XDate x = new XDate();
					x.AddSeconds(samplesShown);
					xScale.Min = (xScale.Max - XDate.DateTimeToXLDate(x));
				}
				
			} else {
				// Scrolls once the first curve comes within one major step of the right edge. With
				// Max 300, MajorStep 5 and counter 296, Max becomes 301 and Min becomes 1, keeping
				// the window nrSample wide.
				if (GetFirstAvailableCurve().Counter > xScale.Max - xScale.MajorStep) {
					xScale.Max = currentCounter + xScale.MajorStep;
					xScale.Min = (xScale.Max - nrSample);
				}
			}
		}

		/// <summary>
		/// Sets the ticks' depending on the number of samples shown.
		/// </summary>
		private void SetXAxisSteps() {
			Scale xScale = zed.GraphPane.XAxis.Scale;

			if (!xScale.IsDate) {
				// Rounds range/NRSTEPS up to the next multiple of five, and raises an exact
				// multiple by five. A range of 300 gives 4.29 and a major step of 5, with minor
				// step 1; a range of 2400 gives 34.29 and 35, with minor step 7.
				int nrTicks = (int)(xScale.Max - xScale.Min);
				double auxStep = nrTicks / (double)NRSTEPS;

				xScale.MajorStep = (int)(auxStep + 5 - (auxStep % 5));
				xScale.MinorStep = xScale.MajorStep / 5;
			}
		}

		/// <summary>
		/// Recalculates and repaints the graph.
		/// </summary>
		private void UpdateGraph() {
			// Calls the method to adjust the Y axis scale in case the graph needs it.
			zed.AxisChange();
			// Make it invalid, so it will be repainted on the next tick.
			zed.Invalidate();
		}

		/// <summary>
		/// Returns whichever curve the dictionary enumerates first, or null when there are none;
		/// XAxisScale checks for an empty dictionary before calling this.
		/// </summary>
		private Curve GetFirstAvailableCurve() {
			foreach (Curve c in curves.Values)
				return c;

			return null;
		}
		#endregion Private methods

		#region Curve class

		/// <summary>
		/// One plotted signal: a RollingPointPairList that keeps only the newest nrPoints points,
		/// the X counter for the next sample, and the LineItem set by Initialize.
		/// </summary>
		public class Curve {

			private int index = -1;
			private RollingPointPairList pointList;
			private double counter = 0;

			private LineItem lineRef = null;

			private string name = "";
			private Color color = Color.Blue;

			/// <summary>
			/// -1 marks that no point has been added yet. AddValue sets minX after incrementing, so
			/// a first value stored at x 0 gives MinX 1.
			/// </summary>
			private double minX = -1;
			private double maxX = -1;

			public Curve(int index, int nrPoints) {
				this.index = index;
				name = "Curve" + index.ToString();
				pointList = new RollingPointPairList(nrPoints);
			}

			public Curve(int index, int nrPoints, string name) {
				this.index = index;
				this.name = name;
				pointList = new RollingPointPairList(nrPoints);
			}

			public Curve(int index, int nrPoints, string name, Color color) {
				this.index = index;
				this.name = name;
				this.color = color;
				pointList = new RollingPointPairList(nrPoints);
			}
			/// <summary>
			/// Takes an existing point list and counter as they are; nrPoints is not used, so the
			/// capacity is that of the supplied list.
			/// </summary>
			public Curve(int index, int nrPoints, string name, Color color, RollingPointPairList PointList, double Counter) {
				this.index = index;
				this.name = name;
				this.color = color;
				this.pointList = PointList;
				this.counter = Counter;
			}

			#region Properties

			public int Index {
				get { return index; }
			}

			public string Name {
				get {
					return name;
				}
				set {
					name = value;
				}
			}

			public Color Color {
				get {
					return color;
				}
				set {
					color = value;
				}
			}

			public double Counter {
				get {
					return counter;
				}
				set {
					counter = value;
				}
			}

			public RollingPointPairList PointList {
				get { return pointList; }
				set { pointList = value; }
			}

			public LineItem LineRef {
				get { return lineRef; }
				set { lineRef = value; }
			}

			public double MinX {
				get {
					return minX;
				}
			}

			public double MaxX {
				get {
					return maxX;
				}
			}

			#endregion Properties

			/// <summary>
			/// Adds a new value to the curve.
			/// </summary>
			/// <param name="val">The value.</param>
			public void AddValue(double val) {
				// Stores the point at the current counter before advancing it, so values land at
				// 0, 1, 2 and Counter stays one past the last X.
				pointList.Add(counter, val);
				counter++;
				if (minX == -1)  {
					minX = counter;
				}
				if (maxX < counter)
					maxX = counter;
			}

			public void AddValueAtPoint(double x, double y) {
				pointList.Add(x, y);
				// Counter becomes the given x even if it is smaller than before, while maxX keeps
				// the largest x seen.
				counter = x;
				if (minX == -1) {
					minX = counter;
				}
				if (maxX < counter)
					maxX = counter;
			}


		} // end Curve class
		#endregion


		/// <summary>
		/// Returns the largest counter among all curves, or 0 when there are none or all are
		/// negative.
		/// </summary>
		public double getMaxCounter() {
			double ret = 0;
			foreach (Curve c in Curves.Values)
				if (c.Counter > ret)
					ret = c.Counter;
			return ret;
		}

		/// <summary>
		/// The colour comes from the last decimal digit of the index, so indexes 3 and 13 share a
		/// colour.
		/// </summary>
		public void AddCurve(int index, VariableData var) {
			AddCurve(index, var, GetNewColor(index));
		}
		public void AddCurve(int index, VariableData var, RollingPointPairList pointList, double counter) {

			AddCurveAndInit(index, var, GetNewColor(index), pointList, counter);
		}
		/// <summary>
		/// A curve added later starts its counter at the first curve's counter so its points line
		/// up with the current window. A duplicate index throws ArgumentException from
		/// Dictionary.Add.
		/// </summary>
		public void AddCurve(int index, VariableData var, Color color) {
			Curve c = new Curve(index, this.samples, var.Name, color);
			if (curves.Count > 0)
				c.Counter = GetFirstAvailableCurve().Counter;
			curves.Add(index, c);
		}

		public void AddCurve(int index, string constant, Color color) {
			Curve c = new Curve(index, this.samples, constant, color);
			if (curves.Count > 0)
				c.Counter = GetFirstAvailableCurve().Counter;
			curves.Add(index, c);
		}

		/// <summary>
		/// Unlike AddCurve, this keeps the caller's counter and does not align it with existing
		/// curves.
		/// </summary>
		public void AddCurveAndInit(int index, VariableData var, Color color, RollingPointPairList pointList, double counter) {
			Curve c = new Curve(index, this.samples, var.Name, color, pointList, counter);
			curves.Add(index, c);
		}


		/// <summary>
		/// Removes the curve with a certain index. Use it if you don't want to track a certain variable any more.
		/// </summary>
		/// <param name="index">The column's index.</param>
		public void RemoveCurve(int index) {
			// An unknown index is ignored. The curve's LineItem stays on the pane until Initialize
			// runs again.
			Curve c = GetCurve(index);

			if (c != null)
				curves.Remove(index);
		}

		public void ClearCurves() {
			curves.Clear();
		}

		/// <summary>
		/// Gets a different color for every curve.
		/// </summary>
		/// <returns>The next color.</returns>
		private Color GetNewColor() {
			// Cycles through the ten colours, wrapping to the first after the last.
			colorIndex++;
			if (colorIndex >= colorList.Length)
				colorIndex = 0;

			return colorList[colorIndex];
		}

		private Color GetNewColor(int index) {
			string ind = index.ToString();
			char[] chars = ind.ToCharArray();
			// The last character of "-7" is '7', so negative indexes also map to a digit from 0 to
			// 9 and stay within the ten colours.
			char last = chars[chars.Length - 1];
			int i = int.Parse(last.ToString());
			return colorList[i];
		}

		System.Timers.Timer tmr;
		void tmr_Elapsed(object sender, System.Timers.ElapsedEventArgs e) {
			tmr.Stop();
			freezing = false;
		}

		private bool zed_MouseDownEvent(ZedGraph.ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e) {
			// Returning false lets ZedGraph carry on with its own zoom and pan handling.
			freezing = true;
			return false;
		}

		private bool zed_MouseUpEvent(ZedGraph.ZedGraphControl sender, System.Windows.Forms.MouseEventArgs e) {
			if (freezing) {
				// Each release starts a fresh five-second timer; its Elapsed handler stops it and
				// clears freezing, letting the axes scroll and rescale again.
				if (tmr != null)
					tmr.Dispose();
				tmr = new System.Timers.Timer(5000);
				tmr.Elapsed += new System.Timers.ElapsedEventHandler(tmr_Elapsed);
				tmr.Start();
			}
			return false;
		}

	}
}
