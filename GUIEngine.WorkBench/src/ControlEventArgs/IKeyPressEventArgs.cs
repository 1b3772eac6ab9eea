namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIKeyPressEventArgs.
	/// </summary>
	public interface IKeyPressEventArgs : IEventArgs
	{
		char KeyChar {get;}
	}
}
