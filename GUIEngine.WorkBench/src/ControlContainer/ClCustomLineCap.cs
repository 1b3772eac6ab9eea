/*
 * Wraps a System.Drawing.Drawing2D.CustomLineCap behind ICustomLineCap and forwards each property
 * and method to the native cap held in internalObject. Cap and join values are converted in both
 * directions through EnumLineCap and EnumLineJoin. Clone wraps an independent native copy.
 */
using System ;
namespace GUIEngine.WorkBench.ControlContainer
{
	internal class ClCustomLineCap :ICustomLineCap
	{
		private System.Drawing.Drawing2D.CustomLineCap internalObject;
		internal System.Drawing.Drawing2D.CustomLineCap NativeObject
		{
			get {return internalObject;}
		}

		#region Constructors

		public ClCustomLineCap()
		{}

		/// <summary>
		/// Adopts the native cap without copying it, so changes made through this wrapper also show
		/// on the caller's object.
		/// </summary>
		public ClCustomLineCap(System.Drawing.Drawing2D.CustomLineCap obj)
		{internalObject = obj;}

		#endregion

		#region Properties

		public LineJoin StrokeJoin
		{
			get{return EnumLineJoin.I2W_LineJoin(internalObject.StrokeJoin);}
			set{internalObject.StrokeJoin = EnumLineJoin.W2I_LineJoin(value);}
		}

		public LineCap BaseCap
		{
			get{return EnumLineCap.I2W_LineCap(internalObject.BaseCap);}
			set{internalObject.BaseCap = EnumLineCap.W2I_LineCap(value);}
		}

		public float BaseInset
		{
			get{return internalObject.BaseInset;}
			set{internalObject.BaseInset = value;}
		}

		public float WidthScale
		{
			get{return internalObject.WidthScale;}
			set{internalObject.WidthScale = value;}
		}
		#endregion

		#region Methods

		public  void Dispose()
		{
			internalObject.Dispose();
		}

		public  object Clone()
		{
			return new ClCustomLineCap((System.Drawing.Drawing2D.CustomLineCap)internalObject.Clone());
		}

		public  void SetStrokeCaps(LineCap startCap, LineCap endCap)
		{
			internalObject.SetStrokeCaps(EnumLineCap.W2I_LineCap(startCap), EnumLineCap.W2I_LineCap(endCap));
		}


		/// <summary>
		/// The native GetStrokeCaps assigns both locals through out, so the incoming startCap and
		/// endCap never affect the result. Both are replaced by the native caps, converted back.
		/// </summary>
		public  void GetStrokeCaps(ref LineCap startCap, ref LineCap endCap)
		{
			System.Drawing.Drawing2D.LineCap obj1= EnumLineCap.W2I_LineCap(startCap);
			System.Drawing.Drawing2D.LineCap obj2= EnumLineCap.W2I_LineCap(endCap);
			internalObject.GetStrokeCaps(out obj1, out obj2);
			startCap = EnumLineCap.I2W_LineCap(obj1);
			endCap = EnumLineCap.I2W_LineCap(obj2);
		}

		/// <summary>
		/// A ClCustomLineCap argument is unwrapped, so two wrappers compare by their native caps.
		/// </summary>
		public  bool Equals(object obj)
		{
			ClCustomLineCap other = obj as ClCustomLineCap;
			return internalObject.Equals(other != null ? other.NativeObject : obj);
		}
		#endregion
	}
}
