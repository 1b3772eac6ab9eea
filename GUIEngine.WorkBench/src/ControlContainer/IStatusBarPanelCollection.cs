/*
 * Holds the panels of a status bar with list-style Add, AddRange, InsertAt and removal members,
 * plus lookup by int index or string key.
 */
using System;

namespace GUIEngine.WorkBench.ControlContainer
{
    public interface IStatusBarPanelCollection
    {
        /// <summary>
        /// Add(string) takes only text, so the panel object it adds has to come from the
        /// implementation.
        /// </summary>
        void Add(string panelText);
        void Add(IStatusBarPanel panel);
        void AddRange(IStatusBarPanel[] panel);
        void Clear();
        bool Constains(IStatusBarPanel panel);
        bool ContainsKey(string Key);
        int IndexOf(IStatusBarPanel panel);
        int IndexOfKey(string Key);
        void InsertAt(int Index, IStatusBarPanel panel);
        void Remove(IStatusBarPanel panel);
        void RemoveAt(int Index);
        void RemoveByKey(string Key);

        int Count { get; }
        /// <summary>
        /// The int indexer can read and replace a slot, but the string indexer only reads, so
        /// key-based changes go through RemoveByKey and the other members.
        /// </summary>
        IStatusBarPanel this[int index] { get; set; }
        IStatusBarPanel this[string key] { get; }
    }
}
