/*
 * Typed state descriptor with structure, index and type ids; Clone is redeclared with new, hiding
 * ICloneable.Clone.
 */
using System;

namespace ObjectStore.state
{
	// IDescribeState for generic 
	public interface IDescriptableStateGeneric<T> : ICloneable
	{
		int StructureID { get; set; }
		int IndexID{ get; set; }
		int TypeID { get; }
		Type AssociatedType { get; }
		T StateDescriptor { get; set; }

		new object Clone();
	}
}
