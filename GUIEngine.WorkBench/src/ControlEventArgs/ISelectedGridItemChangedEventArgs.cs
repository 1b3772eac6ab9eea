namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUISelectedGridItemChangedEventArgs.
	/// </summary>
	public interface ISelectedGridItemChangedEventArgs : IEventArgs
	{
		object NewSelection{get;}

		object OldSelection{get;}
	}
}
