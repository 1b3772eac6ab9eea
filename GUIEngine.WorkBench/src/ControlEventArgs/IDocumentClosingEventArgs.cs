namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIDocumentClosingEventArgs.
	/// </summary>
	public interface IDocumentClosingEventArgs : IEventArgs
	{
        GUICloseReason CloseReason {get; }
        bool Cancel {get; set;}	
	}     
}
