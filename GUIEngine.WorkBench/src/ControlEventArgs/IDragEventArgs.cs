namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIDragEventArgs.
	/// </summary>
	public interface IDragEventArgs : IEventArgs
	{
        GUIDragDropEffects AllowedEffect { get; }
		
        GUIEngine.WorkBench.ControlContainer.IDataObject Data { get;}
		
        GUIDragDropEffects Effect {get; set;}
		
		///<summary>
		/// Cursor coordinate x in screen
		/// </summary>
		int X {get;}

		///<summary>
		/// Cursor coordinate y in screen
		/// </summary>
		int Y {get;}
	}
}
