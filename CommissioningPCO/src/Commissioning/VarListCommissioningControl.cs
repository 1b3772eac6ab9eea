/*
 * A WinForms list control shows process variables in a table with Name, Description, Min, Max,
 * Default, Read and Written columns, and lets the user browse a parent/child hierarchy, edit
 * values and read or write them over the plugin connection. FillTableReal builds one Row per
 * filtered variable and sends Begin, Step and End actions through PerformAction, whose
 * PerformActionReal clears, appends to and finishes the table. Clicks, mouse-downs and selection
 * changes find the variable by the text of the row's name cell and raise OnSelectedVariable. Read
 * and write operations gather variable names (all, selected or only modified), pass them to
 * ReadValuesBase or WriteValuesBase, and then refresh the name, read and written columns with
 * UpdateTableValues. A right-click copies the selected names into selectedVarNames before the
 * context menu opens, and the menu's "Selected" items act on that copy.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO.Ports;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;
using GUIEngine.WorkBench.ControlContainer.ListTable.Editors;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;

using CommissioningCommon;
using static CommissioningCommon.ImageStore;
using DialogResult = System.Windows.Forms.DialogResult;
using MouseButtons = System.Windows.Forms.MouseButtons;

using ObjectStore.ui;



namespace CommissioningPCO.Commissioning
{
    /// <summary>
    /// Main VarList class, basically user control wich manages the filling of the list and handling of events.
    /// </summary>

    public class VarListCommissioningControl : VarListControl
    {

        /// <summary>
        /// Logical column indices, matching the order in which InitTable adds the columns. Cell
        /// lookups turn them into physical positions with table.GetInternalIndex, and
        /// FillTableReal's switch matches them against the entries of table.ColumnOrder. Reordering
        /// the columns in InitTable without updating these constants would put values under the
        /// wrong headers.
        /// </summary>
        private const int TABLE_NAME_INDEX = 0;
        private const int TABLE_DESCRIPTION_INDEX = 1;
        private const int TABLE_MIN_INDEX = 2;
        private const int TABLE_MAX_INDEX = 3;
        private const int TABLE_DEFAULT_INDEX = 4;
        private const int TABLE_READ_INDEX = 5;
        private const int TABLE_WRITTEN_INDEX = 6;
        /// <summary>
        /// Backing delegate for the OnSelectedVariable event. Every place that raises it checks it
        /// for null first, so having no subscribers is allowed.
        /// </summary>
        private OnSelectedVariableDelegate m_OnSelectedVariable;

        private System.ComponentModel.IContainer components = null;

        public event OnSelectedVariableDelegate OnSelectedVariable
        {
            add
            {
                m_OnSelectedVariable += value;
            }
            remove
            {
                m_OnSelectedVariable -= value;
            }
        }

        public delegate void OnSelectedVariableDelegate(VariableData var);

        /// <summary>
        /// When true, ShowMenu disables the Write All, Write Selected and Write Modified items. The
        /// public Write methods do not check this flag themselves.
        /// </summary>
        bool disableWrite = false;
        public bool DisableWrite
        {
            get
            {
                return disableWrite;
            }
            set
            {
                disableWrite = value;
            }
        }

        /// <summary>
        /// When true, ShowMenu disables the Read All and Read Selected items. The public Read
        /// methods do not check this flag.
        /// </summary>
        bool disableRead = false;
        public bool DisableRead
        {
            get
            {
                return disableRead;
            }
            set
            {
                disableRead = value;
            }
        }

        /// <summary>
        /// Names taken from the table selection, either by a right-click or by the parameterless
        /// ReadValuesSelected and WriteValuesSelected. The Read Selected and Write Selected menu
        /// handlers pass this list on, so the menu acts on the rows that were selected when it
        /// opened, even if the selection has changed since.
        /// </summary>
        List<string> selectedVarNames = new List<string>();

        public VarListCommissioningControl()
            : base()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The base class handles the click first. The variable is then looked up by the name-cell
        /// text of the clicked row and passed to subscribers.
        /// </summary>
        protected override void ClickOnCell(int row, int col)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.ClickOnCell");
            base.ClickOnCell(row, col);
            VariableData var = varManager.GetVarData(tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
            if (m_OnSelectedVariable != null)
                m_OnSelectedVariable(var);
        }

        /// <summary>
        /// Calls the base setup first, then configures the header and enables multi-select, which
        /// the shift/ctrl handling in MouseDownOnCell and the "Selected" read and write operations
        /// rely on.
        /// </summary>
        protected override void InitTable()
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.InitTable");
            base.InitTable();

            //default
            table.HeaderRenderer = new GradientHeaderRenderer();
            table.HeaderRenderer.Alignment = ColumnAlignment.Center;
            table.RowHotTracking = true;
            table.MultiSelect = true;

            //attach columns
            Column col = null;
            // The Name and Written columns are ImageColumns because FillTableReal gives their
            // cells an icon as well as text.
            col = new ImageColumn(T.Get("%SETUP.LIST_NAME%", "Name"));
            col.Editable = false;
            columnModel.Columns.Add(col);
            col = new TextColumn(T.Get("%SETUP.DESCRIPTION%", "Description"));
            col.Editable = false;
            columnModel.Columns.Add(col);
            col = new TextColumn(T.Get("%SETUP.LIST_MIN%", "Min"));
            col.Editable = false;
            col.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(col);
            col = new TextColumn(T.Get("%SETUP.LIST_MAX%", "Max"));
            col.Editable = false;
            col.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(col);
            col = new TextColumn(T.Get("%SETUP.LIST_DEFAULT%", "Default"));
            col.Editable = false;
            col.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(col);
            col = new TextColumn(T.Get("%SETUP.LIST_READ%", "Read"));
            col.Editable = false;
            col.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(col);
            col = new ImageColumn(T.Get("%SETUP.LIST_WRITTEN%", "Written"));
            col.Editable = false;
            col.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(col);

            //default size columns
            colsWidth = new int[] { 25, 25, 8, 8, 8, 8, 10 };
            // colsHidden is applied only when its length equals the column count, which is seven.
            // For example, a six-entry array is ignored and each column's visibility is left
            // unchanged.
            if (colsHidden != null && colsHidden.Length == columnModel.Columns.Count)
            {
                for (int i = 0; i < colsHidden.Length; i++)
                    columnModel.Columns[i].Visible = !colsHidden[i];
            }
        }



        //callback for read thread
        protected override void FillTableReal()
        {
            // Sets the filter to restrict by parent and by volatility, with Volatile false, and
            // then takes the filtered names.
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.FillTableReal");
            base.FillTableReal();

            varManager.CurrentFilter.FilterFather = true;
            varManager.CurrentFilter.FilterVolatile = true;
            varManager.CurrentFilter.Volatile = false;
            ICollection<string> filtered = varManager.GetFiltered();
            // The count is captured once. It sets the progress-bar maximum in Begin and is passed
            // as both values in End. Each action is sent with Invoke when the control has a window
            // handle, and otherwise through the main invoker.
            int filteredCount = filtered.Count;

            //init table
            if (IsHandleCreated)
                Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Begin, 0, filteredCount, null });
            else
                ObjectStore.ui.Invoker.Instance.MainInvoke(
                    new PerformActionDelegate(PerformAction), new object[] { Actions.Begin, 0, filteredCount, null });

            //fill table
            int myFillProgress = 0;
            foreach (string varName in filtered)
            {
                VariableData var = varManager.GetVarData(varName);

                Image img = null;
                Row row = new Row();
                // The connection state is checked separately for each variable. While
                // disconnected, the Read cell is left blank instead of showing a stale value.
                bool disableReadAction = !plugin.Connection.IsConnected();

                // Cells are added in display order from ColumnOrder, so the row's physical cell
                // positions match the shown arrangement. This is why other code reads cells
                // through GetInternalIndex.
                foreach (int iCol in table.ColumnOrder)
                {
                    Cell cell = null;

                    switch (iCol)
                    {
                        case TABLE_NAME_INDEX:
                            cell = new Cell(var.Name, base.GetImage(var));
                            break;
                        case TABLE_DESCRIPTION_INDEX:
                            cell = new Cell(var.Description);
                            break;
                        case TABLE_MIN_INDEX:
                            // Array variables get empty Min, Max, Default and Read cells. Scalar
                            // values are formatted with GetFormattedStringEx(value, 2).
                            if (var.IsArray())
                                cell = new Cell("");
                            else
                                cell = new Cell(var.GetFormattedStringEx(var.Min, 2));
                            break;
                        case TABLE_MAX_INDEX:
                            if (var.IsArray())
                                cell = new Cell("");
                            else
                                cell = new Cell(var.GetFormattedStringEx(var.Max, 2));
                            break;
                        case TABLE_DEFAULT_INDEX:
                            if (var.IsArray())
                                cell = new Cell("");
                            else
                                cell = new Cell(var.GetFormattedStringEx(var.Default, 2));
                            break;
                        case TABLE_READ_INDEX:
                            if (disableReadAction || var.IsArray())
                                cell = new Cell("");
                            else
                            {
                                // The read value comes from ReadValueG.GetValue(var), and its
                                // colour from GetReadCellColor.
                                cell = new Cell(
                                    var.GetFormattedStringEx(var.ReadValueG.GetValue(var), 2));
                                cell.ForeColor = var.GetReadCellColor();
                            }
                            break;
                        case TABLE_WRITTEN_INDEX:
                            // For arrays, the Written cell is empty and also disabled.
                            if (var.IsArray())
                            {
                                cell = new Cell("");
                                cell.Enabled = false;
                            }
                            else
                            {
                                // The ok icon is shown only when WriteStatus is ok. Every other
                                // status, including modified, gets the error icon.
                                if (var.WriteStatus == VariableData.WriteStatusOption.ok)
                                    img = plugin.Images[ImageListEnum.writestatus_ok_16];
                                else
                                    img = plugin.Images[ImageListEnum.writestatus_error_16];
                                string txt = var.GetFormattedStringEx(var.WriteValueG.GetValue(var), 2);
                                cell = new Cell(txt, img);
                                cell.ForeColor = var.GetWriteCellColor();
                            }
                            break;
                    }
                    row.Cells.Add(cell);
                }

                //feed table
                if (IsHandleCreated)
                    Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Step, myFillProgress, filteredCount, row });
                else
                    ObjectStore.ui.Invoker.Instance.MainInvoke(
                        new PerformActionDelegate(PerformAction), new object[] { Actions.Step, myFillProgress, filteredCount, row });

                //increment
                ++myFillProgress;
            }

            //finish filling table
            if (IsHandleCreated)
                Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.End, filteredCount, filteredCount, null });
            else
                ObjectStore.ui.Invoker.Instance.MainInvoke(
                    new PerformActionDelegate(PerformAction), new object[] { Actions.End, filteredCount, filteredCount, null });
        }

        
        /// <summary>
        /// Runs for each phase of a fill. Begin resets the table and the progress bar, Step appends
        /// one prepared row, and End closes the batch update and sets a default selection. Any
        /// exception is shown in a message box and logged instead of being propagated.
        /// </summary>
        protected override void PerformActionReal(Actions act, int val, int max, Row row)
        {
            try
            {
                switch (act)
                {
                    case Actions.Begin:

                        // The filling flag stays true from Begin until the end of End.
                        filling = true;
                        fillProgress = 0;

                        Util.LogIt(Util.LogLevel.Debug5, "VarListControl.PerformActionReal Begin");

                        if (plugin != null)
                            plugin.SetStatusBarText(T.Get("%COMMON.LIST_FETCHING%", "Fetching ..."));

                        //clear table
                        ltTableModel.Rows.Clear();
                        pbWait.Visible = true; 
                        pbWait.Value = 0;
                        // max is the filtered count, and each Step advances the bar by one
                        // PerformStep.
                        pbWait.Maximum = max;

                        //if have Father filter add an upper row
                        if (varManager.CurrentFilter.Father != "")
                        {
                            // A non-empty Father means a child level is being shown. A ".." row
                            // with an up icon is added first. DoubleClickOnCell treats that name
                            // as "go back to the top level", and the selected-read and
                            // selected-write paths drop it from their name lists.
                            Row upRow = new Row();
                            foreach (int iCol in table.ColumnOrder)
                            {
                                Cell cell;
                                if (iCol == TABLE_NAME_INDEX)
                                    cell = new Cell("..", plugin.Images[ImageListEnum.up_16]);
                                else
                                    cell = new Cell("");
                                upRow.Cells.Add(cell);
                            }
                            tableModel.Rows.Add(upRow);
                        }

                        break;

                    case Actions.Step:

                        fillProgress++;
                        pbWait.PerformStep();
                        ltTableModel.Rows.Add(row);

                        // Batch updating starts at row index 0. When the row index reaches
                        // TopIndex + VisibleRowCount + 1 (for example 0 + 20 + 1 = 21), the update
                        // is ended and restarted once, so the visible page is drawn while filling
                        // continues. End closes the final update.
                        if (row.Index == 0)
                            StartTableUpdate();

                        if (row.Index == (table.TopIndex + table.VisibleRowCount + 1))
                        {
                            EndTableUpdate();
                            StartTableUpdate();
                        }

                        // DoEvents lets the UI repaint and handle input between rows, so other
                        // handlers can run while filling is still true.
                        Application.DoEvents();

                        break;

                    case Actions.End:

                        Util.LogIt(Util.LogLevel.Debug5, "VarListControl.PerformActionReal End");

                        EndTableUpdate();

                        //set counter info
                        if (plugin != null)
                            plugin.SetStatusBarText(
                                T.Get("%COMMON.RECORDFETCHED%", "{0} Record Fetched.", max));
                        // If nothing is selected after filling, the whole first row is selected
                        // and SelectRow(0) notifies subscribers. When a ".." row exists, that
                        // first row is the ".." row.
                        if (ltTableModel.Selections.SelectedIndicies.Length == 0)
                        {
                            ltTableModel.Selections.AddCells(
                                0,
                                0,
                                0,
                                ltColumnModel.Columns.Count - 1);

                            SelectRow(0);
                        }

                        pbWait.Visible = false;
                        // The end operations run before filling is cleared, so they still see the
                        // fill as in progress.
                        FillTableEndOperations();

                        filling = false;

                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("VarListControl.PerformActionReal." + act.ToString() + " : " + ex.Message);
                Util.LogIt(Util.LogLevel.Error, "VarListControl.PerformActionReal Ex:{0}", ex.Message);
            }
        }
        
        protected override void CellChanged(int row, int col)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.CellChanged row,col:{0},{1}",row,col);
            base.CellChanged(row, col);
        }

        /// <summary>
        /// After the base selection, subscribers get the variable named in the row's name cell.
        /// This is called from table_SelectionChanged and from the End phase of a fill.
        /// </summary>
        protected override void SelectRow(int rowIndex)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.SelectRow Index:{0}", rowIndex);
            base.SelectRow(rowIndex);

            Row selRow = tableModel.Rows[rowIndex];
            if (selRow != null && m_OnSelectedVariable != null)
                m_OnSelectedVariable(varManager.GetVarData(selRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));
        }

        /// <summary>
        /// A double-click on a ".." row, in any column, clears Father and refills, which returns to
        /// the top level. Otherwise the action depends on the logical column that was clicked.
        /// </summary>
        protected override void DoubleClickOnCell(int row, int col)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.table_CellDoubleClick");
            base.DoubleClickOnCell(row, col);
            string varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
            if (varName == "..")
            {
                //back up one level
                varManager.CurrentFilter.Father = "";

                FillTable();
                return;
            }
            VariableData var = null;

          switch (table.GetInternalIndex(col))
            {
                // Name column: the variable is treated as a parent. If filtering by it yields no
                // variables, Father is reset to empty and the table is not refilled.
                case TABLE_NAME_INDEX:
                    varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                    var = varManager.GetVarData(varName);

                    //change folder
                    varManager.CurrentFilter.Father = var.Name;

                    //check is have variables on this child
                    if( varManager.CurrentFilter.GetFiltered().Count == 0)
                    {
                        varManager.CurrentFilter.Father = "";
                        break;
                    }

                    FillTable();
                    break;

                // Description column: a VarEditDescription dialog opens near the mouse. On OK, the
                // clicked cell takes the variable's new description.
                case TABLE_DESCRIPTION_INDEX:

                    varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                    var = varManager.GetVarData(varName);

                    //special dialog for this column
                    VarEditDescription varDesc = new VarEditDescription();
                    varDesc.Variable = var;
                    varDesc.Location = Util.GetSafeWinLocation(varDesc, Control.MousePosition);

                    DialogResult retDesc = varDesc.ShowDialog(this);
                    if (retDesc == DialogResult.OK)
                    {
                        tableModel.Rows[row].Cells[col].Text = var.Description;
                    }

                    break;

                // Other columns: arrays are ignored. The editor is chosen from ViewFormat, and a
                // null editor means nothing is opened. On OK, only the Written cell's text and
                // colour are updated; its icon stays as it was.
                default:

                    string varNameWrite = table.TableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                    var = varManager.GetVarData(varNameWrite);

                    //arrays are not vissualized
                    if (var.IsArray())
                        break;

                    //dialog for other coulmns
                    VarEdit varEd = GetEditor(var, var.ViewFormat);
                    if (varEd == null)
                        break;
                    varEd.Variable = var;
                    varEd.Location = Util.GetSafeWinLocation(varEd, Control.MousePosition);

                    DialogResult ret = varEd.ShowDialog(this);
                    if (ret == DialogResult.OK)
                    {
                        Cell cell = table.TableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_WRITTEN_INDEX)];
                        cell.Text = var.GetFormattedStringEx(var.WriteValueG.GetValue(var), 2);
                        cell.ForeColor = var.GetWriteCellColor();
                    }


                    break;

            }
          
        }

        /// <summary>
        /// Does nothing more on an empty table. When shift or ctrl is held, the table's own
        /// multi-select handling is left alone. Otherwise a left-click notifies subscribers, and a
        /// right-click prepares the context menu. In both cases, clicking a row that is not yet
        /// selected replaces the selection with the whole row, while clicking inside an existing
        /// selection keeps it.
        /// </summary>
        protected override void MouseDownOnCell(int row, int col, MouseButtons button, Point location)
        {
            base.MouseDownOnCell(row, col, button, location);
            if (table.TableModel.Rows.Count == 0)
                return;

            //check multiselection
            if (!shift && !ctrl)
            {
 
                Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.table_CellMouseDown");
                if (button == MouseButtons.Left)
                {
                    if (m_OnSelectedVariable != null)
                        m_OnSelectedVariable(
                        varManager.GetVarData(table.TableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));

                    //chek previous selection
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }
                }
                else if (button == MouseButtons.Right)
                {
                    //chek previous selection
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }
                    // The copied names can include ".." if that row is selected. The list
                    // overloads of ReadValuesSelected and WriteValuesSelected remove it after
                    // expanding parents.
                    selectedVarNames = new List<string>();

                    foreach (Row r in table.TableModel.Selections.SelectedItems)
                    {
                        selectedVarNames.Add(r.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                    }


                    ContextMenuStrip menuTable = this.ShowMenu();
                    ShowRowMenu(menuTable, location);
                }

            }
        }

        /// <summary>
        /// Reads value of all variables. This is called when the application chooses.
        /// </summary>
        public void ReadValuesAll()
        {
           // Skips volatile and array variables. An error box is shown only when ReadValuesBase
           // returns false. The table columns are refreshed either way.
           Util.LogIt(Util.LogLevel.Info, "VarListCommissioningControl.ReadValuesAll");

            List<String> varSelectedNames = new List<String>();

            foreach (VariableData var in varManager.GetVariables().Values)
            {
                if (var.Volatile)
                    continue;
                if (var.IsArray())
                    continue;
                varSelectedNames.Add(var.Name);
            }

            if (!ReadValuesBase(varSelectedNames))
                MessageBox.Show(T.Get("%COMMON.READING_VARS_error%", "Error reading variables"),
                            "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);

        }


        /// <summary>
        /// Reads value of all selected variables. This is called when the application chooses.
        /// </summary>
        public void ReadValuesSelected()
        {
            // The current table selection, minus the ".." row, replaces selectedVarNames and is
            // then expanded by the list overload.
            Util.LogIt(Util.LogLevel.Info, "VarListCommissioningControl.ReadValuesSelected");

            selectedVarNames = new List<String>();
            foreach (Row row in table.TableModel.Selections.SelectedItems)
            {
                string varName = row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                if (varName != "..")
                    selectedVarNames.Add(varName);
            }

            ReadValuesSelected(selectedVarNames);
        }

        /// <summary>
        /// Each name is replaced by its children from LogicPCO.VarManager.GetChildren, and names
        /// without children are kept as they are. For example, the selection {"A", "x"}, where A
        /// has children a1 and a2, becomes {"a1", "a2", "x"}. This cast requires varManager to be
        /// that type. ReadValuesBase's result is not checked here, so no error box appears.
        /// </summary>
        public void ReadValuesSelected(List<String> selected)
        {
            Util.LogIt(Util.LogLevel.Info, "VarListCommissioningControl.ReadValuesSelected selected.Count:{0}",
                selected.Count);
            List<String> varSelectedNames = new List<String>();
            foreach (string str in selected)
            {
                List<String> childrens = new List<String>();
                childrens.AddRange(((LogicPCO.VarManager)varManager).GetChildren(str));
                if (childrens.Count > 0)
                    varSelectedNames.AddRange(childrens);
                else
                    varSelectedNames.Add(str);
            }

            if (varSelectedNames.Contains(".."))
                varSelectedNames.Remove("..");

            ReadValuesBase(varSelectedNames);

            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);
        }


        /// <summary>
        /// Writes value of all variables, or only of the modified ones. This is called when the application chooses.
        /// </summary>
        public void WriteValuesAll(bool onlyModified)
        {

            // Uses the same volatile and array filters as ReadValuesAll. With onlyModified set,
            // only variables whose WriteStatus is modified are kept. An error box appears when
            // WriteValuesBase returns false.
            Util.LogIt(Util.LogLevel.Info, "VarListCommissioningControl.WriteValuesAll onlyModified:{0}",
                onlyModified);


            List<String> varSelectedNames = new List<String>();

            foreach (VariableData var in varManager.GetVariables().Values)
            {
                if (var.Volatile)
                    continue;
                if (var.IsArray())
                    continue;
                if (onlyModified && var.WriteStatus != VariableData.WriteStatusOption.modified)
                    continue;
                varSelectedNames.Add(var.Name);
            }

            if (!WriteValuesBase(varSelectedNames, true))
                MessageBox.Show(T.Get("%COMMON.WRITING_VARS_error%", "Error writing variables"),
                    "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);

            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);
        }


        public void WriteValuesSelected()
        {
            // Unlike the list overload, the selected names are passed to WriteValuesBase directly,
            // without expanding parents into their children.
            Util.LogIt(Util.LogLevel.Info, "VarListCommissioningControl.WriteValuesSelected");

            selectedVarNames = new List<String>();

            foreach (Row row in table.TableModel.Selections.SelectedItems)
            {
                string varName = row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                if (varName != "..")
                    selectedVarNames.Add(
                        row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
            }


            WriteValuesBase(selectedVarNames, true);
            
            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);

        }

        public void WriteValuesSelected(List<String> selected)
        {
            // Expands parent names into their children the same way as ReadValuesSelected(List),
            // then removes a ".." entry before writing.
            Util.LogIt(Util.LogLevel.Info, "VarListCommissioningControl.WriteValuesSelected selected.Count:{0}",
                selected.Count);
            List<String> varSelectedNames = new List<String>();
            foreach (string str in selected)
            {
                List<String> childrens = new List<String>();
                childrens.AddRange(((LogicPCO.VarManager)varManager).GetChildren(str));
                if (childrens.Count > 0)
                    varSelectedNames.AddRange(childrens);
                else
                    varSelectedNames.Add(str);
            }

            if (varSelectedNames.Contains(".."))
                varSelectedNames.Remove("..");

            WriteValuesBase(varSelectedNames, true);

            UpdateTableValues(TABLE_NAME_INDEX, TABLE_READ_INDEX, TABLE_WRITTEN_INDEX);
        }

        //****************Context menue**************
        /// <summary>
        /// Determines the editor for a given variable.
        /// </summary>
        /// <param name="var">Variable we want edit</param>
        /// <param name="viewFormat">View format if applicable or "" if is not defined.</param>
        /// 
        private VarEdit GetEditor(VariableData var, string viewFormat)
        {
            // A "HEX" view format gets the hexadecimal editor. Any other value, including an empty
            // one, falls back to the base editor lookup, and DoubleClickOnCell treats a null
            // result as "no editor".
            switch (viewFormat)
            {
                case "HEX":
                    return new VarEditHex();
                default:
                    break;
            }

            return base.GetEditor(var);
        }

        private ContextMenuStrip ShowMenu()
        {
            // A new menu is built on each right-click. The read and write items are enabled only
            // while the connection is up and the matching DisableRead or DisableWrite flag is
            // false. A print entry is appended after the five items.
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.ShowMenu");
            ContextMenuStrip menu = new ContextMenuStrip();

            ToolStripMenuItem readAlll = new System.Windows.Forms.ToolStripMenuItem(T.Get("%SETUP.LIST_READALL%", "Read All"));
            readAlll.Enabled =   this.plugin.Connection.IsConnected() && !disableRead;
            readAlll.Click += new System.EventHandler(this.readAll_Click);

            ToolStripMenuItem readSel = new System.Windows.Forms.ToolStripMenuItem(T.Get("%SETUP.LIST_READSEL%", "Read Selected"));
            readSel.Enabled =   this.plugin.Connection.IsConnected()  && !disableRead;
            readSel.Click += new System.EventHandler(this.readSel_Click);

            ToolStripMenuItem writeAlll = new System.Windows.Forms.ToolStripMenuItem(T.Get("%SETUP.LIST_WRITEALL%", "Write All"));
            writeAlll.Enabled =  this.plugin.Connection.IsConnected() && !disableWrite;
            writeAlll.Click += new System.EventHandler(this.writeAll_Click);

            ToolStripMenuItem writeSel = new System.Windows.Forms.ToolStripMenuItem(T.Get("%SETUP.LIST_WRITESEL%", "Write Selected"));
            writeSel.Enabled =  this.plugin.Connection.IsConnected()  && !disableWrite;
            writeSel.Click += new System.EventHandler(this.writeSel_Click);

            ToolStripMenuItem writeMod = new System.Windows.Forms.ToolStripMenuItem(T.Get("%SETUP.LIST_WRITEMOD%", "Write Modified"));
            writeMod.Enabled =  this.plugin.Connection.IsConnected()  && !disableWrite;
            writeMod.Click += new System.EventHandler(this.writeModified_Click);

            menu.Items.Add(readAlll);
            menu.Items.Add(readSel);
            menu.Items.Add(writeAlll);
            menu.Items.Add(writeSel);
            menu.Items.Add(writeMod);

            this.AddPrintOnContextMenu(menu, T.Get("%SETUP.PRINT%", "Print..."),
                T.Get("%SETUP.PRINTTITLE%", "Commissioning"),null,false);

            return menu;
        }

        private void writeModified_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.writeModified_Click");
            WriteValuesAll(true);
        }

        /// <summary>
        /// Writes the names captured at right-click time, not the current selection.
        /// </summary>
        private void writeSel_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.writeSel_Click");
            WriteValuesSelected(selectedVarNames);
        }

        private void writeAll_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.writeAll_Click");
            WriteValuesAll(false);
        }

        private void readSel_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.readSel_Click");
            ReadValuesSelected(selectedVarNames);
        }

        private void readAll_Click(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Debug4, "VarListCommissioningControl.readAll_Click");
            ReadValuesAll();
        }


        #region table events

        /// <summary>
        /// Connected in InitializeComponent. When the new selection is not empty, its first index
        /// is passed to SelectRow, which raises OnSelectedVariable. An empty selection is ignored.
        /// </summary>
        private void table_SelectionChanged(object sender, SelectionEventArgs e)
        {
            if (e.NewSelectedIndicies.Length > 0)
                this.SelectRow(e.NewSelectedIndicies[0]);
        }

        #endregion

        #region designer

        /// <summary>
        /// Disposes the designer container when it exists, then lets the base control release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Wraps the table settings in BeginInit/EndInit and subscribes table_SelectionChanged, so
        /// selection changes reach SelectRow. ColsHidden starts as an empty array.
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.table)).BeginInit();
            this.SuspendLayout();
            // 
            // table
            // 
            this.table.NoItemsText = "No items to show";
            this.table.SelectionChanged += new SelectionEventHandler(this.table_SelectionChanged);
            // 
            // VarListCommissioningControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ColsHidden = new bool[0];
            this.Name = "VarListCommissioningControl";
            ((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion

    }
}
