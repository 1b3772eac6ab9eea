// Stand-in for the third-party table control used as GUIEngine.WorkBench.ControlContainer.ListTable
// (no package registry serves it). Written from the project's callers (CommissioningCommon VarListControl and its
// subclasses in CommissioningConfAccessLevel, CommissioningConfCategory, CommissioningPCO; GUIEngine.WorkBench ClControlContainer): only the members they use.
// This file: the data model (rows, cells, columns, selection) and the header context menu.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;

namespace GUIEngine.WorkBench.ControlContainer.ListTable.Models
{
    public enum ColumnAlignment { Left, Center, Right }

    /// <summary>Normal and NoZoom draw the image at its own size, ShrinkImageToFit scales it down to the row
    /// height, AutoFit scales it to the row height, CenterImage centres it in the cell whatever the alignment.</summary>
    public enum ImageSizeMode { Normal, ShrinkImageToFit, NoZoom, AutoFit, CenterImage }

    public struct CellPadding { public int Left, Top, Right, Bottom; }

    /// <summary>Row and column of a cell; the default value is empty (-1, -1).</summary>
    public struct CellPos
    {
        int r, c; // stored plus one, so that default(CellPos) is empty
        public CellPos(int row, int column) { r = row + 1; c = column + 1; }
        public int Row { get => r - 1; set => r = value + 1; }
        public int Column { get => c - 1; set => c = value + 1; }
        public bool IsEmpty => r <= 0 || c <= 0;
    }

    public class Cell
    {
        string text; object data; Image image; Color foreColor = Color.Empty;
        bool enabled = true; CellPadding padding; ImageSizeMode sizeMode; Font font;

        public Cell() : this(null, null) { }
        public Cell(string text) : this(text, null) { }
        public Cell(string text, Image image) { this.text = text; this.image = image; }

        public Row Row { get; internal set; }
        public string Text { get => text ?? ""; set { text = value; Changed(); } }
        public object Data { get => data; set { data = value; Changed(); } }
        public Image Image { get => image; set { image = value; Changed(); } }
        public Color ForeColor { get => foreColor; set { foreColor = value; Changed(); } }
        public bool Enabled { get => enabled; set { enabled = value; Changed(); } }
        public bool Editable { get; set; } = true;
        /// <summary>The table's font until one is set.</summary>
        public Font Font { get => font ?? Row?.Model?.Table?.Font ?? Control.DefaultFont; set { font = value; Changed(); } }
        /// <summary>Shown when the mouse rests on the cell.</summary>
        public string ToolTipText { get; set; }
        public CellPadding Padding { get => padding; set { padding = value; Changed(); } }
        public ImageSizeMode ImageSizeMode { get => sizeMode; set { sizeMode = value; Changed(); } }

        internal string DisplayText => text ?? data?.ToString() ?? "";
        void Changed() { Row?.Model?.Table?.OnCellChanged(this); }
    }

    public class CellCollection : Collection<Cell>
    {
        readonly Row owner;
        internal CellCollection(Row owner) { this.owner = owner; }
        /// <summary>Null when the index is out of range.</summary>
        public new Cell this[int index] => index >= 0 && index < Count ? base[index] : null;
        protected override void InsertItem(int index, Cell item) { base.InsertItem(index, item); item.Row = owner; owner.Model?.Changed(); }
        protected override void RemoveItem(int index) { base[index].Row = null; base.RemoveItem(index); owner.Model?.Changed(); }
        protected override void ClearItems() { foreach (Cell c in this) c.Row = null; base.ClearItems(); owner.Model?.Changed(); }
        internal void Swap(int a, int b) { if (a < Count && b < Count) { Cell t = Items[a]; Items[a] = Items[b]; Items[b] = t; } }
    }

    public class Row
    {
        internal int index = -1;
        internal bool Selected;
        internal TableModel Model;
        public Row() { Cells = new CellCollection(this); }
        public CellCollection Cells { get; }
        /// <summary>Position in the table model, -1 while the row is in none.</summary>
        public int Index => index;
    }

    public class RowCollection : Collection<Row>
    {
        readonly TableModel model;
        internal RowCollection(TableModel model) { this.model = model; }
        /// <summary>Null when the index is out of range.</summary>
        public new Row this[int index] => index >= 0 && index < Count ? base[index] : null;
        protected override void InsertItem(int index, Row item) { base.InsertItem(index, item); item.Model = model; Renumber(index); model.Changed(); }
        protected override void RemoveItem(int index) { Detach(base[index]); base.RemoveItem(index); Renumber(index); model.Changed(); }
        protected override void ClearItems() { foreach (Row r in this) Detach(r); base.ClearItems(); model.Changed(); }
        static void Detach(Row r) { r.Model = null; r.index = -1; r.Selected = false; }
        void Renumber(int from) { for (int i = from; i < Count; i++) base[i].index = i; }
        internal void Sort(Comparison<Row> comparison)
        {
            List<Row> sorted = this.OrderBy(r => r, Comparer<Row>.Create(comparison)).ToList(); // stable
            Items.Clear();
            foreach (Row r in sorted) Items.Add(r);
            Renumber(0);
        }
    }

    /// <summary>Selection of whole rows (the column arguments of AddCells are not used).</summary>
    public class Selection
    {
        readonly TableModel model;
        internal Selection(TableModel model) { this.model = model; }
        public int[] SelectedIndicies => model.Rows.Where(r => r.Selected).Select(r => r.index).ToArray();
        public Row[] SelectedItems => model.Rows.Where(r => r.Selected).ToArray();
        public bool IsRowSelected(int row) => model.Rows[row]?.Selected == true;
        public void Clear() { Set(r => false); }
        public void AddCells(int row1, int column1, int row2, int column2)
        {
            int a = Math.Min(row1, row2), b = Math.Max(row1, row2);
            Set(r => r.Selected || (r.index >= a && r.index <= b));
        }
        internal void Set(Func<Row, bool> selected)
        {
            bool changed = false;
            foreach (Row r in model.Rows)
            {
                bool s = selected(r);
                if (s != r.Selected) { r.Selected = s; changed = true; }
            }
            if (changed) model.Table?.OnSelectionChanged(SelectedIndicies);
        }
    }

    public class TableModel : Component
    {
        internal Table Table;
        public TableModel() { Rows = new RowCollection(this); Selections = new Selection(this); }
        public RowCollection Rows { get; }
        public Selection Selections { get; }
        public Cell this[int row, int column] => Rows[row]?.Cells[column];
        public Cell this[CellPos pos] => this[pos.Row, pos.Column];
        internal void Changed() { Table?.ModelChanged(); }
    }

    public abstract class Column
    {
        string text; int width = 75; bool visible = true; ColumnAlignment alignment;
        internal ColumnModel Model;
        internal int InternalIndex;   // position at which the column was added
        protected Column(string text) { this.text = text; }

        public string Text { get => text; set { text = value; Model?.Changed(); } }
        public int Width { get => width; set { width = Math.Max(0, value); Model?.Changed(); } }
        public bool Visible { get => visible; set { visible = value; Model?.Changed(); } }
        public ColumnAlignment Alignment { get => alignment; set { alignment = value; Model?.Changed(); } }
        /// <summary>Whether the table edits the column's cells in place (text and number columns only).</summary>
        public bool Editable { get; set; }
        /// <summary>X of the column's left edge, counting only the visible columns before it.</summary>
        public int Left => Model == null ? 0 : Model.Columns.TakeWhile(c => c != this).Where(c => c.Visible).Sum(c => c.Width);
    }

    public class TextColumn : Column { public TextColumn(string text) : base(text) { } }
    public class NumberColumn : Column { public NumberColumn(string text) : base(text) { } }
    public class ButtonColumn : Column { public ButtonColumn(string text) : base(text) { } }
    public class ImageColumn : Column
    {
        public ImageColumn(string text) : base(text) { }
        /// <summary>False shows the cells' images only.</summary>
        public bool DrawText { get; set; } = true;
    }

    public class ColumnCollection : Collection<Column>
    {
        readonly ColumnModel model;
        internal ColumnCollection(ColumnModel model) { this.model = model; }
        protected override void InsertItem(int index, Column item)
        {
            base.InsertItem(index, item);
            item.Model = model; item.InternalIndex = index;
            model.Changed();
            model.OnColumnAdded(item, index);
        }
        protected override void RemoveItem(int index) { base[index].Model = null; base.RemoveItem(index); model.Changed(); }
        protected override void ClearItems() { foreach (Column c in this) c.Model = null; base.ClearItems(); model.Changed(); }
        internal void Swap(int a, int b) { Column t = Items[a]; Items[a] = Items[b]; Items[b] = t; model.Changed(); }
    }

    public class ColumnModel : Component
    {
        internal Table Table;
        public ColumnModel() { Columns = new ColumnCollection(this); }
        public ColumnCollection Columns { get; }
        /// <summary>Kept for the callers; the stand-in never sizes columns to their content by itself.</summary>
        public bool EnableCalculateContentWidth { get; set; }
        public event ColumnModelEventHandler ColumnAdded;
        internal void Changed() { Table?.ModelChanged(); }
        internal void OnColumnAdded(Column column, int index) { ColumnAdded?.Invoke(this, new ColumnModelEventArgs(column, index)); }
    }

    public delegate void VarListColumnsChangedNotificationDelegate();

    /// <summary>Right-click menu of the header: shows/hides columns and moves the clicked column.</summary>
    public class HeaderContextMenu : ContextMenu
    {
        public delegate void OnOrderChangedDelegate(int[] newOrder);
        public delegate void OnColumnHideChangedDelegate();
        public event OnOrderChangedDelegate OnOrderChanged;
        public event OnColumnHideChangedDelegate OnColumnHideChanged;
        public event VarListColumnsChangedNotificationDelegate OnVarListColumnsChanged;

        readonly Table table;
        internal int ColumnIndex = -1;   // header column the menu was opened on
        internal HeaderContextMenu(Table table) { this.table = table; }

        protected override void OnPopup(EventArgs e)
        {
            MenuItems.Clear();
            ColumnCollection cols = table.ColumnModel.Columns;
            for (int i = 0; i < cols.Count; i++)
            {
                Column c = cols[i];
                MenuItems.Add(new MenuItem(c.Text, (s, a) => ToggleVisible(c)) { Checked = c.Visible });
            }
            int k = ColumnIndex;
            if (k >= 0 && k < cols.Count)
            {
                MenuItems.Add("-");
                MenuItems.Add(new MenuItem("Move left", (s, a) => Move(k, k - 1)) { Enabled = k > 0 });
                MenuItems.Add(new MenuItem("Move right", (s, a) => Move(k, k + 1)) { Enabled = k < cols.Count - 1 });
            }
            base.OnPopup(e);
        }

        void ToggleVisible(Column c)
        {
            if (c.Visible && table.ColumnModel.Columns.Count(x => x.Visible) <= 1) return; // keep one column
            c.Visible = !c.Visible;
            OnColumnHideChanged?.Invoke();
            OnVarListColumnsChanged?.Invoke();
        }

        void Move(int from, int to)
        {
            table.SwapColumns(from, to);
            OnOrderChanged?.Invoke(table.ColumnOrder);
            OnVarListColumnsChanged?.Invoke();
        }
    }
}
