/*
 * Declares a drawing path that is built by appending lines, arcs, curves, shapes, other paths and
 * text, and is then hit-tested, measured or reshaped. Most adders and hit tests come in a float
 * form using IPointF or IRectangleF and an int form using IPoint or IRectangle, so callers need
 * not convert coordinates. Figures inside the path are opened and closed with StartFigure,
 * CloseFigure and CloseAllFigures. Transform, Flatten, Widen and Warp take an IMatrix, a pen or
 * target points to alter the path. Its contents are exposed through PathData, PathPoints,
 * PathTypes and PointCount.
 */
using System;
namespace GUIEngine.WorkBench.ControlContainer
{
	public interface IGraphicsPath
	{
		FillMode FillMode { get; set; }
		IPathData PathData { get; }
		int PointCount { get; }
		/// <summary>
		/// PathTypes and PathPoints are exposed as separate arrays, next to PointCount and the
		/// combined PathData.
		/// </summary>
		byte[] PathTypes { get; }
		IPointF[] PathPoints { get; }		
		Object Clone();		
		void Dispose();
		void Reset();		
		void StartFigure();		 
		void CloseFigure();		  
		void CloseAllFigures();
		void SetMarkers();
		void ClearMarkers();	 
		void Reverse();
		IPointF GetLastPoint();
		/// <summary>
		/// IsVisible tests a point without any pen, while IsOutlineVisible below requires an IPen.
		/// The ISurface overloads of both supply a drawing surface for the test.
		/// </summary>
		bool IsVisible(float x,float y);			
		bool IsVisible(IPointF point);
		bool IsVisible(float x,float y,ISurface sur);
		bool IsVisible(IPointF pt, ISurface sur);
		bool IsVisible( int x, int y);
		bool IsVisible(IPoint point);
		bool IsVisible( int x, int y,ISurface sur);
		bool IsVisible(IPoint pt, ISurface sur);		
		bool IsOutlineVisible(float x, float y,  IPen pen);			
		bool IsOutlineVisible(IPointF point, IPen pen);
		bool IsOutlineVisible(float x, float y,  IPen pen, ISurface sur);
		bool IsOutlineVisible(IPointF pt, IPen pen, ISurface sur);
		bool IsOutlineVisible( int x, int y,IPen pen);
		bool IsOutlineVisible(IPoint point, IPen pen);
		bool IsOutlineVisible( int x, int y, IPen pen, ISurface sur);
		bool IsOutlineVisible(IPoint pt, IPen pen, ISurface sur);		
		void AddLine(IPointF pt1, IPointF pt2);
		void AddLine(float x1, float y1, float x2, float y2);
		void AddLines(IPointF[] points);
		void AddLine(IPoint pt1, IPoint pt2);
		void AddLine(int x1, int y1, int x2, int y2);
		void AddLines(IPoint[] points);		
		/// <summary>
		/// Angles stay float even when the bounding rectangle is int-based. startAngle sets where
		/// the arc begins and sweepAngle how far it runs.
		/// </summary>
		void AddArc(IRectangleF rect,	 float startAngle, float sweepAngle);
		void AddArc(float x, float y, float width, float height, float startAngle, float sweepAngle);
		void AddArc(IRectangle rect, float startAngle, float sweepAngle);
		void AddArc(int x, int y, int width, int height, float startAngle, float sweepAngle);
		void AddBezier(IPointF pt1, IPointF pt2, IPointF pt3, IPointF pt4);
		void AddBezier(float x1, float y1, float x2, float y2, float x3, float y3, float x4,	 float y4);
		void AddBeziers(IPointF[] points);
		void AddBezier(IPoint pt1, IPoint pt2, IPoint pt3, IPoint pt4);
		void AddBezier(int x1, int y1, int x2, int y2, int x3, int y3, int x4, int y4);
		void AddBeziers(IPoint[] points);
		void AddCurve(IPointF[] points);
		/// <summary>
		/// tension is passed as a float. The four-argument overload also takes offset and
		/// numberOfSegments to use only part of the points array.
		/// </summary>
		void AddCurve(IPointF[] points, float tension);
		void AddCurve(IPointF[] points,int offset, int numberOfSegments, float tension);
		void AddCurve(IPoint[] points);
		void AddCurve(IPoint[] points, float tension);
		void AddCurve(IPoint[] points,int offset, int numberOfSegments, float tension);
		void AddClosedCurve(IPointF[] points);
		void AddClosedCurve(IPointF[] points, float tension);
		void AddClosedCurve(IPoint[] points);
		void AddClosedCurve(IPoint[] points, float tension);
		void AddRectangle(IRectangleF rect);
		void AddRectangles(IRectangleF[] rects);
		void AddRectangle(IRectangle rect);
		void AddRectangles(IRectangle[] rects);
		void AddEllipse(IRectangleF rect);
		void AddEllipse(float x, float y, float width, float height);
		void AddEllipse(IRectangle rect);
		void AddEllipse(int x, int y, int width, int height);
		/// <summary>
		/// AddPie has an IRectangle form but no IRectangleF form, so float callers use the
		/// six-float overload.
		/// </summary>
		void AddPie(IRectangle rect, float startAngle, float sweepAngle);
		void AddPie(float x, float y, float width, float height, float startAngle, float sweepAngle);
		void AddPie(int x, int y, int width, int height, float startAngle, float sweepAngle);
		void AddPolygon(IPointF[] points);
		void AddPolygon(IPoint[] points);
		/// <summary>
		/// The connect flag decides whether the added path is joined to the current figure of this
		/// one.
		/// </summary>
		void AddPath(IGraphicsPath addingPath, bool connect);
		/// <summary>
		/// style is a plain int here, not the FontStyle enum that IFontFamily uses, so a FontStyle
		/// value must be cast explicitly when passed.
		/// </summary>
		void AddString(string s,IFontFamily family,int style,float emSize,IPointF origin,IStringFormat format);
		void AddString(string s,IFontFamily family,int style,float emSize,IPoint origin,IStringFormat format);
		void AddString(string s,IFontFamily family,int style,float emSize,IRectangleF layoutRect,IStringFormat format);
		void AddString(string s,IFontFamily family,int style,float emSize,IRectangle layoutRect,IStringFormat format);
		void Transform(IMatrix matrix);
		/// <summary>
		/// The overloads can add an IMatrix, and a matrix plus an IPen, when computing the bounds.
		/// The result is always IRectangleF.
		/// </summary>
		IRectangleF GetBounds();
		IRectangleF GetBounds(IMatrix matrix);
		IRectangleF GetBounds(IMatrix matrix, IPen pen);
		void Flatten();
		void Flatten(IMatrix matrix);
		/// <summary>
		/// Flatten and Warp can take a flatness value, and Widen both a matrix and a flatness.
		/// </summary>
		void Flatten(IMatrix matrix, float flatness);
		void Widen(IPen pen);
		void Widen(IPen pen, IMatrix matrix);
		void Widen(IPen pen, IMatrix matrix, float flatness);
		void Warp(IPointF[] destPoints,IRectangleF srcRect);
		void Warp(IPointF[] destPoints,IRectangleF srcRect,IMatrix matrix);
		/// <summary>
		/// Warp maps srcRect onto destPoints, optionally through a matrix and a WarpMode.
		/// </summary>
		void Warp(IPointF[] destPoints,IRectangleF srcRect,IMatrix matrix, WarpMode warpMode);
		void Warp(IPointF[] destPoints,IRectangleF srcRect,IMatrix matrix, WarpMode warpMode, float flatness);
		bool Equals(Object obj);		
	
	}
}
