// Stand-in for the third-party table control used as GUIEngine.WorkBench.ControlContainer.ListTable
// (no package registry serves it). Written from the project's callers (CommissioningCommon VarListControl and its
// subclasses in CommissioningConfAccessLevel, CommissioningConfCategory, CommissioningPCO; GUIEngine.WorkBench ClControlContainer): only the members they use.
// This file: the table control itself, painted by hand on plain WinForms.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer.ListTable.Editors;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;

namespace GUIEngine.WorkBench.ControlContainer.ListTable.Models
{
    /// <summary>
    /// Shows the rows of its TableModel in the columns of its ColumnModel: images and text aligned per
    /// column, whole-row selection, sort on a header click, column resize on the header dividers,
    /// in-place editing of editable text/number cells (double-click, F2 or Enter).
    /// </summary>
    public class Table : Control, ISupportInitialize
    {
        ColumnModel columnModel;
        TableModel tableModel;
        Font headerFont;
        string noItemsText = "";
        readonly VScrollBar vbar = new VScrollBar();
        readonly HScrollBar hbar = new HScrollBar();
        readonly TextCellEditor editor = new TextCellEditor();
        readonly ToolTip toolTip = new ToolTip();
        Cell tipCell;
        bool vOn, hOn, doubleClicked;
        int updating, hotRow = -1, anchorRow = -1, sortColumn = -1, resizeColumn = -1, pressedHeader = -1;
        SortOrder sortOrder = SortOrder.None;
        CellPos focused, downCell, editPos;

        public Table()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw
                | ControlStyles.UserPaint | ControlStyles.Selectable, true);
            BackColor = SystemColors.Window;
            vbar.Visible = hbar.Visible = false;
            vbar.ValueChanged += (s, e) => { EndEdit(true); Invalidate(); };
            hbar.ValueChanged += (s, e) => { EndEdit(true); Invalidate(); };
            editor.KeyHandler = EditorKey;
            editor.TextBox.Leave += (s, e) => EndEdit(true);
            Controls.Add(vbar);
            Controls.Add(hbar);
            Controls.Add(editor.TextBox);
            HeaderContextMenu = new HeaderContextMenu(this);
        }

        #region properties
        public ColumnModel ColumnModel
        {
            get => columnModel;
            set { if (columnModel != null) columnModel.Table = null; columnModel = value; if (value != null) value.Table = this; ModelChanged(); }
        }
        public TableModel TableModel
        {
            get => tableModel;
            set { if (tableModel != null) tableModel.Table = null; tableModel = value; if (value != null) value.Table = this; ModelChanged(); }
        }
        public GradientHeaderRenderer HeaderRenderer { get; set; } = new GradientHeaderRenderer();
        public HeaderContextMenu HeaderContextMenu { get; }
        public Color HotTrackColor { get; set; } = SystemColors.Highlight;
        public bool RowHotTracking { get; set; }
        public bool MultiSelect { get; set; }
        /// <summary>Selection is always by whole rows in the stand-in.</summary>
        public bool FullRowSelect { get; set; }
        public Color AlternatingRowColor { get; set; } = Color.Empty;
        public Color SortedColumnBackColor { get; set; } = Color.Empty;
        public Font HeaderFont { get => headerFont ?? Font; set { headerFont = value; ModelChanged(); } }
        public string NoItemsText { get => noItemsText; set { noItemsText = value; Invalidate(); } }
        /// <summary>False stops the mouse wheel from scrolling.</summary>
        public bool Scrollable { get; set; } = true;
        public bool VScroll => vOn;
        public int HeaderHeight => HeaderFont.Height + 6;
        public int TopIndex => vOn ? vbar.Value : 0;
        public int VisibleRowCount => Math.Max(0, Body.Height / RowHeight);
        public int ColumnCount => columnModel == null ? 0 : columnModel.Columns.Count;
        public int RowCount => tableModel == null ? 0 : tableModel.Rows.Count;
        public bool IsEditing => !editPos.IsEmpty;
        public CellPos FocusedCell { get => focused; set { focused = value; EnsureVisible(value.Row); Invalidate(); } }

        /// <summary>For each displayed column, the index it was added at (columns move through the header menu).</summary>
        public int[] ColumnOrder => columnModel == null ? new int[0] : columnModel.Columns.Select(c => c.InternalIndex).ToArray();

        /// <summary>The index a displayed column was added at.</summary>
        public int GetInternalIndex(int column)
        {
            int[] order = ColumnOrder;
            return column >= 0 && column < order.Length ? order[column] : column;
        }

        int RowHeight => Math.Max(Font.Height + 4, 18);
        int HOffset => hOn ? hbar.Value : 0;
        Rectangle Body => new Rectangle(0, HeaderHeight, Math.Max(0, ClientSize.Width - (vOn ? vbar.Width : 0)),
            Math.Max(0, ClientSize.Height - HeaderHeight - (hOn ? hbar.Height : 0)));
        int TotalWidth => columnModel == null ? 0 : columnModel.Columns.Where(c => c.Visible).Sum(c => c.Width);
        #endregion

        #region events
        public event CellMouseEventHandler CellClick, CellDoubleClick, CellMouseDown, CellMouseUp;
        public event CellEventHandler CellPropertyChanged;
        public event CellKeyEventHandler CellKeyDown, CellKeyUp;
        public event CellEditEventHandler BeginEditing, EditingStopped, EditingCancelled;
        public event ColumnEventHandler EndSort;
        public event HeaderMouseEventHandler HeaderDoubleClick, HeaderMouseMove;
        public event SelectionEventHandler SelectionChanged;

        internal void OnCellChanged(Cell cell)
        {
            ModelChanged();
            Row row = cell.Row;
            if (row != null) CellPropertyChanged?.Invoke(this, new CellEventArgs(cell, row.Index, row.Cells.IndexOf(cell)));
        }

        internal void OnSelectionChanged(int[] selected)
        {
            if (InvokeRequired) { BeginInvoke((MethodInvoker)delegate { OnSelectionChanged(selected); }); return; }
            Invalidate();
            SelectionChanged?.Invoke(this, new SelectionEventArgs(selected));
        }
        #endregion

        #region methods
        public int RowIndexAt(Point p) => RowIndexAt(p.X, p.Y);

        /// <summary>Row under a client point, -1 on the header or below the last row.</summary>
        public int RowIndexAt(int x, int y)
        {
            Rectangle b = Body;
            if (x < 0 || x >= b.Right || y < b.Top || y >= b.Bottom) return -1;
            int r = TopIndex + (y - b.Top) / RowHeight;
            return r < RowCount ? r : -1;
        }

        public void BeginUpdate() { updating++; }
        public void EndUpdate() { if (updating > 0 && --updating == 0) ModelChanged(); }
        public void BeginInit() { BeginUpdate(); }
        public void EndInit() { EndUpdate(); }

        /// <summary>Sorts the rows on a column's texts (numerically when both are numbers) and raises EndSort.</summary>
        public void Sort(int column, SortOrder order)
        {
            if (tableModel == null || column < 0 || column >= ColumnCount) return;
            EndEdit(true);
            sortColumn = order == SortOrder.None ? -1 : column;
            sortOrder = order;
            ModelChanged();
            if (order == SortOrder.None) return;
            Row focusedRow = tableModel.Rows[focused.Row];
            int sign = order == SortOrder.Descending ? -1 : 1;
            tableModel.Rows.Sort((a, b) => sign * Compare(a.Cells[column], b.Cells[column]));
            if (focusedRow != null) focused.Row = focusedRow.Index;
            ModelChanged();
            EndSort?.Invoke(this, new ColumnEventArgs(columnModel.Columns[column], ColumnEventType.Unknown));
        }

        static int Compare(Cell a, Cell b)
        {
            string x = a == null ? "" : a.DisplayText, y = b == null ? "" : b.DisplayText;
            bool nx = double.TryParse(x, NumberStyles.Float, CultureInfo.CurrentCulture, out double dx);
            bool ny = double.TryParse(y, NumberStyles.Float, CultureInfo.CurrentCulture, out double dy);
            if (nx && ny) return dx.CompareTo(dy);
            if (nx != ny) return nx ? -1 : 1; // numbers first
            return string.Compare(x, y, StringComparison.CurrentCultureIgnoreCase);
        }

        /// <summary>Puts the text editor over a cell when its column is an editable text or number column
        /// and the cell is editable and enabled; raises BeginEditing.</summary>
        public void EditCell(CellPos pos)
        {
            Cell cell = tableModel?[pos];
            if (cell == null || pos.Column >= ColumnCount) return;
            Column col = columnModel.Columns[pos.Column];
            if (!col.Editable || !col.Visible || !cell.Editable || !cell.Enabled || !(col is TextColumn || col is NumberColumn)) return;
            EndEdit(true);
            EnsureVisible(pos.Row);
            focused = pos;
            TextBox tb = editor.TextBox;
            tb.Text = cell.Text;
            BeginEditing?.Invoke(this, new CellEditEventArgs(cell, editor, this, pos.Row, pos.Column));
            editPos = pos;
            Rectangle b = Body;
            tb.SetBounds(col.Left - HOffset, b.Top + (pos.Row - TopIndex) * RowHeight, col.Width, RowHeight);
            tb.Visible = true;
            tb.Focus();
            tb.SelectAll();
        }

        public void CancelEditing() { EndEdit(false); }

        /// <summary>Closes the editor; on commit writes its text to the cell, then raises EditingStopped or EditingCancelled.</summary>
        void EndEdit(bool commit)
        {
            if (!IsEditing) return;
            CellPos pos = editPos;
            editPos = default(CellPos); // before hiding: hiding moves the focus and calls back here
            TextBox tb = editor.TextBox;
            bool hadFocus = tb.Focused;
            tb.Visible = false;
            if (hadFocus) Focus();
            Cell cell = tableModel?[pos];
            if (cell == null) return; // the rows were replaced meanwhile
            if (commit) cell.Text = tb.Text;
            (commit ? EditingStopped : EditingCancelled)?.Invoke(this, new CellEditEventArgs(cell, editor, this, pos.Row, pos.Column));
        }

        void EditorKey(KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter) EndEdit(true);
            else if (e.KeyCode == Keys.Escape) EndEdit(false);
            else return;
            e.Handled = e.SuppressKeyPress = true;
        }

        internal void SwapColumns(int a, int b)
        {
            EndEdit(true);
            columnModel.Columns.Swap(a, b);
            if (tableModel != null) foreach (Row r in tableModel.Rows) r.Cells.Swap(a, b);
            if (sortColumn == a) sortColumn = b; else if (sortColumn == b) sortColumn = a;
            ModelChanged();
        }

        void EnsureVisible(int row)
        {
            if (row < 0) return;
            if (row < TopIndex) ScrollTo(row);
            else if (row >= TopIndex + VisibleRowCount) ScrollTo(row - VisibleRowCount + 1);
        }

        void ScrollTo(int top)
        {
            if (!vOn) return;
            vbar.Value = Math.Max(0, Math.Min(top, vbar.Maximum - vbar.LargeChange + 1));
        }

        /// <summary>Repaints and lays the scroll bars out again after a change of the models (from any thread).</summary>
        internal void ModelChanged()
        {
            if (updating > 0) return;
            if (InvokeRequired) { BeginInvoke((MethodInvoker)ModelChanged); return; }
            LayoutBars();
            Invalidate();
        }

        void LayoutBars()
        {
            Size cs = ClientSize;
            int rh = RowHeight, h = cs.Height - HeaderHeight, total = TotalWidth;
            bool v = false, hb = false;
            for (int pass = 0; pass < 2; pass++)
            {
                v = RowCount * rh > h - (hb ? hbar.Height : 0);
                hb = total > cs.Width - (v ? vbar.Width : 0);
            }
            vOn = v; hOn = hb;
            Rectangle b = Body;
            vbar.SetBounds(b.Right, 0, vbar.Width, cs.Height - (hb ? hbar.Height : 0));
            hbar.SetBounds(0, cs.Height - hbar.Height, b.Width, hbar.Height);
            vbar.Maximum = Math.Max(0, RowCount - 1);
            vbar.LargeChange = Math.Max(1, b.Height / rh);
            vbar.Value = v ? Math.Max(0, Math.Min(vbar.Value, vbar.Maximum - vbar.LargeChange + 1)) : 0;
            hbar.Maximum = Math.Max(0, total - 1);
            hbar.LargeChange = Math.Max(1, b.Width);
            hbar.Value = hb ? Math.Max(0, Math.Min(hbar.Value, hbar.Maximum - hbar.LargeChange + 1)) : 0;
            vbar.Visible = v; hbar.Visible = hb;
        }

        /// <summary>Displayed column under a client x, -1 right of the last one.</summary>
        int ColumnIndexAt(int x)
        {
            x += HOffset;
            int left = 0;
            for (int i = 0; i < ColumnCount; i++)
            {
                Column c = columnModel.Columns[i];
                if (!c.Visible) continue;
                if (x >= left && x < left + c.Width) return i;
                left += c.Width;
            }
            return -1;
        }

        /// <summary>Column whose right edge is within 3 pixels of a client x, else -1.</summary>
        int DividerAt(int x)
        {
            int right = -HOffset, found = -1;
            for (int i = 0; i < ColumnCount; i++)
            {
                Column c = columnModel.Columns[i];
                if (!c.Visible) continue;
                right += c.Width;
                if (Math.Abs(x - right) <= 3) found = i;
            }
            return found;
        }

        CellMouseEventArgs CellArgs(int row, int col, MouseEventArgs e) => new CellMouseEventArgs(tableModel[row, col], this, row, col, e);
        #endregion

        #region mouse and keyboard
        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            EndEdit(true);
            Focus();
            if (e.Y < HeaderHeight)
            {
                int div = DividerAt(e.X), col = ColumnIndexAt(e.X);
                if (e.Button == MouseButtons.Left && div >= 0) resizeColumn = div;
                else if (e.Button == MouseButtons.Left) { pressedHeader = col; Invalidate(); }
                else if (e.Button == MouseButtons.Right && columnModel != null) { HeaderContextMenu.ColumnIndex = col; HeaderContextMenu.Show(this, e.Location); }
                return;
            }
            int r = RowIndexAt(e.X, e.Y), c = ColumnIndexAt(e.X);
            downCell = new CellPos(r, c);
            if (e.Clicks == 1) doubleClicked = false;
            if (r < 0) return;
            Row row = tableModel.Rows[r];
            bool ctrl = (ModifierKeys & Keys.Control) != 0, shift = (ModifierKeys & Keys.Shift) != 0;
            if (MultiSelect && ctrl) { tableModel.Selections.Set(x => x == row ? !x.Selected : x.Selected); anchorRow = r; }
            else if (MultiSelect && shift && anchorRow >= 0) SelectRange(anchorRow, r);
            else if (!(e.Button == MouseButtons.Right && row.Selected)) { tableModel.Selections.Set(x => x == row); anchorRow = r; }
            focused = new CellPos(r, Math.Max(c, 0));
            Invalidate();
            if (c >= 0) CellMouseDown?.Invoke(this, CellArgs(r, c, e));
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (resizeColumn >= 0) { resizeColumn = -1; return; }
            if (pressedHeader >= 0)
            {
                int h = pressedHeader;
                pressedHeader = -1;
                if (e.Y < HeaderHeight && ColumnIndexAt(e.X) == h)
                    Sort(h, h == sortColumn && sortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending);
                Invalidate();
                return;
            }
            int r = RowIndexAt(e.X, e.Y), c = ColumnIndexAt(e.X);
            if (r < 0 || c < 0) return;
            CellMouseEventArgs args = CellArgs(r, c, e);
            CellMouseUp?.Invoke(this, args);
            if (e.Button == MouseButtons.Left && r == downCell.Row && c == downCell.Column && !doubleClicked) CellClick?.Invoke(this, args);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (e.Y < HeaderHeight)
            {
                int h = DividerAt(e.X);
                if (h < 0) h = ColumnIndexAt(e.X);
                if (h >= 0) HeaderDoubleClick?.Invoke(this, new HeaderMouseEventArgs(columnModel.Columns[h], this, h, e));
                return;
            }
            int r = RowIndexAt(e.X, e.Y), c = ColumnIndexAt(e.X);
            if (r < 0 || c < 0) return;
            doubleClicked = true; // the mouse up that follows is no click
            CellDoubleClick?.Invoke(this, CellArgs(r, c, e));
            if (e.Button == MouseButtons.Left && !IsEditing) EditCell(new CellPos(r, c));
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (resizeColumn >= 0)
            {
                Column col = columnModel.Columns[resizeColumn];
                col.Width = Math.Max(4, e.X + HOffset - col.Left);
                return;
            }
            if (e.Y < HeaderHeight)
            {
                int c = ColumnIndexAt(e.X);
                if (c >= 0) HeaderMouseMove?.Invoke(this, new HeaderMouseEventArgs(columnModel.Columns[c], this, c, e));
                Cursor = DividerAt(e.X) >= 0 ? Cursors.VSplit : Cursors.Default;
            }
            else if (Cursor != Cursors.Default) Cursor = Cursors.Default;
            int hr = RowIndexAt(e.X, e.Y), hc = ColumnIndexAt(e.X);
            Cell tip = hr >= 0 && hc >= 0 ? tableModel[hr, hc] : null;
            if (tip != tipCell) { tipCell = tip; toolTip.SetToolTip(this, tip?.ToolTipText); }
            int hot = RowHotTracking ? hr : -1;
            if (hot != hotRow) { hotRow = hot; Invalidate(); }
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            base.OnMouseLeave(e);
            if (hotRow >= 0) { hotRow = -1; Invalidate(); }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (Scrollable) ScrollTo(TopIndex - e.Delta / 40);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            switch (keyData & Keys.KeyCode)
            {
                case Keys.Up: case Keys.Down: case Keys.PageUp: case Keys.PageDown: case Keys.Home: case Keys.End: case Keys.Enter: return true;
            }
            return base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            CellKeyDown?.Invoke(this, new CellKeyEventArgs(e.KeyData, focused.Row, focused.Column));
            int r = focused.Row, n;
            switch (e.KeyCode)
            {
                case Keys.Up: n = r - 1; break;
                case Keys.Down: n = r + 1; break;
                case Keys.PageUp: n = r - VisibleRowCount; break;
                case Keys.PageDown: n = r + VisibleRowCount; break;
                case Keys.Home: n = 0; break;
                case Keys.End: n = RowCount - 1; break;
                case Keys.F2: case Keys.Enter: EditCell(focused); e.Handled = true; return;
                default: return;
            }
            if (RowCount == 0) return;
            n = Math.Max(0, Math.Min(n, RowCount - 1));
            FocusedCell = new CellPos(n, Math.Max(0, focused.Column));
            if (MultiSelect && e.Shift && anchorRow >= 0) SelectRange(anchorRow, n);
            else { Row row = tableModel.Rows[n]; tableModel.Selections.Set(x => x == row); anchorRow = n; }
            e.Handled = true;
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            base.OnKeyUp(e);
            CellKeyUp?.Invoke(this, new CellKeyEventArgs(e.KeyData, focused.Row, focused.Column));
        }

        void SelectRange(int a, int b)
        {
            int lo = Math.Min(a, b), hi = Math.Max(a, b);
            tableModel.Selections.Set(x => x.Index >= lo && x.Index <= hi);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); Invalidate(); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); Invalidate(); }
        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); ModelChanged(); }
        protected override void OnResize(EventArgs e) { LayoutBars(); base.OnResize(e); }
        protected override void Dispose(bool disposing) { if (disposing) toolTip.Dispose(); base.Dispose(disposing); }
        #endregion

        #region painting
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            Rectangle b = Body;
            int x = -HOffset;
            for (int i = 0; i < ColumnCount; i++)
            {
                Column c = columnModel.Columns[i];
                if (!c.Visible) continue;
                HeaderRenderer.Paint(g, new Rectangle(x, 0, c.Width, HeaderHeight), c.Text ?? "", HeaderFont,
                    i == sortColumn ? sortOrder : SortOrder.None, i == pressedHeader);
                x += c.Width;
            }
            HeaderRenderer.Paint(g, Rectangle.FromLTRB(Math.Max(x, 0), 0, b.Right, HeaderHeight), null, HeaderFont, SortOrder.None, false);
            if (RowCount == 0)
            {
                TextRenderer.DrawText(g, NoItemsText, Font, new Rectangle(0, b.Top + 8, b.Width, RowHeight), SystemColors.GrayText, TextFormatFlags.HorizontalCenter);
                return;
            }
            g.SetClip(b);
            int rh = RowHeight;
            for (int r = TopIndex, y = b.Top; r < RowCount && y < b.Bottom; r++, y += rh)
            {
                Row row = tableModel.Rows[r];
                Color back = row.Selected ? SystemColors.Highlight
                    : r == hotRow ? HotTrackColor
                    : r % 2 == 1 && !AlternatingRowColor.IsEmpty ? AlternatingRowColor : BackColor;
                using (SolidBrush br = new SolidBrush(back)) g.FillRectangle(br, 0, y, b.Width, rh);
                x = -HOffset;
                for (int i = 0; i < ColumnCount; i++)
                {
                    Column c = columnModel.Columns[i];
                    if (!c.Visible) continue;
                    Rectangle cr = new Rectangle(x, y, c.Width, rh);
                    x += c.Width;
                    if (i == sortColumn && back == BackColor && !SortedColumnBackColor.IsEmpty)
                        using (SolidBrush br = new SolidBrush(SortedColumnBackColor)) g.FillRectangle(br, cr);
                    Cell cell = row.Cells[i];
                    if (cell != null && cr.Right > 0 && cr.Left < b.Right) PaintCell(g, cell, c, cr, row.Selected);
                }
                if (Focused && r == focused.Row) ControlPaint.DrawFocusRectangle(g, new Rectangle(0, y, Math.Min(b.Width, x), rh));
            }
            g.ResetClip();
        }

        void PaintCell(Graphics g, Cell cell, Column col, Rectangle r, bool selected)
        {
            CellPadding p = cell.Padding;
            r = Rectangle.FromLTRB(r.Left + 2 + p.Left, r.Top + p.Top, r.Right - 2 - p.Right, r.Bottom - p.Bottom);
            if (r.Width <= 0 || r.Height <= 0) return;
            Color fore = !cell.Enabled ? SystemColors.GrayText : selected ? SystemColors.HighlightText : cell.ForeColor.IsEmpty ? ForeColor : cell.ForeColor;
            TextFormatFlags f = TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.SingleLine | TextFormatFlags.NoPrefix;
            if (col is ButtonColumn)
            {
                ControlPaint.DrawButton(g, Rectangle.Inflate(r, 0, -1), cell.Enabled ? ButtonState.Normal : ButtonState.Inactive);
                TextRenderer.DrawText(g, cell.DisplayText, Font, r, cell.Enabled ? SystemColors.ControlText : SystemColors.GrayText, f | TextFormatFlags.HorizontalCenter);
                return;
            }
            string text = col is ImageColumn ic && !ic.DrawText ? "" : cell.DisplayText;
            Image img = cell.Image;
            Size isz = img == null ? Size.Empty : img.Size;
            ImageSizeMode mode = cell.ImageSizeMode;
            if (img != null && (mode == ImageSizeMode.AutoFit || mode == ImageSizeMode.ShrinkImageToFit && isz.Height > r.Height))
                isz = new Size(Math.Max(1, isz.Width * r.Height / isz.Height), r.Height);
            int tw = text.Length == 0 ? 0 : TextRenderer.MeasureText(g, text, cell.Font, Size.Empty, f).Width;
            int w = isz.Width + (img != null && tw > 0 ? 2 : 0) + tw;
            ColumnAlignment al = mode == ImageSizeMode.CenterImage ? ColumnAlignment.Center : col.Alignment;
            int x = al == ColumnAlignment.Center ? r.Left + (r.Width - w) / 2 : al == ColumnAlignment.Right ? r.Right - w : r.Left;
            x = Math.Max(x, r.Left);
            if (img != null)
            {
                Rectangle ir = new Rectangle(x, r.Top + (r.Height - isz.Height) / 2, isz.Width, isz.Height);
                if (cell.Enabled) g.DrawImage(img, ir); else ControlPaint.DrawImageDisabled(g, img, ir.X, ir.Y, BackColor);
                x += isz.Width + 2;
            }
            if (tw > 0) TextRenderer.DrawText(g, text, cell.Font, Rectangle.FromLTRB(x, r.Top, r.Right, r.Bottom), fore, f);
        }
        #endregion
    }
}
