/// <summary>
/// Summary description for EnumSmoothingMode.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts antialiasing settings between the unqualified SmoothingMode type and
	/// System.Drawing.Drawing2D.SmoothingMode, one static method per direction. Six members are
	/// paired by name: Invalid, Default, HighSpeed, HighQuality, None and AntiAlias. Each method
	/// presets Invalid and returns it for any input that equals no label.
	/// </summary>
	internal class EnumSmoothingMode
	{
		/// <summary>
		/// Example: AntiAlias reaches its label and yields the System AntiAlias. An unmatched value
		/// is reported as Invalid rather than None or Default.
		/// </summary>
		public static System.Drawing.Drawing2D.SmoothingMode W2I_SmoothingMode(SmoothingMode enumObj) 
		{
			System.Drawing.Drawing2D.SmoothingMode result = System.Drawing.Drawing2D.SmoothingMode.Invalid;
			SmoothingMode enumParam = enumObj;

			switch (enumParam)
			{
				case SmoothingMode.Invalid:
				result = System.Drawing.Drawing2D.SmoothingMode.Invalid;
					break;
				case SmoothingMode.Default:
				result = System.Drawing.Drawing2D.SmoothingMode.Default;
					break;
				case SmoothingMode.HighSpeed:
				result = System.Drawing.Drawing2D.SmoothingMode.HighSpeed;
					break;
				case SmoothingMode.HighQuality:
				result = System.Drawing.Drawing2D.SmoothingMode.HighQuality;
					break;
				case SmoothingMode.None:
				result = System.Drawing.Drawing2D.SmoothingMode.None;
					break;
				case SmoothingMode.AntiAlias:
				result = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_SmoothingMode with the same six labels. Any System value outside them is
		/// returned as Invalid.
		/// </summary>
		public static SmoothingMode I2W_SmoothingMode(System.Drawing.Drawing2D.SmoothingMode enumObj) 
		{
			SmoothingMode result = SmoothingMode.Invalid;
			System.Drawing.Drawing2D.SmoothingMode enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.SmoothingMode.Invalid:
				result = SmoothingMode.Invalid;
					break;
				case System.Drawing.Drawing2D.SmoothingMode.Default:
				result = SmoothingMode.Default;
					break;
				case System.Drawing.Drawing2D.SmoothingMode.HighSpeed:
				result = SmoothingMode.HighSpeed;
					break;
				case System.Drawing.Drawing2D.SmoothingMode.HighQuality:
				result = SmoothingMode.HighQuality;
					break;
				case System.Drawing.Drawing2D.SmoothingMode.None:
				result = SmoothingMode.None;
					break;
				case System.Drawing.Drawing2D.SmoothingMode.AntiAlias:
				result = SmoothingMode.AntiAlias;
					break;
			}
			return result;
		}
	}
}
