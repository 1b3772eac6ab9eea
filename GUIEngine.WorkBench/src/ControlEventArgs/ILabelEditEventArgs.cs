namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUILabelEditEventArgs.
	/// </summary>
	public interface ILabelEditEventArgs : IEventArgs
	{
        bool CancelEdit {get; set;}
		int Item {get;}
		string Label {get;}
	}
}
