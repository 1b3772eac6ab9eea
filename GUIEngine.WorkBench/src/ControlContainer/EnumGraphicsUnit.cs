/// <summary>
/// Summary description for EnumGraphicsUnit.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Maps measurement units between the unqualified GraphicsUnit type and
	/// System.Drawing.GraphicsUnit in both directions. Each switch lists seven members by name:
	/// World, Display, Pixel, Point, Inch, Document and Millimeter. Each method presets World, so
	/// an unmatched input is reported as World.
	/// </summary>
	internal class EnumGraphicsUnit
	{
		/// <summary>
		/// Example: Millimeter reaches the last label and yields the System Millimeter. A value
		/// equal to none of the seven labels returns World, the same as a real World input.
		/// </summary>
		public static System.Drawing.GraphicsUnit W2I_GraphicsUnit(GraphicsUnit enumObj) 
		{
			System.Drawing.GraphicsUnit result = System.Drawing.GraphicsUnit.World;
			GraphicsUnit enumParam = enumObj;

			switch (enumParam)
			{
				case GraphicsUnit.World:
					result = System.Drawing.GraphicsUnit.World;
					break;
				case GraphicsUnit.Display:
					result = System.Drawing.GraphicsUnit.Display;
					break;
				case GraphicsUnit.Pixel:
					result = System.Drawing.GraphicsUnit.Pixel;
					break;
				case GraphicsUnit.Point:
					result = System.Drawing.GraphicsUnit.Point;
					break;
				case GraphicsUnit.Inch:
					result = System.Drawing.GraphicsUnit.Inch;
					break;
				case GraphicsUnit.Document:
					result = System.Drawing.GraphicsUnit.Document;
					break;
				case GraphicsUnit.Millimeter:
					result = System.Drawing.GraphicsUnit.Millimeter;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_GraphicsUnit with the same seven labels, so every listed unit maps back
		/// to itself. Unlisted System values become World.
		/// </summary>
		public static GraphicsUnit I2W_GraphicsUnit(System.Drawing.GraphicsUnit enumObj) 
		{
			GraphicsUnit result = GraphicsUnit.World;
			System.Drawing.GraphicsUnit enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.GraphicsUnit.World:
					result = GraphicsUnit.World;
					break;
				case System.Drawing.GraphicsUnit.Display:
					result = GraphicsUnit.Display;
					break;
				case System.Drawing.GraphicsUnit.Pixel:
					result = GraphicsUnit.Pixel;
					break;
				case System.Drawing.GraphicsUnit.Point:
					result = GraphicsUnit.Point;
					break;
				case System.Drawing.GraphicsUnit.Inch:
					result = GraphicsUnit.Inch;
					break;
				case System.Drawing.GraphicsUnit.Document:
					result = GraphicsUnit.Document;
					break;
				case System.Drawing.GraphicsUnit.Millimeter:
					result = GraphicsUnit.Millimeter;
					break;
			}
			return result;
		}
	}
}
