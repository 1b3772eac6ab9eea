namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUICancelEventArgs.
	/// </summary>
	public interface ICancelEventArgs : IEventArgs
	{
        bool Cancel {get; set;}	
	}
}
