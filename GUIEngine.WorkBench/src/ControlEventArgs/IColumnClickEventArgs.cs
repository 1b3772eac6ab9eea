namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIColumnClickEventArgs.
	/// </summary>
	public interface IColumnClickEventArgs : IEventArgs
	{
		int Column {get ;}
	}
}
