/*
 * Describes an untyped list of objects. Entries are plain object, so callers cast on read. Add and
 * IndexOf return ints, and Insert, RemoveAt and the indexer address entries by position.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
	
	/// <summary>
	/// Summary description for IObjectCollection.
	/// </summary>
	public interface IObjectCollection
	{
		int Add(object item);
		void AddItems (object[] items);
		
		void Clear();		
		int Count { get;}
		bool Contains(object value);
		
		void CopyTo(object[] destination, int arrayIndex);
		System.Collections.IEnumerator GetEnumerator();
		int IndexOf(object value);
		void Insert(int Index, object item);
		void Remove(object value);
		void RemoveAt(int Index);
		object this[int index]{get;set;}
	}

}
