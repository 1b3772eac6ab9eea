/*
 * Shows the watched variables of a variable manager as a table, keeps their read values and
 * statistics current, and lets the user write values, change virtualization and reorder rows by
 * dragging. InitTable defines twelve columns whose logical ids are the TABLE_*_INDEX constants.
 * FillTableReal builds one row per watched variable in table.ColumnOrder order and hands each row
 * to PerformAction through the UI invoker. Every later lookup goes back through
 * table.GetInternalIndex to find a column's cell. Mouse handlers fill movingVars for drag-and-drop
 * and selectedVarNames for the context menu, and several handlers raise OnSelectedVariable with
 * the chosen variable.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using ObjectStore.ui;
using CommissioningCommon;
using static CommissioningCommon.ImageStore;
using GUIEngine.WorkBench.ControlContainer.ListTable;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;

namespace CommissioningPCO.Watch
{
    /// <summary>
    /// Watch list control for the watched variables.
    /// </summary>
    /// 
    public class VarListWatchControl : VarListControl
    {
        /// <summary>
        /// Raised with the variable picked by a click, a row selection or a left mouse press, and
        /// raised again after each UpdateWatchedValues pass so listeners can refresh it.
        /// </summary>
        public event OnSelectedVariableDelegate OnSelectedVariable;

        /// <summary>
        /// When true, the three write entries of the right-click menu are built disabled.
        /// </summary>
        public bool DisableWrite
        {
            get { return disableWrite; }
            set { disableWrite = value; }
        }

        /// <summary>
        /// When true, SetVarVirtualView disables every Virtual cell, whatever the variable's state.
        /// </summary>
        public bool DisableVirtualization
        {
            get { return disableVirtualization; }
            set { disableVirtualization = value; }
        }

        /// <summary>
        /// Passed to the virtualization dialog opened from the Virtual column; this control does
        /// not read it anywhere else.
        /// </summary>
        public bool DisableStimulus
        {
            get { return disableStimulus; }
            set { disableStimulus = value; }
        }

        /// <summary>
        /// Names captured from the selection on a right click or by WriteValuesSelected(); the
        /// Write Selected menu item writes this list, not the selection at the moment of the click.
        /// </summary>
        private List<string> selectedVarNames = new List<string>();
        /// <summary>
        /// Logical column ids in the same order InitTable adds the columns (0 to 11), used as
        /// switch cases and as arguments to table.GetInternalIndex.
        /// </summary>
        private const int TABLE_IO_INDEX = 0;
        private const int TABLE_NAME_INDEX = 1;
        private const int TABLE_COMMENT_INDEX = 2;
        private const int TABLE_MIN_INDEX = 3;
        private const int TABLE_MAX_INDEX = 4;
        private const int TABLE_DEFAULT_INDEX = 5;
        private const int TABLE_READ_INDEX = 6;
        private const int TABLE_VIRTUAL_INDEX = 7;
        private const int TABLE_WRITTEN_INDEX = 8;
        private const int TABLE_RMINMAX_INDEX = 9;
        private const int TABLE_TONOFF_INDEX = 10;
        private const int TABLE_FLAGLOGGED_INDEX = 11;

        /// <summary>
        /// Names of the rows being dragged; set on a left mouse press over a known variable and
        /// reset to null on every mouse up, so a non-null value means a drag is in progress.
        /// </summary>
        private string[] movingVars;
        private bool disableVirtualization;
        private bool disableStimulus;

        private bool disableWrite;
        /// <summary>
        /// Last variable reported through OnSelectedVariable; UpdateWatchedValues reports it again
        /// after refreshing values.
        /// </summary>
        private VariableData currentSelectedVar;
        /// <summary>
        /// Fonts are created lazily from a read cell's font on the first update that needs them,
        /// reused for every row, and disposed in Dispose.
        /// </summary>
        private Font boldFont;
        private Font regularFont;

        private System.ComponentModel.IContainer components;

        public VarListWatchControl()
        {
            InitializeComponent();
        }

        #region table events

        /// <summary>
        /// A click on the Virtual column opens the virtualization dialog; a click on any column
        /// then resolves the row's variable by its Name cell and reports it as selected.
        /// </summary>
        protected override void ClickOnCell(int row, int col)
        {
            base.ClickOnCell(row, col);

            string varName = "";
            VariableData var = null;

            // The clicked column is mapped to its logical id, so the switch still works when the
            // user has reordered columns.
            int internalIndex = table.GetInternalIndex(col);
            switch (internalIndex)
            {
                case TABLE_VIRTUAL_INDEX:   // 7
                    varName = tableModel.Rows[row].Cells[
                        table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                    var = varManager.GetVarData(varName);
                    VarEditVitualization virtualEdit = new VarEditVitualization();
                    virtualEdit.DisableStimulus = disableStimulus;
                    virtualEdit.Variable = var;
                    // The dialog gets a flag from CanVirtualize, so it knows whether the count
                    // limit on non-automatic variables has been reached.
                    virtualEdit.CanVirtualize = CanVirtualize(var);
                    virtualEdit.Location = Util.GetSafeWinLocation(virtualEdit, MousePosition);
                    if (virtualEdit.ShowDialog(this) == DialogResult.OK)
                    {
                        // The cell is updated and the manager is told to virtualize only when the
                        // dialog returns OK; on cancel, nothing changes except the selection.
                        Cell cell = tableModel[row, col];
                        SetVarVirtualView(ref cell, var);
                        varManager.Virtualize(varName);
                    }
                    virtualEdit.Dispose();
                    break;
                default:
                    break;
            }

            // For every column other than Virtual, varName and var are still empty here, so they
            // are filled from the Name cell.
            if (varName == "")
            {
                varName = tableModel.Rows[row].Cells[
                        table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
            }
            if (var == null)
            {
                var = varManager.GetVarData(varName);
            }

            currentSelectedVar = var;
            OnSelectedVariable(var);

            
        }

        /// <summary>
        /// Counts the given variable plus every non-null managed variable whose Mode is not AUTO
        /// and returns false once the count exceeds 50. For example, with a non-null var and 50
        /// such variables, the count reaches 51 on the 50th and the method returns false; with 49
        /// it ends at 50 and returns true.
        /// </summary>
        private bool CanVirtualize(VariableData var)
        {
            int varsCount = 0;
            if (var != null)
            {
                ++varsCount;
            }
            foreach (VariableData v in varManager.GetVariables().Values)
            {
                if (v == null || v.Mode == VariableData.RunMode.AUTO)
                {
                    continue;
                }

                ++varsCount;
                if (varsCount > 50)
                {
                    return false;
                }
            }
            return true;
        }

        #endregion

        #region init table

        /// <summary>
        /// Adds the twelve columns in the order of the TABLE_*_INDEX constants. Only Virtual is
        /// marked editable, and Comment starts hidden.
        /// </summary>
        protected override void InitTable()
        {
            base.InitTable();
            table.HeaderRenderer = new GradientHeaderRenderer();

            table.HeaderRenderer.Alignment = ColumnAlignment.Center;

            table.RowHotTracking = true;
            table.MultiSelect = true;

            // Columns definition
            Column column = null;
            // Column headers come from T.Get with a key and an English fallback text.
            column = new ImageColumn(T.Get("%WATCH.IO%", "I/O"));
            column.Editable = false;
            columnModel.Columns.Add(column);

            column = new ImageColumn(T.Get("%WATCH.NAME%", "Name"));
            column.Editable = false;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.COMMENT%", "Comment"));
            column.Editable = false;
            column.Visible = false;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.MIN%", "Min"));
            column.Editable = false;
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.MAX%", "Max"));
            column.Editable = false;
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.DEFAULT%", "Default"));
            column.Editable = false;
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.READ%", "Read"));
            column.Editable = false;
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.VIRTUAL%", "Virtual"));
            column.Editable = true;
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.WRITTEN%", "Written"));
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new TextColumn(T.Get("%WATCH.READMINMAX%", "Read Min/Max"));
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);
           
            column = new TextColumn(T.Get("%WATCH.TONOFF%", "T.On/Off"));
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            column = new ImageColumn(T.Get("%WATCH.LOGGED%", "Logged"));
            column.Alignment = ColumnAlignment.Center;
            ((ImageColumn)column).DrawText = false;
            columnModel.Columns.Add(column);
            // Twelve relative widths, one per column in the order just added; a change to the
            // columns must keep this array the same length.
            colsWidth = new int[] { 4, 20, 20, 5, 5, 5, 9, 10, 8, 8, 8, 7 };
            // Saved hidden flags are applied only when their length matches the column count. The
            // designer sets ColsHidden to an empty array, so 0 differs from 12 and the default
            // visibilities are kept.
            if (colsHidden != null && colsHidden.Length == columnModel.Columns.Count)
            {
                for (int i = 0; i < colsHidden.Length; i++)
                {
                    columnModel.Columns[i].Visible = !colsHidden[i];
                }
            }

        }


        /// <summary>
        /// Completa la tabla a partir del VarManager.
        /// El proceso de rehacer el modelo es costoso y esta aislado en este metodo (no se hace en 
        /// cada Refresh por separado)
        /// </summary>
        protected override void FillTableReal()
        {
            // Builds all rows off the table model and hands them to PerformAction: one Begin
            // carrying the total count, one Step per row with its index, and one End. Row data is
            // produced here, and PerformAction is always reached through an invoker.
            base.FillTableReal();

            DateTime start = DateTime.Now;
            if (varManager != null)
            {
                // Setting FilterWatched on the manager's shared filter before GetFiltered limits
                // the rows to watched variables; the flag is left set on the filter afterwards.
                varManager.CurrentFilter.FilterWatched = true;
                ICollection<string> vars = varManager.GetFiltered();
                int varsCount = vars.Count;

                VariableData var2;
                Invoker invokerObject = null;
                // Before the control's window handle exists, Control.Invoke cannot be used, so
                // Begin goes through the shared Invoker instead.
                if (IsHandleCreated)
                {
                    Invoke(new PerformActionDelegate(PerformAction), Actions.Begin, 0, varsCount, null);
                }
                else
                {
                    invokerObject = Invoker.Instance;
                    invokerObject.MainInvoke(new PerformActionDelegate(PerformAction), Actions.Begin, 0, varsCount, null);
                }
                int row = 0;
                foreach (string varName in vars)
                {
                    var2 = varManager.GetVarData(varName);
                    Row rowModel = new Row();

                    // Cells are added in table.ColumnOrder order, so a cell's position matches the
                    // displayed column order and not the constant; this is why other methods look
                    // up cells through GetInternalIndex.
                    foreach (int index in table.ColumnOrder)
                    {
                        Cell cell = null;
                        switch (index)
                        {
                            case TABLE_IO_INDEX: // 0
                                cell = new Cell("", GetImage(var2.InOut));
                                break;
                            case TABLE_NAME_INDEX: // 1
                                cell = new Cell(var2.Name, GetImage(var2));
                                cell.ToolTipText = var2.Name;
                                break;
                            case TABLE_COMMENT_INDEX: // 2
                                cell = new Cell(var2.Description);
                                cell.ToolTipText = var2.Description;
                                break;
                            case TABLE_MIN_INDEX: // 3
                                cell = new Cell(var2.GetFormattedString(var2.Min));
                                break;
                            case TABLE_MAX_INDEX: // 4
                                cell = new Cell(var2.GetFormattedString(var2.Max));
                                break;
                            case TABLE_DEFAULT_INDEX: // 5
                                cell = new Cell(var2.GetFormattedString(var2.Default));
                                break;
                            case TABLE_READ_INDEX: // 6
                                cell = new Cell(var2.GetFormattedStringReadValue());
                                break;
                            case TABLE_VIRTUAL_INDEX: // 7
                                cell = new Cell();
                                SetVarVirtualView(ref cell, var2);
                                break;
                            case TABLE_WRITTEN_INDEX: // 8
                                cell = new Cell(var2.GetFormattedStringWriteValue());
                                // The Written cell is disabled for variables that are not
                                // READ_WRITE, so it shows the value but is not active.
                                cell.Enabled = (var2.RW == VariableData.ReadWriteMode.READ_WRITE);
                                break;
                            case TABLE_RMINMAX_INDEX: // 9
                                // Read Min/Max is built as formatted StatMin, a slash, then
                                // formatted StatMax, the same format UpdateWatchedValues uses.
                                cell = new Cell(var2.GetFormattedString(var2.StatMin) + "/" + var2.GetFormattedString(var2.StatMax));
                                break;
                            case TABLE_TONOFF_INDEX: // 10
                                // T.On/Off starts at "0/0" and gets real seconds on the next
                                // UpdateWatchedValues pass.
                                cell = new Cell("0/0");
                                break;
                            case TABLE_FLAGLOGGED_INDEX: // 11
                                cell = new Cell("", var2.Logged ? plugin.Images[ImageListEnum.checkYes] : plugin.Images[ImageListEnum.checkNo]);
                                cell.ImageSizeMode = ImageSizeMode.CenterImage;
                                break;
                        }
                        rowModel.Cells.Add(cell);
                    }
                    invokerObject = Invoker.Instance;
                    // Each completed row is passed to PerformAction as a Step with its zero-based
                    // position and the total, so a handler can place it and track progress.
                    invokerObject.MainInvoke(new PerformActionDelegate(PerformAction), Actions.Step, row, varsCount, rowModel);
                    ++row;
                }

                invokerObject = Invoker.Instance;
                // End is sent with varsCount as both the position and the total, even when no
                // variables matched (0 and 0).
                invokerObject.MainInvoke(new PerformActionDelegate(PerformAction), Actions.End, varsCount, varsCount, null);
            }

            DateTime.Now.Subtract(start);
        }
        #endregion

        #region cell changed

        protected override void CellChanged(int row, int col)
        {
            base.CellChanged(row, col);

            int internalIndex = table.GetInternalIndex(col);
            switch (internalIndex)
            {
                case TABLE_WRITTEN_INDEX:
                    break;
                default:
                    break;
            }
        }


        /// <summary>
        /// Reads the Name cell of the row and reports that variable; rows with no cells are
        /// ignored.
        /// </summary>
        protected override void SelectRow(int rowIndex)
        {
            base.SelectRow(rowIndex);

            Row row = tableModel.Rows[rowIndex];
            if (row != null && row.Cells.Count > 0)
            {

                VariableData var = varManager.GetVarData(row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                currentSelectedVar = var;
                OnSelectedVariable(var);
            }
        }

        /// <summary>
        /// Only a double-click on the Written column does anything: it opens an editor for the
        /// row's variable and, on OK, refreshes that row's Written text and colour from the
        /// variable.
        /// </summary>
        protected override void DoubleClickOnCell(int row, int col)
        {
            base.DoubleClickOnCell(row, col);
            Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.table_CellDoubleClick");

            int internalIndex = table.GetInternalIndex(col);
            switch (internalIndex)
            {
                case TABLE_WRITTEN_INDEX:
                    {
                        String varName = table.TableModel.Rows[row].Cells[
                            table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                        VariableData var = varManager.GetVarData(varName);

                        // A HEX view format selects the hex editor; otherwise the base class
                        // chooses one. A null editor means there is no editor for this variable,
                        // and nothing happens.
                        VarEdit varEdit = GetEditor(var, var.ViewFormat);
                        if (varEdit == null)
                            break;
                        varEdit.Variable = var;
                        varEdit.Location = Util.GetSafeWinLocation(varEdit, MousePosition);
                        if (varEdit.ShowDialog(this) == DialogResult.OK)
                        {
                            Cell cell = table.TableModel.Rows[row].Cells[
                                table.GetInternalIndex(TABLE_WRITTEN_INDEX)];
                            cell.Text = var.GetFormattedStringWriteValue();
                            cell.ForeColor = var.GetWriteCellColor();
                        }
                        varEdit.Dispose();
                        break;
                    }
                default:
                    break;
            }
        }

        /// <summary>
        /// Acts only when neither the shift flag nor the ctrl flag is set. A left press prepares a
        /// drag of the selected rows, and a right press opens the write and print menu for them.
        /// </summary>
        protected override void MouseDownOnCell(int row, int col, MouseButtons button, Point location)
        {
            base.MouseDownOnCell(row, col, button, location);

            if (!shift && !ctrl)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.table_CellMouseDown");

                if (button == MouseButtons.Left)
                {
                    Row row2 = table.TableModel.Rows[row];
                    if (row2 != null)
                    {
                        Cell cell = row2.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)];
                        if (cell != null)
                        {
                            VariableData var = varManager.GetVarData(cell.Text);
                            if (var != null)
                            {
                                currentSelectedVar = var;
                                OnSelectedVariable(var);
                                // Pressing on a row outside the current selection replaces the
                                // selection with that full row; pressing inside it keeps the
                                // multi-row selection so all of its rows are dragged.
                                if (!table.TableModel.Selections.IsRowSelected(row))
                                {
                                    table.TableModel.Selections.Clear();
                                    table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                                }
                                // Names are deduplicated because the selection can yield the same
                                // row more than once; Move is then called only once per variable.
                                List<string> varNames = new List<string>();
                                foreach (Row r in table.TableModel.Selections.SelectedItems)
                                {
                                    if (!varNames.Contains(r.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text))
                                    {
                                        varNames.Add(r.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                                    }
                                }
                                movingVars = varNames.ToArray();
                                Cursor.Current = Cursors.Hand;
                            }
                        }
                    }
                }
                else if (button == MouseButtons.Right)
                {
                    // Same selection rule as for the left button, so the menu acts on the clicked
                    // row when it was not already selected.
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }
                    // A new list is built on every right click, so the menu's Write Selected uses
                    // the rows selected when the menu opened.
                    selectedVarNames = new List<string>();
                    foreach (Row r in table.TableModel.Selections.SelectedItems)
                    {
                        selectedVarNames.Add(r.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                    }
                    ContextMenuStrip menu = ShowMenu();
                    ShowRowMenu(menu, location);
                }
            }
        }

        /// <summary>
        /// Completes a drag started in MouseDownOnCell: the row under the pointer becomes the
        /// target, and the dragged variables are moved within the current watch group.
        /// </summary>
        protected override void MouseUpOnCell(int row, int col, MouseButtons button, Point location)
        {
            base.MouseUpOnCell(row, col, button, location);

            if (!shift && !ctrl && button == MouseButtons.Left && movingVars != null)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.table_CellMouseUp");

                int firstSelectedRow = table.RowIndexAt(location);
                if (firstSelectedRow >= 0)
                {
                    string varName = tableModel.Rows[firstSelectedRow].Cells[
                        table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                    // A non-empty WatchGroup means a named group is shown, so each dragged name is
                    // moved relative to the target name, and then the table is rebuilt to show the
                    // new order.
                    if (varManager.CurrentFilter.WatchGroup != "")
                    {
                        foreach (string var in movingVars)
                        {
                            varManager.CurrentWatch.GetGroup(varManager.CurrentFilter.WatchGroup).Move(var, varName);
                        }
                        FillTable();
                    }
                    else
                    {
                        // With no group selected, reordering is refused with a message, unless the
                        // first dragged name is the target row itself, which is just a click on
                        // that row.
                        if (movingVars.Length > 0 && movingVars[0] != varName)
                        {
                            MessageBox.Show(
                                    T.Get("%WATCH.SORTNOTAVAILABLE%", "Custom sort is not available on 'all' watch group"),
                                    T.Get("%WATCH.NOTAVAILABLE%", "Not available"),
                                    MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        }
                    }                   
                }
            }
            // The drag state and cursor are reset on every mouse up, including releases outside a
            // row and shift or ctrl releases.
            movingVars = null;
            Cursor.Current = Cursors.Default;
        }
        #endregion
        /// <summary>
        /// Writes every row in the table, or only rows whose variable's WriteStatus is MODIFIED,
        /// then refreshes the Name, Read and Written columns. For example, with three rows of which
        /// one is MODIFIED, onlyModified=true writes one name and false writes all three.
        /// </summary>
        public void WriteValuesAll(bool onlyModified)
        {
            Util.LogIt(Util.LogLevel.INFO, "VarListWatchControl.WriteValuesAll OnlyModified:{0}", onlyModified);
            List<string> selected = new List<string>();
            foreach (Row row in tableModel.Rows)
            {

                string varName = row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                if (onlyModified)
                {
                    VariableData var = varManager.GetVarData(varName);
                    if (var.WriteStatus == VariableData.WriteStatusOption.MODIFIED)
                    {
                        selected.Add(varName);
                    }
                }
                else
                {
                    selected.Add(varName);
                }
            }
            WriteValuesBase(selected, true);
            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);
        }

        /// <summary>
        /// Rebuilds selectedVarNames from the table's current selection before writing, so later
        /// use of the menu's Write Selected works on this same list.
        /// </summary>
        public void WriteValuesSelected()
        {
            Util.LogIt(Util.LogLevel.INFO, "VarListWatchControl.WriteValuesSelected");
            selectedVarNames = new List<string>();
            foreach (Row row in table.TableModel.Selections.SelectedItems)
            {
                selectedVarNames.Add(row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
            }

            WriteValuesBase(selectedVarNames, true);
            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);
        }

        /// <summary>
        /// Writes exactly the given names, with no check against the table, then refreshes the same
        /// three columns.
        /// </summary>
        public void WriteValuesSelected(List<string> selected)
        {
            Util.LogIt(Util.LogLevel.INFO, "VarListWatchControl.WriteValuesSelected selected.Count:{0}", selected.Count);

            WriteValuesBase(selected, true);
            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);
        }

        /// <summary>
        /// Refreshes Read, Read Min/Max and T.On/Off for each row whose variable is still watched.
        /// The pass is skipped while FillThread is alive, because the rows are being rebuilt.
        /// timeSample is only logged.
        /// </summary>
        public void UpdateWatchedValues(int timeSample)
        {
            Util.LogIt(Util.LogLevel.INFO, "VarListWatchControl.UpdateWatchedValues TimeSample:{0}", timeSample);
            if (FillThread != null && FillThread.IsAlive)
            {
                return;
            }

            foreach (Row row in tableModel.Rows)
            {
                string varName = row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                VariableData var = varManager.GetVarData(varName);
                if (var != null)
                {
                    if (var.Watched)
                    {
                        Cell cell = null;
                        cell = row.Cells[table.GetInternalIndex(TABLE_READ_INDEX)];
                        string valueR = var.GetFormattedStringReadValue();
                        // A read value that differs from the text shown is drawn bold for this
                        // sample and then regular once it is stable. For example, "12.5" followed
                        // by "13.0" turns bold, and a second "13.0" turns back to regular.
                        if (cell.Text != valueR)
                        {
                            if (boldFont == null)
                            {
                                boldFont = new Font(cell.Font, FontStyle.Bold);
                            }
                            cell.Font = boldFont;
                        }
                        else
                        { 
                            if (regularFont == null)
                            {
                                regularFont = new Font(cell.Font, FontStyle.Regular);
                            }
                            cell.Font = regularFont;
                        }
                        cell.Text = valueR;
                        cell.ForeColor = var.GetReadCellColor();

                        cell = row.Cells[table.GetInternalIndex(TABLE_RMINMAX_INDEX)];
                        cell.Text = var.GetFormattedString(var.StatMin)+"/"+var.GetFormattedString(var.StatMax);

                        cell = row.Cells[table.GetInternalIndex(TABLE_TONOFF_INDEX)];
                        // On and off times are shown in whole seconds truncated by the int cast;
                        // for example, 90.7 s on and 3.2 s off gives "90/3".
                        cell.Text = ((int) var.StatTOnSpan.TotalSeconds).ToString() + "/" + 
                            ((int) var.StatTOffSpan.TotalSeconds).ToString();
                    }
                }
                else
                {
                    Util.LogIt(Util.LogLevel.INFO, "VarListWatchControl.UpdateWatchedValues Var not found on varmanager VarName:{0}", varName);
                }
            }
            
            // The current selection is reported again after every refresh so listeners show its
            // new values.
            if (currentSelectedVar != null)
            {
                OnSelectedVariable(currentSelectedVar);
            }
        }

        private void UpdateReadValues(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.INFO, "VarListWatchControl.UpdateReadValues");

            // Define a Random object. Used to generate the Random number.
            Random rand = new Random();

            int rows = table.RowIndexAt(2, table.HeaderHeight + 2);
            if (rows >= 0)
            {
                for (int i = 0; i < table.VisibleRowCount; i++)
                {
                    if (rows + i < tableModel.Rows.Count)
                    {
                        tableModel.Rows[rows + i].Cells[
                            table.GetInternalIndex(TABLE_READ_INDEX)].Data = rand.Next(1000);
                    }
                }
            }

            table.Refresh();
        }

        /// <summary>
        /// Sets the Virtual cell text from the variable's run mode when it is virtual. A variable
        /// that is not virtual shows Auto and is disabled. DisableVirtualization is checked last so
        /// it overrides both cases.
        /// </summary>
        private void SetVarVirtualView(ref Cell cell, VariableData var)
        {
            if (var.Virtual)
            {
                switch (var.Mode)
                {
                case VariableData.RunMode.AUTO:
                    cell.Text = T.Get("%WATCH.AUTO%", "Auto");
                    break;
                case VariableData.RunMode.MANUAL:
                    cell.Text = T.Get("%WATCH.MANUAL%", "Manual");
                    break;
                case VariableData.RunMode.STIMULUS:
                    cell.Text = T.Get("%WATCH.STIMULUS%", "Stimulus");
                    break;
                }
            }
            else
            {
                cell.Text = T.Get("%WATCH.AUTO%", "Auto");
                cell.Enabled = false;
            }

            if (disableVirtualization)
            {
                cell.Enabled = false;
            }
        }

        /// <summary>
        /// Only the exact string "HEX" picks the hex editor; every other format, null included,
        /// falls through to the base GetEditor.
        /// </summary>
        VarEdit GetEditor(VariableData var, string viewFormat)
        {
            if (viewFormat == "HEX")
            {
                return new VarEditHex();
            }

            return GetEditor(var);
        }

        #region context menu
        /// <summary>
        /// Builds a new menu on each right click with Write All, Write Selected and Write Modified,
        /// in that order, and then a print entry. The write items are enabled only while the
        /// plugin's connection reports connected and DisableWrite is false.
        /// </summary>
        private ContextMenuStrip ShowMenu()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.ShowMenu");
            ContextMenuStrip ctxMenu = new ContextMenuStrip();

            ToolStripMenuItem menuItem3 = new ToolStripMenuItem(T.Get("%WATCH.WRITEALL%", "Write All"));
            menuItem3.Enabled = plugin.Connection.IsConnected() && !disableWrite;
            menuItem3.Click += new EventHandler(writeAll_Click);

            ToolStripMenuItem menuItem1 = new ToolStripMenuItem(T.Get("%WATCH.WRITESEL%", "Write Selected"));
            menuItem1.Enabled = plugin.Connection.IsConnected() && !disableWrite;
            menuItem1.Click += new EventHandler(writeSel_Click);

            ToolStripMenuItem menuItem2 = new ToolStripMenuItem(T.Get("%WATCH.WRITEMOD%", "Write Modified"));
            menuItem2.Enabled = plugin.Connection.IsConnected() && !disableWrite;
            menuItem2.Click += new EventHandler(writeModified_Click);

            ctxMenu.Items.Add(menuItem3);
            ctxMenu.Items.Add(menuItem1);
            ctxMenu.Items.Add(menuItem2);

            AddPrintOnContextMenu(ctxMenu, T.Get("%WATCH.PRINT%", "Print..."), T.Get("%WATCH.PRINTTITLE%", "Monitoring"), null, false);


            return ctxMenu;
        }


        private void writeModified_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.writeModified_Click");
            WriteValuesAll(true);
        }
        
        private void writeSel_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.writeSel_Click");
            // Uses the names captured on the right click that opened this menu.
            WriteValuesSelected(selectedVarNames);

        }

        private void writeAll_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "VarListWatchControl.writeAll_Click");
            WriteValuesAll(false);
        }
        #endregion

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // The cached fonts are disposed only on explicit disposal, not from the finalizer
            // path, before base disposal runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing)
            {
                if (boldFont != null)
                {
                    boldFont.Dispose();
                }
                if (regularFont != null)
                {
                    regularFont.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.NoItemsText = "No items to show";
            this.table.SelectionChanged += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.SelectionEventHandler(this.table_SelectionChanged);
            // 
            // VarListWatchControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ColsHidden = new bool[0];
            this.Name = "VarListWatchControl";
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);

        }
 
        /// <summary>
        /// Signature of OnSelectedVariable; the argument is the variable looked up by name and can
        /// be the result of a failed lookup in ClickOnCell and SelectRow.
        /// </summary>
        public delegate void OnSelectedVariableDelegate(VariableData var);

        #endregion

        /// <summary>
        /// Only the first newly selected index is passed on, so with a multi-row selection
        /// SelectRow reports a single variable.
        /// </summary>
        private void table_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length > 0)
            {
                SelectRow(e.NewSelectedIndicies[0]);
            }
        }
    }

}
