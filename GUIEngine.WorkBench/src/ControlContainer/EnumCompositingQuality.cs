/// <summary>
/// Summary description for EnumCompositingQuality.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Maps compositing quality settings between the unqualified CompositingQuality type and
	/// System.Drawing.Drawing2D.CompositingQuality, with one static method per direction. Members
	/// are paired by name through a switch over six labels: Invalid, Default, HighSpeed,
	/// HighQuality, GammaCorrected and AssumeLinear. Both methods preset Invalid, so an input that
	/// matches no label is reported as Invalid rather than raising an error.
	/// </summary>
	internal class EnumCompositingQuality
	{
		/// <summary>
		/// The preset Invalid is both a real mapping and the fallback. A caller looking at the
		/// result cannot tell an input of Invalid from an input that matched nothing.
		/// </summary>
		public static System.Drawing.Drawing2D.CompositingQuality W2I_CompositingQuality(CompositingQuality enumObj) 
		{
			System.Drawing.Drawing2D.CompositingQuality result = System.Drawing.Drawing2D.CompositingQuality.Invalid;
			CompositingQuality enumParam = enumObj;

			switch (enumParam)
			{
				case CompositingQuality.Invalid:
				result = System.Drawing.Drawing2D.CompositingQuality.Invalid;
					break;
				case CompositingQuality.Default:
				result = System.Drawing.Drawing2D.CompositingQuality.Default;
					break;
				case CompositingQuality.HighSpeed:
				result = System.Drawing.Drawing2D.CompositingQuality.HighSpeed;
					break;
				case CompositingQuality.HighQuality:
				result = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
					break;
				case CompositingQuality.GammaCorrected:
				result = System.Drawing.Drawing2D.CompositingQuality.GammaCorrected;
					break;
				case CompositingQuality.AssumeLinear:
				result = System.Drawing.Drawing2D.CompositingQuality.AssumeLinear;
					break;
			}
			return result;

		}

		/// <summary>
		/// Example: the System GammaCorrected value meets its label and returns GammaCorrected. An
		/// unlisted value leaves the preset Invalid in place.
		/// </summary>
		public static CompositingQuality I2W_CompositingQuality(System.Drawing.Drawing2D.CompositingQuality enumObj) 
		{
			CompositingQuality result = CompositingQuality.Invalid;
			System.Drawing.Drawing2D.CompositingQuality enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.CompositingQuality.Invalid:
				result = CompositingQuality.Invalid;
					break;
				case System.Drawing.Drawing2D.CompositingQuality.Default:
				result = CompositingQuality.Default;
					break;
				case System.Drawing.Drawing2D.CompositingQuality.HighSpeed:
				result = CompositingQuality.HighSpeed;
					break;
				case System.Drawing.Drawing2D.CompositingQuality.HighQuality:
				result = CompositingQuality.HighQuality;
					break;
				case System.Drawing.Drawing2D.CompositingQuality.GammaCorrected:
				result = CompositingQuality.GammaCorrected;
					break;
				case System.Drawing.Drawing2D.CompositingQuality.AssumeLinear:
				result = CompositingQuality.AssumeLinear;
					break;
			}
			return result;
		}
	}
}
