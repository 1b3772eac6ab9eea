/// <summary>
/// Summary description for EnumFillMode.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts polygon fill modes, Alternate and Winding, between the unqualified FillMode type
	/// and System.Drawing.Drawing2D.FillMode by member name. Both directions preset Alternate,
	/// which any unmatched input also yields.
	/// </summary>
	internal class EnumFillMode
	{
		public static System.Drawing.Drawing2D.FillMode W2I_FillMode(FillMode enumObj) 
		{
			System.Drawing.Drawing2D.FillMode result = System.Drawing.Drawing2D.FillMode.Alternate;
			FillMode enumParam = enumObj;

			switch (enumParam)
			{
				case FillMode.Alternate:
					result = System.Drawing.Drawing2D.FillMode.Alternate;
					break;
				case FillMode.Winding:
					result = System.Drawing.Drawing2D.FillMode.Winding;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_FillMode. Winding maps to Winding, and everything else, including an
		/// unlisted value, maps to Alternate.
		/// </summary>
		public static FillMode I2W_FillMode(System.Drawing.Drawing2D.FillMode enumObj) 
		{
			FillMode result = FillMode.Alternate;
			System.Drawing.Drawing2D.FillMode enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.FillMode.Alternate:
					result = FillMode.Alternate;
					break;
				case System.Drawing.Drawing2D.FillMode.Winding:
					result = FillMode.Winding;
					break;
			}
			return result;
		}
	}
}
