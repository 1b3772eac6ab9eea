namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemPropertyTab.
	/// </summary>
	public interface IControlItem_PropertyTab
	{
		string TabName { get; }
	}
}
