using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public class ClRectangle: IRectangle
	{
		/// <summary>
		/// Native object
		/// </summary>
		public System.Drawing.Rectangle NativeObject
		{
			get
			{
				return internalObject;
			}
		}
		
		/// <summary>
		/// Native object as object
		/// </summary>
		public object InternalObject
		{
			get
			{
				return internalObject;
			}
		}
		
		#region Constructors

	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangle"></see> class.
	    /// </summary>
		public ClRectangle()
		{
			internalObject = new System.Drawing.Rectangle(0,0,0,0);
		}
	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangle"></see> class.
	    /// </summary>
	    /// <param name="x">x</param>
	    /// <param name="y">y</param>
	    /// <param name="width">width</param>
	    /// <param name="height">height</param>
		public ClRectangle(int x, int y, int width, int height)
		{
			internalObject = new System.Drawing.Rectangle(x,y,width,height);
		}
	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangle"></see> class.
	    /// </summary>
	    /// <param name="pt">point</param>
	    /// <param name="sz">size</param>
		public ClRectangle(IPoint pt, ISize sz)
		{
			ClPoint pt_1 = pt as ClPoint;
			ClSize sz_1 =sz as ClSize;
			internalObject = new System.Drawing.Rectangle(pt_1.NativeObject, sz_1.NativeObject);
		}
		
	    /// <summary>
	    /// Creates a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangle"></see>.
	    /// </summary>
	    /// <param name="obj">Rectangle</param>
		public ClRectangle(System.Drawing.Rectangle obj)
		{
			internalObject = obj;
		}
		
		#endregion
		
		public override IPoint Location
		{
			get
			{
				return new ClPoint(internalObject.Location);
			}
			set
			{
				ClPoint pt = value as ClPoint;
				internalObject.Location = pt.NativeObject;
			}
		}
		public override ISize Size
		{
			get
			{
				return new ClSize(internalObject.Size);
			}
			set
			{
				ClSize pt = value as ClSize;
				internalObject.Size = pt.NativeObject;
			}
		}
	    /// <summary>
	    /// X
	    /// </summary>
		public override int X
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
	    /// <summary>
	    /// Y
	    /// </summary>
		public override int Y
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
	    /// <summary>
	    /// Width
	    /// </summary>
		public override int Width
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
	    /// <summary>
	    /// Height
	    /// </summary>
		public override int Height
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
	    /// <summary>
	    /// Left
	    /// </summary>
		public override int Left
		{
			get
			{
				return internalObject.Left;
			}
		}
	    /// <summary>
	    /// Top
	    /// </summary>
		public override int Top
		{
			get
			{
				return internalObject.Top;
			}
		}
	    /// <summary>
	    /// Right
	    /// </summary>
		public override int Right
		{
			get
			{
				return internalObject.Right;
			}
		}
	    /// <summary>
	    /// Bottom
	    /// </summary>
		public override int Bottom
		{
			get
			{
				return internalObject.Bottom;
			}
		}
	    /// <summary>
	    /// Is Empty
	    /// </summary>
		public override bool IsEmpty
		{
			get
			{
				return internalObject.IsEmpty;
			}
		}
		/// <summary>
		/// Determines if the specfied point is contained within the
		/// rectangular region defined by this <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangle"></see>.
		/// </summary>
		public override bool Contains(IPoint pt)
		{
			ClPoint pt_1 = pt as ClPoint;
			return internalObject.Contains(pt_1.NativeObject);
		}
		/// <summary>
		/// Inflates this <see cref="T:GUIEngine.WorkBench.ControlContainer.ClRectangle"></see> by the specified amount.
		/// </summary>
		public override void Inflate(int width, int height)
		{
			internalObject.Inflate(width,height);	
		}
		/// <summary>
		/// Compares the native rectangle with the specified object.
		/// </summary>
		public override bool Equals(object obj)
		{
			ClRectangle rect_1 = obj as ClRectangle;
			if (rect_1 != null)
				return internalObject.Equals(rect_1.NativeObject);
			return internalObject.Equals(obj);
		}
		public override bool Contains(int x,int y)
		{
			return internalObject.Contains(x,y);	
		}
		public override bool Contains(IRectangle rect)
		{
			ClRectangle rect_1 = rect as ClRectangle;
			return internalObject.Contains(rect_1.NativeObject);
		}
		public override void Inflate(ISize size)
		{
			ClSize sz = size as ClSize;
			internalObject.Inflate(sz.NativeObject);
		}
		public override void Intersect(IRectangle rect)
		{
			ClRectangle rect_1 = rect as ClRectangle;
			internalObject.Intersect(rect_1.NativeObject);
		}
		public override Boolean IntersectsWith(IRectangle rect)
		{
			ClRectangle rect_1 = rect as ClRectangle;
			return internalObject.IntersectsWith(rect_1.NativeObject);
		}
		public override void Offset(IPoint pos)
		{
			ClPoint pos_1 = pos as ClPoint;
			internalObject.Offset(pos_1.NativeObject);
		}
		public override void Offset(int x,int y)
		{
			internalObject.Offset(x,y);	
		}
		#region Generic Methods

		public static System.Drawing.Rectangle[] ToNativeArray(IRectangle[] points)
		{
			System.Drawing.Rectangle[] ret = new System.Drawing.Rectangle[points.Length];
			for(int i = 0; i < points.Length; i++)
				ret[i] = (points[i] as ClRectangle).NativeObject;
			
			return ret;
		}
		
		public static IRectangle[] FromNativeArray(System.Drawing.Rectangle[] points)
		{
			IRectangle[] ret = new IRectangle[points.Length];
			for(int i = 0; i < points.Length; i++)
				ret[i] = new ClRectangle(points[i]);
			
			return ret;
		}
		#endregion
	}	
}
