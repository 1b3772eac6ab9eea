namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUINodeLabelEditEventArgs.
	/// </summary>
	public interface INodeLabelEditEventArgs : ITreeViewEventArgs
	{
        bool CancelEdit {get; set;}

		string Label {get;}
	}
}
