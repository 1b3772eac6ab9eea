/*
 * Shows alarm variables in a four-column table of name, description, ON/OFF status and a reset
 * button, built from the var manager's filtered set with the alarm filter forced on. FillTableReal
 * builds each row and passes it to PerformAction through Invoke or Invoker.Instance.MainInvoke.
 * UpdateVars starts a worker running UpdateVarsReal, which reads every row's alarm state, rewrites
 * its status cell and posts percentages to UpdateProgress on the UI thread. Resets go through
 * ResetAlarms, and each one ends with a forced refresh. OnSelectedVariable is raised without a
 * null check, so a handler must be attached before any click or selection.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Threading;

using CommissioningCommon;
using static CommissioningCommon.Util;
using CommissioningCommon.Print;
using ObjectStore.ui;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;

namespace CommissioningPCO.Alarms
{
    /// <summary>
    /// Stellt eine Liste von in VarManager definierten Daten dar
    /// </summary>
    public class VarListAlarmsControl : VarListControl
    {
        /// <summary>
        /// Internal column indexes, matching the order columns are added in InitTable and the cases
        /// in FillTableReal; click handlers map displayed columns to them through
        /// table.GetInternalIndex.
        /// </summary>
        private const int TABLE_NAME_INDEX = 0;
        private const int TABLE_DESCRIPTION_INDEX = 1;
        private const int TABLE_STATUS_INDEX = 2;
        private const int TABLE_RESET_INDEX = 3;

        /// <summary>
        /// Raised from ClickOnCell, SelectRow and a left mouse down with the variable of the
        /// touched row.
        /// </summary>
        public delegate void OnSelectedVariableDelegate(VariableData var);
        public event OnSelectedVariableDelegate OnSelectedVariable;
        /// <summary>
        /// Raised by UpdateProgress only when a refresh reaches 100% while the badge is showing.
        /// </summary>
        public event EventHandler OnUpdateCompleted;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblReading;

        /// <summary>
        /// Captured on right mouse down, before the context menu opens, and read later by
        /// resetSelected_Click; null until the first right click.
        /// </summary>
        private List<string> selectedVarNames;

        /// <summary>
        /// Worker running UpdateVarsReal; a new one is created per refresh, since a Thread object
        /// cannot be restarted, and it is aborted by a forced UpdateVars or by
        /// BeforeCloseOperations.
        /// </summary>
        private Thread UpdateThread;
        private ThreadStart threadStart;

        /// <summary>
        /// Read only while FillTableReal builds reset cells, so a change affects only rows built
        /// afterwards.
        /// </summary>
        private bool disableReset;
        /// <summary>
        /// Gets / sets the DISABLED_RESET option in the ConfigGroup
        /// </summary>
        public bool DisableReset
        {
            get { return disableReset; }
            set { disableReset = value; }
        }

        /// <summary>
        /// Lets the worker thread hand a percentage to UpdateProgress on the UI thread through
        /// Invoker.Instance.MainInvoke.
        /// </summary>
        private delegate void UpdateProgressDelegate(int percent);

        /// <summary>
        /// Default constructor
        /// </summary>
        public VarListAlarmsControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates lblReading, the hidden bottom-right percentage badge that UpdateProgress shows
        /// during a refresh.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblReading = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblReading
            // 
            this.lblReading.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblReading.BackColor = System.Drawing.Color.ForestGreen;
            this.lblReading.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblReading.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblReading.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.lblReading.Location = new System.Drawing.Point(469, 301);
            this.lblReading.Name = "lblReading";
            this.lblReading.Size = new System.Drawing.Size(55, 21);
            this.lblReading.TabIndex = 7;
            this.lblReading.Text = "100%";
            this.lblReading.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lblReading.Visible = false;
            // 
            // VarListAlarmsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ColsHidden = new bool[0];
            this.Controls.Add(this.lblReading);
            this.Name = "VarListAlarmsControl";
            this.Controls.SetChildIndex(this.lblReading, 0);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Resets alarms of the given variables
        /// </summary>
        /// <param name="varNames">Variables names</param>
        private void ResetAlarms(List<string> varNames)
        {
            // Resets the named variables in list order behind a Progress window; only PCO_ALARM
            // variables are reset, and others such as PLC_ALARM are passed over without notice.
            Util.LogIt(LogLevel.DEBUG, "VarListAlarmsControl.ResetAlarms varNames.Count:", varNames.Count);
            // Lets pending window messages run, such as a closing menu or message box, before the
            // loop below holds the UI thread.
            Application.DoEvents();

            Progress progForm = new Progress();
            progForm.Show();
            progForm.TopLevel = true;
            progForm.Title = T.Get("%ALARMS.LIST_RESETTINGALARMS%", "Resetting alarms");

            int i = 0;
            int count = varNames.Count;
            foreach (string varName in varNames)
            {
                // Percent is taken before the increment, so with 4 names the window shows 0, 25,
                // 50 and 75 and closes without reaching 100; an empty list never enters the loop,
                // so count 0 is never a divisor.
                progForm.ProgressValue = ((i * 100) / count);
                i++;
                progForm.Refresh();

                VariableData var = varManager.GetVarData(varName);
                if (var.Alarm == VariableData.AlarmType.PCO_ALARM)
                    ((LogicPCO.VarManager)varManager).ResetAlarm(varName);
            }

            progForm.Close();

            // Forced refresh aborts any running update and rereads every status, so the table
            // shows the state after the reset.
            UpdateVars(true);
        }

        /// <summary>
        /// Método para capturar o click sobre uma célula. Carrega no editor a variável que foi selecionada
        /// </summary>
        /// <param name="row">Número da linha da variável que está no editor</param>
        protected override void ClickOnCell(int row, int col)
        {
            // A click in the reset column resets that row's alarm first, then for every column the
            // row's variable is raised through OnSelectedVariable.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.ClickOnCell row,col:{0},{1}", row, col);

            base.ClickOnCell(row, col);

            // col is a displayed position; it is mapped to an internal index before comparing with
            // the column constants.
            int internalCol = table.GetInternalIndex(col);

            if (internalCol == TABLE_RESET_INDEX)
            {
                string varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                List<string> vars = new List<string>();
                vars.Add(varName);
                ResetAlarms(vars);
            }

            VariableData var = varManager.GetVarData(
                tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);

            OnSelectedVariable(var);
        }

        /// <summary>
        /// Método para capturar o duplo click sobre uma célula. Se o ítem clicado for a descrição da
        /// variável, então abre a caixa de edição da descrição da variável
        /// </summary>
        /// <param name="row">Número da linha da variável</param>
        protected override void DoubleClickOnCell(int row, int col)
        {
            // Only the description column reacts: the variable's description is edited in a
            // VarEditDescription dialog, and on OK the new text is copied into the clicked cell.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.DoubleClickOnCell row,col:{0},{1}", row, col);

            base.DoubleClickOnCell(row, col);

            int internalCol = table.GetInternalIndex(col);

            if (internalCol != TABLE_DESCRIPTION_INDEX)
                return;

            string varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
            VariableData var = varManager.GetVarData(varName);

            // Abre a janela de edição de descrição

            VarEditDescription vedForm = new VarEditDescription();
            vedForm.Variable = var;

            // The dialog is placed from the current mouse position through
            // Util.GetSafeWinLocation.
            vedForm.Location = Util.GetSafeWinLocation(vedForm, Control.MousePosition);
            if (vedForm.ShowDialog(this) == DialogResult.OK)
                tableModel.Rows[row].Cells[col].Text = var.Description;
        }

        /// <summary>
        /// Inicializa a tabela - Método abstrato
        /// </summary>
        protected override void InitTable()
        {
            // Adds the columns in the order fixed by the index constants: name with image,
            // read-only left-aligned description, centered status image without text, and a
            // centered reset button.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.InitTable", new object[] { });

            base.InitTable();

            // style header (need to do it through a custom HeaderRenderer as this is so simple)
            table.HeaderRenderer = new GradientHeaderRenderer();
            table.HeaderRenderer.Alignment = ColumnAlignment.Center;
            table.RowHotTracking = true;
            // MultiSelect is needed for the table's SelectionChanged event that
            // table_SelectionChanged handles.
            table.MultiSelect = true;

            // Create the column model
            Column column = null;
            // Name
            column = new ImageColumn(T.Get("%ALARMS.LIST_NAME%", "Name"));
            column.Editable = false;
            columnModel.Columns.Add(column);
            // Description
            column = new TextColumn(T.Get("%ALARMS.LIST_DESCRIPTION%", "Description"));
            column.Editable = false;
            column.Alignment = ColumnAlignment.Left;
            columnModel.Columns.Add(column);
            // Status
            column = new ImageColumn(T.Get("%ALARMS.LIST_STATUS%", "Status"));
            ((ImageColumn)column).DrawText = false;
            column.Editable = false;
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);
            // Reset
            column = new ButtonColumn(T.Get("%ALARMS.LIST_RESET%", "Reset"));
            column.Alignment = ColumnAlignment.Center;
            columnModel.Columns.Add(column);

            // One width per column, in the same order as the columns above.
            colsWidth = new int[] { 40, 40, 10, 10 };

            // Restore columns visibility
            if (colsHidden != null && colsHidden.Length == columnModel.Columns.Count)
            {
                for (int i = 0; i < colsHidden.Length; i++)
                    columnModel.Columns[i].Visible = ! colsHidden[i];
            }

        }

        /// <summary>
        /// Fills the table
        /// </summary>
        protected override void FillTableReal()
        {
            // Builds the rows from the filtered variables and hands them to PerformAction in a
            // fixed order: INIT_TABLEDATA with the total count, one INIT_TABLEROW per row with its
            // index, then END_TABLEDATA with count as both values.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.FillTableReal", new object[] { });

            base.FillTableReal();

            DateTime strTime = DateTime.Now;

            // Sets the flag on the var manager's shared current filter, so it stays set for
            // everything else using that filter.
            varManager.CurrentFilter.FilterAlarm = true;
            ICollection<string> varsNames = varManager.GetFiltered();
            int count = varsNames.Count;

            // Invoke needs a window handle; before the handle exists the call goes through
            // Invoker.Instance.MainInvoke instead.
            if (IsHandleCreated)
                Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Begin, 0, count, null });
            else
                Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Begin, 0, count, null });

            VariableData var;
            int rowIndex = 0;
            foreach (string varName in varsNames)
            {
                var = varManager.GetVarData(varName);

                Row row = new Row();
                // Cells are created in table.ColumnOrder, so each row's cell list follows the
                // table's column order and not simply the constants.
                foreach (int col in table.ColumnOrder)
                {
                    Cell cell = null;
                    switch (col)
                    {
                        case TABLE_NAME_INDEX:
                            cell = new Cell(var.Name, GetImage(var));
                            break;
                        case TABLE_DESCRIPTION_INDEX:
                            cell = new Cell(var.Description);
                            break;
                        case TABLE_STATUS_INDEX:
                            // A read value of exactly 1 shows ON; any other value, such as 0 or 2,
                            // shows OFF.
                            if (var.ReadValueG.GetValue(var) == 1)
                                cell = new Cell(T.Get("%ALARMS.LIST_ON%", "ON"), plugin.Images[ImageStore.ImageListEnum.StatusOn]);
                            else
                                cell = new Cell(T.Get("%ALARMS.LIST_OFF%", "OFF"), plugin.Images[ImageStore.ImageListEnum.StatusOff]);
                            cell.ImageSizeMode = ImageSizeMode.AutoFit;
                            break;
                        case TABLE_RESET_INDEX:
                            cell = new Cell(T.Get("%ALARMS.LIST_RESET2%", "Reset"));
                            // Reset is disabled for PLC_ALARM variables and for every row while
                            // disableReset is set.
                            if (var.Alarm == VariableData.AlarmType.PLC_ALARM || disableReset)
                                cell.Enabled = false;
                            break;
                    }
                    row.Cells.Add(cell);
                }
                if (IsHandleCreated)
                    Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Step, rowIndex, count, row });
                else
                    Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Step, rowIndex, count, row });

                rowIndex ++;
            }
            if (IsHandleCreated)
                Invoke(new PerformActionDelegate(PerformAction), new object[] {Actions.End, count, count, null});
            else
                Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), new object[] {Actions.End, count, count, null});

            DateTime endTime = DateTime.Now;
            TimeSpan durationTime = endTime.Subtract(strTime);
        }

        protected override void SelectRow(int rowIndex)
        {
            // After the base selection, the variable in the row's name cell is raised through
            // OnSelectedVariable when the row exists.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.SelectRow Index:{0}", rowIndex);

            base.SelectRow(rowIndex);

            Row row = tableModel.Rows[rowIndex];
            if (row != null)
            {
                VariableData var = varManager.GetVarData(row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                OnSelectedVariable(var);
            }
        }

        protected override void MouseDownOnCell(int row, int col, MouseButtons button, System.Drawing.Point location)
        {
            // Acts only when neither shift nor ctrl is down; those clicks are left to the base
            // handling.
            base.MouseDownOnCell(row, col, button, location);

            // If ctrl and shift keys were not processed on OnMouseDown method
            if (!shift && !ctrl)
            {
                Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.table_CellMouseDown");

                // Button Left down
                if (button == MouseButtons.Left)
                {
                    // Clicked on varbox
                    OnSelectedVariable(varManager.GetVarData(table.TableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));

                    // Clicking outside the current selection replaces it with the whole clicked
                    // row, from column 0 to the last column; clicking inside a multi-row selection
                    // keeps it.
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }
                }
                // Button Right down
                else if (button == MouseButtons.Right)
                {
                    // Clicked on varbox
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }

                    // The names are taken now so that the Reset Selected item works on the
                    // selection as it was when the menu opened.
                    selectedVarNames = new List<string>();
                    foreach (Row aRow in table.TableModel.Selections.SelectedItems)
                        selectedVarNames.Add(aRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);

                    ContextMenuStrip menu = ShowMenu();
                    // location is relative to the control, so it is turned into screen coordinates
                    // for the menu.
                    menu.Show(this.PointToScreen(location));
                }
            }
        }

        /// <summary>
        /// Inicia a thread para atualizar os valores das variáveis que estão na tabela.
        /// Se for chamada duas vezes, primeiro cancela a primeira atualização para iniciar
        /// a segunda.
        /// </summary>
        public bool UpdateVars(bool force)
        {
            // Returns false without starting anything while the table is being filled, or when a
            // refresh is already running and force is false; with force a running refresh is
            // aborted and replaced, and true means a new worker was started.
            if (filling)
                return false;

            if (force)
            {
                // Stops current thread if busy
                if (UpdateThread != null && UpdateThread.IsAlive)
                    UpdateThread.Abort();
            }
            else
            {
                // Won't start a new thread if busy
                if (UpdateThread != null && UpdateThread.IsAlive)
                    return false;
            }

            // Prepare thread
            if (threadStart == null)
                threadStart = new ThreadStart(UpdateVarsReal);
            UpdateThread = new Thread(threadStart);

            // Start the thread to update
            UpdateThread.Start();

            return true;
        }

        /// <summary>
        /// Cleans up after work is finished
        /// </summary>
        public override void BeforeCloseOperations()
        {
            // Stop the update thread
            if (UpdateThread != null && UpdateThread.IsAlive)
            {
                // Join waits for the aborted worker to end before the base cleanup runs.
                UpdateThread.Abort();
                UpdateThread.Join();
            }
            base.BeforeCloseOperations();
        }

        /// <summary>
        /// Uodates the values of variables - this method acts concurrently with GUI
        /// </summary>
        private void UpdateVarsReal()
        {
            // Posting 0 first makes the badge visible before any row is read.
            Invoker.Instance.MainInvoke(new UpdateProgressDelegate(UpdateProgress), new object[]{0});

            // Updates the value for every variable in the table
            int count = tableModel.Rows.Count;
            int i = 0;
            // The row count is read again each pass and the loop stops once the connection drops,
            // so a table changed by the UI thread or a lost link ends the refresh early.
            for (int j = 0; j < tableModel.Rows.Count && plugin.Connection.IsConnected(); j++)
            {
                if (tableModel.Rows.Count <= j)
                    break;

                Row row = tableModel.Rows[j];
                string varName = row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                VariableData var = varManager.GetVarData(varName);
                // PLC alarms are read as ordinary variable values and PCO alarms through
                // GetAlarmStatus; any other alarm type is not read, and its cell shows the value
                // already held.
                switch (var.Alarm)
                {
                    case VariableData.AlarmType.PLC_ALARM:
                        ((LogicPCO.VarManager)varManager).ReadVariableValue(varName, false, false);
                        break;
                    case VariableData.AlarmType.PCO_ALARM:
                        ((LogicPCO.VarManager)varManager).GetAlarmStatus(varName);
                        break;
                }

                i ++;
                UpdateCell(row, var.ReadValueG.GetValue(var));

                // Percent uses the row count taken at the start; with 8 rows, the third row posts
                // 300 / 8 = 37.
                Invoker.Instance.MainInvoke(new UpdateProgressDelegate(UpdateProgress), new object[]{(i * 100) / count});
            }

            // Final 100 hides the badge even when the loop ended early because of a lost
            // connection or an empty table.
            Invoker.Instance.MainInvoke(new UpdateProgressDelegate(UpdateProgress), new object[]{100});
        }

        private void UpdateCell(Row row, double value)
        {
            // Rewrites the text and image of the status cell; a value of 1 shows ON, anything else
            // OFF.
            Cell cell = row.Cells[table.GetInternalIndex(TABLE_STATUS_INDEX)];
            cell.Text = (value == 1) ? T.Get("%ALARMS.LIST_ON%", "ON") : T.Get("%ALARMS.LIST_OFF%", "OFF");
            cell.Image = (value == 1) ? plugin.Images[ImageStore.ImageListEnum.StatusOn] : plugin.Images[ImageStore.ImageListEnum.StatusOff];
        }

        private void UpdateProgress(int percent)
        {
            // With 4 rows the loop posts 25, 50, 75 and 100; that 100 hides the badge and raises
            // OnUpdateCompleted, and the later 100 finds the badge hidden, so the event fires once
            // per refresh.
            if (percent == 100)
            {
                if (this.lblReading.Visible)
                {
                    this.lblReading.Visible = false;
                    if (OnUpdateCompleted != null)
                        OnUpdateCompleted(this, new EventArgs());
                }
            }
            else
            {
                this.lblReading.Visible = true;
                this.lblReading.Text = percent.ToString() + "%";
            }
        }

        /// <summary>
        /// A new menu is built on every right click, holding Reset Selected, Reset All and a print
        /// item titled Alarms.
        /// </summary>
        private ContextMenuStrip ShowMenu()
        {
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.ShowMenu");

            // Creates the popup menu
            ContextMenuStrip menu = new ContextMenuStrip();

            ToolStripMenuItem resetSelected = new ToolStripMenuItem(T.Get("%ALARMS.LIST_RESETSELECTED%", "Reset Selected"));
            resetSelected.Click += new EventHandler(this.resetSelected_Click);

            ToolStripMenuItem resetAll = new ToolStripMenuItem(T.Get("%ALARMS.LIST_RESETALL%", "Reset All"));
            resetAll.Click += new EventHandler(this.resetAll_Click);

            menu.Items.Add(resetSelected);
            menu.Items.Add(resetAll);

            AddPrintOnContextMenu(menu,
                T.Get("%ALARMS.PRINT%", "Print..."),
                T.Get("%ALARMS.PRINTTITLE%", "Alarms"),
                null, false);

            return menu;
        }

        private void resetAll_Click(object sender, EventArgs e)
        {
            // After a Yes, every row's name is collected, including non-PCO alarms that
            // ResetAlarms then passes over.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.resetAll_Click");

            string msgText = T.Get("%ALARMS.LIST_RESETALLINTABLE%", "Reset all alarms present in the table?");
            DialogResult result = MessageBox.Show(msgText, T.Get("%ALARMS.LIST_RESETALARMS%", "Reset Alarms"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);
            if (result == DialogResult.Yes)
            {
                List<string> var = new List<string>();
                foreach (Row aRow in tableModel.Rows)
                    var.Add(aRow.Cells[table.GetInternalIndex(0)].Text);
                ResetAlarms(var);
            }
        }

        private void resetSelected_Click(object sender, EventArgs e)
        {
            // Works on the names captured at the last right mouse down, not on the selection at
            // the moment of the click.
            Util.LogIt(LogLevel.TRACE, "VarListAlarmsControl.resetSelected_Click");

            string msgText = T.Get("%ALARMS.LIST_RESETALLSELECTED%", "Reset all alarms selected?");
            DialogResult result = MessageBox.Show(msgText, T.Get("%ALARMS.LIST_RESETALARMS%", "Reset Alarms"), MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (result == DialogResult.Yes)
                ResetAlarms(selectedVarNames);
        }

        #region Events

        private void table_SelectionChanged(object sender, SelectionEventArgs e)
        {
            // Table's property MultiSelect must be true for this event to be fired
            if (e.NewSelectedIndicies.Length > 0)
                SelectRow(e.NewSelectedIndicies[0]);
        }

        #endregion

        /// <summary>
        /// Método para preparar os dados para impressão.
        /// </summary>
        /// <returns>Caixa de dados preparada</returns>
        protected override DataBox FillDataToPrint()
        {
            // Prints one column fewer than the table has, taken by model position, so with the
            // four default columns the name, description and status are printed and the reset
            // column is not.
            DataBox dataBox = new DataBox(this.table.ColumnCount - 1, this.table.RowCount);

            string[] headers = new string[this.table.ColumnCount - 1];
            int[] colWidths = new int[this.table.ColumnCount - 1];
            bool[] allign = new bool[this.table.ColumnCount - 1];
            for (int j = 0; j < this.table.ColumnCount - 1; j++)
            {
                headers[j] = table.ColumnModel.Columns[j].Text;
                colWidths[j] = table.ColumnModel.Columns[j].Width;
                // True marks a column for centered printing, and only columns aligned Center get
                // it.
                allign[j] = this.table.ColumnModel.Columns[j].Alignment
                    == ColumnAlignment.Center;
            }

            dataBox.SetHeaderTexts(headers);
            dataBox.SetColWidths(colWidths);
            dataBox.SetCentered(allign);

            for (int i = 0; i < this.table.RowCount; i++)
            {
                string[] textCells = new string[this.table.ColumnCount - 1];
                Image[] imgCells = new Image[this.table.ColumnCount - 1];
                for (int j = 0; j < this.table.ColumnCount - 1; j++)
                {
                    // Both the text and the image of each cell are copied, so the status image is
                    // printed along with its text.
                    textCells[j] = table.TableModel.Rows[i].Cells[j].Text;
                    imgCells[j] = table.TableModel.Rows[i].Cells[j].Image;
                }
                dataBox.AddRow(textCells, imgCells);
            }

            return dataBox;
        }

    }
}
