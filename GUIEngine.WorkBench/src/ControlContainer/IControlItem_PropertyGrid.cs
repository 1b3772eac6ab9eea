/*
 * Property-grid control contract with two modes of use. SetSelectedObject and SelectedObject show
 * an existing object, while the AddCustomProperty overloads build a set of named entries. Those
 * entries can later be made read-only or hidden, changed, read or removed, either by name or by
 * int index. Events report item clicks and value changes.
 */
using System;
using System.ComponentModel;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemPropertyGrid.
	/// </summary>
	public interface IControlItem_PropertyGrid : IControlItem
    {
        event EventPropertyGridClickDelegate PropertyGridItem_Click;
        event EventPropertyGridChangedDelegate PropertyGridItem_Changed;

        int SetSelectedObject(object Value);

        /// <summary>
        /// The overloads differ only in which of category, display name, description and the
        /// read-only and visible flags are given, and each returns an int.
        /// </summary>
        int AddCustomProperty(string CategoryName, string PropertyName, object Value, string Description, bool ReadOnly, bool Visible);
        int AddCustomProperty(string PropertyName, object Value);
        int AddCustomProperty(string CategoryName, string PropertyName, string PropertyDisplayName, object Value, string Description, bool ReadOnly, bool Visible);
        int AddCustomProperty(string PropertyName, string PropertyDisplayName, object Value);
        /// <summary>
        /// Removal works by name or by index, the same two ways the setters below address an entry.
        /// </summary>
        void RemoveCustomProperty(string PropertyName);
        void RemoveCustomProperty(int Index);
        void Reset();
        void SetPropertyReadOnly(int Index,bool ReadOnly);
        void SetPropertyReadOnly(string PropertyName,bool ReadOnly);
        void SetPropertyVisible(int Index,bool Visible);
        /// <summary>
        /// SetPropertyValue and GetPropertyValue address an entry by name only, and
        /// IsCustomPropertyExist can test that name first.
        /// </summary>
        void SetPropertyValue(string PropertyName, object value);
        void SetPropertyVisible(string PropertyName, bool Visible);

        IControlItem_PropertyTab SelectedTab { get; }
        /// <summary>
        /// Tabs are reached through this collection, where tab types are registered with a scope.
        /// </summary>
        IControlItem_PropertyTabCollection PropertyTabs { get; }
        IControlItem_GridItem SelectedGridItem { get; }

        object GetPropertyValue(string PropertyName);
        object SelectedObject { get; set; }
        bool CommandsVisibleIfAvailable { get; set; }
        bool LargeButtons { get; set; }
        bool IsCustomPropertyExist(string propertyName);

        bool ToolBarVisible { get; set; }
        PropertySort PropertySort { get; set; }
        bool UseCompatibleTextRendering { get; set; }
        void ExpandAllGridItems();
        /// <summary>
        /// ExpandProperty takes a category name, while ExpandAllGridItems opens every node.
        /// </summary>
        void ExpandProperty(string category);
        bool Enabled{ get; set; }
	}

}
