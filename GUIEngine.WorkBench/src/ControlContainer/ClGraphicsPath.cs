/*
 * Exposes a System.Drawing.Drawing2D.GraphicsPath through IGraphicsPath by holding one native path
 * and forwarding calls to it. Interface arguments are unwrapped by casting them to the concrete
 * wrappers (ClPointF, ClPoint, ClRectangleF, ClRectangle, ClPen, ClMatrix, Surface, ClFontFamily,
 * ClStringFormat) and reading their NativeObject. Array arguments are first copied element by
 * element into native arrays. Results going out are wrapped again, so points, bounds and path data
 * come back as fresh wrapper objects. All state lives in the native path, which the methods read
 * or change in place.
 */
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClGraphicsPath : IGraphicsPath
	{
		/// <summary>
		/// The single native path behind this wrapper. Only the constructors assign it and every
		/// member reads or changes it, so two wrappers built over the same native path see each
		/// other's edits.
		/// </summary>
		System.Drawing.Drawing2D.GraphicsPath internalObject;
		internal System.Drawing.Drawing2D.GraphicsPath NativeObject
		{
			get{return internalObject;}
		}

		/// <summary>
		/// Starts with an empty native path that belongs to this wrapper.
		/// </summary>
		public ClGraphicsPath()
		{
			internalObject = new System.Drawing.Drawing2D.GraphicsPath();
		}
		/// <summary>
		/// Adopts the given native path without copying it, so later edits through this wrapper
		/// also appear on the caller's object. Clone uses this constructor to wrap its freshly
		/// cloned path.
		/// </summary>
		public ClGraphicsPath(System.Drawing.Drawing2D.GraphicsPath obj)
		{
			internalObject = obj;
		}
		/// <summary>
		/// Reads and writes convert between the wrapper FillMode and the native one through
		/// EnumFillMode on each access. Nothing is cached here.
		/// </summary>
		public FillMode FillMode
		{
			get{return EnumFillMode.I2W_FillMode(internalObject.FillMode);}
			set{internalObject.FillMode = EnumFillMode.W2I_FillMode(value);}
		}
		/// <summary>
		/// Builds a new ClPathData around the native PathData on every read, so repeated reads give
		/// distinct wrapper objects.
		/// </summary>
		public IPathData PathData
		{
			get{return new ClPathData(internalObject.PathData);}
		}
		public int PointCount
		{
			get{return internalObject.PointCount;}
		}
		/// <summary>
		/// Returns the native byte array as it is, with one type byte per point matching PathPoints
		/// index for index.
		/// </summary>
		public byte[] PathTypes
		{
			get{return internalObject.PathTypes;}
		}
		public IPointF[] PathPoints
		{
			get
			{
				// Each read allocates a new array of new ClPointF wrappers with the same length
				// and order as the native points. An empty path gives an empty array.
				System.Drawing.PointF[] inner = internalObject.PathPoints;
				ClPointF[] outer = new ClPointF[inner.Length];
				for (int i=0; i < inner.Length; i++)
				{
					// GetValue returns object, so each element is unboxed back to PointF before it
					// is wrapped.
					outer[i] = new ClPointF((System.Drawing.PointF)inner.GetValue(i));
				}
				return outer;
			}
		}
		/// <summary>
		/// The native Clone yields an independent path, and the copy is wrapped in a new
		/// ClGraphicsPath, so edits to the copy never reach this path.
		/// </summary>
		public object Clone()
		{
			return new ClGraphicsPath((System.Drawing.Drawing2D.GraphicsPath)internalObject.Clone());
		}
		/// <summary>
		/// Disposes the native path, so any later call on this wrapper reaches a disposed object.
		/// </summary>
		public  void Dispose()
		{
			internalObject.Dispose();
		}
		/// <summary>
		/// Clears all points and types from the native path, so PointCount reads zero afterwards.
		/// </summary>
		public  void Reset()
		{
			internalObject.Reset();
		}
		/// <summary>
		/// Segments added after this call begin a new figure instead of joining the previous one.
		/// That figure stays open until CloseFigure or CloseAllFigures closes it.
		/// </summary>
		public  void StartFigure()
		{
			internalObject.StartFigure();
		}
		public  void CloseFigure()
		{
			internalObject.CloseFigure();
		}
		public  void CloseAllFigures()
		{
			internalObject.CloseAllFigures();
		}
		/// <summary>
		/// Markers split the path into sections, and ClearMarkers removes all of them again.
		/// </summary>
		public  void SetMarkers()
		{
			internalObject.SetMarkers();
		}
		public  void ClearMarkers()
		{
			internalObject.ClearMarkers();
		}
		/// <summary>
		/// Reverses the order of the native points, so GetLastPoint afterwards returns what used to
		/// be the first point.
		/// </summary>
		public  void Reverse()
		{
			internalObject.Reverse();
		}
		/// <summary>
		/// Wraps the native last point in a new ClPointF on each call.
		/// </summary>
		public  IPointF GetLastPoint()
		{
			return new ClPointF(internalObject.GetLastPoint());
		}
		public  bool IsVisible(float x, float y)
		{
			return internalObject.IsVisible(x, y);
		}
		/// <summary>
		/// Every overload that takes a wrapper interface has this precondition: the argument must
		/// be the concrete wrapper class, here ClPointF. For any other implementation, or for null,
		/// the as cast gives null, and reading NativeObject then throws NullReferenceException.
		/// </summary>
		public  bool IsVisible(IPointF point)
		{
			ClPointF clObj = (point as ClPointF);
			return internalObject.IsVisible(clObj.NativeObject);
		}
		/// <summary>
		/// The surface must be a Surface. Its native object is passed on as the drawing surface
		/// against which the point is tested.
		/// </summary>
		public  bool IsVisible(float x, float y, ISurface sur)
		{
			Surface clObj = (sur as Surface);
			return internalObject.IsVisible(x, y, clObj.NativeObject);
		}
		public  bool IsVisible(IPointF pt, ISurface sur)
		{
			Surface clsObj = (sur as Surface);
			ClPointF ptClsObj = (pt as ClPointF);
			return internalObject.IsVisible(ptClsObj.NativeObject, clsObj.NativeObject);
		}
		/// <summary>
		/// The integer overloads mirror the float ones and call the native integer overloads
		/// directly, with no float conversion here.
		/// </summary>
		public  bool IsVisible(int x, int y)
		{
			return internalObject.IsVisible(x, y);
		}
		public  bool IsVisible(IPoint point)
		{
			ClPoint clObj = (point as ClPoint);
			return internalObject.IsVisible(clObj.NativeObject);
		}
		public  bool IsVisible(int x, int y, ISurface sur)
		{
			Surface clObj = (sur as Surface);
			return internalObject.IsVisible(x, y, clObj.NativeObject);
		}
		public  bool IsVisible(IPoint pt, ISurface sur)
		{
			Surface clObj = (sur as Surface);
			ClPoint clPt = (pt as ClPoint);
			return internalObject.IsVisible(clPt.NativeObject, clObj.NativeObject);
		}
		/// <summary>
		/// Tests whether the point lies on the outline the pen would draw, not inside the filled
		/// interior. The pen must be a ClPen, and a wider pen makes more points near the edge count
		/// as hits.
		/// </summary>
		public  bool IsOutlineVisible(float x, float y, IPen pen)
		{
			ClPen clObj = (pen as ClPen);
			return internalObject.IsOutlineVisible(x, y, clObj.NativeObject);
		}
		public  bool IsOutlineVisible(IPointF point, IPen pen)
		{
			ClPen clObj = (pen as ClPen);
			ClPointF clPoint = (point as ClPointF);
			return internalObject.IsOutlineVisible(clPoint.NativeObject, clObj.NativeObject);
		}
		/// <summary>
		/// The surface variants pass the Surface's native object as an extra argument. Pen and
		/// surface are unwrapped independently, so either one being the wrong type throws.
		/// </summary>
		public  bool IsOutlineVisible(float x, float y, IPen pen, ISurface sur)
		{
			ClPen clObj = (pen as ClPen);
			Surface clsObj = (sur as Surface);
			return internalObject.IsOutlineVisible(x, y, clObj.NativeObject, clsObj.NativeObject);
		}
		public  bool IsOutlineVisible(IPointF pt, IPen pen, ISurface sur)
		{
			ClPen clsObj = (pen as ClPen);
			Surface clObj = (sur as Surface);
			ClPointF clPoint = (pt as ClPointF);
			return internalObject.IsOutlineVisible(clPoint.NativeObject, clsObj.NativeObject, clObj.NativeObject);
		}
		public  bool IsOutlineVisible(int x, int y, IPen pen)
		{
			ClPen clObj = (pen as ClPen);
			return internalObject.IsOutlineVisible(x, y, clObj.NativeObject);
		}
		public  bool IsOutlineVisible(IPoint point, IPen pen)
		{
			ClPen clObj = (pen as ClPen);
			ClPoint clPoint = (point as ClPoint);
			return internalObject.IsOutlineVisible(clPoint.NativeObject, clObj.NativeObject);
		}
		public  bool IsOutlineVisible(int x, int y, IPen pen, ISurface sur)
		{
			ClPen clObj = (pen as ClPen);
			Surface clsObj = (sur as Surface);
			return internalObject.IsOutlineVisible(x, y, clObj.NativeObject, clsObj.NativeObject);
		}
		public  bool IsOutlineVisible(IPoint pt, IPen pen, ISurface sur)
		{
			ClPen clsObj = (pen as ClPen);
			Surface clObj = (sur as Surface);
			ClPoint clPoint = (pt as ClPoint);
			return internalObject.IsOutlineVisible(clPoint.NativeObject, clsObj.NativeObject, clObj.NativeObject);
		}
		/// <summary>
		/// Both endpoints must be ClPointF. The segment is appended to the current figure and joins
		/// its last point while that figure is still open.
		/// </summary>
		public  void AddLine(IPointF pt1, IPointF pt2)
		{
			ClPointF clpObj1 = (pt1 as ClPointF);
			ClPointF clpObj2 = (pt2 as ClPointF);
			internalObject.AddLine(clpObj1.NativeObject, clpObj2.NativeObject);
		}
		public  void AddLine(float x1, float y1, float x2, float y2)
		{
			internalObject.AddLine(x1, y1, x2, y2);
		}
		/// <summary>
		/// Copies the wrappers into a native PointF array of the same length and order, then makes
		/// one native call. A null or non-ClPointF element throws during the copy, before the path
		/// changes. Three points, for example, add two connected segments.
		/// </summary>
		public  void AddLines(IPointF[] points)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddLines(clObj);
		}
		public  void AddLine(IPoint pt1, IPoint pt2)
		{
			ClPoint clpObj1 = (pt1 as ClPoint);
			ClPoint clpObj2 = (pt2 as ClPoint);
			internalObject.AddLine(clpObj1.NativeObject, clpObj2.NativeObject);
		}
		public  void AddLine(int x1, int y1, int x2, int y2)
		{
			internalObject.AddLine(x1, y1, x2, y2);
		}
		/// <summary>
		/// The same copy as the float version, but into a native Point array, so every element must
		/// be a ClPoint.
		/// </summary>
		public  void AddLines(IPoint[] points)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddLines(clObj);
		}
		/// <summary>
		/// Angles are in degrees and are measured on the ellipse bounded by rect. For example,
		/// startAngle 0 with sweepAngle 90 adds a quarter of that ellipse.
		/// </summary>
		public  void AddArc(IRectangleF rect, float startAngle, float sweepAngle)
		{
			ClRectangleF clObj = (rect as ClRectangleF);
			internalObject.AddArc(clObj.NativeObject, startAngle, sweepAngle);
		}
		public  void AddArc(float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			internalObject.AddArc(x, y, width, height, startAngle, sweepAngle);
		}
		public  void AddArc(IRectangle rect, float startAngle, float sweepAngle)
		{
			ClRectangle clObj = (rect as ClRectangle);
			internalObject.AddArc(clObj.NativeObject, startAngle, sweepAngle);
		}
		public  void AddArc(int x, int y, int width, int height, float startAngle, float sweepAngle)
		{
			internalObject.AddArc(x, y, width, height, startAngle, sweepAngle);
		}
		/// <summary>
		/// All four points must be ClPointF. They are the start point, two control points and the
		/// end point, in that order.
		/// </summary>
		public  void AddBezier(IPointF pt1, IPointF pt2, IPointF pt3, IPointF pt4)
		{
			ClPointF clpObj1 = (pt1 as ClPointF);
			ClPointF clpObj2 = (pt2 as ClPointF);
			ClPointF clpObj3 = (pt3 as ClPointF);
			ClPointF clpObj4 = (pt4 as ClPointF);
			internalObject.AddBezier(clpObj1.NativeObject, clpObj2.NativeObject, clpObj3.NativeObject, clpObj4.NativeObject);
		}
		public  void AddBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
		{
			internalObject.AddBezier(x1, y1, x2, y2, x3, y3, x4, y4);
		}
		/// <summary>
		/// The native call needs one start point plus three points per curve, so seven points yield
		/// two curves that share the fourth point. The array is converted in order first.
		/// </summary>
		public  void AddBeziers(IPointF[] points)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddBeziers(clObj);
		}
		public  void AddBezier(IPoint pt1, IPoint pt2, IPoint pt3, IPoint pt4)
		{
			ClPoint clpObj1 = (pt1 as ClPoint);
			ClPoint clpObj2 = (pt2 as ClPoint);
			ClPoint clpObj3 = (pt3 as ClPoint);
			ClPoint clpObj4 = (pt4 as ClPoint);
			internalObject.AddBezier(clpObj1.NativeObject, clpObj2.NativeObject, clpObj3.NativeObject, clpObj4.NativeObject);
		}
		public  void AddBezier(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4)
		{
			internalObject.AddBezier(x1, y1, x2, y2, x3, y3, x4, y4);
		}
		public  void AddBeziers(IPoint[] points)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddBeziers(clObj);
		}
		/// <summary>
		/// Adds a cardinal spline through all the converted points. The overload with tension
		/// passes it on unchanged.
		/// </summary>
		public  void AddCurve(IPointF[] points)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddCurve(clObj);
		}
		public  void AddCurve(IPointF[] points, float tension)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddCurve(clObj, tension);
		}
		/// <summary>
		/// The whole array is converted, so offset and numberOfSegments index into a native array
		/// ordered exactly like points. With offset 1 and numberOfSegments 2, the curve runs from
		/// points[1] to points[3].
		/// </summary>
		public  void AddCurve(IPointF[] points, int offset, int numberOfSegments, float tension)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddCurve(clObj, offset, numberOfSegments, tension);
		}
		public  void AddCurve(IPoint[] points)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddCurve(clObj);
		}
		public  void AddCurve(IPoint[] points, float tension)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddCurve(clObj, tension);
		}
		public  void AddCurve(IPoint[] points, int offset, int numberOfSegments, float tension)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddCurve(clObj, offset, numberOfSegments, tension);
		}
		/// <summary>
		/// A closed curve joins its last point back to the first to form a closed figure.
		/// Conversion and the ClPointF requirement are the same as for AddCurve.
		/// </summary>
		public  void AddClosedCurve(IPointF[] points)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddClosedCurve(clObj);
		}
		public  void AddClosedCurve(IPointF[] points, float tension)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddClosedCurve(clObj, tension);
		}
		public  void AddClosedCurve(IPoint[] points)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddClosedCurve(clObj);
		}
		public  void AddClosedCurve(IPoint[] points, float tension)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddClosedCurve(clObj, tension);
		}
		public  void AddRectangle(IRectangleF rect)
		{
			ClRectangleF clObj = (rect as ClRectangleF);
			internalObject.AddRectangle(clObj.NativeObject);
		}
		/// <summary>
		/// Each rectangle becomes its own closed figure. Every element must be a ClRectangleF, or
		/// the copy loop throws before the native call.
		/// </summary>
		public  void AddRectangles(IRectangleF[] rects)
		{
			System.Drawing.RectangleF[] clObj = new System.Drawing.RectangleF[rects.Length];
			for (int i=0; i < rects.Length; i++)
			{
				ClRectangleF clpObj = (rects[i] as ClRectangleF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddRectangles(clObj);
		}
		public  void AddRectangle(IRectangle rect)
		{
			ClRectangle clObj = (rect as ClRectangle);
			internalObject.AddRectangle(clObj.NativeObject);
		}
		public  void AddRectangles(IRectangle[] rects)
		{
			System.Drawing.Rectangle[] clObj = new System.Drawing.Rectangle[rects.Length];
			for (int i=0; i < rects.Length; i++)
			{
				ClRectangle clpObj = (rects[i] as ClRectangle);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddRectangles(clObj);
		}
		public  void AddEllipse(IRectangleF rect)
		{
			ClRectangleF clObj = (rect as ClRectangleF);
			internalObject.AddEllipse(clObj.NativeObject);
		}
		public  void AddEllipse(float x, float y, float width, float height)
		{
			internalObject.AddEllipse(x, y, width, height);
		}
		public  void AddEllipse(IRectangle rect)
		{
			ClRectangle clObj = (rect as ClRectangle);
			internalObject.AddEllipse(clObj.NativeObject);
		}
		public  void AddEllipse(int x, int y, int width, int height)
		{
			internalObject.AddEllipse(x, y, width, height);
		}
		/// <summary>
		/// Pies are offered only with an integer rectangle or with plain coordinates, and the
		/// rectangle must be a ClRectangle.
		/// </summary>
		public  void AddPie(IRectangle rect, float startAngle, float sweepAngle)
		{
			ClRectangle clObj = (rect as ClRectangle);
			internalObject.AddPie(clObj.NativeObject, startAngle, sweepAngle);
		}
		public  void AddPie(float x, float y, float width, float height, float startAngle, float sweepAngle)
		{
			internalObject.AddPie(x, y, width, height, startAngle, sweepAngle);
		}
		public  void AddPie(int x, int y, int width, int height, float startAngle, float sweepAngle)
		{
			internalObject.AddPie(x, y, width, height, startAngle, sweepAngle);
		}
		/// <summary>
		/// The polygon is added as a closed figure through the converted points, in order.
		/// </summary>
		public  void AddPolygon(IPointF[] points)
		{
			System.Drawing.PointF[] clObj = new System.Drawing.PointF[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPointF clpObj = (points[i] as ClPointF);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddPolygon(clObj);
		}
		public  void AddPolygon(IPoint[] points)
		{
			System.Drawing.Point[] clObj = new System.Drawing.Point[points.Length];
			for (int i=0; i < points.Length; i++)
			{
				ClPoint clpObj = (points[i] as ClPoint);
				clObj[i]= clpObj.NativeObject;
			}
			internalObject.AddPolygon(clObj);
		}
		/// <summary>
		/// addingPath must be a ClGraphicsPath so that its native path can be appended. With
		/// connect set to true, the first figure of the added path joins the last figure of this
		/// one.
		/// </summary>
		public  void AddPath(IGraphicsPath addingPath, bool connect)
		{
			ClGraphicsPath clObj = (addingPath as ClGraphicsPath);
			internalObject.AddPath(clObj.NativeObject, connect);
		}
		/// <summary>
		/// style is forwarded as an int to the native AddString, and emSize sets the em height.
		/// family, origin and format must each be the matching Cl wrapper class, so a null format
		/// throws here.
		/// </summary>
		public  void AddString(string s, IFontFamily family, int style, float emSize, IPointF origin, IStringFormat format)
		{
			ClFontFamily clsObj = (family as ClFontFamily);
			ClPointF clpObj = (origin as ClPointF);
			ClStringFormat clObj = (format as ClStringFormat);
			internalObject.AddString(s, clsObj.NativeObject, style, emSize, clpObj.NativeObject, clObj.NativeObject);
		}
		public  void AddString(string s, IFontFamily family, int style, float emSize, IPoint origin, IStringFormat format)
		{
			ClFontFamily clsObj = (family as ClFontFamily);
			ClPoint clpObj = (origin as ClPoint);
			ClStringFormat clObj = (format as ClStringFormat);
			internalObject.AddString(s, clsObj.NativeObject, style, emSize, clpObj.NativeObject, clObj.NativeObject);
		}
		/// <summary>
		/// The layout-rectangle variants place the text inside layoutRect instead of starting it at
		/// an origin point.
		/// </summary>
		public  void AddString(string s, IFontFamily family, int style, float emSize, IRectangleF layoutRect, IStringFormat format)
		{
			ClFontFamily clsObj = (family as ClFontFamily);
			ClRectangleF layoutObj = (layoutRect as ClRectangleF);
			ClStringFormat clObj = (format as ClStringFormat);
			internalObject.AddString(s, clsObj.NativeObject, style, emSize, layoutObj.NativeObject, clObj.NativeObject);
		}
		public  void AddString(string s, IFontFamily family, int style, float emSize, IRectangle layoutRect, IStringFormat format)
		{
			ClFontFamily clsObj = (family as ClFontFamily);
			ClRectangle layoutObj = (layoutRect as ClRectangle);
			ClStringFormat clObj = (format as ClStringFormat);
			internalObject.AddString(s, clsObj.NativeObject, style, emSize, layoutObj.NativeObject, clObj.NativeObject);
		}
		/// <summary>
		/// Applies the matrix to every point of the native path in place, so a later GetBounds
		/// reflects the transformed points.
		/// </summary>
		public  void Transform(IMatrix matrix)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			internalObject.Transform(clObj.NativeObject);
		}
		/// <summary>
		/// Each GetBounds result is a new ClRectangleF built around the native bounds.
		/// </summary>
		public  IRectangleF GetBounds()
		{
			return new ClRectangleF(internalObject.GetBounds());
		}
		public  IRectangleF GetBounds(IMatrix matrix)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			return new ClRectangleF(internalObject.GetBounds(clObj.NativeObject));
		}
		/// <summary>
		/// These bounds include the matrix applied to the points and the width of the pen, so they
		/// can be larger than those from GetBounds().
		/// </summary>
		public  IRectangleF GetBounds(IMatrix matrix, IPen pen)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			ClPen clsObj = (pen as ClPen);
			return new ClRectangleF(internalObject.GetBounds(clObj.NativeObject, clsObj.NativeObject));
		}
		/// <summary>
		/// Replaces the curves in the native path with line segments. The matrix overloads
		/// transform the points first, and flatness sets how far the segments may stray from the
		/// curve.
		/// </summary>
		public  void Flatten()
		{
			internalObject.Flatten();
		}
		public  void Flatten(IMatrix matrix)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			internalObject.Flatten(clObj.NativeObject);
		}
		public  void Flatten(IMatrix matrix, float flatness)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			internalObject.Flatten(clObj.NativeObject, flatness);
		}
		/// <summary>
		/// Replaces the path with the outline the pen would draw around it, so later fills cover
		/// the stroke area.
		/// </summary>
		public  void Widen(IPen pen)
		{
			ClPen clObj = (pen as ClPen);
			internalObject.Widen(clObj.NativeObject);
		}
		public  void Widen(IPen pen, IMatrix matrix)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			ClPen clsObj = (pen as ClPen);
			internalObject.Widen(clsObj.NativeObject, clObj.NativeObject);
		}
		public  void Widen(IPen pen, IMatrix matrix, float flatness)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			ClPen clsObj = (pen as ClPen);
			internalObject.Widen(clsObj.NativeObject, clObj.NativeObject, flatness);
		}
		/// <summary>
		/// destPoints is converted in order, and srcRect must be a ClRectangleF. The corners of the
		/// rectangle are mapped onto the destination points.
		/// </summary>
		public  void Warp(IPointF[] destPoints, IRectangleF srcRect)
		{
			ClRectangleF clObj = (srcRect as ClRectangleF);
			System.Drawing.PointF[] oObj = new System.Drawing.PointF[destPoints.Length];
			for (int i=0; i < destPoints.Length; i++)
			{
				ClPointF clpObj = (destPoints[i] as ClPointF);
				oObj[i]= clpObj.NativeObject;
			}
			internalObject.Warp(oObj, clObj.NativeObject);
		}
		public  void Warp(IPointF[] destPoints, IRectangleF srcRect, IMatrix matrix)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			ClRectangleF clsObj = (srcRect as ClRectangleF);
			System.Drawing.PointF[] oObj = new System.Drawing.PointF[destPoints.Length];
			for (int i=0; i < destPoints.Length; i++)
			{
				ClPointF clpObj = (destPoints[i] as ClPointF);
				oObj[i]= clpObj.NativeObject;
			}
			internalObject.Warp(oObj, clsObj.NativeObject, clObj.NativeObject);
		}
		/// <summary>
		/// The warp mode is converted with EnumWarpMode at the native call. A matrix or rectangle
		/// of the wrong type throws only at that call, after the points are copied, so the path
		/// stays unchanged.
		/// </summary>
		public  void Warp(IPointF[] destPoints, IRectangleF srcRect, IMatrix matrix, WarpMode warpMode)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			ClRectangleF clsObj = (srcRect as ClRectangleF);
			System.Drawing.PointF[] oObj = new System.Drawing.PointF[destPoints.Length];
			for (int i=0; i < destPoints.Length; i++)
			{
				ClPointF clpObj = (destPoints[i] as ClPointF);
				oObj[i]= clpObj.NativeObject;
			}
			internalObject.Warp(oObj, clsObj.NativeObject, clObj.NativeObject, EnumWarpMode.W2I_WarpMode(warpMode));
		}
		public  void Warp(IPointF[] destPoints, IRectangleF srcRect, IMatrix matrix, WarpMode warpMode, float flatness)
		{
			ClMatrix clObj = (matrix as ClMatrix);
			ClRectangleF clsObj = (srcRect as ClRectangleF);
			System.Drawing.PointF[] oObj = new System.Drawing.PointF[destPoints.Length];
			for (int i=0; i < destPoints.Length; i++)
			{
				ClPointF clpObj = (destPoints[i] as ClPointF);
				oObj[i]= clpObj.NativeObject;
			}
			internalObject.Warp(oObj, clsObj.NativeObject, clObj.NativeObject, EnumWarpMode.W2I_WarpMode(warpMode), flatness);
		}
		/// <summary>
		/// Unwraps another ClGraphicsPath so that the native paths are compared. Any other object
		/// is handed to the native Equals as it is.
		/// </summary>
		public  bool Equals(object obj)
		{
			return (obj is ClGraphicsPath) ? internalObject.Equals(((ClGraphicsPath)obj).NativeObject) : internalObject.Equals(obj);
		}
	}
}
