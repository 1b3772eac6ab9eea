namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIHelpEventArgs.
	/// </summary>
	public interface IHelpEventArgs : IEventArgs
	{
        bool Handled {get;}
		System.Drawing.Point MousePos {get;}
	}
}
