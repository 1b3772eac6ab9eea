namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUITreeViewCancelEventArgs.
	/// </summary>
	public interface ITreeViewCancelEventArgs : ITreeViewEventArgs
	{
        bool Cancel {get; set;}
    }
}
