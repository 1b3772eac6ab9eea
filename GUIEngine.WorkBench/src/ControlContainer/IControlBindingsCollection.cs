/*
 * Declares a collection of data bindings for one control, looked up by position or by bound
 * property name, and supports adding, removing, clearing and copying them out. The Add overloads
 * build on each other: each takes the previous one's arguments plus one more, from property,
 * source and member up to a format provider. All overloads but Add(IBinding) return an IBinding.
 */
using System;


namespace GUIEngine.WorkBench.ControlContainer
{
    /// <summary>
    /// Represents a collection of System.Windows.Forms.Binding objects for a control.
    /// </summary>
    public interface IControlBindingsCollection
    {
        IBinding this[int index]
        {
            get;
        }

        IBinding this[string propertyName]
        {
            get;
        }

        /// <summary>
        /// A collection-wide setting, separate from the updateMode argument that the longer Add
        /// overloads accept per call.
        /// </summary>
        DataSourceUpdateMode DefaultDataSourceUpdateMode
        {
            get;
            set;
        }

        int Count
        {
            get;
        }

        bool IsReadOnly
        {
            get;
        }

        bool IsSynchronized
        {
            get;
        }

        Object SyncRoot
        {
            get;
        }
        
        /// <summary>
        /// Adds a binding the caller already holds, so it returns nothing.
        /// </summary>
        void Add(IBinding binding);

        IBinding Add(string propertyName, object dataSource, string dataMember);

        IBinding Add(string propertyName, object dataSource, string dataMember, bool formattingEnabled);

        IBinding Add(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode);

        IBinding Add(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode, Object nullValue);

        IBinding Add(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode, Object nullValue, string formatString);

        IBinding Add(string propertyName, object dataSource, string dataMember, bool formattingEnabled, DataSourceUpdateMode updateMode, Object nullValue, string formatString, System.IFormatProvider formatInfo);

        void Clear();

        void Remove(IBinding binding);

        void RemoveAt(int index);

        void CopyTo(Array ar, int index);
    }
}
