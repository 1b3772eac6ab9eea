/*
 * Read-only grid-item collection, indexable by position or by label. It declares members shaped
 * like ICollection and IEnumerable without inheriting those interfaces, so it cannot be passed
 * where they are required.
 */
using System.Collections;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of GridItemCollection.
	/// </summary>
	public interface IControlItem_GridItemCollection
	{
        int Count { get; }         //: ICollection
        IControlItem_GridItem this[int index] { get; }
        IControlItem_GridItem this[string label] { get; }
        IEnumerator GetEnumerator();         //: IEnumerable
	}
}
