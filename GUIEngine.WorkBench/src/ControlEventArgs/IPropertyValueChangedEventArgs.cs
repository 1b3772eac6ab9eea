namespace GUIEngine.WorkBench.ControlEventArgs
{
	/// <summary>
	/// Summary description for GUIPropertyValueChangedEventArgs.
	/// </summary>
	public interface IPropertyValueChangedEventArgs : IEventArgs
	{
        GUIEngine.WorkBench.ControlContainer.IControlItem_GridItem ChangedItem { get; }

		object OldValue {get;}
	}
}
