/// <summary>
/// Summary description for EnumInterpolationMode.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts image interpolation modes between the unqualified InterpolationMode type and
	/// System.Drawing.Drawing2D.InterpolationMode, one static method per direction. Nine members
	/// are paired by name: Invalid, Default, Low, High, Bilinear, Bicubic, NearestNeighbor,
	/// HighQualityBilinear and HighQualityBicubic. Both methods preset Invalid and return it for
	/// any input that equals no label. The names, not the underlying numbers, tie the two sides
	/// together.
	/// </summary>
	internal class EnumInterpolationMode
	{
		/// <summary>
		/// The input goes through an exact-match switch, and the first matching label sets the
		/// result. Example: HighQualityBicubic passes the other eight labels and yields the System
		/// HighQualityBicubic.
		/// </summary>
		public static System.Drawing.Drawing2D.InterpolationMode W2I_InterpolationMode(InterpolationMode enumObj) 
		{
			// Invalid is the fallback, so an out-of-range input becomes Invalid rather than
			// Default.
			System.Drawing.Drawing2D.InterpolationMode result = System.Drawing.Drawing2D.InterpolationMode.Invalid;
			InterpolationMode enumParam = enumObj;

			switch (enumParam)
			{
				case InterpolationMode.Invalid:
				result = System.Drawing.Drawing2D.InterpolationMode.Invalid;
					break;
				case InterpolationMode.Default:
				result = System.Drawing.Drawing2D.InterpolationMode.Default;
					break;
				case InterpolationMode.Low:
				result = System.Drawing.Drawing2D.InterpolationMode.Low;
					break;
				case InterpolationMode.High:
				result = System.Drawing.Drawing2D.InterpolationMode.High;
					break;
				case InterpolationMode.Bilinear:
				result = System.Drawing.Drawing2D.InterpolationMode.Bilinear;
					break;
				case InterpolationMode.Bicubic:
				result = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
					break;
				case InterpolationMode.NearestNeighbor:
				result = System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
					break;
				case InterpolationMode.HighQualityBilinear:
				result = System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear;
					break;
				case InterpolationMode.HighQualityBicubic:
				result = System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic;
					break;
			}
			return result;

		}

		/// <summary>
		/// Mirror of W2I_InterpolationMode. Keep both label lists identical, or a member listed on
		/// one side only comes back from a round trip as Invalid.
		/// </summary>
		public static InterpolationMode I2W_InterpolationMode(System.Drawing.Drawing2D.InterpolationMode enumObj) 
		{
			InterpolationMode result = InterpolationMode.Invalid;
			System.Drawing.Drawing2D.InterpolationMode enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.InterpolationMode.Invalid:
				result = InterpolationMode.Invalid;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.Default:
				result = InterpolationMode.Default;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.Low:
				result = InterpolationMode.Low;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.High:
				result = InterpolationMode.High;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.Bilinear:
				result = InterpolationMode.Bilinear;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.Bicubic:
				result = InterpolationMode.Bicubic;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor:
				result = InterpolationMode.NearestNeighbor;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.HighQualityBilinear:
				result = InterpolationMode.HighQualityBilinear;
					break;
				case System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic:
				result = InterpolationMode.HighQualityBicubic;
					break;
			}
			return result;
		}
	}
}
