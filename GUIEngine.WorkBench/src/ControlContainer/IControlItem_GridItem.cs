/*
 * Read-only node in a property grid's item tree that reports its kind, parent, descriptor, child
 * collection and value. A caller walks up through Parent or down through GridItems.
 */
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemGridItem.
	/// </summary>
	public interface IControlItem_GridItem
	{
        GridItemType GridItemType { get; }
        IControlItem_GridItem Parent { get; }
        PropertyDescriptor PropertyDescriptor { get; }
        IControlItem_GridItemCollection GridItems { get; }
        object Value { get; }
	}
}
