/// <summary>
/// Summary description for EnumCombineMode.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Translates region combine modes in both directions between the unqualified CombineMode type
	/// and System.Drawing.Drawing2D.CombineMode. Each switch pairs members by name and never by
	/// numeric value, so the two types need not share underlying numbers. Both methods preset
	/// Replace and keep it when no label matches. For the six listed members, a trip through one
	/// method and back through the other returns the starting value.
	/// </summary>
	internal class EnumCombineMode
	{
		/// <summary>
		/// Example: Xor hits its own label and yields the System Xor. A value equal to none of the
		/// six labels skips the switch and comes back as the preset Replace.
		/// </summary>
		public static System.Drawing.Drawing2D.CombineMode W2I_CombineMode(CombineMode enumObj) 
		{
			System.Drawing.Drawing2D.CombineMode result = System.Drawing.Drawing2D.CombineMode.Replace;
			CombineMode enumParam = enumObj;

			switch (enumParam)
			{
				case CombineMode.Replace:
					result = System.Drawing.Drawing2D.CombineMode.Replace;
					break;
				case CombineMode.Intersect:
					result = System.Drawing.Drawing2D.CombineMode.Intersect;
					break;
				case CombineMode.Union:
					result = System.Drawing.Drawing2D.CombineMode.Union;
					break;
				case CombineMode.Xor:
					result = System.Drawing.Drawing2D.CombineMode.Xor;
					break;
				case CombineMode.Exclude:
					result = System.Drawing.Drawing2D.CombineMode.Exclude;
					break;
				case CombineMode.Complement:
					result = System.Drawing.Drawing2D.CombineMode.Complement;
					break;
			}
			return result;

		}

		/// <summary>
		/// Mirrors W2I_CombineMode label for label. If a member is added on one side only, that
		/// member round-trips to Replace.
		/// </summary>
		public static CombineMode I2W_CombineMode(System.Drawing.Drawing2D.CombineMode enumObj) 
		{
			CombineMode result = CombineMode.Replace;
			System.Drawing.Drawing2D.CombineMode enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.CombineMode.Replace:
					result = CombineMode.Replace;
					break;
				case System.Drawing.Drawing2D.CombineMode.Intersect:
					result = CombineMode.Intersect;
					break;
				case System.Drawing.Drawing2D.CombineMode.Union:
					result = CombineMode.Union;
					break;
				case System.Drawing.Drawing2D.CombineMode.Xor:
					result = CombineMode.Xor;
					break;
				case System.Drawing.Drawing2D.CombineMode.Exclude:
					result = CombineMode.Exclude;
					break;
				case System.Drawing.Drawing2D.CombineMode.Complement:
					result = CombineMode.Complement;
					break;
			}
			return result;
		}
	}
}
