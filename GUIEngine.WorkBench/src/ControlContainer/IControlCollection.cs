/*
 * Declares a collection of controls held as plain object values, with read-only index and count
 * access plus add, remove, search, copy and front-or-back placement members.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Represents verifications collections of controls on a dialog element.
    /// </summary>
    public interface IControlCollection
    {
        /// <summary>
        /// No setter is declared, so callers cannot replace an entry by index.
        /// </summary>
        object this[int index]
        {
            get;
        }

        int Count
        {
            get;
        }

        void Add(object value);

        void AddRange(object[] controls);

        void Clear();

        bool Contains(object control);

        void CopyTo(Array array, int index);

        Boolean Equals(Object obj);

        int IndexOf(object control);

        void Remove(object value);

        void RemoveAt(int index);

        void BringToFront(object objToBring);

        void SendToBack(object objToSend);
    }
}
