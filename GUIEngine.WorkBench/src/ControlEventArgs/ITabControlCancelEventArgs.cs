namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUITabControlCancelEventArgs.
	/// </summary>
	public interface ITabControlCancelEventArgs : IEventArgs
	{
        bool Cancel {get; set;}	

		string DocumentName {get;}
		string DocumentTitle {get;}
	}
}
