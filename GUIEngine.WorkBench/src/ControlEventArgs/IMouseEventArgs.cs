namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIMouseEventArgs.
	/// </summary>
	public interface IMouseEventArgs : IEventArgs
	{
        GUIMouseButtons Button { get; }
		int Clicks {get;}
		int Delta {get;}
		int X {get;}
		int Y {get;}
	}
}
