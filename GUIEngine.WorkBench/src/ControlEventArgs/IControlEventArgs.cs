namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for IControlEventArgs.
	/// </summary>
  public interface IControlEventArgs
  {
    GUIEngine.WorkBench.ControlContainer.IControl Control {get;}
  }
}
