namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIItemDragEventArgs.
	/// </summary>
	public interface IItemDragEventArgs : IEventArgs
	{
        GUIMouseButtons Button { get; }
		
        object Item {get;}
	}
}
