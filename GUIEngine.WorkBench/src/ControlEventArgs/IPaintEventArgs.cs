namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIPaintEventArgs.
	/// </summary>
	public interface IPaintEventArgs : IEventArgs
	{
		System.Drawing.Rectangle ClipRectangle {get;}

        System.Drawing.Graphics Graphics { get; }
	}
}
