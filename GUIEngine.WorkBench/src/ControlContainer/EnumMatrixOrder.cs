/// <summary>
/// Summary description for EnumMatrixOrder.
/// </summary>
namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Translates matrix multiplication order, Prepend or Append, between the unqualified
	/// MatrixOrder type and System.Drawing.Drawing2D.MatrixOrder by name. Both directions preset
	/// Prepend, which also covers any unmatched input.
	/// </summary>
	internal class EnumMatrixOrder
	{
		public static System.Drawing.Drawing2D.MatrixOrder W2I_MatrixOrder(MatrixOrder enumObj) 
		{
			System.Drawing.Drawing2D.MatrixOrder result = System.Drawing.Drawing2D.MatrixOrder.Prepend;
			MatrixOrder enumParam = enumObj;

			switch (enumParam)
			{
				case MatrixOrder.Prepend:
					result = System.Drawing.Drawing2D.MatrixOrder.Prepend;
					break;
				case MatrixOrder.Append:
					result = System.Drawing.Drawing2D.MatrixOrder.Append;
					break;
			}
			return result;

		}

		/// <summary>
		/// Reverse of W2I_MatrixOrder. Append is produced only for an exact Append input, and
		/// anything else yields Prepend.
		/// </summary>
		public static MatrixOrder I2W_MatrixOrder(System.Drawing.Drawing2D.MatrixOrder enumObj) 
		{
			MatrixOrder result = MatrixOrder.Prepend;
			System.Drawing.Drawing2D.MatrixOrder enumParam = enumObj;
			switch (enumParam)
			{
				case System.Drawing.Drawing2D.MatrixOrder.Prepend:
					result = MatrixOrder.Prepend;
					break;
				case System.Drawing.Drawing2D.MatrixOrder.Append:
					result = MatrixOrder.Append;
					break;
			}
			return result;
		}
	}
}
