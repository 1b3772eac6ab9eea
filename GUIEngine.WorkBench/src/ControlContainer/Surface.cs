using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    internal class Surface : ISurface
    {


        #region Private Member
        private System.Drawing.Graphics internalObject;

        internal System.Drawing.Graphics NativeObject
        {
            get { return internalObject; }
        }

        #endregion

        public object InternalObject
        {
            get
            {
                return this.internalObject;
            }
        }

        public Surface(System.Drawing.Graphics obj)
        {
            this.internalObject = obj;
        }
        //Control data
        public Surface(object o)
        {
            //只要是Control类都可以
            if (o is System.Windows.Forms.Control)
            {
                System.Windows.Forms.Control c = (System.Windows.Forms.Control)o;
                this.internalObject = c.CreateGraphics();
            }
#if WRAPPER_CONTROLS // the wrapper controls (ClPanel, DocumentControl, ...) are not in the sources
            else if (o is IBaseControl)
            {
                IBaseControl ctl = (IBaseControl)o;
                if (ctl.InnerControl != null)
                {
                    //主窗口
                    DocumentControl c = (DocumentControl)ctl.InnerControl;
                    System.Windows.Forms.UserControl oNative = c.NativeObject;
                    this.internalObject = oNative.CreateGraphics();
                }
            }
#endif
        }

        //Image Surfece
        public Surface(IImage img)
        {
            ClImage pic = img as ClImage;
            if (pic.NativeObject != null)
                this.internalObject = System.Drawing.Graphics.FromImage(pic.NativeObject);
        }

        public Surface(IBitmap bitmap)
        {
            //处理Bitmap
            ClBitmap pic = bitmap as ClBitmap ;
            if( pic.PixelFormat == PixelFormat.Format8bppIndexed
                || pic.PixelFormat == PixelFormat.Format4bppIndexed
                || pic.PixelFormat == PixelFormat.Format1bppIndexed )
            {
                System.Drawing.Bitmap bmp;
                bmp=new System.Drawing.Bitmap(pic.Width,pic.Height);
                System.Drawing.Graphics g=System.Drawing.Graphics.FromImage(bmp);
                g.Clear(System.Drawing.Color.White);
                g.DrawImage(pic.NativeObject,new System.Drawing.Rectangle(0,0,bmp.Width,bmp.Height),0,0,pic.Width,pic.Height,System.Drawing.GraphicsUnit.Pixel);
                g.Dispose();
                if(pic.NativeObject!=null)
                    this.internalObject = System.Drawing.Graphics.FromImage(bmp);
                // The drawable copy takes the indexed image's place, so what is drawn reaches the bitmap.
                pic.NativeObject = bmp;
                return;
            }
            else 
            {
                if (pic.NativeObject != null)
                    this.internalObject = System.Drawing.Graphics.FromImage(pic.NativeObject);
            }
        }

        public Surface(ISurface sur)
        {
            Surface surface = sur as Surface;
            this.internalObject = surface.NativeObject;
        }

        #region ISurface 成员

        public CompositingMode CompositingMode
        {
            get
            {
                return EnumCompositingMode.I2W_CompositingMode(this.internalObject.CompositingMode);
            }
            set
            {
                this.internalObject.CompositingMode = EnumCompositingMode.W2I_CompositingMode(value) ;
            }
        }

        public IPoint RenderingOrigin
        {
            get
            {
                return new ClPoint( this.internalObject.RenderingOrigin );
            }
            set
            {
                ClPoint p = value as ClPoint ;
                this.internalObject.RenderingOrigin = p.NativeObject ;
            }
        }

        public CompositingQuality CompositingQuality
        {
            get
            {
                return EnumCompositingQuality.I2W_CompositingQuality(this.internalObject.CompositingQuality);
            }
            set
            {
                this.internalObject.CompositingQuality = EnumCompositingQuality.W2I_CompositingQuality(value);
            }
        }

        public TextRenderingHint TextRenderingHint
        {
            get
            {
                return EnumTextRenderingHint.I2W_TextRenderingHint(this.internalObject.TextRenderingHint);
            }
            set
            {
                this.internalObject.TextRenderingHint = EnumTextRenderingHint.W2I_TextRenderingHint(value);
            }
        }

        public int TextContrast
        {
            get
            {
                return this.internalObject.TextContrast;
            }
            set
            {
                this.internalObject.TextContrast = value;
            }
        }

        public SmoothingMode SmoothingMode
        {
            get
            {
                return EnumSmoothingMode.I2W_SmoothingMode(this.internalObject.SmoothingMode);
            }
            set
            {
                this.internalObject.SmoothingMode = EnumSmoothingMode.W2I_SmoothingMode(value);
            }
        }

        public PixelOffsetMode PixelOffsetMode
        {
            get
            {
                return EnumPixelOffsetMode.I2W_PixelOffsetMode(this.internalObject.PixelOffsetMode);
            }
            set
            {
                this.internalObject.PixelOffsetMode = EnumPixelOffsetMode.W2I_PixelOffsetMode(value);
            }
        }

        public InterpolationMode InterpolationMode
        {
            get
            {
                return EnumInterpolationMode.I2W_InterpolationMode(this.internalObject.InterpolationMode);
            }
            set
            {
                this.internalObject.InterpolationMode = EnumInterpolationMode.W2I_InterpolationMode(value);
            }
        }

        public IMatrix Transform
        {
            get
            {
                return new ClMatrix(this.internalObject.Transform);
            }
            set
            {
                ClMatrix m = value as ClMatrix;
                this.internalObject.Transform = m.NativeObject;
            }
        }

        public GraphicsUnit PageUnit
        {
            get
            {
                return EnumGraphicsUnit.I2W_GraphicsUnit(this.internalObject.PageUnit);
            }
            set
            {
                this.internalObject.PageUnit = EnumGraphicsUnit.W2I_GraphicsUnit(value);
            }
        }

        public float PageScale
        {
            get
            {
                return this.internalObject.PageScale;
            }
            set
            {
                this.internalObject.PageScale = value;
            }
        }

        public float DpiX
        {
            get
            {
                return this.internalObject.DpiX;
            }
        }

        public float DpiY
        {
            get
            {
                return this.internalObject.DpiY;
            }
        }

        public IRegion Clip
        {
            get
            {
                return new ClRegion(this.internalObject.Clip);
            }
            set
            {
                ClRegion c = value as ClRegion;
                this.internalObject.Clip = c.NativeObject;
            }
        }

        public IRectangleF ClipBounds
        {
            get
            {
                return new ClRectangleF(this.internalObject.ClipBounds);
            }
        }

        public bool IsClipEmpty
        {
            get
            {
                return this.internalObject.IsClipEmpty;
            }
        }

        public IRectangleF VisibleClipBounds
        {
            get
            {
                return new ClRectangleF(this.internalObject.VisibleClipBounds);
            }
        }

        public bool IsVisibleClipEmpty
        {
            get
            {
                return this.internalObject.IsVisibleClipEmpty;
            }
        }

        public void AddMetafileComment(byte[] data)
        {
            this.internalObject.AddMetafileComment(data);
        }

        public IntPtr GetHalftonePalette()
        {
            return System.Drawing.Graphics.GetHalftonePalette();
        }

        public void ReleaseHdcInternal(IntPtr hdc)
        {
            this.internalObject.ReleaseHdcInternal(hdc);
        }

        public void TranslateTransform( float dx , float dy )
        {
            this.internalObject.TranslateTransform(dx,dy) ;
        }

        public IColor GetNearestColor(IColor color)
        {
            ClColor c = color as ClColor;
            return new ClColor(this.internalObject.GetNearestColor(c.NativeObject));
        }

        public void DrawLine(IPen pen, int x1, int y1, int x2, int y2)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawLine(p.NativeObject,x1,y1,x2,y2);
        }

        public void DrawRectangle(IPen pen, IRectangle rect)
        {
            ClPen p = pen as ClPen;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawRectangle(p.NativeObject,r.NativeObject);
        }

        public void DrawRectangle(IPen pen, int x, int y, int width, int height)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawRectangle(p.NativeObject,x,y,width,height);
        }

        public void Clear(IColor color)
        {
            ClColor c = color as ClColor;
            this.internalObject.Clear(c.NativeObject);
        }


        public void FillRectangle(IBrush brush, IRectangle rect)
        {
            ClBrush b = brush as ClBrush;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.FillRectangle(b.NativeObject,r.NativeObject);
        }

        public void FillPolygon(IBrush brush, IPoint[] points)
        {
            ClBrush b = brush as ClBrush;

            System . Drawing . Point [] ps = new System.Drawing.Point [points.Length] ;
            for( int i = 0 ; i < points.Length ; i ++ )
            {
                ClPoint p = points[i] as ClPoint ;
                ps[i] = p.NativeObject ;
            }

            this.internalObject.FillPolygon(b.NativeObject,ps);
        }

        public void DrawString(string s, IFont font, IBrush brush, IRectangleF layoutRectangle, IStringFormat format)
        {
            ClBrush b = brush as ClBrush;
            ClFont f = font as ClFont;
            ClStringFormat sf = format as ClStringFormat;
            ClRectangleF rect = layoutRectangle as ClRectangleF;
            this.internalObject.DrawString(s , f.NativeObject , b.NativeObject , rect.NativeObject , sf.NativeObject );
        }

        public ISizeF MeasureString(string text, IFont font, ISizeF layoutArea, IStringFormat stringFormat)
        {
            ClFont f = font as ClFont;
            ClStringFormat s = stringFormat as ClStringFormat;
            ClSizeF l = layoutArea as ClSizeF;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject,l.NativeObject,s.NativeObject));
        }

        public ISizeF MeasureString(string text, IFont font)
        {
            ClFont f = font as ClFont;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject));
        }

        public void DrawImage(IImage image, IRectangle rect)
        {
            ClImage img = image as ClImage;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject);
        }

        public void DrawImage(IImage image, IRectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit, IImageAttributes imageAttr)
        {
            ClImage img = image as ClImage;
            ClImageAttributes attrs = imageAttr as ClImageAttributes;
            ClRectangle r = destRect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject,srcX,srcY,srcWidth,srcHeight,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit),attrs.NativeObject);
        }

        public void SetClip(IRectangle rect)
        {
            ClRectangle r = rect as ClRectangle;
            this.internalObject.SetClip(r.NativeObject);
        }

        public object GetContextInfo()
        {
            return this.internalObject.GetContextInfo();
        }

        public IGraphicsState Save()
        {
            return new ClGraphicsState(this.internalObject.Save());
        }

        public void Restore(IGraphicsState gstate)
        {
            ClGraphicsState gs = gstate as ClGraphicsState;
            this.internalObject.Restore(gs.NativeObject);				
        }

        public ISurface FromHdc(IntPtr hdc)
        {
            return new Surface(System.Drawing.Graphics.FromHdc(hdc));
        }

        public ISurface FromHdcInternal(IntPtr hdc)
        {
            return new Surface(System.Drawing.Graphics.FromHdcInternal(hdc));
        }

        public ISurface FromHdc(IntPtr hdc, IntPtr hdevice)
        {
            return new Surface(System.Drawing.Graphics.FromHdc(hdc,hdevice));
        }

        public ISurface FromHwnd(IntPtr hwnd)
        {
            return new Surface(System.Drawing.Graphics.FromHwnd(hwnd));
        }

        public ISurface FromHwndInternal(IntPtr hwnd)
        {
            return new Surface(System.Drawing.Graphics.FromHwndInternal(hwnd));
        }

        public ISurface FromImage(IImage image)
        {
            ClImage img = image as ClImage;
            return new Surface(System.Drawing.Graphics.FromImage(img.NativeObject));
        }

        public IntPtr GetHdc()
        {
            return this.internalObject.GetHdc();
        }

        public void ReleaseHdc(IntPtr hdc)
        {
            this.internalObject.ReleaseHdc(hdc);
        }

        public void ReleaseHdc()
        {
            this.internalObject.ReleaseHdc();
        }

        public void Dispose()
        {
            this.internalObject.Dispose();
        }

        public void Flush()
        {
            this.internalObject.Flush();
        }

        public void Flush(FlushIntention intention)
        {
            this.internalObject.Flush(EnumFlushIntention.W2I_FlushIntention(intention));
        }

        public void CopyFromScreen(IPoint upperLeftSource, IPoint upperLeftDestination, ISize blockRegionSize)
        {
            ClPoint p1 = upperLeftSource as ClPoint;
            ClPoint p2 = upperLeftDestination as ClPoint;
            ClSize size = blockRegionSize as ClSize;
            this.internalObject.CopyFromScreen(p1.NativeObject,p2.NativeObject,size.NativeObject);
        }

        public void CopyFromScreen(int sourceX, int sourceY, int destinationX, int destinationY, ISize blockRegionSize)
        {
            ClSize size = blockRegionSize as ClSize;
            this.internalObject.CopyFromScreen(sourceX,sourceY,destinationX,destinationY,size.NativeObject);
        }

        public void CopyFromScreen(IPoint upperLeftSource, IPoint upperLeftDestination, ISize blockRegionSize, CopyPixelOperation copyPixelOperation)
        {
            ClPoint p1 = upperLeftSource as ClPoint;
            ClPoint p2 = upperLeftDestination as ClPoint;
            ClSize size = blockRegionSize as ClSize;
            this.internalObject.CopyFromScreen(p1.NativeObject,p2.NativeObject,size.NativeObject,EnumCopyPixelOperation.W2I_CopyPixelOperation(copyPixelOperation));
        }

        public void CopyFromScreen(int sourceX, int sourceY, int destinationX, int destinationY, ISize blockRegionSize, CopyPixelOperation copyPixelOperation)
        {
            ClSize size = blockRegionSize as ClSize;
            this.internalObject.CopyFromScreen(sourceX,sourceY,destinationX,destinationY,size.NativeObject,EnumCopyPixelOperation.W2I_CopyPixelOperation(copyPixelOperation));
        }

        public void ResetTransform()
        {
            this.internalObject.ResetTransform();
        }

        public void MultiplyTransform(IMatrix matrix)
        {
            ClMatrix m = matrix as ClMatrix;
            this.internalObject.MultiplyTransform(m.NativeObject);
        }

        public void MultiplyTransform(IMatrix matrix, MatrixOrder order)
        {
            ClMatrix m = matrix as ClMatrix;
            this.internalObject.MultiplyTransform(m.NativeObject,EnumMatrixOrder.W2I_MatrixOrder(order));
        }

        public void TranslateTransform(float dx, float dy, MatrixOrder order)
        {
            this.internalObject.TranslateTransform(dx,dy,EnumMatrixOrder.W2I_MatrixOrder(order));
        }

        public void ScaleTransform(float sx, float sy)
        {
            this.internalObject.ScaleTransform(sx,sy);
        }

        public void ScaleTransform(float sx, float sy, MatrixOrder order)
        {
            this.internalObject.ScaleTransform(sx,sy,EnumMatrixOrder.W2I_MatrixOrder(order));
        }

        public void RotateTransform(float angle)
        {
            this.internalObject.RotateTransform(angle);
        }

        public void RotateTransform(float angle, MatrixOrder order)
        {
            this.internalObject.RotateTransform(angle,EnumMatrixOrder.W2I_MatrixOrder(order));
        }

        public void TransformPoints(CoordinateSpace destSpace, CoordinateSpace srcSpace, IPointF[] pts)
        {
            System.Drawing.PointF [] ps = IPointF.ToNativeArray(pts);
            this.internalObject.TransformPoints(EnumCoordinateSpace.W2I_CoordinateSpace(destSpace),EnumCoordinateSpace.W2I_CoordinateSpace(srcSpace),ps);
            for( int i = 0 ; i < ps.Length ; i ++ )
                pts[i] = new ClPointF(ps[i]);
        }

        public void TransformPoints(CoordinateSpace destSpace, CoordinateSpace srcSpace, IPoint[] pts)
        {
            System.Drawing.Point [] ps = ClPoint . ToNativeArray(pts);
            this.internalObject.TransformPoints(EnumCoordinateSpace.W2I_CoordinateSpace(destSpace),EnumCoordinateSpace.W2I_CoordinateSpace(srcSpace),ps);
            for( int i = 0 ; i < ps.Length ; i ++ )
                pts[i] = new ClPoint(ps[i]);
        }

        public void DrawLine(IPen pen, float x1, float y1, float x2, float y2)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawLine(p.NativeObject,x1,y1,x2,y2);
        }

        public void DrawLine(IPen pen, IPointF pt1, IPointF pt2)
        {
            ClPen p = pen as ClPen;
            ClPointF p1 = pt1 as ClPointF;
            ClPointF p2 = pt2 as ClPointF;
            this.internalObject.DrawLine(p.NativeObject,p1.NativeObject,p2.NativeObject);
        }

        public void DrawLines(IPen pen, IPointF[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawLines(p.NativeObject,ps);
        }

        public void DrawLine(IPen pen, IPoint pt1, IPoint pt2)
        {
            ClPen p = pen as ClPen;
            ClPoint p1 = pt1 as ClPoint;
            ClPoint p2 = pt2 as ClPoint;
            this.internalObject.DrawLine(p.NativeObject,p1.NativeObject,p2.NativeObject);
        }

        public void DrawLines(IPen pen, IPoint[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawLines(p.NativeObject,ps);
        }

        public void DrawArc(IPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawArc(p.NativeObject,x,y,width,height,startAngle,sweepAngle);
        }

        public void DrawArc(IPen pen, IRectangleF rect, float startAngle, float sweepAngle)
        {
            ClPen p = pen as ClPen;
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.DrawArc(p.NativeObject,r.NativeObject,startAngle,sweepAngle);
        }

        public void DrawArc(IPen pen, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawArc(p.NativeObject,x,y,width,height,startAngle,sweepAngle);
        }

        public void DrawArc(IPen pen, IRectangle rect, float startAngle, float sweepAngle)
        {
            ClPen p = pen as ClPen;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawArc(p.NativeObject,r.NativeObject,startAngle,sweepAngle);
        }

        public void DrawBezier(IPen pen, float x1, float y1, float x2, float y2, float x3, float y3, float x4, float y4)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawBezier(p.NativeObject,x1,y1,x2,y2,x3,y3,x4,y4);
        }

        public void DrawBezier(IPen pen, IPointF pt1, IPointF pt2, IPointF pt3, IPointF pt4)
        {
            ClPen p = pen as ClPen;
            ClPointF p1 = pt1 as ClPointF;
            ClPointF p2 = pt2 as ClPointF;
            ClPointF p3 = pt3 as ClPointF;
            ClPointF p4 = pt4 as ClPointF;
            this.internalObject.DrawBezier(p.NativeObject,p1.NativeObject,p2.NativeObject,p3.NativeObject,p4.NativeObject);
        }

        public void DrawBeziers(IPen pen, IPointF[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawBeziers(p.NativeObject,ps);
        }

        public void DrawBezier(IPen pen, IPoint pt1, IPoint pt2, IPoint pt3, IPoint pt4)
        {
            ClPen p = pen as ClPen;
            ClPoint p1 = pt1 as ClPoint;
            ClPoint p2 = pt2 as ClPoint;
            ClPoint p3 = pt3 as ClPoint;
            ClPoint p4 = pt4 as ClPoint;
            this.internalObject.DrawBezier(p.NativeObject,p1.NativeObject,p2.NativeObject,p3.NativeObject,p4.NativeObject);
        }

        public void DrawBeziers(IPen pen, IPoint[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawBeziers(p.NativeObject,ps);
        }

        public void DrawRectangle(IPen pen, float x, float y, float width, float height)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawRectangle(p.NativeObject,x,y,width,height);
        }

        public void DrawRectangles(IPen pen, IRectangleF[] rects)
        {
            ClPen p = pen as ClPen;
            System.Drawing.RectangleF [] rs = ClRectangleF.ToNativeArray(rects);
            this.internalObject.DrawRectangles(p.NativeObject,rs);
        }

        public void DrawRectangles(IPen pen, IRectangle[] rects)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Rectangle [] rs = ClRectangle.ToNativeArray(rects);
            this.internalObject.DrawRectangles(p.NativeObject,rs);
        }

        public void DrawEllipse(IPen pen, IRectangleF rect)
        {
            ClPen p = pen as ClPen;
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.DrawEllipse(p.NativeObject,r.NativeObject);
        }

        public void DrawEllipse(IPen pen, float x, float y, float width, float height)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawEllipse(p.NativeObject,x,y,width,height);
        }

        public void DrawEllipse(IPen pen, IRectangle rect)
        {
            ClPen p = pen as ClPen;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawEllipse(p.NativeObject,r.NativeObject);
        }

        public void DrawEllipse(IPen pen, int x, int y, int width, int height)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawEllipse(p.NativeObject,x,y,width,height);
        }

        public void DrawPie(IPen pen, IRectangleF rect, float startAngle, float sweepAngle)
        {
            ClPen p = pen as ClPen;
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.DrawPie(p.NativeObject,r.NativeObject,startAngle,sweepAngle);
        }

        public void DrawPie(IPen pen, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawPie(p.NativeObject,x,y,width,height,startAngle,sweepAngle);
        }

        public void DrawPie(IPen pen, IRectangle rect, float startAngle, float sweepAngle)
        {
            ClPen p = pen as ClPen;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawPie(p.NativeObject,r.NativeObject,startAngle,sweepAngle);
        }

        public void DrawPie(IPen pen, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            ClPen p = pen as ClPen;
            this.internalObject.DrawPie(p.NativeObject,x,y,width,height,startAngle,sweepAngle);
        }

        public void DrawPolygon(IPen pen, IPointF[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawPolygon(p.NativeObject,ps);
        }

        public void DrawPolygon(IPen pen, IPoint[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawPolygon(p.NativeObject,ps);
        }

        public void DrawPath(IPen pen, IGraphicsPath path)
        {
            ClPen p = pen as ClPen;
            ClGraphicsPath gp = path as ClGraphicsPath;
            this.internalObject.DrawPath(p.NativeObject,gp.NativeObject);
        }

        public void DrawCurve(IPen pen, IPointF[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps);
        }

        public void DrawCurve(IPen pen, IPointF[] points, float tension)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps,tension);
        }

        public void DrawCurve(IPen pen, IPointF[] points, int offset, int numberOfSegments)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps,offset,numberOfSegments);
        }

        public void DrawCurve(IPen pen, IPointF[] points, int offset, int numberOfSegments, float tension)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps,offset,numberOfSegments,tension);
        }

        public void DrawCurve(IPen pen, IPoint[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps);
        }

        public void DrawCurve(IPen pen, IPoint[] points, float tension)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps,tension);
        }

        public void DrawCurve(IPen pen, IPoint[] points, int offset, int numberOfSegments, float tension)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawCurve(p.NativeObject,ps,offset,numberOfSegments,tension);
        }

        public void DrawClosedCurve(IPen pen, IPointF[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawClosedCurve(p.NativeObject,ps);
        }

        public void DrawClosedCurve(IPen pen, IPointF[] points, float tension, FillMode fillmode)
        {
            ClPen p = pen as ClPen;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.DrawClosedCurve(p.NativeObject,ps,tension,EnumFillMode.W2I_FillMode(fillmode));
        }

        public void DrawClosedCurve(IPen pen, IPoint[] points)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawClosedCurve(p.NativeObject,ps);
        }

        public void DrawClosedCurve(IPen pen, IPoint[] points, float tension, FillMode fillmode)
        {
            ClPen p = pen as ClPen;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.DrawClosedCurve(p.NativeObject,ps,tension,EnumFillMode.W2I_FillMode(fillmode));
        }

        public void FillRectangle(IBrush brush, IRectangleF rect)
        {
            ClBrush b = brush as ClBrush;
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.FillRectangle(b.NativeObject,r.NativeObject);
        }

        public void FillRectangle(IBrush brush, float x, float y, float width, float height)
        {
            ClBrush b = brush as ClBrush;
            this.internalObject.FillRectangle(b.NativeObject,x,y,width,height);
        }

        public void FillRectangle(IBrush brush, int x, int y, int width, int height)
        {
            ClBrush b = brush as ClBrush;
            this.internalObject.FillRectangle(b.NativeObject,x,y,width,height);
        }

        public void FillRectangles(IBrush brush, IRectangleF[] rects)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.RectangleF [] rs = ClRectangleF.ToNativeArray(rects);
            this.internalObject.FillRectangles(b.NativeObject,rs);
        }

        public void FillRectangles(IBrush brush, IRectangle[] rects)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.Rectangle [] rs = ClRectangle.ToNativeArray(rects);
            this.internalObject.FillRectangles(b.NativeObject,rs);
        }

        public void FillPolygon(IBrush brush, IPointF[] points)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.FillPolygon(b.NativeObject,ps);
        }

        public void FillPolygon(IBrush brush, IPointF[] points, FillMode fillMode)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.FillPolygon(b.NativeObject,ps,EnumFillMode.W2I_FillMode(fillMode));
        }

        public void FillPolygon(IBrush brush, IPoint[] points, FillMode fillMode)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.FillPolygon(b.NativeObject,ps,EnumFillMode.W2I_FillMode(fillMode));
        }

        public void FillEllipse(IBrush brush, IRectangleF rect)
        {
            ClBrush b = brush as ClBrush;
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.FillEllipse(b.NativeObject,r.NativeObject);
        }

        public void FillEllipse(IBrush brush, float x, float y, float width, float height)
        {
            ClBrush b = brush as ClBrush;
            this.internalObject.FillEllipse(b.NativeObject,x,y,width,height);
        }

        public void FillEllipse(IBrush brush, IRectangle rect)
        {
            ClBrush b = brush as ClBrush;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.FillEllipse(b.NativeObject,r.NativeObject);
        }

        public void FillEllipse(IBrush brush, int x, int y, int width, int height)
        {
            ClBrush b = brush as ClBrush;
            this.internalObject.FillEllipse(b.NativeObject,x,y,width,height);
        }

        public void FillPie(IBrush brush, IRectangle rect, float startAngle, float sweepAngle)
        {
            ClBrush b = brush as ClBrush;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.FillPie(b.NativeObject,r.NativeObject,startAngle,sweepAngle);
        }

        public void FillPie(IBrush brush, float x, float y, float width, float height, float startAngle, float sweepAngle)
        {
            ClBrush b = brush as ClBrush;
            this.internalObject.FillPie(b.NativeObject,x,y,width,height,startAngle,sweepAngle);
        }
        public void FillPie(IBrush brush, int x, int y, int width, int height, int startAngle, int sweepAngle)
        {
            ClBrush b = brush as ClBrush;
            this.internalObject.FillPie(b.NativeObject,x,y,width,height,startAngle,sweepAngle);
        }

        public void FillPath(IBrush brush, IGraphicsPath path)
        {
            ClBrush b = brush as ClBrush;
            ClGraphicsPath gp = path as ClGraphicsPath;
            this.internalObject.FillPath(b.NativeObject,gp.NativeObject);
        }

        public void FillClosedCurve(IBrush brush, IPointF[] points)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.FillClosedCurve(b.NativeObject,ps);
        }

        public void FillClosedCurve(IBrush brush, IPointF[] points, FillMode fillmode)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.FillClosedCurve(b.NativeObject,ps,EnumFillMode.W2I_FillMode(fillmode));

        }

        public void FillClosedCurve(IBrush brush, IPointF[] points, FillMode fillmode, float tension)
        {
            ClBrush b = brush as ClBrush;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(points);
            this.internalObject.FillClosedCurve(b.NativeObject,ps,EnumFillMode.W2I_FillMode(fillmode),tension);
        }

        public void FillClosedCurve(IBrush br, IPoint[] points)
        {
            ClBrush b  = br as ClBrush;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.FillClosedCurve(b.NativeObject,ps);
        }

        public void FillClosedCurve(IBrush brush, IPoint[] points, FillMode fillmode)
        {
            ClBrush b  = brush as ClBrush;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.FillClosedCurve(b.NativeObject,ps,EnumFillMode.W2I_FillMode(fillmode));
        }

        public void FillClosedCurve(IBrush brush, IPoint[] points, FillMode fillmode, float tension)
        {
            ClBrush b  = brush as ClBrush;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(points);
            this.internalObject.FillClosedCurve(b.NativeObject,ps,EnumFillMode.W2I_FillMode(fillmode),tension);
        }

        public void FillRegion(IBrush brush, IRegion region)
        {
            ClBrush b = brush as ClBrush;
            ClRegion r = region as ClRegion;
            this.internalObject.FillRegion(b.NativeObject,r.NativeObject);
        }

        public void DrawString(string s, IFont font, IBrush brush, float x, float y)
        {
            ClBrush b = brush as ClBrush;
            ClFont f = font as ClFont;
            this.internalObject.DrawString(s,f.NativeObject,b.NativeObject,x,y);
        }

        public void DrawString(string s, IFont font, IBrush brush, IPointF point)
        {
            ClBrush b = brush as ClBrush;
            ClFont f = font as ClFont;
            ClPointF p = point as ClPointF;
            this.internalObject.DrawString(s,f.NativeObject,b.NativeObject,p.NativeObject);
        }

        public void DrawString(string s, IFont font, IBrush brush, float x, float y, IStringFormat format)
        {
            ClBrush b = brush as ClBrush;
            ClFont f = font as ClFont;
            ClStringFormat sf = format as ClStringFormat;
            this.internalObject.DrawString(s,f.NativeObject,b.NativeObject,x,y,sf.NativeObject);
        }

        public void DrawString(string s, IFont font, IBrush brush, IPointF point, IStringFormat format)
        {
            ClBrush b = brush as ClBrush;
            ClFont f = font as ClFont;
            ClStringFormat sf = format as ClStringFormat;
            ClPointF p = point as ClPointF;
            this.internalObject.DrawString(s,f.NativeObject,b.NativeObject,p.NativeObject,sf.NativeObject);
        }

        public void DrawString(string s, IFont font, IBrush brush, IRectangleF layoutRectangle)
        {
            ClBrush b = brush as ClBrush;
            ClFont f = font as ClFont;
            ClRectangleF rect = layoutRectangle as ClRectangleF;
            this.internalObject.DrawString(s,f.NativeObject,b.NativeObject,rect.NativeObject);
        }

        public ISizeF MeasureString(string text, IFont font, ISizeF layoutArea, IStringFormat stringFormat, out int charactersFitted, out int linesFilled)
        {
            ClFont f = font as ClFont;
            ClStringFormat s = stringFormat as ClStringFormat;
            ClSizeF l = layoutArea as ClSizeF;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject,l.NativeObject,s.NativeObject,out charactersFitted,out linesFilled));
        }

        public ISizeF MeasureString(string text, IFont font, IPointF origin, IStringFormat stringFormat)
        {
            ClFont f = font as ClFont;
            ClStringFormat s = stringFormat as ClStringFormat;
            ClPointF p = origin as ClPointF;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject,p.NativeObject,s.NativeObject));
        }

        public ISizeF MeasureString(string text, IFont font, ISizeF layoutArea)
        {
            ClFont f = font as ClFont;
            ClSizeF l = layoutArea as ClSizeF;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject,l.NativeObject));
        }

        public ISizeF MeasureString(string text, IFont font, int width)
        {
            ClFont f = font as ClFont;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject,width));
        }

        public ISizeF MeasureString(string text, IFont font, int width, IStringFormat format)
        {
            ClFont f = font as ClFont;
            ClStringFormat s = format as ClStringFormat;
            return new ClSizeF(this.internalObject.MeasureString(text,f.NativeObject,width,s.NativeObject));
        }

        public IRegion[] MeasureCharacterRanges(string text, IFont font, IRectangleF layoutRect, IStringFormat stringFormat)
        {
            ClFont f = font as ClFont;
            ClStringFormat s = stringFormat as ClStringFormat;
            ClRectangleF r = layoutRect as ClRectangleF;
            System.Drawing.Region [] rgs = this.internalObject.MeasureCharacterRanges(text,f.NativeObject,r.NativeObject,s.NativeObject);
            ClRegion [] ret = new ClRegion [rgs.Length] ;
            for( int i = 0 ; i < rgs.Length ; i ++ )
                ret[i] = new ClRegion(rgs[i]);
            return ret ;
        }

        public void DrawIcon(IIcon icon, int x, int y)
        {
            ClIcon i = icon as ClIcon;
            this.internalObject.DrawIcon(i.NativeObject,x,y);
        }

        public void DrawIcon(IIcon icon, IRectangle targetRect)
        {
            ClIcon i = icon as ClIcon;
            ClRectangle r = targetRect as ClRectangle;
            this.internalObject.DrawIcon(i.NativeObject,r.NativeObject);
        }

        public void DrawIconUnstretched(IIcon icon, IRectangle targetRect)
        {
            ClIcon i = icon as ClIcon;
            ClRectangle r = targetRect as ClRectangle;
            this.internalObject.DrawIconUnstretched(i.NativeObject,r.NativeObject);
        }

        public void DrawImage(IImage image, IPointF point)
        {
            ClImage img = image as ClImage;
            ClPointF p = point as ClPointF;
            this.internalObject.DrawImage(img.NativeObject,p.NativeObject);
        }

        public void DrawImage(IImage image, float x, float y)
        {
            ClImage img = image as ClImage;
            this.internalObject.DrawImage(img.NativeObject,x,y);
        }

        public void DrawImage(IImage image, IRectangleF rect)
        {
            ClImage img = image as ClImage;
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject);
        }

        public void DrawImage(IImage image, float x, float y, float width, float height)
        {
            ClImage img = image as ClImage;
            this.internalObject.DrawImage(img.NativeObject,x,y,width,height);
        }

        public void DrawImage(IImage image, IPoint point)
        {
            ClImage img = image as ClImage;
            ClPoint p = point as ClPoint;
            this.internalObject.DrawImage(img.NativeObject,p.NativeObject);
        }

        public void DrawImage(IImage image, int x, int y)
        {
            ClImage img = image as ClImage;
            this.internalObject.DrawImage(img.NativeObject,x,y);
        }

        public void DrawImage(IImage image, int x, int y, int width, int height)
        {
            ClImage img = image as ClImage;
            this.internalObject.DrawImage(img.NativeObject,x,y,width,height);
        }

        public void DrawImageUnscaled(IImage image, IPoint point)
        {
            ClImage img = image as ClImage;
            ClPoint p = point as ClPoint;
            this.internalObject.DrawImageUnscaled(img.NativeObject,p.NativeObject);
        }

        public void DrawImageUnscaled(IImage image, int x, int y)
        {
            ClImage img = image as ClImage;
            this.internalObject.DrawImageUnscaled(img.NativeObject,x,y);
        }

        public void DrawImageUnscaled(IImage image, IRectangle rect)
        {
            ClImage img = image as ClImage;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawImageUnscaled(img.NativeObject,r.NativeObject);
        }

        public void DrawImageUnscaled(IImage image, int x, int y, int width, int height)
        {
            ClImage img = image as ClImage;
            this.internalObject.DrawImageUnscaled(img.NativeObject,x,y,width,height);
        }

        public void DrawImageUnscaledAndClipped(IImage image, IRectangle rect)
        {
            ClImage img = image as ClImage;
            ClRectangle r = rect as ClRectangle;
            this.internalObject.DrawImageUnscaledAndClipped(img.NativeObject,r.NativeObject);
        }

        public void DrawImage(IImage image, IPointF[] destPoints)
        {
            ClImage img = image as ClImage;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(destPoints);
            this.internalObject.DrawImage(img.NativeObject,ps);
        }

        public void DrawImage(IImage image, IPoint[] destPoints)
        {
            ClImage img = image as ClImage;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(destPoints);
            this.internalObject.DrawImage(img.NativeObject,ps);
        }

        public void DrawImage(IImage image, float x, float y, IRectangleF srcRect, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangleF r = srcRect as ClRectangleF;
            this.internalObject.DrawImage(img.NativeObject,x,y,r.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, int x, int y, IRectangle srcRect, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangle r = srcRect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,x,y,r.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, IRectangleF destRect, IRectangleF srcRect, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangleF r = destRect as ClRectangleF;
            ClRectangleF r2 = srcRect as ClRectangleF;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject,r2.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, IRectangle destRect, IRectangle srcRect, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangle r = destRect as ClRectangle;
            ClRectangle r2 = srcRect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject,r2.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, IPointF[] destPoints, IRectangleF srcRect, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangleF r = srcRect as ClRectangleF;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(destPoints);
            this.internalObject.DrawImage(img.NativeObject,ps,r.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, IPointF[] destPoints, IRectangleF srcRect, GraphicsUnit srcUnit, IImageAttributes imageAttr)
        {
            ClImage img = image as ClImage;
            ClImageAttributes attrs = imageAttr as ClImageAttributes;
            ClRectangleF r = srcRect as ClRectangleF;
            System.Drawing.PointF [] ps = ClPointF.ToNativeArray(destPoints);
            this.internalObject.DrawImage(img.NativeObject,ps,r.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit),attrs.NativeObject);
        }

        public void DrawImage(IImage image, IPoint[] destPoints, IRectangle srcRect, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangle r = srcRect as ClRectangle;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(destPoints);
            this.internalObject.DrawImage(img.NativeObject,ps,r.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, IPoint[] destPoints, IRectangle srcRect, GraphicsUnit srcUnit, IImageAttributes imageAttr)
        {
            ClImage img = image as ClImage;
            ClImageAttributes attrs = imageAttr as ClImageAttributes;
            ClRectangle r = srcRect as ClRectangle;
            System.Drawing.Point [] ps = ClPoint.ToNativeArray(destPoints);
            this.internalObject.DrawImage(img.NativeObject,ps,r.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit),attrs.NativeObject);
        }

        public void DrawImage(IImage image, IRectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit)
        {
            ClImage img = image as ClImage;
            ClRectangle r = destRect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject,srcX,srcY,srcWidth,srcHeight,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
        }

        public void DrawImage(IImage image, IRectangle destRect, float srcX, float srcY, float srcWidth, float srcHeight, GraphicsUnit srcUnit, IImageAttributes imageAttrs)
        {
            ClImage img = image as ClImage;
            ClImageAttributes attrs = imageAttrs as ClImageAttributes;
            ClRectangle r = destRect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject,srcX,srcY,srcWidth,srcHeight,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit),attrs.NativeObject);
        }

        public void DrawImage(IImage image, IRectangle destRect, int srcX, int srcY, int srcWidth, int srcHeight, GraphicsUnit srcUnit)
        {
             ClImage img = image as ClImage;
            ClRectangle r = destRect as ClRectangle;
            this.internalObject.DrawImage(img.NativeObject,r.NativeObject,srcX,srcY,srcWidth,srcHeight,EnumGraphicsUnit.W2I_GraphicsUnit(srcUnit));
           
        }

        public void SetClip(ISurface surf)
        {
            Surface s = surf as Surface;
            this.internalObject.SetClip(s.NativeObject);
        }

        public void SetClip(ISurface surf, CombineMode combineMode)
        {
            Surface s = surf as Surface;
            this.internalObject.SetClip(s.NativeObject,EnumCombineMode.W2I_CombineMode(combineMode));
        }

        public void SetClip(IRectangle rect, CombineMode combineMode)
        {
            ClRectangle r = rect as ClRectangle;
            this.internalObject.SetClip(r.NativeObject,EnumCombineMode.W2I_CombineMode(combineMode));
      
        }

        public void SetClip(IRectangleF rect)
        {
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.SetClip(r.NativeObject);
        }

        public void SetClip(IRectangleF rect, CombineMode combineMode)
        {
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.SetClip(r.NativeObject,EnumCombineMode.W2I_CombineMode(combineMode));
        }

        public void SetClip(IGraphicsPath path)
        {
            ClGraphicsPath gp = path as ClGraphicsPath;
            this.internalObject.SetClip(gp.NativeObject);
        }

        public void SetClip(IGraphicsPath path, CombineMode combineMode)
        {
            ClGraphicsPath gp = path as ClGraphicsPath;
            this.internalObject.SetClip(gp.NativeObject,EnumCombineMode.W2I_CombineMode(combineMode));
        }

        public void SetClip(IRegion region, CombineMode combineMode)
        {
            ClRegion r = region as ClRegion;
            this.internalObject.SetClip(r.NativeObject,EnumCombineMode.W2I_CombineMode(combineMode));

        }

        public void IntersectClip(IRectangle rect)
        {
            ClRectangle r = rect as ClRectangle;
            this.internalObject.IntersectClip(r.NativeObject);
        }

        public void IntersectClip(IRectangleF rect)
        {
            ClRectangleF r = rect as ClRectangleF;
            this.internalObject.IntersectClip(r.NativeObject);
        }

        public void IntersectClip(IRegion region)
        {
            ClRegion r = region as ClRegion;
            this.internalObject.IntersectClip(r.NativeObject);
        }

        public void ExcludeClip(IRectangle rect)
        {
            ClRectangle r = rect as ClRectangle;
            this.internalObject.ExcludeClip(r.NativeObject);
        }

        public void ExcludeClip(IRegion region)
        {
            ClRegion r = region as ClRegion;
            this.internalObject.ExcludeClip(r.NativeObject);
        }

        public void ResetClip()
        {
            this.internalObject.ResetClip();
        }

        public void TranslateClip(float dx, float dy)
        {
            this.internalObject.TranslateClip(dx,dy);
        }

        public void TranslateClip(int dx, int dy)
        {
            this.internalObject.TranslateClip(dx,dy);
        }

        public bool IsVisible(int x, int y)
        {
            return this.internalObject.IsVisible(x,y);
        }

        public bool IsVisible(IPoint point)
        {
            ClPoint p = point as ClPoint;
            return this.internalObject.IsVisible(p.NativeObject);
        }

        public bool IsVisible(float x, float y)
        {
            return this.internalObject.IsVisible(x,y);
        }

        public bool IsVisible(IPointF point)
        {
            ClPointF p = point as ClPointF;
            return this.internalObject.IsVisible(p.NativeObject);
        }

        public bool IsVisible(int x, int y, int width, int height)
        {
            return this.internalObject.IsVisible(x,y,width,height);
        }

        public bool IsVisible(IRectangle rect)
        {
            ClRectangle r = rect as ClRectangle;
            return this.internalObject.IsVisible(r.NativeObject);
        }

        public bool IsVisible(float x, float y, float width, float height)
        {
            return this.internalObject.IsVisible(x,y,width,height);
        }

        public bool IsVisible(IRectangleF rect)
        {
            ClRectangleF r = rect as ClRectangleF;
            return this.internalObject.IsVisible(r.NativeObject);
        }

        public IGraphicsContainer BeginContainer(IRectangleF dstrect, IRectangleF srcrect, GraphicsUnit unit)
        {
            ClRectangleF r = dstrect as ClRectangleF;
            ClRectangleF r2 = srcrect as ClRectangleF;
            return new ClGraphicsContainer(this.internalObject.BeginContainer(r.NativeObject,r2.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(unit)));
        }

        public IGraphicsContainer BeginContainer()
        {
            return new ClGraphicsContainer(this.internalObject.BeginContainer());
        }

        public void EndContainer(IGraphicsContainer container)
        {
            ClGraphicsContainer c = container as ClGraphicsContainer;
            this.internalObject.EndContainer(c.NativeObject);
        }

        public IGraphicsContainer BeginContainer(IRectangle dstrect, IRectangle srcrect, GraphicsUnit unit)
        {
            ClRectangle r = dstrect as ClRectangle;
            ClRectangle r2 = srcrect as ClRectangle;
            return new ClGraphicsContainer(this.internalObject.BeginContainer(r.NativeObject,r2.NativeObject,EnumGraphicsUnit.W2I_GraphicsUnit(unit)));
        }

        #endregion
    }
}
