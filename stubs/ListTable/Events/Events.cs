// Stand-in for the third-party table control used as GUIEngine.WorkBench.ControlContainer.ListTable
// (no package registry serves it). Written from the project's callers: only the members they use.
// This file: the event arguments and handlers the table raises.
using System;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer.ListTable.Editors;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;

namespace GUIEngine.WorkBench.ControlContainer.ListTable.Events
{
    public enum ColumnEventType { Unknown, AlignmentChanged }

    public delegate void CellEventHandler(object sender, CellEventArgs e);
    public delegate void CellMouseEventHandler(object sender, CellMouseEventArgs e);
    public delegate void CellKeyEventHandler(object sender, CellKeyEventArgs e);
    public delegate void CellEditEventHandler(object sender, CellEditEventArgs e);
    public delegate void ColumnEventHandler(object sender, ColumnEventArgs e);
    public delegate void ColumnModelEventHandler(object sender, ColumnModelEventArgs e);
    public delegate void HeaderMouseEventHandler(object sender, HeaderMouseEventArgs e);
    public delegate void SelectionEventHandler(object sender, SelectionEventArgs e);

    /// <summary>Row and Column are positions in the table model (Column as displayed, see Table.GetInternalIndex).</summary>
    public class CellEventArgs : EventArgs
    {
        public CellEventArgs(Cell cell, int row, int column) { Cell = cell; Row = row; Column = column; }
        public Cell Cell { get; }
        public int Row { get; }
        public int Column { get; }
    }

    /// <summary>Location is in the table's client coordinates.</summary>
    public class CellMouseEventArgs : MouseEventArgs
    {
        public CellMouseEventArgs(Cell cell, Table table, int row, int column, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Cell = cell; Table = table; Row = row; Column = column; }
        public Cell Cell { get; }
        public Table Table { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public class CellKeyEventArgs : KeyEventArgs
    {
        public CellKeyEventArgs(Keys keyData, int row, int column) : base(keyData) { Row = row; Column = column; }
        public int Row { get; }
        public int Column { get; }
    }

    public class CellEditEventArgs : EventArgs
    {
        public CellEditEventArgs(Cell cell, TextCellEditor editor, Table table, int row, int column)
        { Cell = cell; Editor = editor; Table = table; Row = row; Column = column; }
        public Cell Cell { get; }
        public TextCellEditor Editor { get; }
        public Table Table { get; }
        public int Row { get; }
        public int Column { get; }
    }

    public class ColumnEventArgs : EventArgs
    {
        public ColumnEventArgs(Column column, ColumnEventType eventType) { Column = column; EventType = eventType; }
        public Column Column { get; }
        public ColumnEventType EventType { get; }
    }

    public class ColumnModelEventArgs : EventArgs
    {
        public ColumnModelEventArgs(Column column, int toIndex) { Column = column; ToIndex = toIndex; }
        public Column Column { get; }
        public int ToIndex { get; }
    }

    public class HeaderMouseEventArgs : MouseEventArgs
    {
        public HeaderMouseEventArgs(Column column, Table table, int index, MouseEventArgs e)
            : base(e.Button, e.Clicks, e.X, e.Y, e.Delta) { Column = column; Table = table; Index = index; }
        public Column Column { get; }
        public Table Table { get; }
        public int Index { get; }
    }

    public class SelectionEventArgs : EventArgs
    {
        public SelectionEventArgs(int[] newSelectedIndicies) { NewSelectedIndicies = newSelectedIndicies; }
        public int[] NewSelectedIndicies { get; }
    }
}
