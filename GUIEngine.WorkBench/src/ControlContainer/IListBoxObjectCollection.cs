/*
 * Declares an indexed collection of list entries with add, insert, remove, search and copy
 * operations. It does not extend IEnumerable, but its public GetEnumerator still lets foreach run
 * over a variable of this type.
 */
using System;
using System.Collections;
namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IListBoxObjectCollection
    {
        int Add(object item);
        void AddItems(object[] items);
        void Clear();
        bool Contains(object value);
        void CopyTo(object[] destination, int arrayIndex);
        int Count { get; }
        IEnumerator GetEnumerator();
        int IndexOf(object value);
        void Insert(int Index, object item);
        void Remove(object value);
        void RemoveAt(int Index);
        object this[int index] { get; set; }
    }
}
