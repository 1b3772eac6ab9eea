/*
 * Property-tab collection: tab types are registered with a PropertyTabScope, read back by
 * position, enumerated, and cleared for one scope at a time.
 */
using System;
using System.Collections;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemPropertyTabCollection.
	/// </summary>
	public interface IControlItem_PropertyTabCollection : IEnumerable
	{
        void AddTabType(Type type, PropertyTabScope scope);
	    IControlItem_PropertyTab this[int index] { get; }

        void Clear(PropertyTabScope tabScope);
	}
}
