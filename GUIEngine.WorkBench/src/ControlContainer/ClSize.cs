using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	public abstract class ISize
	{
		/// <summary>
		/// The internal size object
		/// </summary>
		internal System.Drawing.Size internalObject;		
		
		/// <summary>
		/// Test whether Width and Height are 0.
		/// </summary>
		public abstract bool IsEmpty{get;}
	    /// <summary>
	    /// The width of the size.
	    /// </summary>
		public abstract Int32 Width{get; set;}
	    /// <summary>
	    /// The height of the size.
	    /// </summary>
		public abstract Int32 Height{get; set;}
	    /// <summary>
	    /// Test this against another object for equivalence.
	    /// </summary>
	    /// <param name="obj">The object to test this instance against.</param>
	    /// <returns>Whether or not the objects are equivalent.</returns>
		public abstract override Boolean Equals(object obj);

	    /// <summary>
	    /// Add the indicated <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>s.
	    /// </summary>
	    /// <param name="sz1">The first object to add.</param>
	    /// <param name="sz2">The second object to add.</param>
	    /// <returns>The summed <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static ISize operator +(ISize sz1, ISize sz2)
		{
			ClSize sz_1 = sz1 as ClSize;
			ClSize sz_2 = sz2 as ClSize;
			return new ClSize(sz_1.NativeObject + sz_2.NativeObject);
		}
		
	    /// <summary>
	    /// Subtract the indicated <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>s.
	    /// </summary>
	    /// <param name="sz1">The first object to subtract.</param>
	    /// <param name="sz2">The second object to subtract.</param>
	    /// <returns>The difference <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static ISize operator -(ISize sz1, ISize sz2)
		{
			ClSize sz_1 = sz1 as ClSize;
			ClSize sz_2 = sz2 as ClSize;
			return new ClSize(sz_1.NativeObject - sz_2.NativeObject);
		}
		
	    /// <summary>
	    /// Test equivalence of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>s.
	    /// </summary>
	    /// <param name="sz1">The first object to test.</param>
	    /// <param name="sz2">The second object to test.</param>
	    /// <returns>Whether or not the objects are equivalent.</returns>
		public static bool operator ==(ISize sz1, ISize sz2)
		{
			if ((object)sz1 == null || (object)sz2 == null)
				return (object)sz1 == (object)sz2;
			ClSize sz_1 = sz1 as ClSize;
			ClSize sz_2 = sz2 as ClSize;
			return sz_1.NativeObject == sz_2.NativeObject;
		}
		
		public static bool operator !=(ISize sz1, ISize sz2)
		{
			if ((object)sz1 == null || (object)sz2 == null)
				return (object)sz1 != (object)sz2;
			ClSize sz_1 = sz1 as ClSize;
			ClSize sz_2 = sz2 as ClSize;
			return sz_1.NativeObject != sz_2.NativeObject;
		}
		
	    /// <summary>
	    /// Creates a <see cref="T:GUIEngine.WorkBench.ControlContainer.ISize"></see> from the
	    /// specified <see cref="T:System.Drawing.Size"></see>.
	    /// </summary>
	    /// <param name="sz">The <see cref="T:System.Drawing.Size"></see> to
	    /// convert.</param>
	    /// <returns>The newly created <see cref="T:GUIEngine.WorkBench.ControlContainer.ISize"></see>.</returns>
		public static implicit operator ISize (System.Drawing.Size sz)
		{
			return new ClSize(sz.Width, sz.Height);
		}
		
	    /// <summary>
	    /// Converts the specified <see cref="T:GUIEngine.WorkBench.ControlContainer.ISize"></see>
	    /// to a <see cref="T:System.Drawing.Size"></see>.
	    /// </summary>
	    /// <param name="sz">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ISize"></see> to convert.</param>
	    /// <returns>The newly created <see cref="T:System.Drawing.Size"></see>.</returns>
		public static explicit operator System.Drawing.Size(ISize sz)
		{
			return new System.Drawing.Size(sz.Width, sz.Height);
		}

		/// <summary>
		/// Convert a .Net Size to GUI Engine ISize
		/// </summary>
		public static ISize Convert(object sz)
		{
			Type type =sz.GetType();
			if (type != typeof(System.Drawing.Size)) {
				throw new InvalidCastException("Can not convert from "+sz.GetType().ToString());
			}
			System.Drawing.Size cls = (System.Drawing.Size) sz;
			return new ClSize(cls.Width,cls.Height);
		}
		
		/// <summary>
		/// Adds two <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> objects.
		/// </summary>
		/// <param name="sz1">The first <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> to add.</param>
		/// <param name="sz2">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> to add to the first size.</param>
		/// <returns>The summed <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static ISize Add(ISize sz1, ISize sz2)
		{
			ClSize sz_1 = sz1 as ClSize;
			ClSize sz_2 = sz2 as ClSize;
			return new ClSize(System.Drawing.Size.Add(sz_1.NativeObject,sz_2.NativeObject));
		}
		
		
		/// <summary>
		/// Performs the Math.ceiling from <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSizeF"></see> objects.
		/// </summary>
		/// <param name="value">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSizeF"></see> to Ceiling.</param>
		/// <returns>The Ceiling size <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static ISize Ceiling(ISizeF value)
		{
			ClSizeF sz_1 = value as ClSizeF;
			return new ClSize(System.Drawing.Size.Ceiling(sz_1.NativeObject));
		}
		
		
		/// <summary>
		/// Subtracts one <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> object from another. 
		/// </summary>
		/// <param name="sz1">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> to subtract from.</param>
		/// <param name="sz2">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> to subtract from the first one.</param>
		public static ISize Subtract(ISize sz1, ISize sz2)
		{
			ClSize sz_1 = sz1 as ClSize;
			ClSize sz_2 = sz2 as ClSize;
			return new ClSize(System.Drawing.Size.Subtract(sz_1.NativeObject,sz_2.NativeObject));
		}
		
		
		/// <summary>
		/// Truncates the values of a <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSizeF"></see> object.
		/// </summary>
		/// <param name="value">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSizeF"></see> to truncate.</param>
		/// <returns>The truncated <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static ISize Truncate(ISizeF value)
		{
			ClSizeF sz_1 = value as ClSizeF;
			return new ClSize(System.Drawing.Size.Truncate(sz_1.NativeObject));
		}
		
		
		/// <summary>
		/// Performs the Math.Round from <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSizeF"></see> objects.
		/// </summary>
		/// <param name="value">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSizeF"></see> to Round.</param>
		/// <returns>The Rounded <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static ISize Round(ISizeF value)
		{
			ClSizeF sz_1 = value as ClSizeF;
			return new ClSize(System.Drawing.Size.Round(sz_1.NativeObject));
		}
		
		
		/// <summary>
		/// Gets the Empty <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.
		/// </summary>
		public static ISize Empty
		{
			get
			{
				return new ClSize(System.Drawing.Size.Empty);
			}
		}
		/// <summary>
		/// Serves as a hash function for a particular type. <see cref="M:System.Object.GetHashCode"></see> is suitable for use in hashing algorithms and data structures like a hash table.
		/// </summary>
		/// <returns>A hash code for the current <see cref="T:System.Object"></see>.</returns>
		public override int GetHashCode()
		{
			return internalObject.GetHashCode();
		}
	}
	
	public class ClSize : ISize
	{
		/// <summary>
		/// Native object 
		/// </summary>
		public System.Drawing.Size NativeObject
		{
			get
			{
				return internalObject;
			}
		}
		
		#region Constructors
		
	    /// <summary>
	    /// Initializes a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> class.
	    /// </summary>
		public ClSize()
		{
			internalObject = new System.Drawing.Size();
		}
	    /// <summary>
	    /// Initializes a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> class.
	    /// </summary>
	    /// <param name="width">width.</param>
	    /// <param name="height">height.</param>
		public ClSize(int width, int height)
		{
			internalObject = new System.Drawing.Size(width, height);
		}
		
	    /// <summary>
	    /// Initializes a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> class.
	    /// Creates a <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> from a specified <see cref="T:System.Object"></see>.
	    /// </summary>
	    /// <param name="obj">The <see cref="T:System.Object"></see> from which to create the new 
	    /// size.</param>
		public ClSize(object obj)
		{
			if (obj is System.Drawing.Size) {
				internalObject = (System.Drawing.Size)obj;
			}
			else
			{
				if (obj is ISize) {
					internalObject = new System.Drawing.Size(((ISize)obj).Width,((ISize)obj).Height);
				}
			}
		}
		/// <summary>
	    /// Initializes a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> class.
	    /// Creates a <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> from a specified <see cref="T:GUIEngine.WorkBench.ControlContainer.ISize"></see>.
	    /// </summary>
	    /// <param name="obj">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ISize"></see> from which to create the new 
	    /// size.</param>
		public ClSize(ISize obj)
		{
			internalObject = new System.Drawing.Size(obj.Width,obj.Height);
		}

	    /// <summary>
	    /// Initializes a new instance of the <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> class.
	    /// Creates a <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> from a specified <see cref="T:System.Drawing.Size"></see>.
	    /// </summary>
	    /// <param name="obj">The <see cref="T:System.Drawing.Size"></see> from which to create the new 
	    /// size.</param>
		public ClSize(System.Drawing.Size obj)
		{
			internalObject = obj;
		}
		
		#endregion

		#region Functions

		/// <summary>
		/// Test whether Width and Height are 0.
		/// </summary>
		public override bool IsEmpty
		{
			get
			{
				return internalObject.IsEmpty;
			}
		}
	    /// <summary>
	    /// The width of the size.
	    /// </summary>
		public override Int32 Width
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
	    /// The height of the size.
	    /// </summary>
		public override Int32 Height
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
	    /// Test this against another object for equivalence.
	    /// </summary>
	    /// <param name="obj">The object to test this instance against.</param>
	    /// <returns>Whether or not the objects are equivalent.</returns>
		public override Boolean Equals(object obj)
		{
			return internalObject.Equals(obj is ISize ? (object)((ISize)obj).internalObject : obj);
		}
		
	    /// <summary>
	    /// Converts the specified <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>
	    /// to a <see cref="T:System.Drawing.Size"></see>.
	    /// </summary>
	    /// <param name="sz">The <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> to convert.</param>
	    /// <returns>The newly created <see cref="T:System.Drawing.Size"></see>.</returns>
		public static explicit operator System.Drawing.Size(ClSize sz)
		{
			return new System.Drawing.Size(sz.Width, sz.Height);
		}
		
	    /// <summary>
	    /// Creates a <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see> from the
	    /// specified <see cref="T:System.Drawing.Size"></see>.
	    /// </summary>
	    /// <param name="sz">The <see cref="T:System.Drawing.Size"></see> to
	    /// convert.</param>
	    /// <returns>The newly created <see cref="T:GUIEngine.WorkBench.ControlContainer.ClSize"></see>.</returns>
		public static explicit operator ClSize (System.Drawing.Size sz)
		{
			return new ClSize(sz.Width, sz.Height);
		}
		#endregion
	}	
}
