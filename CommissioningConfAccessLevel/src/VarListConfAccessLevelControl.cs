/*
 * Shows the variables of one access level in a two-column table (name with image, then
 * description) and lets the user select them, drag them, edit their descriptions and move them to
 * another access level. FillTableReal walks varManager's filtered names and sends Begin, Step and
 * End actions to PerformAction on the UI thread, building each row in the table's current column
 * order. A plain left click raises OnSelectedVariable and starts a drag of the selected names. A
 * right click stores the selected names in selectedVarName and builds a "Send to" menu whose
 * entries call item_Click, which reads that list. Description changes go back to varManager
 * through inline editing in EditingStopped, or through a dialog opened on double-click.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;

using CommissioningCommon;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;

using ObjectStore.ui;
using GUIEngine.WorkBench.ControlContainer.ListTable.Editors;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;

namespace CommissioningConfAccessLevel
{
    public class VarListConfAccessLevelControl : VarListControl
    {
        /// <summary>
        /// Handlers receive the VariableData that varManager.GetVarData returns for the clicked or
        /// selected row's name.
        /// </summary>
        public delegate void OnSelectedVariableDelegate(VariableData var);

        /// <summary>
        /// Raised from SelectRow and from left clicks made without shift or ctrl.
        /// </summary>
        public event OnSelectedVariableDelegate OnSelectedVariable;

        /// <summary>
        /// Logical column indices, matching the order InitTable adds the columns; because displayed
        /// positions can differ, cells are located through table.GetInternalIndex or
        /// table.ColumnOrder.
        /// </summary>
        private const int TABLE_NAME_INDEX        = 0;
        private const int TABLE_DESCRIPTION_INDEX = 1;

        /// <summary>
        /// Filled on each right click and read by item_Click when a "Send to" entry is chosen, so
        /// the menu action always uses the selection at the time the menu opened.
        /// </summary>
        private List<string> selectedVarName;

        public VarListConfAccessLevelControl()
        {
            InitializeComponent();
        }

        protected override void  InitTable()
        {
 	        base.InitTable();

            table.HeaderRenderer = new GradientHeaderRenderer();
            table.HeaderRenderer.Alignment = ColumnAlignment.Center;
            table.RowHotTracking = true;
            // Multi-select lets several variables be dragged or moved in one action.
            table.MultiSelect = true;

            Column col = null;

            //Name
            col = new ImageColumn(T.Get("%ACCESSLEVEL.NAME%", "Name"));
            col.Editable = false;
            columnModel.Columns.Add(col);

            //Description userDesc
            col = new TextColumn(T.Get("%ACCESSLEVEL.DESCRIPTION%", "Description"));
            // The description is editable in place only when EditInLine is set; otherwise
            // DoubleClickOnCell opens an edit dialog instead.
            col.Editable = EditInLine;
            col.Alignment = ColumnAlignment.Left;
            columnModel.Columns.Add(col);

            //default cols width
            colsWidth = new int[] { 30, 70 };

            // Saved visibility applies only when its length matches the two columns; for example
            // {false, true} hides the description column, and an array of another length is
            // ignored.
            if (colsHidden != null && colsHidden.Length == columnModel.Columns.Count)
            {
                for (int i = 0; i < colsHidden.Length; i++)
                {
                    columnModel.Columns[i].Visible = !colsHidden[i];
                }
            }

        }

        protected override void FillTableReal()
        {
            base.FillTableReal();

            DateTime dtStart = DateTime.Now;

            ICollection<string> coll = varManager.GetFiltered();
            int count = coll.Count;

            // With a window handle the call is marshalled through Invoke; without one it goes
            // through Invoker's main invoke. Begin passes the total count so PerformAction can
            // prepare for that many steps.
            if (IsHandleCreated)
                Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Begin, 0, count, null });
            else
                Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Begin, 0, count, null });

            int i = 0;
            VariableData var;
            Row row;

            foreach (string name in coll)
            {
                var = varManager.GetVarData(name);

                //i've to follow columns order
                row = new Row();
                // ColumnOrder yields logical indices in display order; if the user has swapped the
                // columns it yields [1, 0], so the description cell is added first and the name
                // cell second.
                foreach (int index in table.ColumnOrder)
                {
                    switch (index)
                    {
                        case TABLE_NAME_INDEX:
                            row.Cells.Add(new Cell(var.Name, GetImage(var)));
                            break;
                        case TABLE_DESCRIPTION_INDEX:
                            row.Cells.Add(new Cell(var.Description));
                            break;
                    }
                }

                // Each Step carries the zero-based position i and the finished row; rows are built
                // on the calling thread and only handed over here.
                if (IsHandleCreated)
                    Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Step, i, count, row });
                else
                    Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), new object[] { Actions.Step, i, count, row });

                i++;
            }

            // End reports count as both position and total.
            if (IsHandleCreated)
                Invoke(new PerformActionDelegate(PerformAction), new object[] { Actions.End, count, count, null });
            else
                Invoker.Instance.MainInvoke(new PerformActionDelegate(PerformAction), new object[] { Actions.End, count, count, null });


            DateTime dtEnd = DateTime.Now;

            TimeSpan ts = dtEnd.Subtract(dtStart);
        }

        protected override void SelectRow(int rowIndex)
        {
            base.SelectRow(rowIndex);

            Row row = tableModel.Rows[rowIndex];

            if (row != null)
            {
                // The name cell is found through GetInternalIndex, and its text is used to look
                // the variable up again in varManager.
                OnSelectedVariable(varManager.GetVarData(row.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));
            }
        }

        protected override void MouseDownOnCell(int row, int col, MouseButtons button, Point location)
        {
            base.MouseDownOnCell(row, col, button, location);

            // Shift and ctrl clicks are left to the base class so the selection can be extended
            // without starting a drag or opening the menu.
            if (!shift && !ctrl)
            {
                Util.LogIt(Util.LogLevel.DBG, "VarListConfAccessLevelControl.table_CellMouseDown");

                if (button == MouseButtons.Left)
                {
                    OnSelectedVariable(varManager.GetVarData(table.TableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));

                    //if selInclusive is false nothing is selected
                    //if user clicked outside any row i'll deselect
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        // Clicking a row outside the current selection replaces the selection with
                        // that row across all columns; clicking inside an existing multi-row
                        // selection keeps it.
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }

                    List<string> selItems = new List<string>();

                    //faccio una copia di quelli selezionati
                    foreach (Row varRow in table.TableModel.Selections.SelectedItems)
                    {
                        // The Contains check adds each name only once, even if the selection
                        // returns a row more than once.
                        if (!selItems.Contains(varRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text))
                            selItems.Add(varRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                    }

                    // The drag data is a string array of variable names with a Move effect.
                    table.DoDragDrop(selItems.ToArray(), DragDropEffects.Move);
                }
                else if (button == MouseButtons.Right)
                {
                    ContextMenuStrip menu = new ContextMenuStrip();

                    ToolStripMenuItem item = new ToolStripMenuItem(T.Get("%ACCESSLEVEL.SENDTO%", "Send to"));

                    Dictionary<string, UserRight> accessLevels = varManager.GetAccessLevels();
                    // A level becomes a target only if it is not the level being shown and its
                    // value is at least varManager.AccessLevel. For example, with the view on
                    // level 3, varManager.AccessLevel 2 and levels 1 to 4, only 2 and 4 are
                    // listed.
                    foreach (UserRight right in accessLevels.Values)
                    {
                        //se non sono io e se sono di lVello inferiore o uguale a quello che sto vedendo
                        if (right.AccessLevel != varManager.CurrentFilter.AccessLevel && right.AccessLevel >= varManager.AccessLevel)
                        {
                            ToolStripMenuItem subItem = new ToolStripMenuItem(right.UserName);
                            // All entries share one handler, which takes the target level from the
                            // clicked entry's text.
                            subItem.Click += new EventHandler(item_Click);
                            item.DropDownItems.Add(subItem);
                        }
                    }

                    //if selInclusive is false nothing is selected
                    //if user clicked outside any row i'll deselect
                    if (!table.TableModel.Selections.IsRowSelected(row))
                    {
                        table.TableModel.Selections.Clear();
                        table.TableModel.Selections.AddCells(row, 0, row, table.ColumnCount - 1);
                    }

                    // Unlike the drag path, this list is not checked for duplicate names.
                    selectedVarName = new List<string>();

                    //faccio una copia di quelli selezionati
                    foreach (Row varRow in table.TableModel.Selections.SelectedItems)
                    {
                        selectedVarName.Add(varRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
                    }

                    menu.Items.Add(item);

                    // Adds a print entry to the same menu, titled with the access-levels caption.
                    AddPrintOnContextMenu(menu, T.Get("%ACCESSLEVEL.PRINT%", "Print..."), T.Get("%ACCESSLEVEL.PRINTTITLE%", "Access levels"), null, false);

                    ShowRowMenu(menu, location);
                }

            }

        }

        protected override void DoubleClickOnCell(int row, int col)
        {
            base.DoubleClickOnCell(row, col);

            // Inline editing already covers the description, so the dialog opens only when it is
            // off.
            if (EditInLine)
                return;

            // The clicked display column is mapped to its logical index, so the dialog opens only
            // on the description column wherever that column is shown.
            int realCol = table.GetInternalIndex(col);

            switch (realCol)
            {
                case TABLE_DESCRIPTION_INDEX:

                    string varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
                    VariableData varData = varManager.GetVarData(varName);

                    VarEditDescription eForm = new VarEditDescription();
                    eForm.Variable = varData;
                    eForm.Location = Util.GetSafeWinLocation(eForm, MousePosition);

                    // On OK the cell is refreshed from varData.Description, so it shows whatever
                    // the dialog left in the object it was given.
                    if (eForm.ShowDialog(this) == DialogResult.OK)
                    {
                        //If there's no error update var
                        tableModel.Rows[row].Cells[col].Text = varData.Description;
                    }

                    return;
            }
        }

        protected override void EditingStopped(object sender, CellEditEventArgs e)
        {
            string varName = table.TableModel.Rows[e.Row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;

            // Only description edits are saved. The editor's text goes to varManager before the
            // base class finishes the edit.
            if (e.Column == table.GetInternalIndex(TABLE_DESCRIPTION_INDEX))
            {
                varManager.SetVarUserDescription(varName, ((TextCellEditor)e.Editor).TextBox.Text);
            }

            base.EditingStopped(sender, e);
        }

        private void item_Click(object sender, EventArgs e)
        {
            const string METHOD = "VarListConfAccessLevelControl.item_Click";
            Util.LogIt(Util.LogLevel.DBG, METHOD);

            // The source level name comes from the current filter's numeric level; the target is
            // the user name shown on the clicked menu entry.
            String fromLevel = varManager.GetAccessLevelFromValue(varManager.CurrentFilter.AccessLevel);
            String toLevel = ((ToolStripMenuItem)sender).Text;

            DialogResult res = Util.MessageBoxList(T.Get("%ACCESSLEVEL.MOVEVAR%", "Move Variables"),
                                                   T.Get("%ACCESSLEVEL.VARMOVED%", "The following variables will be moved from {0} to {1} :", new object[] { fromLevel, toLevel }),
                                                   T.Get("%ACCESSLEVEL.CONTINUE%", "Continue?"), 
                                                    selectedVarName.ToArray());

            // Only a Yes answer moves anything. Each stored name is reassigned, then the table is
            // refilled so the view matches varManager.
            if (res == DialogResult.Yes)
            {
                foreach (string varName in selectedVarName)
                {
                    varManager.SetAccessLevel(varName, toLevel);
                }

                FillTable();
            }
        }


        #region Custom Code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Releases the designer's component container before the base class disposes the
            // control.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion


        #region Designer generated code

        /// <summary>
        /// Designer-owned container; it is disposed in Dispose when disposing is true.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarListConfAccessLevelControl));
            this.SuspendLayout();
            // 
            // VarListConfAccessLevelControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "VarListConfAccessLevelControl";
            this.ResumeLayout(false);

        }
        #endregion
    }

}
