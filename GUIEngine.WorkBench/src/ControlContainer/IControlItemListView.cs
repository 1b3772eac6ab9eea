/*
 * Declares a list-view control abstraction together with the row, row-collection and cell shapes
 * it hands out, so callers build and read rows through these interfaces rather than through a
 * concrete widget type. Rows come from AddNewItem or from the Items collection. Cells come from
 * AddNewSubItem, which needs the parent row. Each row exposes its cells through SubItems as a
 * plain IList.
 */
using System;
using System.Collections;
using System.Drawing;

namespace GUIEngine.WorkBench.ControlContainer
{
	/// <summary>
	/// Description of IControlItemListView.
	/// </summary>
    public interface IControlItem_ListView : IControlItem
    {
        /// <summary>
        /// Row clicks use the same delegate type as the tree view's TreeViewItem_Click, so one
        /// handler signature can serve both controls.
        /// </summary>
        event EventItemClickDelegate ListViewItem_Click;
        event EventItemDoubleClickDelegate ListViewItem_DoubleClick;

        void EnsureVisible(int item);

        IControlItem_ImageList ImageList { get; set; }
        /// <summary>
        /// SelectedItems is a non-generic ICollection, so the element type is not fixed here and
        /// callers must cast each element.
        /// </summary>
        ICollection SelectedItems { get; }
        IControlItem_ListViewItemCollection Items { get; }
        IControlItem_ColumnHeaderCollection Columns { get; }

        bool GridLines { get; set; }

        bool Enabled { get; set; }
        bool Scrollable { get; set; }
        bool FullRowSelect { get; set; }
        bool AutoArrange { get; set; }
        int ItemsCount { get; }
        View View { get; set; }
        ColumnHeaderStyle HeaderStyle { get; set; }
        
        /// <summary>
        /// The resize style is this namespace's IColumnHeaderAutoResizeStyle rather than a platform
        /// enum, and the column is chosen by its zero-based position in Columns.
        /// </summary>
        void AutoResizeColumn(int columnIndex, IColumnHeaderAutoResizeStyle rs);

        IControlItem_ListViewItem AddNewItem();
        IControlItem_ListViewItem AddNewItem(string itemText);

        /// <summary>
        /// A cell is created against an existing parent row, so that row must already exist, from
        /// AddNewItem or Items.Add, before its cells are added.
        /// </summary>
        IControlItem_ListViewSubItem AddNewSubItem(IControlItem_ListViewItem parentItem);

        /// <summary>
        /// GetTopItemIndex and SetTopItem both work in row indices, so a value read before
        /// refilling the list, say 12, can be passed back afterwards to scroll to the same row.
        /// </summary>
        int GetTopItemIndex();
        void SetTopItem(int idx);

        void SuspendLayout();
        void ResumeLayout();
	}
    #region interface IControlItem_ListViewItem

    /// <summary>
    /// Index is read-only, while Tag carries any caller object alongside the row's text and
    /// colours.
    /// </summary>
    public interface IControlItem_ListViewItem
    {
        Font Font { get; set; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        bool Selected { get; set; }
        object Tag { get; set; }
        string Text { get; set; }
        int Index { get; }
        IList SubItems { get; }
        int ImageIndex { get; set; }
    }

    /// <summary>
    /// Because the collection inherits IList, the inherited Add(object), which returns an int, sits
    /// beside three typed Add overloads that return the row instead.
    /// </summary>
    public interface IControlItem_ListViewItemCollection : IList
    {
	    IControlItem_ListViewItem Add(string Text);
	    IControlItem_ListViewItem Add(string Name, int ImageIndex);
	    IControlItem_ListViewItem Add(IControlItem_ListViewItem item);
    }

    #endregion
    #region interface IControlItem_ListViewSubItem

    /// <summary>
    /// A cell carries only text, font and colours, with no index, tag or selection state of its
    /// own.
    /// </summary>
    public interface IControlItem_ListViewSubItem
    {
        Font Font { get; set; }
        Color BackColor { get; set; }
        Color ForeColor { get; set; }
        string Text { get; set; }
    }

    #endregion
}
