/// <summary>
/// Summary description for EnumCompositingMode.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts compositing modes between the unqualified CompositingMode type and
	/// System.Drawing.Drawing2D.CompositingMode, matching members by name. Only SourceOver and
	/// SourceCopy are listed. Each method presets SourceOver, so any other input value comes out as
	/// SourceOver.
	/// </summary>
	internal class EnumCompositingMode
	{
		public static System.Drawing.Drawing2D.CompositingMode W2I_CompositingMode(CompositingMode enumObj) 
		{
			System.Drawing.Drawing2D.CompositingMode result = System.Drawing.Drawing2D.CompositingMode.SourceOver;
			CompositingMode enumParam = enumObj;

			switch (enumParam)
			{
				case CompositingMode.SourceOver:
				result = System.Drawing.Drawing2D.CompositingMode.SourceOver;
					break;
				case CompositingMode.SourceCopy:
				result = System.Drawing.Drawing2D.CompositingMode.SourceCopy;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_CompositingMode, with the same two labels and the same SourceOver
		/// fallback. Both listed members therefore survive a round trip unchanged.
		/// </summary>
		public static CompositingMode I2W_CompositingMode(System.Drawing.Drawing2D.CompositingMode enumObj) 
		{
			CompositingMode result = CompositingMode.SourceOver;
			System.Drawing.Drawing2D.CompositingMode enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.CompositingMode.SourceOver:
					result = CompositingMode.SourceOver;
					break;
				case System.Drawing.Drawing2D.CompositingMode.SourceCopy:
					result = CompositingMode.SourceCopy;
					break;
			}
			return result;
		}
	}
}
