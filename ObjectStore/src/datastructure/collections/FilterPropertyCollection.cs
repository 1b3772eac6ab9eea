/*
 * Typed list of FilterProperty items built on CollectionBase, which adds by type and tests
 * membership by equality.
 */
using System;
using System.Collections;

namespace ObjectStore.datastructure.collections
{
	sealed internal class FilterPropertyCollection : CollectionBase
	{
		public int Add( FilterProperty fp )
		{
			return List.Add( fp );
		}

		public bool Contains( Object item )
		{
			return List.Contains( item );
		}
	}
}
