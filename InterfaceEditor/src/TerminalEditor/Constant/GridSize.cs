namespace TerminalEditor.Constant
{
	/// <summary>
	/// Summary description for GridSize.
	/// </summary>
	public class GridSize
	{
		#region Constant
		public const int Height = 10;
		public const int Width  = 10;
		public const int Spacing = 5;
		#endregion
	}
}
