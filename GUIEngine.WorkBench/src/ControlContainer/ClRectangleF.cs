using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public abstract class IRectangleF
	{
		/// <summary>
		/// Internal RectangleF reference
		/// </summary>
		internal System.Drawing.RectangleF internalObject;
		
		/// <summary>
		/// Position of Location
		/// </summary>
		public abstract IPointF Location {get; set;}
        /// <summary>
        /// Size of Rectangle
        /// </summary>
		public abstract ISizeF Size{get; set;}
        /// <summary>
        /// X of Location
        /// </summary>
		public abstract float X{get; set;}
	    /// <summary>
	    /// Y of Location
	    /// </summary>
		public abstract float Y{get; set;}
	    /// <summary>
	    /// Width of size
	    /// </summary>
		public abstract float Width{get; set;}
	    /// <summary>
	    /// Height of size
	    /// </summary>
		public abstract float Height{get; set;}
	    /// <summary>
	    /// Left of location
	    /// </summary>
		public abstract float Left{get;}
	    /// <summary>
	    /// Top of location
	    /// </summary>
		public abstract float Top{get;}
	    /// <summary>
	    /// Right of location
	    /// </summary>
		public abstract float Right{get;}
	    /// <summary>
	    /// Bottom of location
	    /// </summary>
		public abstract float Bottom{get;}
	    /// <summary>
	    /// Is empty of size
	    /// </summary>
		public abstract bool IsEmpty{get;}
		
		/// <summary>
		/// Compares two instances of this class for equality.
		/// </summary>
		/// <param name="obj">The other object to be used in the comparison.</param>
		/// <returns>Equals</returns>
		public abstract override bool Equals(object obj);
		
		/// <summary>
		/// Determines if the specified point is contained within this
		/// rectangle.
		/// </summary>
		/// <param name="x">X</param>
		/// <param name="y">Y</param>
		/// <returns>Contain</returns>
		public abstract bool Contains(float x, float y);
		
		/// <summary>
		/// Determines if the specified point is contained within this
		/// rectangle.
		/// </summary>
		/// <param name="pt">Point</param>
		/// <returns>Contain</returns>
		public abstract bool Contains(IPointF pt);
		
		/// <summary>
		/// Determines if the rectangular region represented by
		/// rect is entirely contained within this rectangle.
		/// </summary>
		/// <param name="rect">rect</param>
		/// <returns>Contain</returns>
		public abstract bool Contains(IRectangleF rect);
		
		/// <summary>
		/// Inflates this Rectangle by the specified amount.
		/// </summary>
		/// <param name="x">X</param>
		/// <param name="y">Y</param>
		public abstract void Inflate(float x, float y);
		
		/// <summary>
		/// Inflates this Rectangle by the specified amount.
		/// </summary>
		/// <param name="size">Size</param>
		public abstract void Inflate(ISizeF size);
		
		public static IRectangleF Union(IRectangleF a, IRectangleF b)
		{
			ClRectangleF rectf_1 = a as ClRectangleF;
			ClRectangleF rectf_2 = b as ClRectangleF;
			return new ClRectangleF(System.Drawing.RectangleF.Union(rectf_1.NativeObject,rectf_2.NativeObject));
		}
		/// <summary>
		/// Produces a new Rectangle by inflating an existing Rectangle
		/// by the specified amount.
		/// </summary>
		public static IRectangleF Inflate(IRectangleF rect, float x, float y)
		{
			ClRectangleF rectf=rect as ClRectangleF;
			return new ClRectangleF(System.Drawing.RectangleF.Inflate(rectf.NativeObject,x,y));
		}
		/// <summary>
		/// Replaces this rectangle with its intersection with rect. 
		/// </summary>
		/// <param name="rect">Rect</param>
		public abstract void Intersect(IRectangleF rect);
		
		public static IRectangleF Intersect(IRectangleF a, IRectangleF b)
		{
			ClRectangleF rectf_1 = a as ClRectangleF;
			ClRectangleF rectf_2 = b as ClRectangleF;
			return new ClRectangleF(System.Drawing.RectangleF.Intersect(rectf_1.NativeObject,rectf_2.NativeObject));
		}
		public abstract bool IntersectsWith(IRectangleF rect);
		/// <summary>
		/// Moves the location of this <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangleF"></see> 
		/// by the specified amount.
		/// </summary>
		public abstract void Offset(IPointF pos);
		/// <summary>
		/// Moves the location of this <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangleF"></see> 
		/// by the specified amount.
		/// </summary>
		public abstract void Offset(float x, float y);
		
		public override int GetHashCode()
		{
			return internalObject.GetHashCode();
		}
		
		public static bool operator ==(IRectangleF left, IRectangleF right)
		{
			if ((object)left == null || (object)right == null)
				return (object)left == (object)right;
			ClRectangleF  l=left as ClRectangleF;
			ClRectangleF  r=right as ClRectangleF;
			return l.NativeObject == r.NativeObject;
		}
		
		public static bool operator !=(IRectangleF left, IRectangleF right)
		{
			if ((object)left == null || (object)right == null)
				return (object)left != (object)right;
			ClRectangleF  l=left as ClRectangleF;
			ClRectangleF  r=right as ClRectangleF;
			return l.NativeObject != r.NativeObject;
		}
		
		public static IRectangleF FromLTRB(int left, int top, int right, int bottom)
		{			
			return new ClRectangleF(System.Drawing.Rectangle.FromLTRB(left, top, right, bottom));
		}
	}
	
	public class ClRectangleF : IRectangleF
	{
		/// <summary>
		/// Native object
		/// </summary>
		public System.Drawing.RectangleF NativeObject
		{
			get
			{
				return internalObject;
			}
		}
		
		#region Constructors

	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangleF"></see> class.
	    /// </summary>
	    public ClRectangleF()
	    {
	        internalObject = new System.Drawing.RectangleF();
	    }
	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangleF"></see> class.
	    /// </summary>
	    /// <param name="obj">obj</param>
		public ClRectangleF(System.Drawing.RectangleF obj)
		{
			internalObject = obj;	
		}
	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangleF"></see> class.
	    /// </summary>
	    /// <param name="pf">pf</param>
	    /// <param name="sf">sf</param>
		public ClRectangleF(IPointF pf, ISizeF sf)
		{
			ClPointF pf_1 = pf as ClPointF;
			ClSizeF sf_1 =sf as ClSizeF;
			internalObject = new System.Drawing.RectangleF(pf_1.NativeObject, sf_1.NativeObject);
		}
	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangleF"></see> class.
	    /// </summary>
	    /// <param name="x">float</param>
	    /// <param name="y">float</param>
	    /// <param name="width">float</param>
	    /// <param name="height">float</param>
		public ClRectangleF(float x, float y, float width, float height)
		{
			internalObject = new System.Drawing.RectangleF(x, y, width, height);
		}
		
		#endregion
		
		#region Generic Methods

		public static System.Drawing.RectangleF[] ToNativeArray(IRectangleF[] points)
		{
			System.Drawing.RectangleF[] ret = new System.Drawing.RectangleF[points.Length];
			for(int i = 0; i < points.Length; i++)
				ret[i] = (points[i] as ClRectangleF).NativeObject;
			
			return ret;
		}
		
		public static IRectangleF[] FromNativeArray(System.Drawing.RectangleF[] points)
		{
			IRectangleF[] ret = new IRectangleF[points.Length];
			for(int i = 0; i < points.Length; i++)
				ret[i] = new ClRectangleF(points[i]);
			
			return ret;
		}
		#endregion
		
		#region Functions

		public override IPointF Location
		{
			get
			{
				return new ClPointF(internalObject.Location);
			}
			set
			{
				ClPointF pt = value as ClPointF;
				internalObject.Location = pt.NativeObject;
			}
		}
		public override ISizeF Size
		{
			get
			{
				return new ClSizeF(internalObject.Size);
			}
			set
			{
				ClSizeF pt = value as ClSizeF;
				internalObject.Size = pt.NativeObject;
			}
		}
		public override float X
		{
			get
			{
				return internalObject.X;
			}
			set
			{
				internalObject.X = value;
			}
		}
		public override float Y
		{
			get
			{
				return internalObject.Y;
			}
			set
			{
				internalObject.Y = value;
			}
		}
		public override float Width
		{
			get
			{
				return internalObject.Width;
			}
			set
			{
				internalObject.Width = value;
			}
		}
		public override float Height
		{
			get
			{
				return internalObject.Height;
			}
			set
			{
				internalObject.Height = value;
			}
		}
		public override float Left
		{
			get
			{
				return internalObject.Left;
			}
		}
		public override float Top
		{
			get
			{
				return internalObject.Top;
			}
		}
		public override float Right
		{
			get
			{
				return internalObject.Right;
			}
		}
		public override float Bottom
		{
			get
			{
				return internalObject.Bottom;
			}
		}
		public override bool IsEmpty
		{
			get
			{
				return internalObject.IsEmpty;
			}
		}
		public override bool Equals(object obj)
		{
			ClRectangleF other = obj as ClRectangleF;
			if (other != null)
				return internalObject.Equals(other.internalObject);
			return internalObject.Equals(obj);
			
		}
		public override bool Contains(float x, float y)
		{
			return internalObject.Contains(x,y);
		}
		public override bool Contains(IPointF pt)
		{
			ClPointF pt_1 = pt as ClPointF;
			return internalObject.Contains(pt_1.NativeObject);
		}
		public override bool Contains(IRectangleF rect)
		{
			ClRectangleF rect_1 = rect as ClRectangleF;
			return internalObject.Contains(rect_1.NativeObject);
		}
		public override void Inflate(float x, float y)
		{
			internalObject.Inflate(x,y);
		}
		public override void Inflate(ISizeF size)
		{
			ClSizeF sz = size as ClSizeF;
			internalObject.Inflate(sz.NativeObject);
		}
		public override void Intersect(IRectangleF rect)
		{
			ClRectangleF rect_1 = rect as ClRectangleF;
			internalObject.Intersect(rect_1.NativeObject);
		}
		public override bool IntersectsWith(IRectangleF rect)
		{
			ClRectangleF rect_1 = rect as ClRectangleF;
			return internalObject.IntersectsWith(rect_1.NativeObject);
		}
		public override void Offset(IPointF pos)
		{
			ClPointF pos_1 = pos as ClPointF;
			internalObject.Offset(pos_1.NativeObject);
		}
		public override void Offset(float x, float y)
		{
			internalObject.Offset(x,y);
		}
		#endregion
	}	
}
