/*
 * Defines the drawing surface that IPictureBox and IStatusBar return from CreateGraphics. It holds
 * settable rendering state (compositing, smoothing, pixel offset, interpolation, text hints,
 * transform, page unit and scale, clip), offers transform and clip operations, and draws and fills
 * shapes, text, icons and images. Most primitives come in parallel overloads over int, float,
 * IPoint/IPointF and IRectangle/IRectangleF, so argument types pick the overload. Save and Restore
 * pass state through an IGraphicsState token, GetHdc and the ReleaseHdc members pass an IntPtr
 * handle, and the From members return further ISurface instances.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface ISurface
    {
        //objektinterne methoden
        object InternalObject {get; }

        /// <summary>
        /// None of the draw and fill members below take rendering settings as arguments, so these
        /// settable properties are the only place to set them.
        /// </summary>
        CompositingMode CompositingMode { get; set; }
        IPoint RenderingOrigin { get; set; }
        CompositingQuality CompositingQuality { get; set; }
        TextRenderingHint TextRenderingHint { get; set; }
        int TextContrast { get; set; }

        SmoothingMode SmoothingMode { get; set; }
        PixelOffsetMode PixelOffsetMode { get; set; }
        InterpolationMode InterpolationMode { get; set; }
        /// <summary>
        /// Transform can be replaced whole here, or changed step by step through ResetTransform,
        /// MultiplyTransform, TranslateTransform, ScaleTransform and RotateTransform further down.
        /// </summary>
        IMatrix Transform { get; set; }
        GraphicsUnit PageUnit { get; set; }
        float PageScale { get; set; }
        /// <summary>
        /// DpiX and DpiY have getters only; they are read from the surface and can't be set through
        /// this interface.
        /// </summary>
        float DpiX { get; }
        float DpiY { get; }
        /// <summary>
        /// Clip is settable as an IRegion, while ClipBounds, IsClipEmpty, VisibleClipBounds and
        /// IsVisibleClipEmpty are read-only; the SetClip, IntersectClip, ExcludeClip, ResetClip and
        /// TranslateClip members below also act on the clip.
        /// </summary>
        IRegion Clip { get; set; }
        IRectangleF ClipBounds { get; }
        bool IsClipEmpty { get; }
        IRectangleF VisibleClipBounds { get; }
        bool IsVisibleClipEmpty { get; }

        //grundmethoden
        void AddMetafileComment(byte[] data);
        /// <summary>
        /// ReleaseHdcInternal takes an IntPtr like ReleaseHdc(IntPtr) further down; the handle to
        /// pass comes from GetHdc.
        /// </summary>
        void ReleaseHdcInternal(IntPtr hdc);
        void TranslateTransform(float dx, float dy);

        IColor GetNearestColor(IColor color);

        //schnelle zeichenmethoden
        void DrawLine(IPen pen, int x1, int y1, int x2, int y2);
        /// <summary>
        /// DrawRectangle takes an IRectangle or four ints here and four floats further down; the
        /// argument types select the overload.
        /// </summary>
        void DrawRectangle(IPen pen, IRectangle rect);
        void DrawRectangle(IPen pen, int x, int y, int width, int height);
        void Clear(IColor color);
        void FillRectangle(IBrush brush, IRectangle rect);
        void FillPolygon(IBrush brush, IPoint[] points);


        /// <summary>
        /// Takes an IStringFormat together with an IRectangleF layout area.
        /// </summary>
        void DrawString(String s, IFont font, IBrush brush, IRectangleF layoutRectangle, IStringFormat format);
        /// <summary>
        /// MeasureString returns an ISizeF; the two-argument form takes only text and font, and the
        /// four-argument form adds a layout area and a format.
        /// </summary>
        ISizeF MeasureString(string text, IFont font, ISizeF layoutArea, IStringFormat stringFormat);
        ISizeF MeasureString(string text, IFont font);

        void DrawImage(IImage image, IRectangle rect);
        /// <summary>
        /// The fullest int-source DrawImage: a destination rectangle, a source area given as x, y,
        /// width and height in srcUnit, and an IImageAttributes; the float-source forms come
        /// further down.
        /// </summary>
        void DrawImage(IImage image, IRectangle destRect, int srcX, int srcY, int srcWidth,
            int srcHeight, GraphicsUnit srcUnit, IImageAttributes imageAttr);

        //einstellungen
        void SetClip(IRectangle rect);

        object GetContextInfo();
        /// <summary>
        /// Save returns an IGraphicsState token and Restore takes one, so the token from Save has
        /// to be kept to hand to Restore.
        /// </summary>
        IGraphicsState Save();
        void Restore(IGraphicsState gstate);
        /// <summary>
        /// GetHdc returns an IntPtr that ReleaseHdc(IntPtr) and ReleaseHdcInternal accept; the
        /// parameterless ReleaseHdc takes no handle.
        /// </summary>
        IntPtr GetHdc();
        void ReleaseHdc(IntPtr hdc);
        void ReleaseHdc();
        /// <summary>
        /// ISurface does not extend IDisposable, so a using statement can't hold an ISurface
        /// variable; Dispose has to be called explicitly, for example in a finally block.
        /// </summary>
        void Dispose();
        void Flush();
        /// <summary>
        /// Flush comes with or without a FlushIntention; the parameterless form leaves that choice
        /// to the implementation.
        /// </summary>
        void Flush(FlushIntention intention);
        /// <summary>
        /// Four CopyFromScreen forms give source and destination as IPoint pairs or as separate int
        /// coordinates, each with or without a CopyPixelOperation, and all four take an ISize for
        /// the block.
        /// </summary>
        void CopyFromScreen(IPoint upperLeftSource, IPoint upperLeftDestination, ISize blockRegionSize);
        void CopyFromScreen(int sourceX, int sourceY, int destinationX, int destinationY, ISize blockRegionSize);
        void CopyFromScreen(IPoint upperLeftSource, IPoint upperLeftDestination, ISize blockRegionSize, CopyPixelOperation copyPixelOperation);
        void CopyFromScreen(int sourceX, int sourceY, int destinationX, int destinationY, ISize blockRegionSize, CopyPixelOperation copyPixelOperation);

        void ResetTransform();
        void MultiplyTransform(IMatrix matrix);
        /// <summary>
        /// MultiplyTransform, TranslateTransform, ScaleTransform and RotateTransform each have a
        /// form with a MatrixOrder and one without; the form without leaves the order to the
        /// implementation.
        /// </summary>
        void MultiplyTransform(IMatrix matrix, MatrixOrder order);
        void TranslateTransform(float dx, float dy, MatrixOrder order);
        void ScaleTransform(float sx, float sy);
        void ScaleTransform(float sx, float sy, MatrixOrder order);
        void RotateTransform(float angle);
        void RotateTransform(float angle, MatrixOrder order);
        /// <summary>
        /// TransformPoints returns void, so converted coordinates can reach the caller only through
        /// the array passed in or the point objects it holds; arrays are reference types, so the
        /// caller sees whatever the implementation writes there.
        /// </summary>
        void TransformPoints(CoordinateSpace destSpace, CoordinateSpace srcSpace, IPointF[] pts);
        void TransformPoints(CoordinateSpace destSpace, CoordinateSpace srcSpace, IPoint[] pts);

        /// <summary>
        /// C# overload rules decide the form: DrawLine(pen, 0, 0, 10, 10) binds to the int overload
        /// because ints match exactly, while DrawLine(pen, 0, 0.5f, 10, 10) binds here because each
        /// int converts implicitly to float. The same holds for the other int/float pairs such as
        /// DrawRectangle, DrawEllipse and FillRectangle.
        /// </summary>
        void DrawLine(IPen pen, float x1, float y1, float x2, float y2);
        void DrawLine(IPen pen, IPointF pt1, IPointF pt2);
        void DrawLines(IPen pen, IPointF[] points);
        void DrawLine(IPen pen, IPoint pt1, IPoint pt2);
        void DrawLines(IPen pen, IPoint[] points);
        void DrawArc(IPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
        void DrawArc(IPen pen, IRectangleF rect, float startAngle, float sweepAngle);
        /// <summary>
        /// The four-int DrawArc takes int angles, while the IRectangle form on the next line takes
        /// float angles with int geometry.
        /// </summary>
        void DrawArc(IPen pen, int x, int y, int width, int height, int startAngle, int sweepAngle);
        void DrawArc(IPen pen, IRectangle rect, float startAngle, float sweepAngle);
        void DrawBezier(IPen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4);
        void DrawBezier(IPen pen, IPointF pt1, IPointF pt2, IPointF pt3, IPointF pt4);
        void DrawBeziers(IPen pen, IPointF[] points);
        void DrawBezier(IPen pen, IPoint pt1, IPoint pt2, IPoint pt3, IPoint pt4);
        void DrawBeziers(IPen pen, IPoint[] points);
        void DrawRectangle(IPen pen, float x, float y, float width, float height);
        void DrawRectangles(IPen pen, IRectangleF[] rects);
        void DrawRectangles(IPen pen, IRectangle[] rects);
        void DrawEllipse(IPen pen, IRectangleF rect);
        void DrawEllipse(IPen pen, float x, float y, float width, float height);
        void DrawEllipse(IPen pen, IRectangle rect);
        void DrawEllipse(IPen pen, int x, int y, int width, int height);
        void DrawPie(IPen pen, IRectangleF rect, float startAngle, float sweepAngle);
        void DrawPie(IPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle);
        void DrawPie(IPen pen, IRectangle rect, float startAngle, float sweepAngle);
        /// <summary>
        /// DrawPie splits the same way as DrawArc: int angles appear only in the four-int form.
        /// </summary>
        void DrawPie(IPen pen, int x, int y, int width, int height, int startAngle, int sweepAngle);
        void DrawPolygon(IPen pen, IPointF[] points);
        void DrawPolygon(IPen pen, IPoint[] points);
        void DrawPath(IPen pen, IGraphicsPath path);
        void DrawCurve(IPen pen, IPointF[] points);
        void DrawCurve(IPen pen, IPointF[] points, float tension);
        /// <summary>
        /// offset and numberOfSegments are plain ints beside the points array; nothing in the
        /// signature bounds them, so any range checking falls to the implementation.
        /// </summary>
        void DrawCurve(IPen pen, IPointF[] points, int offset, int numberOfSegments);
        void DrawCurve(IPen pen, IPointF[] points, int offset, int numberOfSegments, float tension);
        void DrawCurve(IPen pen, IPoint[] points);
        void DrawCurve(IPen pen, IPoint[] points, float tension);
        void DrawCurve(IPen pen, IPoint[] points, int offset, int numberOfSegments, float tension);
        void DrawClosedCurve(IPen pen, IPointF[] points);
        /// <summary>
        /// DrawClosedCurve takes tension before FillMode, whereas FillClosedCurve below takes
        /// FillMode before tension; a call copied from one to the other must swap them, e.g.
        /// DrawClosedCurve(pen, pts, 0.5f, mode) becomes FillClosedCurve(brush, pts, mode, 0.5f).
        /// </summary>
        void DrawClosedCurve(IPen pen, IPointF[] points, float tension, FillMode fillmode);
        void DrawClosedCurve(IPen pen, IPoint[] points);
        void DrawClosedCurve(IPen pen, IPoint[] points, float tension, FillMode fillmode);

        void FillRectangle(IBrush brush, IRectangleF rect);
        void FillRectangle(IBrush brush, float x, float y, float width, float height);
        void FillRectangle(IBrush brush, int x, int y, int width, int height);
        void FillRectangles(IBrush brush, IRectangleF[] rects);
        void FillRectangles(IBrush brush, IRectangle[] rects);
        void FillPolygon(IBrush brush, IPointF[] points);
        void FillPolygon(IBrush brush, IPointF[] points, FillMode fillMode);
        void FillPolygon(IBrush brush, IPoint[] points, FillMode fillMode);
        void FillEllipse(IBrush brush, IRectangleF rect);
        void FillEllipse(IBrush brush, float x, float y, float width, float height);
        void FillEllipse(IBrush brush, IRectangle rect);
        void FillEllipse(IBrush brush, int x, int y, int width, int height);
        void FillPie(IBrush brush, IRectangle rect, float startAngle, float sweepAngle);
        void FillPie(IBrush brush, float x, float y, float width, float height, float startAngle, float sweepAngle);
        void FillPie(IBrush brush, int x, int y, int width, int height, int startAngle, int sweepAngle);
        void FillPath(IBrush brush, IGraphicsPath path);
        void FillClosedCurve(IBrush brush, IPointF[] points);
        void FillClosedCurve(IBrush brush, IPointF[] points, FillMode fillmode);
        void FillClosedCurve(IBrush brush, IPointF[] points, FillMode fillmode, float tension);
        void FillClosedCurve(IBrush brush, IPoint[] points);
        void FillClosedCurve(IBrush brush, IPoint[] points, FillMode fillmode);
        void FillClosedCurve(IBrush brush, IPoint[] points, FillMode fillmode, float tension);
        void FillRegion(IBrush brush, IRegion region);

        void DrawString(String s, IFont font, IBrush brush, float x, float y);
        void DrawString(String s, IFont font, IBrush brush, IPointF point);
        void DrawString(String s, IFont font, IBrush brush, float x, float y, IStringFormat format);
        void DrawString(String s, IFont font, IBrush brush, IPointF point, IStringFormat format);
        void DrawString(String s, IFont font, IBrush brush, IRectangleF layoutRectangle);
        /// <summary>
        /// charactersFitted and linesFilled are out parameters, so the language requires the
        /// implementation to assign both before it returns normally, and the caller reads them
        /// after the call.
        /// </summary>
        ISizeF MeasureString(string text, IFont font, ISizeF layoutArea, IStringFormat stringFormat, out int charactersFitted, out int linesFilled);
        ISizeF MeasureString(string text, IFont font, IPointF origin, IStringFormat stringFormat);
        ISizeF MeasureString(string text, IFont font, ISizeF layoutArea);
        ISizeF MeasureString(string text, IFont font, int width);
        ISizeF MeasureString(string text, IFont font, int width, IStringFormat format);
        /// <summary>
        /// Returns an IRegion array rather than a size; IRegion is also the type FillRegion and the
        /// clip members take.
        /// </summary>
        IRegion[] MeasureCharacterRanges(string text, IFont font, IRectangleF layoutRect, IStringFormat stringFormat);
        void DrawIcon(IIcon icon, int x, int y);

        void DrawIcon(IIcon icon, IRectangle targetRect);
        void DrawIconUnstretched(IIcon icon, IRectangle targetRect);
        void DrawImage(IImage image, IPointF point);
        void DrawImage(IImage image, float x, float y);
        void DrawImage(IImage image, IRectangleF rect);
        void DrawImage(IImage image, float x, float y, float width, float height);
        void DrawImage(IImage image, IPoint point);
        void DrawImage(IImage image, int x, int y);
        void DrawImage(IImage image, int x, int y, int width, int height);
        /// <summary>
        /// DrawImageUnscaled accepts an IPoint, two ints, an IRectangle or four ints;
        /// DrawImageUnscaledAndClipped takes only an IRectangle.
        /// </summary>
        void DrawImageUnscaled(IImage image, IPoint point);
        void DrawImageUnscaled(IImage image, int x, int y);
        void DrawImageUnscaled(IImage image, IRectangle rect);
        void DrawImageUnscaled(IImage image, int x, int y, int width, int height);
        void DrawImageUnscaledAndClipped(IImage image, IRectangle rect);
        /// <summary>
        /// These destPoints forms take an array of points instead of a rectangle; the signature
        /// does not fix how many points are read from it.
        /// </summary>
        void DrawImage(IImage image, IPointF[] destPoints);
        void DrawImage(IImage image, IPoint[] destPoints);
        void DrawImage(IImage image, float x, float y, IRectangleF srcRect, GraphicsUnit srcUnit);
        void DrawImage(IImage image, int x, int y, IRectangle srcRect, GraphicsUnit srcUnit);
        void DrawImage(IImage image, IRectangleF destRect, IRectangleF srcRect, GraphicsUnit srcUnit);
        void DrawImage(IImage image, IRectangle destRect, IRectangle srcRect, GraphicsUnit srcUnit);
        void DrawImage(IImage image, IPointF[] destPoints, IRectangleF srcRect, GraphicsUnit srcUnit);
        void DrawImage(IImage image, IPointF[] destPoints, IRectangleF srcRect, GraphicsUnit srcUnit, IImageAttributes imageAttr);
        void DrawImage(IImage image, IPoint[] destPoints, IRectangle srcRect, GraphicsUnit srcUnit);
        void DrawImage(IImage image, IPoint[] destPoints, IRectangle srcRect, GraphicsUnit srcUnit, IImageAttributes imageAttr);
        void DrawImage(IImage image, IRectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit);
        void DrawImage(IImage image, IRectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit, IImageAttributes imageAttrs);
        void DrawImage(IImage image, IRectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit);

        /// <summary>
        /// SetClip can take its clip from another ISurface, a rectangle, a path or a region; forms
        /// without a CombineMode leave the combination to the implementation.
        /// </summary>
        void SetClip(ISurface sur);
        void SetClip(ISurface sur, CombineMode combineMode);
        void SetClip(IRectangle rect, CombineMode combineMode);
        void SetClip(IRectangleF rect);
        void SetClip(IRectangleF rect, CombineMode combineMode);
        void SetClip(IGraphicsPath path);
        void SetClip(IGraphicsPath path, CombineMode combineMode);
        void SetClip(IRegion region, CombineMode combineMode);
        void IntersectClip(IRectangle rect);
        void IntersectClip(IRectangleF rect);
        void IntersectClip(IRegion region);
        void ExcludeClip(IRectangle rect);
        void ExcludeClip(IRegion region);
        void ResetClip();
        /// <summary>
        /// TranslateClip comes in float and int forms; an all-int call such as TranslateClip(5, 5)
        /// binds to the int one.
        /// </summary>
        void TranslateClip(float dx, float dy);
        void TranslateClip(int dx, int dy);

        /// <summary>
        /// Eight IsVisible overloads answer with a bool for a point or a rectangle, given as ints,
        /// floats, IPoint/IPointF or IRectangle/IRectangleF.
        /// </summary>
        bool IsVisible(int x, int y);
        bool IsVisible(IPoint point);
        bool IsVisible(float x, float y);
        bool IsVisible(IPointF point);
        bool IsVisible(int x, int y, int width, int height);
        bool IsVisible(IRectangle rect);
        bool IsVisible(float x, float y, float width, float height);
        bool IsVisible(IRectangleF rect);

        /// <summary>
        /// The From members are instance members, so a caller needs an ISurface already to obtain
        /// another through them; FromHdc also has a form taking a second IntPtr for the device.
        /// </summary>
        ISurface FromHdc(IntPtr hdc);
        ISurface FromHdcInternal(IntPtr hdc);
        ISurface FromHdc(IntPtr hdc, IntPtr hdevice);
        ISurface FromHwnd(IntPtr hwnd);
        ISurface FromHwndInternal(IntPtr hwnd);
        ISurface FromImage(IImage image);
        IntPtr GetHalftonePalette();
    }
}
