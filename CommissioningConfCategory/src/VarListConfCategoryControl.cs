/*
 * A list control shows the variables of the current filter as rows, with a name column that
 * carries an image and a description column, and lets the user select, drag, edit and
 * re-categorise them. FillTableReal reads the filtered names from varManager and sends Begin, Step
 * and End calls to PerformAction on the UI thread. A right-click builds a new menu through
 * InitMenu, which also saves the selected names in selectedVarNames. The copy, move and remove
 * handlers act on that saved list, so InitMenu must run before any of them. Each handler changes
 * category membership through varManager, and most then refill the table.
 */
namespace CommissioningConfCategory
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Printing;
    using System.Windows.Forms;
    using CommissioningCommon;
    using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
    using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;
    using ObjectStore.ui;
    public class VarListConfCategoryControl : VarListControl
    {
        /// <summary>
        /// Raised from SelectRow and from a plain left click. The argument is the VariableData
        /// looked up by the text in the row's name cell.
        /// </summary>
        public event OnSelectedVariableDelegate OnSelectedVariable;

        /// <summary>
        /// Raised only after a new category is created by pressing Enter in one of the menu text
        /// boxes. It is not raised for copies or moves into an existing category.
        /// </summary>
        public event OnNeedRefreshCategoryListDelegate OnNeedRefreshCategoryList;

        public VarListConfCategoryControl()
        {
            this.InitializeComponent();
        }

        public delegate void OnNeedRefreshCategoryListDelegate();

        public delegate void OnSelectedVariableDelegate(VariableData var);

        /// <summary>
        /// These are logical column indices in the order InitTable adds the columns. Display
        /// positions can differ, so lookups go through GetInternalIndex or ColumnOrder.
        /// </summary>
        private const int TABLE_NAME_INDEX = 0, TABLE_DESCRIPTION_INDEX = 1;
        private IContainer components;
        /// <summary>
        /// Holds the selected names, saved when a context menu is built. The menu handlers use this
        /// saved list rather than the live selection. It is null until the first right-click.
        /// </summary>
        private List<string> selectedVarNames;
        /// <summary>
        /// Holds the most recently built context menu. It is disposed and replaced on each
        /// right-click and disposed again in Dispose.
        /// </summary>
        private ContextMenuStrip contextMenu;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            if (disposing && (this.contextMenu != null)) {
                this.contextMenu.Dispose();
                this.contextMenu = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof (VarListConfCategoryControl));
            this.SuspendLayout();
            // 
            // VarListConfAccessLevelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VarListConfAccessLevelControl";
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Adds the two read-only columns after the base setup, with the name column first to match
        /// TABLE_NAME_INDEX.
        /// </summary>
        protected override void InitTable()
        {
            base.InitTable();
            this.table.HeaderRenderer = new GradientHeaderRenderer();
            this.table.HeaderRenderer.Alignment = ColumnAlignment.Center;
            this.table.RowHotTracking = true;
            this.table.MultiSelect = true;
            Column newColumn;
            newColumn = new ImageColumn(T.Get("%CATEGORY.NAME%", "Name"));
            newColumn.Editable = false;
            this.columnModel.Columns.Add(newColumn);
            newColumn = new TextColumn(T.Get("%CATEGORY.DESCRIPTION%", "Description"));
            newColumn.Editable = false;
            newColumn.Alignment = ColumnAlignment.Right;
            this.columnModel.Columns.Add(newColumn);
            // Sets the widths in logical column order: 30 for the name column and 70 for the
            // description column.
            this.colsWidth = new[] {30, 70};
            // Visibility flags apply only when colsHidden has one entry per column, here two. A
            // missing or mismatched array leaves every column visible.
            if ((this.colsHidden != null) && (this.colsHidden.Length == this.columnModel.Columns.Count)) {
                for (int i = 0 ; i < this.colsHidden.Length ; i++) {
                    this.columnModel.Columns[i].Visible = !this.colsHidden[i];
                }
            }
        }

        /// <summary>
        /// Builds one Row per filtered variable and hands it to PerformAction through Invoke when
        /// the control has a handle, or through Invoker.Instance.MainInvoke otherwise. For three
        /// names the calls are Begin(0, 3), Step(0..2, 3, row) and End(3, 3).
        /// </summary>
        protected override void FillTableReal()
        {
            base.FillTableReal();
            ICollection<string> list = this.varManager.GetFiltered();
            int count = list.Count;
            if (this.IsHandleCreated) {
                this.Invoke(new PerformActionDelegate(this.PerformAction), Actions.Begin, 0, count, null);
            }
            else {
                Invoker.Instance.MainInvoke(new PerformActionDelegate(this.PerformAction), Actions.Begin, 0, count, null);
            }
            int i = 0;
            foreach (var sVarName in list ) {
                VariableData data = this.varManager.GetVarData(sVarName);
                Row row = new Row();
                // Cells are appended in display order from ColumnOrder, so each cell lands under
                // its visible column. An index other than the two constants adds no cell.
                foreach (int col in this.table.ColumnOrder) {
                    switch (col) {
                        case TABLE_NAME_INDEX:
                            row.Cells.Add(new Cell(data.Name, this.GetImage(data)));
                            break;
                        case TABLE_DESCRIPTION_INDEX:
                            row.Cells.Add(new Cell(data.Description));
                            break;
                    }
                }
                if (this.IsHandleCreated) {
                    this.Invoke(new PerformActionDelegate(this.PerformAction), Actions.Step, i, count, row);
                }
                else {
                    Invoker.Instance.MainInvoke(new PerformActionDelegate(this.PerformAction), Actions.Step, i, count, row);
                }
                i++;
            }
            if (this.IsHandleCreated) {
                this.Invoke(new PerformActionDelegate(this.PerformAction), Actions.End, count, count, null);
            }
            else {
                Invoker.Instance.MainInvoke(new PerformActionDelegate(this.PerformAction), Actions.End, count, count, null);
            }
        }

        protected override void SelectRow(int rowIndex)
        {
            base.SelectRow(rowIndex);
            // The text of the name cell is the key that varManager uses to return the variable's
            // data.
            Row selectedRow = this.tableModel.Rows[rowIndex];
            if (selectedRow != null) {
                this.OnSelectedVariable(this.varManager.GetVarData(selectedRow.Cells[this.table.GetInternalIndex(TABLE_NAME_INDEX)].Text));
            }
        }

        protected override void MouseDownOnCell(int row, int col, MouseButtons button, Point location)
        {
            base.MouseDownOnCell(row, col, button, location);
            // Shift or Ctrl clicks are left to the base class for extending the selection, so
            // there is no drag or menu on those clicks.
            if (!shift && !ctrl) {
                Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.table_CellMouseDown");
                if (button == MouseButtons.Left) {
                    this.OnSelectedVariable(
                        this.varManager.GetVarData(this.table.TableModel.Rows[row].Cells[this.table.GetInternalIndex(TABLE_NAME_INDEX)].Text));
                    // If the clicked row is already selected, a multi-row selection stays intact
                    // and all of it is dragged. Otherwise the selection is replaced by the clicked
                    // row alone.
                    if (!this.table.TableModel.Selections.IsRowSelected(row)) {
                        this.table.TableModel.Selections.Clear();
                        this.table.TableModel.Selections.AddCells(row, 0, row, (this.table.ColumnCount - 1));
                    }
                    List<string> selected = new List<string>();
                    // Names are de-duplicated because the selection can report the same row more
                    // than once.
                    foreach (Row rowCell in this.table.TableModel.Selections.SelectedItems) {
                        if (!selected.Contains(rowCell.Cells[this.table.GetInternalIndex(TABLE_NAME_INDEX)].Text)) {
                            selected.Add(rowCell.Cells[this.table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                        }
                    }
                    // The drag payload is a string array of variable names.
                    this.table.DoDragDrop(selected.ToArray(), DragDropEffects.All);
                } else if (button == MouseButtons.Right) {
                    // The previous menu is disposed before a new one is built for the clicked row.
                    if (this.contextMenu != null) {
                        this.contextMenu.Dispose();
                    }
                    ContextMenuStrip menu = this.InitMenu(row);
                    this.contextMenu = menu;
                    menu.Show(this.PointToScreen(location));
                }
            }
        }

        protected override void DoubleClickOnCell(int row, int col)
        {
            base.DoubleClickOnCell(row, col);
            // The clicked display column is converted to a logical index, so only the description
            // column opens the editor, whatever the column order.
            int columnIndex = this.table.GetInternalIndex(col);
            if (columnIndex == TABLE_DESCRIPTION_INDEX) {
                string sName = this.tableModel.Rows[row].Cells[this.table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                VariableData data = this.varManager.GetVarData(sName);
                VarEditDescription win = new VarEditDescription();
                win.Variable = data;
                win.Location = Util.GetSafeWinLocation(win, Control.MousePosition);
                if (win.ShowDialog(this) == DialogResult.OK) {
                    // On OK, the variable's Description is written back into the clicked cell
                    // without a full refill.
                    this.tableModel.Rows[row].Cells[col].Text = data.Description;
                }
            }
        }
        
        /// <summary>
        /// Builds Copy to and Move to submenus, each holding a new-category text box plus one item
        /// per existing category. It adds a Remove item and a print entry. It also saves the
        /// selected names for the handlers.
        /// </summary>
        private ContextMenuStrip InitMenu(int row)
        {
            Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.InitMenu Row:{0}", row);
            ContextMenuStrip menu = new ContextMenuStrip();

            ToolStripMenuItem copyToMenu =  new ToolStripMenuItem(T.Get("%CATEGORY.COPYTO%", "Copy to"));
            ToolStripMenuItem moveToMenu =  new ToolStripMenuItem(T.Get("%CATEGORY.MOVETO%", "Move to"));

            // The text is a placeholder. TextBox_Click selects all of it so that typing replaces
            // it, and Enter triggers newCopy_KeyDown.
            ToolStripTextBox newCopy = new ToolStripTextBox(T.Get("%CATEGORY.NEWCATEGORY%", "New category"));
            newCopy.Text = T.Get("%CATEGORY.NEWCATEGORYNAME%", "New category name");
            newCopy.TextBox.BorderStyle = BorderStyle.FixedSingle;
            newCopy.KeyDown += new KeyEventHandler(newCopy_KeyDown);
            newCopy.TextBox.Click += new EventHandler(TextBox_Click);
            copyToMenu.DropDownItems.Add(newCopy);
            ToolStripTextBox newMove = new ToolStripTextBox(T.Get("%CATEGORY.NEWCATEGORY%", "New category"));
            newMove.KeyDown += new KeyEventHandler(newMove_KeyDown);
            newMove.Text = T.Get("%CATEGORY.NEWCATEGORYNAME%", "New category name");
            newMove.TextBox.BorderStyle = BorderStyle.FixedSingle;
            newMove.TextBox.Click += new EventHandler(TextBox_Click);
            moveToMenu.DropDownItems.Add(newMove);

            
            Dictionary<string, Category> categories = this.varManager.GetCategories();
            foreach (Category cat in categories.Values) {
                // The category currently filtered on is left out of the targets, because copying
                // or moving into it would change nothing.
                if (cat.Name != this.varManager.CurrentFilter.Category) {
                    ToolStripMenuItem itemCopy = new ToolStripMenuItem(cat.Name);
                    itemCopy.Click += new EventHandler(itemCopy_Click);
                    copyToMenu.DropDownItems.Add(itemCopy);

                    ToolStripMenuItem itemMove = new ToolStripMenuItem(cat.Name);
                    itemMove.Click += new EventHandler(itemMove_Click);
                    moveToMenu.DropDownItems.Add(itemMove);
                }
            }
            menu.Items.Add(copyToMenu);
            menu.Items.Add(moveToMenu);

            // Uses the same rule as a left click: right-clicking an unselected row makes it the
            // only selection before the names are saved.
            if (!this.tableModel.Selections.IsRowSelected(row)) {
                this.tableModel.Selections.Clear();
                this.tableModel.Selections.AddCells(row, 0, row, (this.table.ColumnCount - 1));
            }

            selectedVarNames = new List<string>();
            foreach (Row rowCell in this.table.TableModel.Selections.SelectedItems) {
                selectedVarNames.Add(rowCell.Cells[this.table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
            }
            // The label includes the current category, for example "Remove from Pumps" when the
            // filter's category is Pumps.
            ToolStripMenuItem remove = new ToolStripMenuItem(T.Get("%CATEGORY.REMOVEFROM%", "Remove from {0}", this.varManager.CurrentFilter.Category));
            remove.Click += new EventHandler(remove_Click);
            menu.Items.Add(remove);

            this.AddPrintOnContextMenu(menu, T.Get("%CATEGORY.PRINT%", "Print..."), T.Get("%CATEGORY.PRINTTITLE%", "Categories"), null, false);

            return menu; 
        }

        /// <summary>
        /// On Enter with non-empty text, creates the category and then, for each saved name,
        /// removes the variable from the current category before adding it to the new one. Empty
        /// text is ignored.
        /// </summary>
        private void newMove_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.newMove_KeyDown");
                ToolStripTextBox toolTB = (ToolStripTextBox)sender;
                if (toolTB.Text != "") {
                    this.varManager.CategoryAdd(toolTB.Text);
                    foreach (string name in this.selectedVarNames) {
                        this.varManager.RemoveVarFromCategory(name, this.varManager.CurrentFilter.Category);
                        this.varManager.SetVarToCategory(name, toolTB.Text);
                    }
                    toolTB.PerformClick();
                    // Refills the table because the moved variables no longer belong to the
                    // filtered category. The event then lets listeners pick up the new category.
                    this.FillTable();
                    OnNeedRefreshCategoryList();
                }
            }
        }

        private void TextBox_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.TextBox_Click");
            TextBox tb = (TextBox)sender;
            // Selecting all text on click lets the user overwrite the placeholder name in a single
            // step.
            tb.SelectAll();
        }

        /// <summary>
        /// Works like newMove_KeyDown but only adds, so the variables stay in the current category
        /// as well.
        /// </summary>
        private void newCopy_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return) {
                Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.newCopy_KeyDown");
                ToolStripTextBox toolTB = (ToolStripTextBox)sender;
                if (toolTB.Text != "") {
                    this.varManager.CategoryAdd(toolTB.Text);
                    foreach (string name in this.selectedVarNames) {
                        this.varManager.SetVarToCategory(name, toolTB.Text);
                    }
                    toolTB.PerformClick();
                    this.FillTable();
                    OnNeedRefreshCategoryList();
                }
            }
        }

        /// <summary>
        /// Removes every saved name from the current filter's category without asking, then refills
        /// the table to drop those rows.
        /// </summary>
        private void remove_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.remove_Click");
            foreach (string name in this.selectedVarNames) {
                this.varManager.RemoveVarFromCategory(name, this.varManager.CurrentFilter.Category);
            }
            this.FillTable();
        }

        private void itemCopy_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.itemCopy_Click");
            string oldCat = this.varManager.CurrentFilter.Category;
            // The target category is the clicked item's text, which InitMenu set to the category
            // name.
            string newCat = ((ToolStripMenuItem)sender).Text;            
            DialogResult res = Util.MessageBoxList(T.Get("%CATEGORY.COPYVAR%", "Copy Variables"), T.Get("%CATEGORY.VARCOPIED%", "The following variables will be copied from {0} to {1}:", oldCat, newCat), T.Get("%CATEGORY.CONTINUE%", "Continue?"), this.selectedVarNames.ToArray());
            // The copy runs only when the user answers Yes to the dialog listing the saved names.
            // The table is not refilled because the current category keeps all its variables.
            if (res == DialogResult.Yes) {
                foreach (string name in this.selectedVarNames) {
                    this.varManager.SetVarToCategory(name, newCat);
                }
            }
            
        }
        private void itemMove_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug, "VarListConfCategoryControl.itemMove_Click");
            string oldCat = this.varManager.CurrentFilter.Category;
            // The target is taken from the clicked item's text, and the source is the category
            // currently filtered on.
            string newCat = ((ToolStripMenuItem) sender).Text;
            DialogResult res = Util.MessageBoxList(T.Get("%CATEGORY.MOVEVARS%", "Move Variables"), T.Get("%CATEGORY.VARMOVED%", "The variable will be moved from {0} to {1}:", oldCat, newCat), T.Get("%CATEGORY.CONTINUE%", "Continue?"), this.selectedVarNames.ToArray());
            if (res == DialogResult.Yes) {
                foreach (string name in this.selectedVarNames) {
                    // Each variable is added to the target before it is removed from the source.
                    // The table is refilled only when the user confirmed with Yes.
                    this.varManager.SetVarToCategory(name, newCat);                    
                    this.varManager.RemoveVarFromCategory(name, oldCat);
                }
                this.FillTable();
            }
        }
    }
}
