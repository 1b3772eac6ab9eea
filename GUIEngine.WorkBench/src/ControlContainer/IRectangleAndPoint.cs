namespace GUIEngine.WorkBench.ControlContainer
{
	using GUIEngine.WorkBench.DocumentContainer;

	/// <summary>
	/// Manages a rectangle of 2D coordinates.
	/// </summary>
	public abstract class IRectangle
	{
		/// <summary>
		/// The native object of the concrete class.
		/// </summary>
		internal System.Drawing.Rectangle internalObject;
		/// <summary>Gets the internal object stored by the rectangle.</summary>
		public object InternalObject {get{return this.internalObject;}}
		/// <summary>Gets or sets the coordinates of the upper-left corner of this Rectangle.</summary>
		public abstract IPoint Location {get; set;}
		/// <summary>Gets or sets the size of this Rectangle.</summary>
		public abstract ISize Size {get; set;}
		/// <summary>Gets or sets the x-coordinate of the upper-left corner of this Rectangle.</summary>
		public abstract int X {get; set;}
		/// <summary>Gets or sets the y-coordinate of the upper-left corner of this Rectangle.</summary>
		public abstract int Y {get; set;}
		/// <summary>Gets or sets the width of the Rectangle.</summary>
		public abstract int Width {get; set;}
		/// <summary>Gets or sets the height of the Rectangle.</summary>
		public abstract int Height {get; set;}
		/// <summary>Gets the x-coordinate of the left edge of this Rectangle.</summary>
		public abstract int Left {get;}
		/// <summary>Gets the y-coordinate of the top edge of this Rectangle structure. </summary>
		public abstract int Top {get;}
		/// <summary>Gets the x-coordinate that is the sum of the X and Width property values of this 
		/// Rectangle structure.</summary>
		public abstract int Right{get;}
		/// <summary>Gets the y-coordinate that is the sum of the Y and Height property values of this 
		/// Rectangle structure.</summary>
		public abstract int Bottom{get;}
		/// <summary>Gets a value indicating whether this Rectangle has a Width and Height of 0 and a 
		/// Location of (0, 0).</summary>
		public abstract bool IsEmpty{get;}

		/// <summary>Determines if the specified point is contained within this Rectangle structure.</summary>
		/// <param name="pt">The IPoint to test.</param>
		public abstract bool Contains(IPoint pt);
		/// <summary>Enlarges this Rectangle by the specified amount.</summary>
		/// <param name="width">The amount to inflate this Rectangle horizontally.</param>
		/// <param name="height">The amount to inflate this Rectangle vertically.</param>
		public abstract void Inflate(int width, int height);
		/// <summary>Tests whether obj is a IRectangle with the same location and size as this Rectangle.</summary>
		/// <param name="obj">The object to test.</param>
		public abstract override bool Equals(object obj);
		/// <summary> Creates a rectangle with the specified location and size.</summary>
		/// <param name="left">The x and y coordinates of the upper-left corner of the rectangle.</param>
		/// <param name="top">The x and y coordinates of the upper-right corner of the rectangle.</param>
		/// <param name="right">The x and y coordinates of the lower-left corner of the rectangle.</param>
		/// <param name="bottom">The x and y coordinates of the lower-right corner of the rectangle.</param>
		public static IRectangle FromLTRB(int left, int top, int right, int bottom)
		{
			return new ClRectangle(System.Drawing.Rectangle.FromLTRB(left, top, right, bottom));
		}
		/// <summary> Decreases or increases the size of a rectangle by a specified amount. The size is changed by adding the width and height of the specified Size to the width and height of the rectangle.</summary>
		/// <param name="rect">The Rectangle with which to work.</param>
		/// <param name="x">The width within which to center the adjusted rectangle. </param>
		/// <param name="y">The height within which to center the adjusted rectangle. </param>
		public static IRectangle Inflate(IRectangle rect, int x, int y)
		{
			return new ClRectangle(System.Drawing.Rectangle.Inflate(((ClRectangle)rect).NativeObject, x, y));
		}
		/// <summary>Returns a hash code for this Rectangle structure.</summary>
		public override int GetHashCode()
		{
			return this.internalObject.GetHashCode();
		}
		/// <summary>Creates a Rectangle structure that contains the union of two Rectangle structures.</summary>
		/// <param name="a">A rectangle to union.</param>
		/// <param name="b">A rectangle to union.</param>
		public static ClRectangle Union(IRectangle a, IRectangle b)
		{
			System.Drawing.Rectangle obj = System.Drawing.Rectangle.Union(((ClRectangle)a).NativeObject, ((ClRectangle)b).NativeObject);
			return new ClRectangle(obj);
		}
		/// <summary>Determines if the specfied point is contained within within the rectangle defined by this Rectangle structure.</summary>
		/// <param name="x">The x-coordinate of the point to test.</param>
		/// <param name="y">The y-coordinate of the point to test.</param>
		public abstract bool Contains(int x, int y);
		/// <summary>Determines if all of the specified rectangle is contained within the rectangle defined by this rectangle structure.</summary>
		/// <param name="rect">The IRectangle to test.</param>
		public abstract bool Contains(IRectangle rect);
		/// <summary>Decreases or increases the size of a rectangle by a specified amount. The size is changed by adding the width and height of the specified Size to the width and height of the rectangle.</summary>
		/// <param name="size">The amount to inflate this Rectangle.</param>
		public abstract void Inflate(ISize size);
		/// <summary>Intersects this Rectangle with the specified Rectangle.</summary>
		/// <param name="rect">The Rectangle with which to intersect.</param>
		public abstract void Intersect(IRectangle rect);
		/// <summary>Determines if the rectangle defined this Rectangle structure intersects the rectangle defined this Rectangle structure.</summary>
		/// <param name="rect">The IRectangle to test.</param>
		public abstract bool IntersectsWith(IRectangle rect);
		/// <summary>Adjusts the location of this Rectangle by the specified amount.</summary>
		/// <param name="pos">Amount to offset the rectangle.</param>
		public abstract void Offset(IPoint pos);
		/// <summary>Adjusts the location of this Rectangle by the specified amount.</summary>
		/// <param name="x">Amount to offset the location horizontally.</param>
		/// <param name="y">Amount to offset the location vertically.</param>
		public abstract void Offset(int x, int y);
		/// <summary>Creates a Rectangle structure that represents the intersection of two rectangles. If there is no intersection, an empty Rectangle is returned.</summary>
		/// <param name="a">A rectangle to intersect.</param>
		/// <param name="b">A rectangle to intersect.</param>
		public static ClRectangle Intersect(IRectangle a, IRectangle b)
		{
			System.Drawing.Rectangle obj = System.Drawing.Rectangle.Intersect(((ClRectangle)a).NativeObject, ((ClRectangle)b).NativeObject);
			return new ClRectangle(obj);
		}
		/// <summary>Represents the Empty rectangle.</summary>
		public static IRectangle Empty{get{return new ClRectangle(System.Drawing.Rectangle.Empty);}}
		/// <summary>Tests whether two Rectangle structures have equal location and size.</summary>
		/// <param name="left">The Rectangle structure that is to the left of the equality operator.</param>
		/// <param name="right">The rectangle that is to the right of the equality operator. </param>
		public static bool operator ==(IRectangle left, IRectangle right)
		{
			if(object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
				return object.ReferenceEquals(left, right);
			ClRectangle leftRect = (ClRectangle)left;
			ClRectangle rightRect = (ClRectangle)right; 
			System.Drawing.Rectangle leftValue = leftRect.NativeObject;
			System.Drawing.Rectangle rightValue = rightRect.NativeObject;
			return leftValue == rightValue;
		}
		/// <summary>Tests whether two Rectangle structures have different location and size.</summary>
		/// <param name="left">The Rectangle structure that is to the left of the equality operator.</param>
		/// <param name="right">The Rectangle structure that is to the right of the equality operator.</param>
		public static bool operator !=(IRectangle left, IRectangle right)
		{
			if(object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
				return !object.ReferenceEquals(left, right);
			ClRectangle leftRect = (ClRectangle)left;
			ClRectangle rightRect = (ClRectangle)right;
			System.Drawing.Rectangle leftValue = leftRect.NativeObject;
			System.Drawing.Rectangle rightValue = rightRect.NativeObject;
			return leftValue != rightValue;
		}
		/// <summary>Converts the specified RectangleF structure to a Rectangle structure by rounding the values of the RectangleF structure to the next higher integer values.</summary>
		/// <param name="value">The RectangleF structure to convert.</param>
		public static ClRectangle Ceiling(IRectangleF value)
		{
			return new ClRectangle(System.Drawing.Rectangle.Ceiling(((ClRectangleF)value).NativeObject));
		}
		/// <summary>Converts the specified RectangleF structure to a Rectangle structure by truncating the values of the RectangleF structure to the next lower integer values. </summary>
		/// <param name="value">The RectangleF structure to convert. </param>
		public static ClRectangle Truncate(IRectangleF value)
		{
			return new ClRectangle(System.Drawing.Rectangle.Truncate(((ClRectangleF)value).NativeObject));	
		}
		/// <summary>Converts the specified RectangleF structure to a Rectangle structure by rounding the values of the RectangleF structure to the nearest integer values.</summary>
		/// <param name="value">The RectangleF structure to convert.</param>
		public static IRectangle Round(IRectangleF value)
		{
			return new ClRectangle(System.Drawing.Rectangle.Round(((ClRectangleF)value).NativeObject));	
		}
	}
	/// <summary>
	/// Represents an ordered pair of x and y coordinates that defines a point in a two-dimensional plane.  
	/// </summary>
	public abstract class IPoint
	{
		/// <summary>The native object of the concrete class.</summary>
		internal System.Drawing.Point internalObject;
		/// <summary>Tests whether obj is a IPoint with the same location as this IPoint.</summary>
		/// <param name="obj">The object to test.</param>
		public abstract override bool Equals(object obj);
		/// <summary>Translates this point by the specified amount.</summary>
		/// <param name="dx">The amount to offset the x-coordinate.</param>
		/// <param name="dy">The amount to offset the y-coordinate.</param>
		public abstract void Offset(int dx, int dy);
		/// <summary>Translates this point by the specified amount.</summary>
		/// <param name="p">The point used offset this IPoint.</param>
		public abstract void Offset(IPoint p);
		/// <summary>Gets a value that indicates whether this instance is equal to System.Drawing.Point.Empty.</summary>
		public abstract bool IsEmpty{get;}
		/// <summary>Gets or sets the x-coordinate of this IPoint.</summary>
		public abstract int X{get; set;}
		/// <summary>Gets or sets the y-coordinate of this IPoint.</summary>
		public abstract int Y{get; set;}
		/// <summary>Converts the specified IPoint to a IPointF.</summary>
		/// <param name="p">The IPoint to be converted.</param>
		public static implicit operator IPointF(IPoint p)
		{
			return new ClPointF((System.Drawing.PointF)((ClPoint)p).NativeObject);
		}
		/// <summary>Converts a Point to a Size.</summary>
		/// <param name="p">The Point to be converted.</param>
		public static explicit operator ISize(IPoint p)
		{
			return new ClSize((System.Drawing.Size)((ClPoint)p).NativeObject);
		}
		/// <summary>Translates an IPoint by a given Size.</summary>
		/// <param name="pt">The IPoint to translate.</param>
		/// <param name="sz">A Size that specifies the numbers to add to the coordinates of pt.</param>
		public static IPoint operator +(IPoint pt, ISize sz)
		{
			return new ClPoint(((ClPoint)pt).NativeObject + ((ClSize)sz).NativeObject);
		}

		/// <summary>Converts the specified object to a IPoint.</summary>
		/// <param name="pt">The object to convert.</param>
		public static IPoint Convert(object pt)
		{
			System.Type type = pt.GetType();
			if(type != typeof(System.Drawing.Point))
				throw new System.InvalidCastException("Can not convert from " + pt.GetType().ToString()); 
			System.Drawing.Point drawingPt = (System.Drawing.Point)pt;
			return new ClPoint(drawingPt.X,drawingPt.Y);
		}
		/// <summary>Translates a IPoint by the negative of a given Size.</summary>
		/// <param name="pt">The IPoint to translate.</param>
		/// <param name="sz">A Size that specifies the numbers to subtract from the coordinates of pt.</param>
		public static IPoint operator -(IPoint pt, ISize sz)
		{
			return new ClPoint(((ClPoint)pt).NativeObject - ((ClSize)sz).NativeObject);
		}
		/// <summary>Compares two IPoint structures. The result specifies whether the values of the IPoint.X and IPoint.Y properties of the two IPoint structures are equal.</summary>
		/// <param name="left">A point to compare for equality.</param>
		/// <param name="right">A point to compare for equality.</param>
		public static bool operator ==(IPoint left, IPoint right)
		{
			if(object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
				return object.ReferenceEquals(left, right);
			ClPoint leftPoint = (ClPoint)left;
			ClPoint rightPoint = (ClPoint)right;
			return (leftPoint.NativeObject == rightPoint.NativeObject);
		}
		/// <summary>Determines whether the specified IPoint structures are equal. The result specifies whether the values of the IPoint.X and IPoint.Y properties of the two IPoint structures are unequal.</summary>
		/// <param name="left">A point to compare for inequality.</param>
		/// <param name="right">A point to compare for inequality.</param>
		public static bool operator !=(IPoint left, IPoint right)
		{
			if(object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
				return !object.ReferenceEquals(left, right);
			ClPoint leftPoint = (ClPoint)left;
			ClPoint rightPoint = (ClPoint)right;
			return (leftPoint.NativeObject != rightPoint.NativeObject);
		}
		/// <summary>Translates an IPoint by a given Size.</summary>
		/// <param name="pt">The IPoint to translate.</param>
		/// <param name="sz">A Size that specifies the numbers to add to the coordinates of pt.</param>
		public static IPoint Add(IPoint pt, ISize sz)
		{
			System.Drawing.Point drawingPt = ((ClPoint)pt).NativeObject;
			System.Drawing.Size drawingSize = ((ClSize)sz).NativeObject;
			System.Drawing.Point drawingResult = System.Drawing.Point.Add(drawingPt, drawingSize);
			return new ClPoint(drawingResult);
		}
		/// <summary>Translates a IPoint by the negative of a given Size.</summary>
		/// <param name="pt">The IPoint to translate.</param>
		/// <param name="sz">A Size that specifies the numbers to subtract from the coordinates of pt.</param>
		public static IPoint Subtract(IPoint pt, ISize sz)
		{
			System.Drawing.Point drawingPt = ((ClPoint)pt).NativeObject;
			System.Drawing.Size drawingSize = ((ClSize)sz).NativeObject;
			System.Drawing.Point drawingResult = System.Drawing.Point.Subtract(drawingPt, drawingSize);
			return new ClPoint(drawingResult);
		}
		/// <summary>Converts the specified IPointF to a IPoint by rounding the values of the IPoint to the next higher integer values.</summary>
		/// <param name="value">The IPointF to be converted.</param>
		public static IPoint Ceiling(IPointF value)
		{
			System.Drawing.PointF drawingPoint = ((ClPointF)value).NativeObject;
			System.Drawing.Point drawingResult = System.Drawing.Point.Ceiling(drawingPoint);
			return new ClPoint(drawingResult);
		}
		/// <summary>Converts the specified IPointF to a IPoint by truncating the values of the IPointF to the next lower integer values.</summary>
		/// <param name="value">The IPointF to be converted.</param>
		public static IPoint Truncate(IPointF value)
		{
			System.Drawing.PointF drawingPoint = ((ClPointF)value).NativeObject;
			System.Drawing.Point drawingResult = System.Drawing.Point.Truncate(drawingPoint);
			return new ClPoint(drawingResult);
		}
		/// <summary>Converts the specified IPointF to a IPoint object by rounding the values of the IPointF to the nearest integer values.</summary>
		/// <param name="value">The IPointF to be converted.</param>
		public static IPoint Round(IPointF value)
		{
			System.Drawing.PointF drawingPoint = ((ClPointF)value).NativeObject;
			System.Drawing.Point drawingResult = System.Drawing.Point.Round(drawingPoint);
			return new ClPoint(drawingResult);
		}
		/// <summary>Returns a hash code.</summary>
		public override int GetHashCode()
		{
			return internalObject.GetHashCode();
		}
		/// <summary>Represents a IPoint that is null (has x and y coordinates of zero).</summary>
		public static IPoint Empty{get{return new ClPoint(System.Drawing.Point.Empty);}}
		/// <summary>Converts the specified IPoint to a System.Drawing.Point.</summary>
		/// <param name="pt">The IPoint to be converted.</param>
		public static explicit operator System.Drawing.Point(IPoint pt)
		{
			return new System.Drawing.Point(pt.X,pt.Y);
		}
	}
	/// <summary>
	/// Represents an ordered pair of x and y coordinates of type int that defines a point in a two-dimensional plane.  
	/// </summary>
	public class ClPoint : IPoint
	{
		/// <summary>
		/// Creates a default ClPoint
		/// </summary>
		public ClPoint()
		{
			internalObject = new System.Drawing.Point();
		}
		/// <summary>
		/// Initalizes a new instance of the ClPoint with a System.Drawing.Point.
		/// </summary>
		/// <param name="obj">A System.Drawing.Point that provides the native implementation.</param>
		public ClPoint(System.Drawing.Point obj)
		{
			this.internalObject = obj;
		}
		/// <summary>
		/// Initalizes a new instance of the ClPoint with another IPoint.
		/// </summary>
		/// <param name="obj">An IPoint object.</param>
		public ClPoint(object obj) : base()
		{
			if(obj is System.Drawing.Point)
				this.internalObject = (System.Drawing.Point)obj;
			else if(obj is IPoint)
			{
				ClPoint clPoint = (ClPoint)obj;
				this.internalObject = clPoint.NativeObject;
			}
		}
		/// <summary>
		/// Initalizes a new instance of the ClPoint with the specified coordinates.
		/// </summary>
		/// <param name="x">The x coordinate.</param>
		/// <param name="y">The y coordinate.</param>
		public ClPoint(int x,int y) : base()
		{
			internalObject = new System.Drawing.Point(x,y);
		}
		/// <summary>
		/// Gets the internal drawing point object.
		/// </summary>
		public System.Drawing.Point NativeObject{get{return internalObject;}}
		/// <summary>
		/// Implements the IPoint.IsEmpty method.
		/// </summary>
		public override bool IsEmpty{get{return internalObject.IsEmpty;}}
		/// <summary>
		/// Implements the IPoint.X property.
		/// </summary>
		public override int X{get{return internalObject.X;} set{internalObject.X = value;}}
		/// <summary>
		/// Implements the IPoint.Y property.
		/// </summary>
		public override int Y{get{return internalObject.Y;} set{internalObject.Y = value;}}
		/// <summary>
		/// Implements the IPoint.Equals() method.
		/// </summary>
		public override bool Equals(object obj)
		{
			if(obj is ClPoint)
				return internalObject.Equals(((ClPoint)obj).NativeObject);
			return (internalObject.Equals(obj));
		}
		/// <summary>
		/// Implements the IPoint.Offset() method.
		/// </summary>
		public override void Offset(int dx, int dy)
		{
			internalObject.Offset(dx, dy);
		}
		/// <summary>
		/// Implements the IPoint.Offset() method.
		/// </summary>
		public override void Offset(IPoint p)
		{
			ClPoint clPoint = (ClPoint)p;
			internalObject.Offset(clPoint.NativeObject);
		}
		/// <summary>
		/// Utility method to convert an array of ClPoint to a native Point array.
		/// </summary>
		/// <param name="points">The ClPoint array.</param>
		public static System.Drawing.Point[] ToNativeArray(IPoint[] points)
		{
			System.Drawing.Point[] nativePoints = new System.Drawing.Point[points.Length];
			for(int pointCount = 0; pointCount < points.Length; pointCount++)
			{
				ClPoint clPoint = (ClPoint)points[pointCount];
				nativePoints[pointCount] = clPoint.NativeObject;
			}
			return nativePoints;
		}
		/// <summary>
		/// Utility method to convert a native Point Array to a IPoint Array.
		/// </summary>
		/// <param name="points">The Point array.</param>
		public static IPoint[] FromNativeArray(System.Drawing.Point[] points)
		{
			IPoint[] ipoints = new IPoint[points.Length]; 
			for(int pointCount = 0; pointCount < points.Length; pointCount++)
			{
				ipoints[pointCount] = new ClPoint(points[pointCount]);
			}
			return ipoints;
		}
		/// <summary>Converts the specified ClPoint to a System.Drawing.Point.</summary>
		/// <param name="pt">The ClPoint to be converted.</param>
		public static explicit operator System.Drawing.Point(ClPoint pt)
		{
			return new System.Drawing.Point(pt.X,pt.Y);
		}
	}
}
