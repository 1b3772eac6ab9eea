namespace GUIEngine.WorkBench.ControlContainer
{
	using System;
	using ObjectStore.xml;
	using GUIEngine.WorkBench.DocumentContainer;

	/// <summary>
	/// Mananges a floating point size value.  
	/// </summary>
	public abstract class ISizeF 
	{
		/// <summary>
		/// The native object of the concrete class.
		/// </summary>
		internal System.Drawing.SizeF internalObject;
		/// <summary>Gets a value indicating whether this SizeF is empty.</summary>
		public abstract bool IsEmpty{get;}
		/// <summary>Represents the horizontal component of this SizeF</summary>
		public abstract float Width{get;set;}
		/// <summary>Represents the vertical component of this SizeF</summary>
		public abstract float Height{get; set;}
		/// <summary>Tests whether obj is a SizeF structure with the same width and height of this SizeF structure.</summary>
		/// <param name="obj">The object to test.</param>
		public abstract override bool Equals(object obj);
		/// <summary>Adds the width and height of one SizeF structure to the width and height of another.</summary>
		/// <param name="sz1">The first SizeF to add.</param>
		/// <param name="sz2">The second SizeF to add.</param>
		public static ISizeF operator +(ISizeF sz1, ISizeF sz2)
		{
			return new ClSizeF(((ClSizeF)sz1).NativeObject + ((ClSizeF)sz2).NativeObject);
		}
		/// <summary>Subtracts the width and height of one SizeF structure from the width and height of another.</summary>
		/// <param name="sz1">The first SizeF to subtract.</param>
		/// <param name="sz2">The second SizeF to subtract.</param>
		public static ISizeF operator -(ISizeF sz1, ISizeF sz2)
		{
			return new ClSizeF(((ClSizeF)sz1).NativeObject - ((ClSizeF)sz2).NativeObject);
		}
		/// <summary>Tests whether two SizeF structures are equal.</summary>
		/// <param name="sz1">The SizeF structure that is to the left of the equality operator. </param>
		/// <param name="sz2">The SizeF structure that is to the right of the equality operator. </param>
		public static bool operator ==(ISizeF sz1, ISizeF sz2)
		{
			if (object.ReferenceEquals(sz1, null) || object.ReferenceEquals(sz2, null))
				return object.ReferenceEquals(sz1, sz2);
			return ((ClSizeF)sz1).NativeObject == ((ClSizeF)sz2).NativeObject;
		}
		/// <summary>Tests whether two SizeF structures are different.</summary>
		/// <param name="sz1">The SizeF structure that is to the left of the equality operator.</param>
		/// <param name="sz2">The SizeF structure that is to the right of the equality operator.</param>
		public static bool operator !=(ISizeF sz1, ISizeF sz2)
		{
			if (object.ReferenceEquals(sz1, null) || object.ReferenceEquals(sz2, null))
				return !object.ReferenceEquals(sz1, sz2);
			return ((ClSizeF)sz1).NativeObject != ((ClSizeF)sz2).NativeObject;
		}
		/// <summary>Converts the specified SizeF to a PointF. </summary>
		/// <param name="size">The SizeF to be converted. </param>
		public static explicit operator IPointF(ISizeF size)
		{
			return new ClPointF((System.Drawing.PointF)((ClSizeF)size).NativeObject);
		}
		/// <summary>Creates a new SizeF structure. </summary>
		/// <param name="sz1">Specifies the first SizeF structure. </param>
		/// <param name="sz2">Specifies the second SizeF structure.</param>
		public static ISizeF Add(ISizeF sz1, ISizeF sz2)
		{
			System.Drawing.SizeF t1 = ((ClSizeF)sz1).NativeObject;
			System.Drawing.SizeF t2 = ((ClSizeF)sz2).NativeObject;
			return new ClSizeF(System.Drawing.SizeF.Add(t1, t2));
		}
		/// <summary>Converts the specified sizef to a ISizeF.</summary>
		/// <param name="sf">The sizef to convert.</param>
		public static ISizeF Convert(object sf)
		{
			Type type = sf.GetType();
			if(type != typeof(System.Drawing.SizeF))
				throw new System.InvalidCastException("Can not convert from " + sf.GetType());
			System.Drawing.SizeF drawingSize = (System.Drawing.SizeF)sf;
			return new ClSizeF(drawingSize.Width,drawingSize.Height);
		}
		/// <summary>Creates a new SizeF structure by subtracts two SizeF structures.</summary>
		/// <param name="sz1">Specifies the first SizeF structure.</param>
		/// <param name="sz2">Specifies the first SizeF structure to subtract from the first.</param>
		public static ISizeF Subtract(ISizeF sz1, ISizeF sz2)
		{
			System.Drawing.SizeF t1 = ((ClSizeF)sz1).NativeObject;
			System.Drawing.SizeF t2 = ((ClSizeF)sz2).NativeObject;
			return new ClSizeF(System.Drawing.SizeF.Subtract(t1, t2));
		}
		/// <summary>Returns a hash code for this object. It is same as the native SizeF value.</summary>
		public override int GetHashCode()
		{
			return internalObject.GetHashCode();
		}
	}

	/// <summary>
	/// Represents the standard implemententation of the SizeF class.  
	/// </summary>
	public class ClSizeF:ISizeF
	{
		/// <summary>Gets the internal implementation of the SizeF class.</summary>
		public System.Drawing.SizeF NativeObject{get{return internalObject;}}
		/// <summary>
		/// Initializes a new instance of the ClSizeF class.
		/// </summary>
		public ClSizeF():base()
		{
			internalObject = new System.Drawing.SizeF();
		}
		/// <summary>
		/// Initializes a new instance of the ClSizeF class.
		/// </summary>
		/// <param name="width">The width.</param>
		/// <param name="height">The height.</param>
		public ClSizeF(float width, float height) :base()
		{
			internalObject = new System.Drawing.SizeF(width,height);
		}
		/// <summary>
		/// Initializes a new instance of the ClSizeF class.
		/// </summary>
		/// <param name="obj">The native SizeF  object.</param>
		public ClSizeF(System.Drawing.SizeF obj) :base()
		{
			this.internalObject = obj;
		}
		/// <summary>Gets a value indicating whether this SizeF is empty.</summary> 
		public override bool IsEmpty{get{return internalObject.IsEmpty;}}
		/// <summary>Represents the horizontal component of this SizeF</summary>
		public override float Width{get{return internalObject.Width;} set{internalObject.Width = value;}}
		/// <summary>Represents the vertical component of this SizeF</summary>
		public override float Height{get{return internalObject.Height;} set{internalObject.Height = value;}}
		/// <summary>Tests whether obj is a SizeF structure with the same width and height of this SizeF structure.</summary>
		/// <param name="obj">The object to test.</param>
		public override bool Equals(object obj)
		{
			if (obj is ClSizeF)
				return internalObject.Equals(((ClSizeF)obj).NativeObject);
			return (internalObject.Equals(obj));
		}
		/// <summary>Converts the specified SizeF to a System.Drawing.SizeF.</summary>
		/// <param name="sz">The SizeF to be converted.</param>
		public static explicit operator System.Drawing.SizeF(ClSizeF sz)
		{
			return new System.Drawing.SizeF(sz.Width,sz.Height);
		}
	}

	/// <summary>
	/// Contains the methods associated with the Point point object.  
	/// </summary>
	public abstract class IPointF
	{
		/// <summary>
		/// The native object of the concrete class.
		/// </summary>
		internal System.Drawing.PointF internalObject;
		/// <summary>Tests whether obj is a IPointF with the same location as this IPointF.</summary>
		/// <param name="obj">The object to test.</param>
		public abstract override bool Equals(object obj);
		/// <summary>Indicates whether this instance is equal to System.Drawing.PointF.Empty.</summary>
		public abstract bool IsEmpty{get;}
		/// <summary>Gets or sets the x-coordinate of this IPointF.</summary>
		public abstract float X{get; set;}
		/// <summary>Gets or sets the y-coordinate of this IPointF.</summary>
		public abstract float Y{get; set;}
		/// <summary>Returns a hash code for this PointF structure. This method is an override of the System.Object.GetHashCode method.</summary>
		public override int GetHashCode()
		{
			return internalObject.GetHashCode();
		}
		/// <summary>Translates a IPointF by the specified Size. </summary>
		/// <param name="pt">The IPointF to be translated. </param>
		/// <param name="sz">The Size that specifies the numbers to add to the x and y coordinates of the IPointF.</param>
		public static IPointF operator +(IPointF pt, ISize sz)
		{
			return new ClPointF(((ClPointF)pt).NativeObject + ((ClSize)sz).NativeObject);			
		}
		/// <summary>
		/// Converts a System.Drawing.Point to a IPointF representaion.
		/// </summary>
		/// <param name="pf">The Input point.</param>
		public static IPointF Convert(System.Drawing.Point pf)
		{
			return new ClPointF((float)pf.X, (float)pf.Y);
		}
		/// <summary>Translates the IPointF by the specified Size. </summary>
		/// <param name="pt">The IPointF to be translated. </param>
		/// <param name="sz">The Size that specifies the numbers to subtract from the coordinates of IPointF.</param>
		public static IPointF operator -(IPointF pt, ISize sz)
		{
			return new ClPointF(((ClPointF)pt).NativeObject - ((ClSize)sz).NativeObject);			
		}
		/// <summary>Translates a IPointF by the specified SizeF. </summary>
		/// <param name="pt">The IPointF to be translated. </param>
		/// <param name="sz">The SizeF that specifies the numbers to add to the coordinates of the IPointF.</param>
		public static IPointF operator +(IPointF pt, ISizeF sz)
		{
			return new ClPointF(((ClPointF)pt).NativeObject + ((ClSizeF)sz).NativeObject);			
		}
		/// <summary>Utility function to convert from the ClPointF representation to a native representation.</summary>
		public static System.Drawing.PointF[] ToNativeArray(IPointF[] points)
		{
			System.Drawing.PointF[] nativePoints = new System.Drawing.PointF[points.Length];
			for(int pointCount = 0; pointCount < points.Length; pointCount++)
			{
				ClPointF clPoint = (ClPointF)points[pointCount];
				nativePoints[pointCount] = clPoint.NativeObject;
			}
			return nativePoints;
		}
		/// <summary>Utility function to convert from the native representation to a ClPointF representation.</summary>
		public static IPointF[] FromNativeArray(System.Drawing.PointF[] points)
		{
			IPointF[] ipoints = new IPointF[points.Length]; 
			for(int pointCount = 0; pointCount < points.Length; pointCount++)
			{
				ipoints[pointCount] = new ClPointF(points[pointCount]);
			}
			return ipoints;
		}
		/// <summary>Translates the IPointF by the specified SizeF. </summary>
		/// <param name="pt">The IPointF to be translated. </param>
		/// <param name="sz">The SizeF that specifies the numbers to subtract from the coordinates of IPointF.</param>
		public static IPointF operator -(IPointF pt, ISizeF sz)
		{
			return new ClPointF(((ClPointF)pt).NativeObject - ((ClSizeF)sz).NativeObject);			
		}
		/// <summary>Compares two IPointF structures. The result specifies whether the values of the IPointF.X and IPointF.Y properties of the two IPointF structures are equal. </summary>
		/// <param name="left">A IPointF to compare for equality. This IPointF is to the left of the equality operator. </param>
		/// <param name="right">A IPointF to compare for equality. This IPointF is to the right of the equality operator. </param>
		public static bool operator ==(IPointF left, IPointF right)
		{
			if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
				return object.ReferenceEquals(left, right);
			ClPointF leftPoint = (ClPointF)left;
			ClPointF rightPoint = (ClPointF)right;
			return (leftPoint.NativeObject == rightPoint.NativeObject);
		}
		/// <summary>Compares two IPointF structures. The result specifies whether the values of the IPointF.X and IPointF.Y properties of the two 
		/// IPointF structures are unequal. </summary>
		/// <param name="left">A IPointF to compare for inequality. This IPointF is to the left of the inequality operator. </param>
		/// <param name="right">A IPointF to compare for inequality. This IPointF is to the right of the inequality operator. </param>
		public static bool operator !=(IPointF left, IPointF right)
		{
			if (object.ReferenceEquals(left, null) || object.ReferenceEquals(right, null))
				return !object.ReferenceEquals(left, right);
			ClPointF leftPoint = (ClPointF)left;
			ClPointF rightPoint = (ClPointF)right;
			return (leftPoint.NativeObject != rightPoint.NativeObject);
		}
		/// <summary>Translates a Point by a given Size. </summary>
		/// <param name="pt">The Point structure on which to perform the addition. </param>
		/// <param name="sz"> A Size structure that specifies the pair of numbers to add to the coordinates of pt.</param>
		public static IPointF Add(IPoint pt, ISize sz)
		{
			System.Drawing.Point drawingPt = ((ClPoint)pt).NativeObject;
			System.Drawing.Size drawingSize = ((ClSize)sz).NativeObject;
			return new ClPointF((System.Drawing.PointF)System.Drawing.Point.Add(drawingPt,drawingSize));
		}
		/// <summary>Translates a Point by the negative of a given Size. </summary>
		/// <param name="pt">The Point structure to be translated. </param>
		/// <param name="sz">A Size structure that specifies the pair of numbers to add to the coordinates of pt.</param>
		public static IPointF Subtract(IPoint pt, ISize sz)
		{
			System.Drawing.Point drawingPt = ((ClPoint)pt).NativeObject;
			System.Drawing.Size drawingSize = ((ClSize)sz).NativeObject;
			return new ClPointF((System.Drawing.PointF)System.Drawing.Point.Subtract(drawingPt,drawingSize));
		}
	}
}
