/*
 * Collection exposing a list view and reflective filtering into a ReferenceCollection.
 */
using System.Collections.Generic;

namespace ObjectStore.datastructure.collections
{
	public interface IFilterable<ObjType> 
	{
		ReferenceCollection<ObjType> Filter(ReflectiveFilter<ObjType> filter);
        IList<ObjType> GenericList { get; }
	}
}
