using System;

namespace ObjectStore.pool
{
	/*************************************
	/ <summary>
	/ interface to describe any generic pool
	/ </summary>
	*/ 
	public interface IObjectPool
	{
		bool Empty{get;}
		void clear();
		Object get_Renamed();
		void put( Object o );
		int size();
	}
}
