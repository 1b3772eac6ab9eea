/// <summary>
/// Summary description for EnumCoordinateSpace.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Converts coordinate spaces between the unqualified CoordinateSpace type and
	/// System.Drawing.Drawing2D.CoordinateSpace by member name. World, Page and Device are listed.
	/// Each direction presets World, which is also what any unmatched input yields.
	/// </summary>
	internal class EnumCoordinateSpace
	{
		public static System.Drawing.Drawing2D.CoordinateSpace W2I_CoordinateSpace(CoordinateSpace enumObj) 
		{
			System.Drawing.Drawing2D.CoordinateSpace result = System.Drawing.Drawing2D.CoordinateSpace.World;
			CoordinateSpace enumParam = enumObj;

			switch (enumParam)
			{
				case CoordinateSpace.World:
					result = System.Drawing.Drawing2D.CoordinateSpace.World;
					break;
				case CoordinateSpace.Page:
					result = System.Drawing.Drawing2D.CoordinateSpace.Page;
					break;
				case CoordinateSpace.Device:
					result = System.Drawing.Drawing2D.CoordinateSpace.Device;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_CoordinateSpace with the same three labels, so each listed member maps
		/// back to itself.
		/// </summary>
		public static CoordinateSpace I2W_CoordinateSpace(System.Drawing.Drawing2D.CoordinateSpace enumObj) 
		{
			CoordinateSpace result = CoordinateSpace.World;
			System.Drawing.Drawing2D.CoordinateSpace enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.CoordinateSpace.World:
					result = CoordinateSpace.World;
					break;
				case System.Drawing.Drawing2D.CoordinateSpace.Page:
					result = CoordinateSpace.Page;
					break;
				case System.Drawing.Drawing2D.CoordinateSpace.Device:
					result = CoordinateSpace.Device;
					break;
			}
			return result;
		}
	}
}
