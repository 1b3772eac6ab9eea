/*
 * Shows a list of variables in a ListTable grid and moves their values between the grid and an
 * IVarManager. ReadValuesBase and WriteValuesBase transfer values with an optional cancellable
 * progress window, and UpdateTableValues or ReadValuesVisible copy the results into the read and
 * write cells. FillTable runs FillTableReal on a background thread, and rows reach the grid only
 * through the PerformAction delegate, in the order Begin, one Step per row, then End; End hands
 * over to FillTableEndOperations and ResizeGrid. ResizeGrid spreads percentage column widths over
 * the table unless a layout has been saved as XML beside the executable, in which case the saved
 * pixel widths stay. In-line editing moves the editor from row to row on Enter, Up and Down, and a
 * short timer makes the Enter move happen after the table has finished stopping the editor. The
 * parts share the state held in initialized, persistentLayout, sorted, colsWidth, colsFixed and
 * the cached column order.
 */
using System;
using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using GUIEngine.WorkBench.ControlContainer.ListTable.Editors;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;
using File2CFHelper;
using CommissioningCommon.Print;

namespace CommissioningCommon
{
    /// <summary>
    /// Base control for variable lists: it owns the grid, the fill thread, in-line editing and
    /// layout persistence. It exposes virtual hooks that a derived control can override to supply
    /// columns, rows and behaviour, such as InitTable, FillTableReal, the cell click and mouse
    /// hooks, EditingBegin, EditingStopped, EditingCancelled and FillTableEndOperations.
    /// </summary>
    public class VarListControl : UserControl
    {
        /// <summary>
        /// Aliases of the designer-created ltTableModel, ltTable and ltColumnModel, assigned in the
        /// constructor. Most of the class works through these names, while PerformActionReal uses
        /// the lt fields directly, so both refer to the same objects unless a derived class
        /// reassigns them.
        /// </summary>
        protected TableModel tableModel;
        protected Table table;
        protected ColumnModel columnModel;
        /// <summary>
        /// Source and target of every value read or written here. It is set only through the
        /// VarManager property and is used without a null check, so it must be assigned before any
        /// read, write or table update runs.
        /// </summary>
        protected IVarManager varManager;

        // layout variables
        protected int[] colsWidth;
        /// <summary>
        /// Per-column flag used by ResizeGrid. A fixed column keeps its colsWidth entry as a pixel
        /// width, while non-fixed entries are rescaled to percentages of the free width. When this
        /// array is null or shorter than the column count, ResizeGrid replaces it with an all-false
        /// array.
        /// </summary>
        protected bool[] colsFixed;
        /// <summary>
        /// Refreshed from each column's Visible flag on every read of ColsHidden. The setter stores
        /// a non-null array here without touching the columns.
        /// </summary>
        protected bool[] colsHidden;
        /// <summary>
        /// Set by the table's EndSort event and cleared by InitTable. After a fill,
        /// FillTableEndOperations re-applies sortingColumn and sortingColumnOrder only while this
        /// is true.
        /// </summary>
        protected bool sorted;
        // tabella con la colonne contenenti immagini
        protected bool initialized;
        /// <summary>
        /// Indexed by column position in centerImage and centerImageOnCell. A column's image cells
        /// get centring padding only when its entry here is true and the column is an ImageColumn.
        /// </summary>
        protected bool[] imageColumn;
        protected int len;

        /// <summary>
        /// Stop request for the fill thread. AbortThread sets it on the calling side, and
        /// FillTableReal clears it when a fill starts. Being volatile, a write from one thread is
        /// visible to a loop reading it on the other.
        /// </summary>
        protected volatile bool bStopFill;

        /// <summary>
        /// Supplies images, status bar text and notifications, and is set through the Plugin
        /// property. UpdateTableValues, PerformActionReal and GetEditor check it for null, while
        /// the GetImage overloads need it to be set.
        /// </summary>
        protected ICommissioningPlugin plugin;

        /// <summary>
        /// Set true by the Begin action and false again as the last step of End. An exception
        /// inside End leaves it true.
        /// </summary>
        protected bool filling;             // true if the thread is running
        /// <summary>
        /// Counts the Step actions since the last Begin.
        /// </summary>
        protected int fillProgress;

        /// <summary>
        /// Captured whenever AddPrintOnContextMenu adds its item, and replayed by printItem_Click.
        /// With several menus, the latest one to receive the item decides what every print item
        /// prints. Print itself takes its own arguments and does not read these fields.
        /// </summary>
        private string printTitle;
        private Image printImage;
        private bool alternateColors;

        /// <summary>
        /// for every widths calculation
        /// </summary>
        protected int[] wordLenght = new int[100];

        /// <summary>
        /// Monitor shared by SaveLayout, LoadLayout and DeleteLayout, so that writing, reading and
        /// deleting the .grd file do not overlap.
        /// </summary>
        private string lockObj = "1234";

        public VarListControl()
        {
            // Must run before the aliases below, because it creates the grid objects they refer to
            // and wires every grid event to the handlers in this class.
            InitializeComponent();

            // assegna tabella locale
            tableModel = ltTableModel;
            table = ltTable;
            columnModel = ltColumnModel;

            // ControlPaint.Light with 1.2 produces a paler shade of the table's current hot-track
            // colour.
            table.HotTrackColor = ControlPaint.Light(table.HotTrackColor, 1.2f);

            // Creates the PerformAction and FillTableThread delegates. FillTable depends on
            // FillTableThread being set, so this has to run in the constructor before any fill.
            InitFillTableThread();
        }

        #region Print
        /// <summary>
        /// Adds a separator and a print item to a context menu once. Afterwards the menu's Tag is
        /// "PRINT", so a second call on the same menu adds nothing and leaves the stored title,
        /// image and colour setting unchanged.
        /// </summary>
        public void AddPrintOnContextMenu(ContextMenuStrip menu, string printText, string printTitle, Image printImage, bool alternateColors)
        {
            // A Tag that already contains "PRINT" also counts as marked. Any other non-null Tag is
            // overwritten below.
            if (menu.Tag == null || !menu.Tag.ToString().Contains("PRINT"))
            {
                this.printTitle = printTitle;
                this.printImage = printImage;
                this.alternateColors = alternateColors;
                ToolStripSeparator separator = new ToolStripSeparator();
                menu.Items.Add(separator);

                ToolStripMenuItem printItem = new ToolStripMenuItem(
                       printText,
                       null,
                       new System.EventHandler(printItem_Click));
                menu.Items.Add(printItem);
                menu.Tag = "PRINT";

            }
        }

        void printItem_Click(object sender, EventArgs e)
        {
            Print(printTitle, printImage, alternateColors);
        }

        /// <summary>
        /// Builds a DataBox snapshot of the grid through FillDataToPrint, so the printout shows
        /// what the cells hold at this moment, images included. It then initialises and prints the
        /// PrintTable.
        /// </summary>
        public void Print(string printTitle, Image printImage, bool alternateColors)
        {
            PrintTable pt = new PrintTable(FillDataToPrint(), printTitle, printImage);
            pt.AlternateColors = alternateColors;
            pt.Init();
            pt.Print();
        }
        #endregion

        #region data handling

        /// <summary>
        /// inizializzazioni tabella
        /// </summary>
        protected virtual void InitTable()
        {
            // Prepares the grid for a fresh set of columns: it hooks the header menu events, sets
            // the empty-list text, removes all columns and marks the control initialized.
            // FillTable, the Load handler and ResizeGrid all depend on that flag.
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.InitTable");

            // Each handler is removed before it is added, so InitTable can run more than once
            // without the handler being subscribed twice. A second run happens, for example, after
            // the user turns off Save Layout.
            table.HeaderContextMenu.OnOrderChanged -= new HeaderContextMenu.OnOrderChangedDelegate(HeaderContextMenu_OnOrderChanged);
            table.HeaderContextMenu.OnOrderChanged +=new HeaderContextMenu.OnOrderChangedDelegate(HeaderContextMenu_OnOrderChanged);
            table.HeaderContextMenu.OnColumnHideChanged -= new HeaderContextMenu.OnColumnHideChangedDelegate(HeaderContextMenu_OnColumnHideChanged);
            table.HeaderContextMenu.OnColumnHideChanged +=new HeaderContextMenu.OnColumnHideChangedDelegate(HeaderContextMenu_OnColumnHideChanged);
            table.HeaderContextMenu.OnVarListColumnsChanged -= new VarListColumnsChangedNotificationDelegate(HeaderContextMenu_OnVarListColumnsChanged);
            table.HeaderContextMenu.OnVarListColumnsChanged += new VarListColumnsChangedNotificationDelegate(HeaderContextMenu_OnVarListColumnsChanged);
            table.HeaderContextMenu.Popup -= new EventHandler(HeaderContextMenu_Popup);
            table.HeaderContextMenu.Popup += new EventHandler(HeaderContextMenu_Popup);

            table.NoItemsText = T.Get("%COMMON.LIST_NOITEMS%", "No items to show");
            // Removing all columns also drops any widths and visibility that LoadLayout applied. A
            // derived InitTable that adds columns must add them after calling this base version,
            // or they are cleared here.
            table.ColumnModel.Columns.Clear();

            initialized = true;
            // A new column set starts unsorted, so the next FillTableEndOperations does not
            // re-sort with an old sortingColumn.
            sorted = false;
        }

        /// <summary>
        /// Cell click event
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected virtual void ClickOnCell(int row, int col)
        {
            // The four cell hooks here only log. The grid's CellClick, CellDoubleClick,
            // CellMouseDown and CellMouseUp events reach them through the private ltTable
            // handlers, passing the row and column that the table reports.
            Util.LogIt(Util.LogLevel.UserDebug, "VarListControl.ClickOnCell row,col:{0},{1}", row, col);
        }
        /// <summary>
        /// Cell double-click event
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected virtual void DoubleClickOnCell(int row, int col)
        {
            Util.LogIt(Util.LogLevel.UserDebug, "VarListControl.DoubleClickOnCell row,col:{0},{1}", row, col);
        }

        protected virtual void CellChanged(int row, int col)
        {
        }

        /// <summary>
        /// Mouse down event
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected virtual void MouseDownOnCell(int row, int col, MouseButtons button, Point location)
        {
            Util.LogIt(Util.LogLevel.UserDebug, "VarListControl.MouseDownOnCell row,col:{0},{1}", row, col);
        }
        /// <summary>
        /// Mouse up event
        /// </summary>
        /// <param name="row"></param>
        /// <param name="col"></param>
        protected virtual void MouseUpOnCell(int row, int col, MouseButtons button, Point location)
        {
            Util.LogIt(Util.LogLevel.UserDebug, "VarListControl.MouseUpOnCell row,col:{0},{1}", row, col);
        }

        /// <summary>
        /// legge una lista di variabili
        /// </summary>
        /// <param name="varList"></param>
        /// <returns></returns>
        protected virtual bool ReadValuesBase(List<string> varList)
        {
            // Supplies the localised "Loading values from hardware" title for the progress window.
            return ReadValuesBase(varList, T.Get("%COMMON.LIST_LOADFROMHW%", "Loading values from hardware"));
        }

        /// <summary>
        /// Evento aggiunta colonne tabella
        /// </summary>
        /// <param name="toIndex"></param>
        /// <param name="column"></param>
        protected virtual void ColumAdded(int toIndex, Column column)
        {
        }

        /// <summary>
        /// legge una lista di variabili
        /// </summary>
        /// <param name="varList"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        protected virtual bool ReadValuesBase(List<string> varList, string text)
        {
            // Reads each name in order through varManager, passing the same flags as
            // ReadSingleVariable's resetWriteValue true and checkWritten false. The loop stops at
            // the first failed read and returns false. A cancel from the progress window also
            // stops it but returns true, so true only means that no read failed, not that every
            // variable was read.
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.ReadValuesBase VarList.Count:{0}", varList.Count);

            bool ok = true;
            int idx = 0, count = varList.Count;
            Progress prog = null;

            // The progress window appears only for more than 10 variables. With 10 or fewer, the
            // loop runs without feedback and cannot be cancelled.
            if (count > 10)
            {
                prog = new Progress();
                prog.Title = text;
                prog.TopLevel = true;
                prog.EnableESC = true;
                prog.Show();
                prog.Activate();
            }

            foreach (string varName in varList)
            {
                if (count > 10)
                {
                    // Shows the percentage of variables finished before this one. For example,
                    // with 40 variables, idx 10 shows 25 and the last variable (idx 39) shows 97,
                    // so the bar never reaches 100 before the window closes.
                    prog.ProgressValue = idx * 100 / count;
                    prog.Refresh();
                    // The whole loop runs on the UI thread, so DoEvents is what lets the progress
                    // window repaint and notice ESC. Other queued UI events, including clicks on
                    // this control, can also run here in the middle of the loop.
                    Application.DoEvents();
                    if (prog.RequestedESC)
                    {
                        break;
                    }

                }

                if (varManager.ReadVariableValue(varName, true, false) == false)
                {
                    ok = false;
                    break;
                }
                // idx advances only after a successful read and drives the progress percentage.
                ++idx;
            }

            if (count > 10)
            {
                // Reached on every exit from the loop, because both cancel and failure leave
                // through break.
                prog.Close();
            }

            return ok;
        }


        protected virtual void ReadValuesVisible(int nameIndex, int readIndex, int writeIndex)
        {
            // Refreshes the read and write cells of only the rows currently on screen. Unlike
            // UpdateTableValues, it neither blanks array variables nor sets write-status images.
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.ReadValuesVisible NameIndex:{0} ReadIndex:{1} WriteIndex:{2}", nameIndex, readIndex, writeIndex);

            if (nameIndex >= 0)
            {
                // Finds the first visible row by hit-testing a point 2 pixels right of the left
                // edge and 2 pixels below the header. A negative result skips the refresh.
                int top = table.RowIndexAt(2, table.HeaderHeight + 2);

                if (top >= 0)
                {
                    // Visits VisibleRowCount rows from the top; the bound check skips positions
                    // past the last row when the final page is only partly filled.
                    for (int idx = 0; idx < table.VisibleRowCount; ++idx)
                    {
                        if (top + idx < tableModel.Rows.Count)
                        {
                            Row row = tableModel.Rows[top + idx];
                            // The name cell is read at nameIndex as given, whereas readIndex and
                            // writeIndex are mapped through table.GetInternalIndex. Rows whose
                            // name has no VariableData are left unchanged.
                            VariableData var = varManager.GetVarData(row.Cells[nameIndex].Text);
                            if (var == null)
                                continue;

                            if (readIndex >= 0)
                            {
                                Cell cell = row.Cells[table.GetInternalIndex(readIndex)];
                                cell.Text = var.GetFormattedStringReadValue();
                                cell.ForeColor = var.GetReadCellColor();
                            }
                            if (writeIndex >= 0)
                            {
                                Cell cell = row.Cells[table.GetInternalIndex(writeIndex)];
                                cell.Text = var.GetFormattedStringWriteValue();
                                cell.ForeColor = var.GetWriteCellColor();
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Aggiornamento dati tabella
        /// </summary>
        /// <param name="nameIndex"></param>
        /// <param name="readIndex"></param>
        /// <param name="writeIndex"></param>
        protected virtual void UpdateTableValues(int nameIndex, int readIndex, int writeIndex)
        {
            // Rewrites the read and write cells of every row from varManager and sets the
            // write-status images and notifications. Notifications are cleared first, so after the
            // call the plugin holds only the write failures found in this pass.
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.UpdateTableValues NameIndex:{0} ReadIndex:{1} WriteIndex:{2}", nameIndex, readIndex, writeIndex);

            if (plugin != null)
            {
                plugin.NotificationClear();
            }

            if (nameIndex >= 0)
            {
                VariableData var;

                foreach (Row row in tableModel.Rows)
                {
                    // Here the name column index is also mapped through table.GetInternalIndex.
                    var = varManager.GetVarData(row.Cells[table.GetInternalIndex(nameIndex)].Text);
                    if (var != null)
                    {
                        if (readIndex >= 0)
                        {
                            Cell cell = row.Cells[table.GetInternalIndex(readIndex)];
                            // An array variable gets an empty read cell and keeps whatever
                            // ForeColor the cell already had.
                            if (var.IsArray())
                            {
                                // do not show array values, 
                                // at the moment there is no solution for them
                                cell.Text = "";
                            }
                            else
                            {
                                cell.Text = var.GetFormattedStringReadValue();
                                cell.ForeColor = var.GetReadCellColor();
                            }
                        }
                        if (writeIndex >= 0)
                        {
                            Cell cell = row.Cells[table.GetInternalIndex(writeIndex)];
                            // For arrays, the write cell is blanked and, when a plugin is set,
                            // given the Empty image, which replaces any write-status image from an
                            // earlier pass.
                            if (var.IsArray())
                            {
                                // do not show array values, 
                                // at the moment there is no solution for them
                                cell.Text = "";
                                if (plugin != null)
                                    cell.Image = plugin.Images[ImageStore.ImageListEnum.Empty];
                            }
                            else
                            {
                                cell.Text = var.GetFormattedStringWriteValue();
                                cell.ForeColor = var.GetWriteCellColor();
                                // A failed write produces a notification and the WriteFail image.
                                // For example, if P1 was written as 5 but read back as 4, the
                                // default text becomes "Warning: In to P1 variable was written 5
                                // but read 4", and the variable name is passed as the second
                                // argument. Every other write status shows WriteOk. Both the
                                // notification and the images need a plugin.
                                if (var.WriteStatus == VariableData.WriteStatusOption.WriteFail)
                                {
                                    if (plugin != null)
                                    {
                                        string Msg = T.Get("%COMMON.LIST_ADVICEUPDATEFAIL%", "Warning: In to {0} variable was written {1} but read {2}");
                                        Msg = string.Format(Msg, var.Name, var.GetFormattedStringWriteValue(), var.GetFormattedStringReadValue());
                                        plugin.Notification(Msg, var.Name);
                                        cell.Image = plugin.Images[ImageStore.ImageListEnum.WriteFail];
                                    }
                                }
                                else
                                {
                                    if (plugin != null)
                                        cell.Image = plugin.Images[ImageStore.ImageListEnum.WriteOk];
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// scrive una lista di variabili
        /// </summary>
        protected virtual bool WriteValuesBase(List<string> varList, bool readAfter)
        {
            // Supplies the localised "Writing values to hardware" title.
            return WriteValuesBase(varList, readAfter, T.Get("%COMMON.LIST_SAVETOHW%", "Writing values to hardware"));
        }

        /// <summary>
        /// scrive una lista di variabili
        /// </summary>
        protected virtual bool WriteValuesBase(List<string> varList, bool readAfter, string text)
        {
            // Writes each variable through WriteSingleVariable. When readAfter is set, it reads
            // each one back through ReadSingleVariable with resetWriteValue false and checkWritten
            // true. It stops at the first failed write and returns false. The progress window, its
            // 10-variable threshold, ESC cancel and percentage all work as in ReadValuesBase.
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.WriteValuesBase VarList.Count:{0} ReadAfter:{1}", varList.Count, readAfter);

            bool ok = true;
            int idx = 0, count = varList.Count;
            Progress prog = null;

            if (count > 10)
            {
                prog = new Progress();
                prog.Title = text;
                prog.TopLevel = true;
                prog.EnableESC = true;
                prog.Show();
                prog.Activate();
            }

            foreach (string varName in varList)
            {
                if (count > 10)
                {
                    prog.ProgressValue = idx * 100 / count;
                    prog.Refresh();
                    Application.DoEvents();
                    if (prog.RequestedESC)
                    {
                        break;
                    }
                }

                // Writes go through the virtual WriteSingleVariable, so an override changes how
                // this loop writes.
                if (WriteSingleVariable(varName) == false)
                {
                    ok = false;
                    break;
                }
                if (readAfter)
                {
                    // The read-back result is not checked: a failed read after a successful write
                    // leaves ok true, and the loop continues.
                    ReadSingleVariable(varName, false, true);
                }
                ++idx;
            }

            if (count > 10)
            {
                prog.Close();
            }

            return ok;
        }

        /// <summary>
        /// Virtual wrapper that WriteValuesBase uses for each write; it returns varManager's result
        /// unchanged.
        /// </summary>
        protected virtual bool WriteSingleVariable(string VarName)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.WriteSingleVariable VarName:{0}", VarName);

            return varManager.WriteVariableValue(VarName);
        }

        /// <summary>
        /// Virtual wrapper that WriteValuesBase uses for the read-back. ReadValuesBase calls
        /// varManager directly, so overriding this does not affect bulk reads.
        /// </summary>
        protected virtual bool ReadSingleVariable(string varName, bool resetWriteValue, bool checkWritten)
        {
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.ReadSingleVariable VarName:{0} ResetWriteValue:{1} CheckWritten:{2}", varName, resetWriteValue, checkWritten);

            return varManager.ReadVariableValue(varName, resetWriteValue, checkWritten);
        }

        protected Image GetImage(VariableData.VarType type)
        {
            // Treats the type as a scalar of the old language, which is the first branch of the
            // full overload.
            return GetImage(type, false, false);
        }


        protected Image GetImage(VariableData var)
        {
            // Takes the type, array flag and language flag from the variable itself, so var must
            // not be null.
            return GetImage(var.Type, var.IsArray(), var.IsNewLanguageType());
        }


        protected Image GetImage(VariableData.VarType type, bool IsArray, bool IsNewLanguageType)
        {
            // Picks one of four image families from the pair (new language, array): plain, Green,
            // Array or GreenArray. Float has its own case only in the two new-language branches,
            // so an old-language Float falls to Default. For example, a new-language Float array
            // gets VarAnalogicGreenArray, while an old-language Float scalar gets Default. Unknown
            // types get Default in every branch.
            Image image;

            if (IsNewLanguageType == false &&
                IsArray == false)
            {
                switch (type)
                {
                    case VariableData.VarType.Analogic:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarAnalogic];
                        }
                        break;

                    case VariableData.VarType.Integer:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarInteger];
                        }
                        break;

                    case VariableData.VarType.Digital:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarDigital];
                        }
                        break;

                    default:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.Default];
                        }
                        break;
                }
            }
            else if (IsNewLanguageType == true &&
                     IsArray == false)
            {
                switch (type)
                {
                    case VariableData.VarType.Analogic:
                    case VariableData.VarType.Float:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarAnalogicGreen];
                        }
                        break;

                    case VariableData.VarType.Integer:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarIntegerGreen];
                        }
                        break;

                    case VariableData.VarType.Digital:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarDigitalGreen];
                        }
                        break;

                    default:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.Default];
                        }
                        break;
                }
            }
            else if (IsNewLanguageType == false &&
                     IsArray == true)
            {
                switch (type)
                {
                    case VariableData.VarType.Analogic:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarAnalogicArray];
                        }
                        break;

                    case VariableData.VarType.Integer:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarIntegerArray];
                        }
                        break;

                    case VariableData.VarType.Digital:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarDigitalArray];
                        }
                        break;

                    default:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.Default];
                        }
                        break;
                }
            }
            else
            {
                switch (type)
                {
                    case VariableData.VarType.Analogic:
                    case VariableData.VarType.Float:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarAnalogicGreenArray];
                        }
                        break;

                    case VariableData.VarType.Integer:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarIntegerGreenArray];
                        }
                        break;

                    case VariableData.VarType.Digital:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.VarDigitalGreenArray];
                        }
                        break;

                    default:
                        {
                            image = plugin.Images[ImageStore.ImageListEnum.Default];
                        }
                        break;
                }
            }

            return image;
        }

        protected Image GetImage(VariableData.IODef type)
        {
            Image image;

            // None and any undefined IODef value give no image; only In and Out map to images.
            switch (type)
            {
                case VariableData.IODef.None:
                    {
                        image = null;
                    }
                    break;

                case VariableData.IODef.In:
                    {
                        image = plugin.Images[ImageStore.ImageListEnum.VarInput];
                    }
                    break;

                case VariableData.IODef.Out:
                    {
                        image = plugin.Images[ImageStore.ImageListEnum.VarOutput];
                    }
                    break;

                default:
                    {
                        image = null;
                    }
                    break;
            }

            return image;
        }

        protected VarEdit GetEditor(VariableData var)
        {
            // Creates the edit control that matches the variable type. An Integer with Dimension
            // 32 gets VarEditLong, and an Integer of any other width gets VarEditInteger. A type
            // with no case leaves ve null, so callers must handle a null editor. The plugin is
            // handed to the editor only when one was created.
            VarEdit ve = null;

            switch (var.Type)
            {
                case VariableData.VarType.Analogic:
                    {
                        ve = new VarEditAnalogic();
                    }
                    break;

                case VariableData.VarType.Integer:
                    {
                        if (var.Dimension == 32)
                        {
                            ve = new VarEditLong();
                        }
                        else
                        {
                            ve = new VarEditInteger();
                        }
                    }
                    break;

                case VariableData.VarType.Digital:
                    {
                        ve = new VarEditDigital();
                    }
                    break;

                case VariableData.VarType.Float:
                    {
                        ve = new VarEditFloat();
                    }
                    break;
            }

            if (ve != null)
                ve.Plugin = plugin;

            return ve;
        }

        protected virtual DataBox FillDataToPrint()
        {
            // Copies the grid into a print DataBox. It takes one header text, width and centred
            // flag per column, then the text and image of each cell, row by row and in model
            // column order.
            DataBox db = new DataBox(table.ColumnCount, table.RowCount);

            string[] headerTexts = new string[table.ColumnCount];
            int[] columnsWidth = new int[table.ColumnCount];
            bool[] centered = new bool[table.ColumnCount];

            for (int col = 0; col < table.ColumnCount; col++)
            {
                headerTexts[col] = table.ColumnModel.Columns[col].Text;
                columnsWidth[col] = table.ColumnModel.Columns[col].Width;
                // Only Center alignment counts as centred; left and right alignment both print as
                // not centred.
                centered[col] = table.ColumnModel.Columns[col].Alignment == ColumnAlignment.Center;
            }
            db.SetHeaderTexts(headerTexts);
            db.SetColWidths(columnsWidth);
            db.SetCentered(centered);

            for (int row = 0; row < table.RowCount; row++)
            {
                string[] cellReport = new string[table.ColumnCount];
                Image[] cellImageReport = new Image[table.ColumnCount];

                for (int col = 0; col < table.ColumnCount; col++)
                {
                    cellReport[col] = table.TableModel.Rows[row].Cells[col].Text;
                    cellImageReport[col] = table.TableModel.Rows[row].Cells[col].Image;
                }
                db.AddRow(cellReport,cellImageReport);
            }
            return db;
	    }

        #endregion


        /// <summary>
        /// set del plugin collegato
        /// </summary>
        public ICommissioningPlugin Plugin
        {
            set
            {
                // Write-only; GetImage, GetEditor and the status and notification paths need this
                // to be set.
                plugin = value;
            }
        }

        public IVarManager VarManager
        {
            set
            {
                // Write-only; every read, write and table update goes through the manager set
                // here.
                varManager = value;
            }
        }

        /// <summary>
        /// gets and sets the columns hidden
        /// </summary>
        public bool[] ColsHidden
        {
            get
            { // get the current status
                // Each get allocates a new array from the columns' Visible flags and replaces
                // whatever the setter stored, so a caller holding a previous array does not see
                // later changes.
                colsHidden = new bool[table.ColumnModel.Columns.Count];
                for (int i = 0; i < table.ColumnModel.Columns.Count; i++)
                {
                    colsHidden[i] = !table.ColumnModel.Columns[i].Visible;
                }
                return colsHidden;
            }
            set
            { // set the status and resize
                // A null value is ignored. A non-null array is kept by reference and is not
                // applied to the columns here.
                if (value != null)
                {
                    colsHidden = value;
                }
            }
        }

        // thread
        private void InitFillTableThread()
        {
            // Fill code calls the drawing step through PerformAction rather than naming
            // PerformActionReal. A delegate built from a virtual method binds to the most derived
            // override, so an override of PerformActionReal is picked up.
            PerformAction = new PerformActionDelegate(PerformActionReal);
            FillTableThread = new ParameterizedThreadStart(FillTableReal);
        }

        /// <summary>
        /// Fills the control's table
        /// </summary>
        public void FillTable()
        {
            // Starts a new fill: InitTable runs once if needed, a running fill is aborted, and
            // FillTableReal then runs on a new background thread. ResizeGrid is called straight
            // away on the calling thread, while the fill thread may already be working.
            if (!initialized)
            {
                InitTable();
            }
            // Asks any previous fill to stop before the new one starts. If a thread was stopped,
            // AbortThread also replays the End action.
            AbortThread();

            FillThread = new Thread(FillTableThread) { IsBackground = true }; // a fill that waits on a closed window keeps no process alive
            // The thread argument is the caller's stack trace.
            FillThread.Start(Environment.StackTrace);
            ResizeGrid();
        }

        
        #region Thread

        /// <summary>
        /// Steps of a fill, in the order they must be reported: one Begin with the expected row
        /// count, one Step per row, then one End.
        /// </summary>
        protected enum Actions
        {
            Begin,
            Step,
            End,
        }

        /// <summary>
        /// Draw internal part of the list
        /// </summary>
        /// <param name="act">current action</param>
        /// <param name="val">Value</param>
        /// <param name="max">Row count</param>
        /// <param name="row">Current row</param>
        protected virtual void PerformActionReal(Actions act, int val, int max, Row row)
        {
            // Applies one fill step to the grid and works directly on controls, so in WinForms it
            // has to be called on the UI thread. Begin clears the rows and shows pbWait sized to
            // max. Step adds the row and batches repainting. End closes the batch, reports the
            // count, selects the first row if nothing is selected, hides pbWait and runs
            // FillTableEndOperations.
            try
            {
                switch (act)
                {
                    case Actions.Begin:
                        filling = true;
                        fillProgress = 0;

                        Util.LogIt(Util.LogLevel.Thread, "VarListControl.PerformActionReal Begin");

                        if(plugin != null)
                           plugin.SetStatusBarText(T.Get("%COMMON.LIST_FETCHING%", "Fetching ..."));
                        
                        ltTableModel.Rows.Clear();

                        pbWait.Visible = true;
                        pbWait.Value = 0;
                        // max is the expected row count. The designer sets Step to 1, so each
                        // PerformStep advances the bar by one row.
                        pbWait.Maximum = max;
                        break;

                    case Actions.Step:

                        fillProgress++;

                        pbWait.PerformStep();

                        ltTableModel.Rows.Add(row);

                        // When the added row has Index 0, an update batch is opened so the rows
                        // that follow do not repaint the grid one by one.
                        if (row.Index == 0)
                        {
                            StartTableUpdate();
                        }

                        // Forces one repaint when the row just past the first screenful arrives.
                        // With TopIndex 0 and VisibleRowCount 20, the batch is closed and reopened
                        // at Index 21, so the visible rows appear while the rest keep loading
                        // inside a new batch.
                        if (row.Index == table.TopIndex + table.VisibleRowCount + 1)
                        {
                            EndTableUpdate();
                            StartTableUpdate();
                        }
                        
                        // Keeps the window responsive and lets the repaint show while rows are
                        // being added.
                        Application.DoEvents();
                        break;

                    case Actions.End:                        
                        Util.LogIt(Util.LogLevel.Thread, "VarListControl.PerformActionReal End");

                        // Closes whichever batch is still open. StartTableUpdate and
                        // EndTableUpdate ignore unbalanced calls, so End also works when no row
                        // was added.
                        EndTableUpdate();

                        if(plugin != null)
                            plugin.SetStatusBarText(T.Get("%COMMON.RECORDFETCHED%", "{0} Record Fetched.", max));

                        // Selects the whole first row, from column 0 to the last column, only when
                        // the fill left no selection; SelectRow(0) then lets a derived control
                        // react.
                        if (ltTableModel.Selections.SelectedIndicies.Length == 0)
                        {
                            ltTableModel.Selections.AddCells(0, 0, 0, ltColumnModel.Columns.Count - 1);
                            SelectRow(0);
                        }

                        pbWait.Visible = false;
                        // Runs after pbWait is hidden and before filling is cleared, so
                        // FillTableEndOperations still sees filling as true.
                        FillTableEndOperations();

                        filling = false;
                        break;
                }
            }
            catch (Exception e)
            {
                // Errors are shown and logged but not rethrown, so the caller continues as if the
                // step had succeeded. A failure during End leaves filling true and can leave
                // pbWait visible.
                MessageBox.Show("VarListControl.PerformActionReal." + act.ToString() + " : " + e.Message);
                Util.LogIt(Util.LogLevel.Error, "VarListControl.PerformActionReal Ex:{0}", e.Message);

            }
        }

        protected virtual void SelectRow(int row)
        { 
            // The base version only logs; End calls it with 0 when it selects the first row.
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.SelectRow Index:{0}", row);
        }


        /// <summary>
        /// Works as the controls thread's method. This method is to be inherited in the
        /// inheriting classes: 
        /// - fills the control's table
        /// </summary>
        protected virtual void FillTableReal()
        {
            // The base fill only clears the stop flag and refreshes the column order. Adding rows
            // is left to an override, which reports each one through PerformAction.
            bStopFill = false;
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.FillTableReal");
            CalculateColumnOrder();
        }

        private void FillTableReal(object data)
        {
            // Adapter that lets the virtual FillTableReal run as a ParameterizedThreadStart.
            FillTableReal();
        }

        public void AbortThread()
        {
            // First requests a stop through bStopFill. If the thread is still alive, it aborts it
            // and replays End on the calling thread, so the batch is closed, pbWait is hidden,
            // FillTableEndOperations runs and filling returns to false. End receives 100 as max
            // here.
            bStopFill = true;
            Util.LogIt(Util.LogLevel.RoutineDetails, "VarListControl.AbortThread");

            if (FillThread != null && FillThread.IsAlive)
            {
                FillThread.Abort();
                PerformAction(Actions.End, 100, 100, null);
            }
        }

        public bool ThreadIsRunning()
        {
            // Tests the thread state for equality with Running, so a thread whose state includes
            // any other flag is not counted as running.
            return FillThread != null && FillThread.ThreadState == ThreadState.Running;
        }

        public void ThreadJoin()
        {
            // Blocks the caller until the fill thread ends, using the same state test as
            // ThreadIsRunning.
            if (FillThread != null && FillThread.ThreadState == ThreadState.Running)
            {
                FillThread.Join();
            }
        }

        protected delegate void PerformActionDelegate(Actions act, int val, int max, Row row);
        /// <summary>
        /// Bound to PerformActionReal in InitFillTableThread. Fill code reports Begin, Step and End
        /// through it, and AbortThread also calls it.
        /// </summary>
        protected PerformActionDelegate PerformAction;
        /// <summary>
        /// The thread started by the latest FillTable. Each fill replaces it, and AbortThread,
        /// ThreadIsRunning and ThreadJoin check it.
        /// </summary>
        protected Thread FillThread;
        private ParameterizedThreadStart FillTableThread;

        #endregion

        #region event handling

        /// <summary>
        /// Formatta la tabella
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void VarListControl_Load(object sender, EventArgs e)
        {
            // On Load, the table is initialised if no fill has done so yet. A saved layout, if
            // present, then sets column widths and visibility and turns on persistentLayout.
            if (!initialized)
            {
                InitTable();
            }
            
            LoadLayout();
            
            // The wheel handler is added here rather than by the designer; it cancels in-line
            // editing when the wheel turns.
            ltTable.MouseWheel += new MouseEventHandler(ltTable_MouseWheel);
        }

        /// <summary>
        /// Gestione evento click sulla cella
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltTable_CellClick(object sender, CellMouseEventArgs e)
        {
            ClickOnCell(e.Row, e.Column);
        }

        /// <summary>
        /// Gestione evento cambio proprietà
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltTable_CellPropertyChanged(object sender, CellEventArgs e)
        {
            CellChanged(e.Row, e.Column);
        }

        private void ltTable_Resize(object sender, EventArgs e)
        {
            // Every resize of the grid redistributes the column widths, subject to the early
            // returns in ResizeGrid.
            ResizeGrid();
        }

        private void HeaderContextMenu_OnColumnHideChanged()
        {
            // Hiding or showing a column through the header menu redistributes the widths among
            // the visible columns.
            ResizeGrid();
        }
        private void HeaderContextMenu_OnOrderChanged(int[] newOrder)
        {
        }

        private void HeaderContextMenu_OnVarListColumnsChanged()
        {
        }

        /// <summary>
        /// Evento doppio click sulla cella
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltTable_CellDoubleClick(object sender, CellMouseEventArgs e)
        {
            DoubleClickOnCell(e.Row, e.Column);
        }
        /// <summary>
        /// Evento pressione tasto sulla cella
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltTable_CellMouseDown(object sender, CellMouseEventArgs e)
        {
            MouseDownOnCell(e.Row, e.Column, e.Button, e.Location);
        }
        /// <summary>
        /// Evento rilascio tasto sulla cella
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ltTable_CellMouseUp(object sender, CellMouseEventArgs e)
        {
            MouseUpOnCell(e.Row, e.Column, e.Button, e.Location);
        }


        private void ColumnModel_ColumnAdded(object sender, ColumnModelEventArgs e)
        {
            ColumAdded(e.ToIndex, e.Column);
        }

        void ltTable_MouseWheel(object sender, MouseEventArgs e)
        {
            // BeginEditing makes the table non-scrollable while an in-line editor is open, so a
            // wheel turn in that state cancels the edit instead of scrolling.
            if (edit_in_line && !table.Scrollable)
            {
                table.CancelEditing();
            }
        }

        void table_HeaderMouseMove(object sender, HeaderMouseEventArgs e)
        {
            e.Table.Cursor = Cursors.Default;
        }

        void table_HeaderDoubleClick(object sender, HeaderMouseEventArgs e)
        {
            // Auto-fit runs only when the cursor is the column-split cursor at the moment of the
            // double-click.
            if (e.Table.Cursor != Cursors.VSplit) return;

            Graphics graphics = Graphics.FromHwnd(e.Table.Handle);
            if (graphics == null) return;

            int width = 0;
            foreach (Row row in e.Table.TableModel.Rows)
            {
                // Measures each cell's text with one space on each side, rounded to the nearest
                // pixel, and adds the image width plus 1 pixel when the cell has an image. For
                // example, text measuring 40.4 px with a 16 px image gives 40 + 17 = 57. The
                // widest row sets the width.
                string value = " " + row.Cells[e.Index].Text + " ";
                SizeF sizef = graphics.MeasureString(value, e.Table.Font);
                int _width = (int)(sizef.Width + 0.5f);
                if (row.Cells[e.Index].Image != null)
                {
                    _width += row.Cells[e.Index].Image.Width+1;
                }
                if (_width > width) width = _width;
            }
            // With no rows, width stays 0 and the column is set to zero width.
            graphics.Dispose();

            e.Column.Width = width;
            e.Table.Cursor = Cursors.Default;
        }

        void HeaderContextMenu_Popup(object sender, EventArgs e)
        {
            // Adds the Save Layout item the first time this menu pops up.
            HeaderContextMenu hcm = (sender as HeaderContextMenu);
            if (hcm != null)
            {
                AddPersistenceMenuItem(hcm);
            }
        }
        #endregion

        #region layout

        /// <summary>
        /// does whatever the control needs to do before finally closing
        /// </summary>
        public virtual void BeforeCloseOperations()
        {
            // Saves the layout only when the table was initialised and layout saving is on;
            // otherwise the .grd file is left as it is.
            if (initialized)
            {
                if (persistentLayout)
                    SaveLayout();
            }
        }

        /// <summary>
        /// Ridimensiona la griglia
        /// </summary>
        private void ResizeGrid()
        {
            // Does nothing before InitTable. It also does nothing at all while a saved layout is
            // active, so the saved pixel widths are not overwritten.
            if (!initialized)
                return;

            if (persistentLayout)
                return;

            // Refreshes ColumnOrder, which maps a colsWidth position to the actual column index
            // used below.
            CalculateColumnOrder();

            // Works only when colsWidth holds at least one entry per column; otherwise the widths
            // stay as they are.
            if (colsWidth != null
                && colsWidth.Length >= columnModel.Columns.Count)
            {
                int c, idx;

                // pre-save fixed non-hidden columns width
                if (colsFixed == null || colsFixed.Length < columnModel.Columns.Count)
                {
                    // Missing or short fixed flags are replaced by all false, which makes every
                    // column proportional.
                    colsFixed = new bool[columnModel.Columns.Count];
                    for (c = 0; c < columnModel.Columns.Count; c++)
                    {
                        colsFixed[c] = false;
                    }
                }

                // calculate total width of non-fixed columns
                int width = 0;
                // The sum of the non-fixed entries is the base for the percentage conversion.
                for (c = 0; c < columnModel.Columns.Count; c++)
                {
                    if (!colsFixed[c])
                        width += colsWidth[c];
                }

                // normalize to a 100%
                for (idx = 0; idx < columnModel.Columns.Count; idx++)
                {
                    // Rescales the non-fixed entries in place to integer percentages of their sum;
                    // for example, 200, 100 and 100 become 50, 25 and 25. Later calls start from
                    // these percentages.
                    if (!colsFixed[idx])
                        colsWidth[idx] = colsWidth[idx] * 100 / width;
                }

                // calculate total width of non-fixed columns
                width = 0;
                // Integer division can leave a shortfall: three equal entries become 33 each,
                // which sums to 99.
                for (c = 0; c < columnModel.Columns.Count; c++)
                {
                    if (!colsFixed[c])
                        width += colsWidth[c];
                }

                // fill with fixed columns span
                if (width < 100)
                {
                    // Hands out the shortfall one point per column, starting at column 0 and
                    // wrapping round, so 33, 33, 33 becomes 34, 33, 33. Fixed columns are in the
                    // rotation too, and for them the extra point is a pixel.
                    int w = 100 - width;
                    idx = 0;
                    do
                    {
                        colsWidth[idx]++;
                        --w;
                        ++idx;
                        if (idx == columnModel.Columns.Count)
                            idx = 0;
                    }
                    while (w > 0);
                }

                // calculate hidden columns width in #
                int totalHiddenWidth = 0;
                int totalHiddenFixedWidth = 0;
                int visibleCount = 0;
                int fixedCount = 0;
                // Splits the entries of hidden columns into fixed and non-fixed totals and counts
                // the visible columns of each kind; the hidden shares are passed on to the visible
                // columns below.
                for (c = 0; c < columnModel.Columns.Count; c++)
                {
                    if (!columnModel.Columns[c].Visible)
                    {
                        if (colsFixed[c])
                            totalHiddenFixedWidth += colsWidth[c];
                        else
                            totalHiddenWidth += colsWidth[c];
                    }
                    else
                    {
                        if (colsFixed[c])
                            fixedCount++;
                        else
                            visibleCount++;
                    }
                }

                // calculate client width
                int widthToDistribute = 0;
                int avgHiddenWidthInPoints = 0;
                int avgHiddenFixedWidthInPoints = 0;
                // Spreads the hidden non-fixed percentages evenly over the visible non-fixed
                // columns; for example, 20% hidden with 4 visible adds 5% to each. Hidden fixed
                // pixels are spread over the same columns as pixels. With no visible non-fixed
                // column, both averages stay 0.
                if (visibleCount > 0)
                {
                    avgHiddenWidthInPoints = totalHiddenWidth / visibleCount;
                    avgHiddenFixedWidthInPoints = totalHiddenFixedWidth / visibleCount;
                }

                // remove columns to manage
                widthToDistribute = table.Width
                    - 8
                    - (table.VScroll ? SystemInformation.VerticalScrollBarWidth : 0);

                // assign 0 width to all columns to manage because the change visible status
                // while resizing breaks everything
                for (c = 0; c < columnModel.Columns.Count; c++)
                {
                    columnModel.Columns[c].Width = 0;
                }
                // distribuisce a colonne fisse
                for (c = 0; c < columnModel.Columns.Count; c++)
                {
                    if (colsFixed[c])
                    {
                        // colsWidth is indexed by position c, while the column written is
                        // ColumnOrder[c], so widths follow the columns after the user reorders
                        // them.
                        columnModel.Columns[ColumnOrder[c]].Width = colsWidth[c];
                        widthToDistribute -= colsWidth[c];
                    }
                }
                // distribuisce ai non fissi
                for (c = 0; c < columnModel.Columns.Count; c++)
                {
                    if (!colsFixed[c])
                    {
                        // For example, 500 pixels to distribute, an entry of 30% and a hidden
                        // average of 5% give 500 * 35 / 100 = 175 pixels, plus any hidden fixed
                        // average.
                        columnModel.Columns[ColumnOrder[c]].Width = avgHiddenFixedWidthInPoints + (widthToDistribute * (colsWidth[c] + avgHiddenWidthInPoints) / 100);
                    }
                }

                //controllo che le ampiezze delle colonne sommino la larghezza della lista
                //se la somma delle ampiezze delle singole colonne non raggiunge l'ampiezza della lista
                //l'eventuale spazio vuoto rimanente viene aggiunto alla prima colonna
                int spazioAssorbito = 0;
                // Only visible columns count toward the space actually used.
                for (int k = 0; k < columnModel.Columns.Count; k++)
                {
                    if (columnModel.Columns[k].Visible)
                        spazioAssorbito += columnModel.Columns[k].Width;
                }
                // Any difference from the table width goes to the column at the last ColumnOrder
                // position, less one scroll bar width and 4 pixels. For example, a table of 600,
                // 560 used and a 17-pixel scroll bar give 600 - 560 - 17 - 4 = 19 more pixels.
                if (spazioAssorbito != table.Width)
                   columnModel.Columns[ColumnOrder[columnModel.Columns.Count - 1]].Width += (table.Width - spazioAssorbito) - SystemInformation.VerticalScrollBarWidth - 4;
                
            }
        }

        protected void StartTableUpdate()
        {
            // The updating flag keeps at most one BeginUpdate open, so repeated calls from
            // PerformActionReal do not nest.
            if (updating)
                return;
            updating = true;
            table.BeginUpdate();
        }

        protected void EndTableUpdate()
        {
            if (!updating)
                return;
            // EndUpdate resumes painting and Update repaints at once, which is what makes the
            // first screenful show up during a fill.
            table.EndUpdate();
            table.Update();
            updating = false;
        }

        private bool updating;

        /// <summary>
        /// Modifier state as of the last key press or release on a cell, available to derived
        /// controls together with the cell hooks.
        /// </summary>
        protected bool shift;
        protected bool ctrl;

        private void ltTable_CellKeyDown(object sender, CellKeyEventArgs e)
        {
            // Both key down and key up store the current flags, so releasing Shift or Ctrl clears
            // them again.
            shift = e.Shift;
            ctrl = e.Control;
        }

        private void ltTable_CellKeyUp(object sender, CellKeyEventArgs e)
        {
            shift = e.Shift;
            ctrl = e.Control;
        }

        #endregion


        #region editInLine

        /// <summary>
        /// True while in-line editing is on. It is set only through EditInLine, which also creates
        /// or disposes tmrDelay.
        /// </summary>
        private bool edit_in_line = false;
        /// <summary>
        /// Set when Enter is pressed in the editor's text box and consumed by the next
        /// EditingStopped, which starts tmrDelay.
        /// </summary>
        private bool ret_press = false;
        /// <summary>
        /// Exists only while in-line editing is on. It acts as a one-shot: it is started after
        /// Enter and disabled again in its Tick.
        /// </summary>
        private System.Windows.Forms.Timer tmrDelay = null;
        /// <summary>
        /// Outcome of validating the last in-line edit. It is set from outside through
        /// EditInLineValidationFail and cleared whenever a new text edit begins; when it is true,
        /// tmrDelay_Tick re-opens the same cell.
        /// </summary>
        private bool validation_fail = false;

        /// <summary>
        /// Cell to return to after a fill. When it is not empty, FillTableEndOperations re-sorts,
        /// focuses it, moves the editor down and then resets it to -1, -1.
        /// </summary>
        protected CellPos posCellEdited;
        /// <summary>
        /// Column and direction that FillTableEndOperations re-applies while the table is marked
        /// sorted.
        /// </summary>
        protected int sortingColumn;
        protected System.Windows.Forms.SortOrder sortingColumnOrder;

        /// <summary>
        /// set validation result
        /// </summary>
        public bool EditInLineValidationFail
        {
            // Write-only. To keep the editor on a rejected value, set it to true before tmrDelay
            // fires, about 10 ms after an Enter-ended edit stops.
            set
            {
                validation_fail = value;
            }
        }

        /// <summary>
        /// gets and sets if the list editing type is 'in line'
        /// </summary>
        public bool EditInLine
        {
            get
            {
                return edit_in_line;
            }
            set
            {
                // Turning it on creates a timer with a 10 ms interval. Turning it off disposes the
                // timer and sets it to null; EditingStopped uses the timer only while edit_in_line
                // is true.
                edit_in_line = value;

                // attivato edit in linea
                if (value)
                {
                    // incapsula il timer per posticipare il parsing e la scrittura
                    // delle variabili dopo la fine dell'editing
                    tmrDelay = new System.Windows.Forms.Timer();
                    tmrDelay.Interval = 10;
                    tmrDelay.Tick += new EventHandler(tmrDelay_Tick);
                }
                else
                {
                    if (tmrDelay != null)
                    {
                        tmrDelay.Dispose();
                        tmrDelay = null;
                    }
                }
            }
        }

        /// <summary>
        /// inizio blocco edit di una colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_BeginEditing(object sender, CellEditEventArgs e)
        {
            // EditingBegin runs first, then scrolling is disabled for the edit; EditingStopped and
            // EditingCancelled turn it back on.
            EditingBegin(sender, e);
            table.Scrollable = false;
        }

        private void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            CellPos currentPos = table.FocusedCell;

            // Up and Down cancel the current edit and open the next editable cell in that
            // direction. Enter only records the key; the move happens later through EditingStopped
            // and tmrDelay.
            switch (e.KeyCode)
            {
                case Keys.Down:
                    {
                        table.CancelEditing();
                        MoveEditDown();
                        // Handled stops the text box from processing the arrow key itself.
                        e.Handled = true;
                    }
                    break;

                case Keys.Up:
                    {
                        table.CancelEditing();
                        MoveEditUp();
                        e.Handled = true;
                    }
                    break;

                case Keys.Return:
                    {
                        ret_press = true;
                    }
                    break;
            }
        }

        /// <summary>
        /// fine blocco edit di una colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_EditingStopped(object sender, CellEditEventArgs e)
        {
            //qui a volte da errore perche` se subito dopo il cancel l'utente istruisce un update della tabella
            //la tabella sarà di dimensioni 0...se update viene eseguito prima del disconnect della variabile
            //ed il modello viene riempito velocemente allora a volte si sbatte contro la riga 0
            if (e.Table.TableModel.Rows.Count > e.Row)
            {
                // When the edited row no longer exists, EditingStopped is skipped and Scrollable
                // is left false.
                EditingStopped(sender, e);
                table.Scrollable = true;
            }
        }
        /// <summary>
        /// cancel blocco edit di una colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void table_EditingCancelled(object sender, CellEditEventArgs e)
        {
            EditingCancelled(sender, e);
            table.Scrollable = true;
        }

        /// <summary>
        /// evento callback di un timer
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tmrDelay_Tick(object sender, EventArgs e)
        {
            // Disabled first so the timer fires once per Enter. It runs after the EditingStopped
            // chain has returned and reads whatever validation_fail holds by then.
            tmrDelay.Enabled = false;

            // la validazione non è andata a buon fine
            if (validation_fail)
            {
                // riavvia la scrittura sulla stessa cella rimettendo in edit
                ReEdit();
            }
            else
            {
                // avanza in editing verso il basso
                MoveEditDown();
            }
        }

        /// <summary>
        /// inizio edit di una colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void EditingBegin(object sender, CellEditEventArgs e)
        {
            // Only text-cell editors take part: their text box gets the key handler, and the
            // validation result of the previous edit is cleared.
            if (edit_in_line)
            {
                if (e.Editor is TextCellEditor)
                {
                    TextCellEditor tce = (TextCellEditor)e.Editor;
                    tce.TextBox.KeyDown += new KeyEventHandler(this.TextBox_KeyDown);
                    validation_fail = false;
                }
            }
        }
        /// <summary>
        /// fine edit di una colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void EditingStopped(object sender, CellEditEventArgs e)
        {
            if (edit_in_line)
            {
                if (e.Editor is TextCellEditor)
                {
                    TextCellEditor tce = (TextCellEditor)e.Editor;
                    // Removing a new delegate with the same target and method detaches the one
                    // added in EditingBegin, so each edit session has a single key handler.
                    tce.TextBox.KeyDown -= new KeyEventHandler(this.TextBox_KeyDown);

                    // c'e' stato un INVIO
                    if (ret_press)
                    {
                        // Only an edit ended with Enter starts the timer; an edit stopped any
                        // other way does not advance.
                        ret_press = false;

                        // attiva il timer per posticipare l'esecuzione
                        // del parsing e la scrittura della variabile
                        // dopo la fine dell'editing
                        tmrDelay.Enabled = true;
                    }
                }
            }
        }
        /// <summary>
        /// cancel edit di una colonna
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected virtual void EditingCancelled(object sender, CellEditEventArgs e)
        {
            if (edit_in_line)
            {
                if (e.Editor is TextCellEditor)
                {
                    TextCellEditor tce = (TextCellEditor)e.Editor;
                    // A cancelled edit, including one ended by Up or Down, only detaches the key
                    // handler and never starts the timer.
                    tce.TextBox.KeyDown -= new KeyEventHandler(this.TextBox_KeyDown);
                }
            }
        }

        /// <summary>
        /// avanza in editing verso l'alto
        /// </summary>
        private void MoveEditUp()
        {
            // Walks up the focused column until it finds a cell whose Editable flag is set, then
            // focuses that cell and opens its editor. When no editable cell exists above, nothing
            // is opened.
            CellPos pos = table.FocusedCell;

            // sale finchè non trova una cella editabile
            while (pos.Row - 1 >= 0)
            {
                pos.Row--;

                if (tableModel[pos].Editable)
                {
                    table.FocusedCell = pos;
                    table.EditCell(pos);
                    break;
                }
            }
        }
        
        /// <summary>
        /// avanza in editing verso il basso
        /// </summary>
        private void MoveEditDown()
        {
            CellPos pos = table.FocusedCell;
            // Same walk downward; on the last row, or with no editable cell below, nothing is
            // opened.
            while (pos.Row + 1 < tableModel.Rows.Count)
            {
                pos.Row++;
                if (tableModel[pos].Editable)
                {
                    table.FocusedCell = pos;
                    table.EditCell(pos);
                    return;
                }
            }
        }
        /// <summary>
        /// riavvia la proceduta di edit in cella
        /// </summary>
        private void ReEdit()
        {
            // Re-opens the editor on the focused cell so the user can correct a rejected value.
            table.EditCell(table.FocusedCell);
        }

        #endregion

        // scrolling management

        /// <summary>
        /// Questo è intercettato alla fine del caricamento della lista per:
        /// - chiudere le celle in edit
        /// - andare dove deve bazzicare l'operatore dopo l'update del valore
        /// </summary>
        protected virtual void FillTableEndOperations()
        {
            // After a fill, when in-line editing is on, an open editor is cancelled. If
            // posCellEdited is set, the user is taken back to that cell and on to the next
            // editable cell below. ResizeGrid runs in every case.
            if (edit_in_line)
            {
                // close current edit
                if (table.IsEditing)
                    table.CancelEditing();

                if (!posCellEdited.IsEmpty)
                {
                    // sort also visible columns
                    // sort only if sorted
                    if (sorted) table.Sort(sortingColumn, sortingColumnOrder);

                    table.FocusedCell = posCellEdited;
                    MoveEditDown();

                    // Reset so the next fill does not move the editor again.
                    posCellEdited.Row = -1;
                    posCellEdited.Column = -1;
                }
            }
            ResizeGrid();
        }

        private void ltTable_EndSort(object sender, ColumnEventArgs e)
        {
            // Marks that a sort has been applied; only InitTable clears it.
            sorted = true;
        }

        #region row management

        /// <summary>
        /// Original column index for each display position as of the last CalculateColumnOrder
        /// call; it is filled once from table.ColumnOrder.
        /// </summary>
        private int[] prevColumnOrder;
        /// <summary>
        /// Copy of table.ColumnOrder taken at the end of each calculation, used to detect whether
        /// the user has reordered columns since.
        /// </summary>
        private int[] prevTableColumnOrder;
        /// <summary>
        /// The array returned by ColumnOrder, recalculated from the two arrays above.
        /// </summary>
        private int[] currentColumnOrder;
        /// <summary>
        /// CalculateColumnOrder runs on the fill thread from FillTableReal and on the UI thread
        /// from ResizeGrid and ColumnOrder, so its arrays are updated under this lock.
        /// </summary>
        private readonly object columnOrderLock = new object();
        /// <summary>
        /// Returns the correct order of the columns number
        /// </summary>
        public int[] ColumnOrder
        {
            get
            {
                // The first access calculates the order. Every access returns the same array
                // instance, which later calculations overwrite in place.
                if (currentColumnOrder == null)
                {
                    CalculateColumnOrder();
                }

                return currentColumnOrder;
            }
        }

        private void CalculateColumnOrder()
        {
            // When table.ColumnOrder differs from the last snapshot, the new order is composed
            // with the previous result as current[i] = prev[table.ColumnOrder[i]]; otherwise the
            // previous result is kept. All three arrays are sized from the column count at the
            // first call.
            lock (columnOrderLock)
            {
                int idx;

                if (prevColumnOrder == null)
                {
                    prevColumnOrder = new int[table.ColumnOrder.Length];
                    for (idx = 0; idx < table.ColumnOrder.Length; idx++)
                    {
                        prevColumnOrder[idx] = table.ColumnOrder[idx];
                    }
                }

                if (currentColumnOrder == null)
                {
                    currentColumnOrder = new int[table.ColumnOrder.Length];
                }

                if (prevTableColumnOrder == null)
                {
                    prevTableColumnOrder = new int[table.ColumnOrder.Length];
                }

                bool change = false;

                // On the first call the snapshot is all zeros, so any order with at least two
                // columns counts as changed; order 0, 1, 2 then gives prev 0, 1, 2 and current 0,
                // 1, 2.
                for (int i = 0; i < prevColumnOrder.Length; i++)
                {
                    if (prevTableColumnOrder[i] != table.ColumnOrder[i])
                    {
                        change = true;
                        break;
                    }
                }

                if (change)
                {
                    for (int i = 0; i < prevColumnOrder.Length; i++)
                    {
                        // For example, prev 0, 1, 2 and a new table order 1, 0, 2 give prev[1],
                        // prev[0], prev[2] = 1, 0, 2, which also becomes the new prev.
                        currentColumnOrder[i] = prevColumnOrder[table.ColumnOrder[i]];
                    }
                    currentColumnOrder.CopyTo(prevColumnOrder, 0);
                }
                else
                {
                    prevColumnOrder.CopyTo(currentColumnOrder, 0);
                }

                // Snapshot for the next call's comparison.
                table.ColumnOrder.CopyTo(prevTableColumnOrder, 0);
            }
        }


        /// <summary>
        /// Turns raw content widths into pixel widths for a total of Width. Each entry becomes an
        /// integer percentage of their sum, then that percentage of Width, with 45 pixels as the
        /// minimum. For example, 30 and 10 over 400 give 75% and 25%, so 300 and 100. With 95 and
        /// 5, the 20 pixels for the second entry are raised to 45, so the result can exceed Width.
        /// </summary>
        protected int[] calculateWidth(int Width, int[] wordWidth, int len)
        {
            int[] intColsWidth = new int[len];
            int[] wordwidth = new int[len];
            int totWordWidth = 0;
            int totIntColsWidth = 0;

            for (int i = 0; i < len; i++)
            {
                totWordWidth += wordWidth[i];
            }

            for (int i = 0; i < len; i++)
            {
                wordwidth[i] = (wordWidth[i] * 100) / totWordWidth;
                totIntColsWidth += wordwidth[i];
            }
            for (int i = 0; i < len; i++)
            {
                intColsWidth[i] = (wordwidth[i] * Width) / 100;
                // minimum width in order to prevent array with 0 index disappears
                if (intColsWidth[i] < 45)
                    intColsWidth[i] = 45;
                totIntColsWidth += intColsWidth[i];
            }
            return intColsWidth;
        }
        #endregion

        #region image support
        /// <summary>
        /// Centra subito l'immagine ripasso la numindex al function
        /// </summary>
        /// <param name="col"></param>
        protected void centerImage(Column col)
        {
            // Finds the column's index in the model. A column object that the model does not hold
            // is matched to a model column with the same Left.
            int numindex = columnModel.Columns.IndexOf(col);
            
            if (numindex == -1) // ho una colonna che la tabella non vede
            {
                foreach (Column c in columnModel.Columns)
                {
                    if (c.Left == col.Left)
                    {
                        numindex = columnModel.Columns.IndexOf(c);
                        break;
                    }
                }
            }

            /** se la colonna è di tipo immagine allora tutta la colonna deve essere ridimensionata */
            if (col != null
                && col.GetType() == typeof(ImageColumn)
                && imageColumn[numindex] != false)
            {
                // Every row whose cell in that column has an image gets a left padding that
                // centres it: (column width - image width) / 2, with 0 as the minimum; for
                // example, 50 and 16 give 17. The image is drawn at its own size (NoZoom).
                foreach (Row r in tableModel.Rows)
                {
                    int width = col .Width;
                    if (r.Cells[numindex].Image != null)
                    {
                        int tp = r.Cells[numindex].Padding.Left;
                        int padding = (width - r.Cells[numindex].Image.Width) / 2;
                        if (padding < 0)
                        {
                            padding = 0;
                        }

                        // Padding is replaced only when it differs, so unchanged cells are not
                        // rewritten.
                        if (tp != padding)// per alleggerire un po il calcora
                        {
                            CellPadding p = new CellPadding();
                            {
                                p.Bottom = 0;
                                p.Top = 0;
                                p.Left = padding;
                                p.Right = 0;
                            }
                            r.Cells[numindex].Padding = p;
                            r.Cells[numindex].ImageSizeMode = ImageSizeMode.NoZoom;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Centra subito l'immagine per una cella
        /// </summary>
        /// <param name="col"></param>
        /// <param name="cell"></param>
        protected void centerImageOnCell(Column col, ref Cell cell)
        {
            // Same lookup and centring as centerImage, applied to the single cell passed by
            // reference.
            int numindex = columnModel.Columns.IndexOf(col);
            if (numindex == -1) // ho una colonna che la tabella non vede
            {
                foreach (Column c in columnModel.Columns)
                {
                    if (c.Left == col.Left)
                    {
                        numindex = columnModel.Columns.IndexOf(c);
                        break;
                    }
                }
            }

            /** se la colonna è di tipo immagine allora tutta la colonna deve essere ridimensionata */
            if (col != null
                && col.GetType() == typeof(ImageColumn)
                && imageColumn[numindex] != false)
            {
                int width = col.Width;
                if (cell.Image != null)
                {
                    int tp = cell.Padding.Left;
                    int padding = (width - cell.Image.Width) / 2;
                    if (padding < 0)
                    {
                        padding = 0;
                    }

                    if (tp != padding)// per alleggerire un po il calcora
                    {
                        CellPadding p = new CellPadding();
                        {
                            p.Bottom = 0;
                            p.Top = 0;
                            p.Left = padding;
                            p.Right = 0;
                        }
                        cell.Padding = p;
                        cell.ImageSizeMode = ImageSizeMode.NoZoom;
                    }
                }
            }
        }



        /// <summary>
        /// Aggiorna le proprieta dell'immagine
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected void table_ColumnPropertyChanged(object sender, ColumnEventArgs e)
        {
            // Image centring is redone only on alignment changes; other column property events are
            // ignored here.
            if (e.EventType == ColumnEventType.AlignmentChanged)
            {
                centerImage(e.Column);
            }
        }

        /// <summary>
        /// crea una cella per l'immagine
        /// </summary>
        /// <param name="img"></param>
        /// <param name="colWidth"></param>
        /// <returns></returns>
        protected Cell createPaddingCell(Image img, int colWidth)
        {
            // Makes a cell with empty text and the image, or an empty cell when img is null, with
            // left padding that centres the image in a column of colWidth. For example, a 40-pixel
            // column and a 24-pixel image give 8; no image, or a column narrower than the image,
            // gives 0.
            Cell ret;
            if (img != null)
            {
                ret = new Cell("", img);
            }
            else
            {
                ret = new Cell();
            }


            int padding = 0;
            if (img != null)
            {
                padding = (colWidth - img.Width) / 2;
                if (padding < 0)
                {
                    padding = 0;
                }
            }
            #region CellPadding p

            CellPadding p = new CellPadding();
            {

                p.Bottom = 0;
                p.Top = 0;
                p.Left = padding;
                p.Right = 0;

            }
            ret.Padding = p;
            ret.ImageSizeMode = ImageSizeMode.NoZoom;
            #endregion

            return ret;
        }

        /// <summary>
        /// aggiorna una cella passata per riferimento con il padding dell'immagine
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="img"></param>
        /// <param name="colWidth"></param>
        protected void paddingCell(ref Cell cell, Image img, int colWidth)
        {
            // Applies the same centring padding to an existing cell. img is used only for the
            // calculation and is not assigned to the cell, so the padding matches only if the cell
            // already shows that image.
            int padding = 0;
            if (img != null)
            {
                padding = (colWidth - img.Width) / 2;
                if (padding < 0)
                {
                    padding = 0;
                }
            }
            CellPadding p = new CellPadding();
            {

                p.Bottom = 0;
                p.Top = 0;
                p.Left = padding;
                p.Right = 0;

            }
            cell.Padding = p;
            cell.ImageSizeMode = ImageSizeMode.NoZoom;        
        }

        #endregion

        #region save and load layout

        /// <summary>
        /// True once a saved layout has been loaded or the user switches Save Layout on. While it
        /// is true, ResizeGrid leaves the widths alone and BeforeCloseOperations saves the layout.
        /// </summary>
        private bool persistentLayout;
        /// <summary>
        /// Created once and reused across header menu pop-ups.
        /// </summary>
        private MenuItem persistenceMenuItem;

        private void AddPersistenceMenuItem(HeaderContextMenu menu)
        {
            if (persistenceMenuItem == null)
            {
                persistenceMenuItem = new MenuItem();
                persistenceMenuItem.Text = T.Get("%COMMON.LIST_SAVELAYOUT%", "Save Layout");
                persistenceMenuItem.Click += new EventHandler(persistenceMenuItem_Click);
            }

            // The separator and item are added only when this menu does not already hold the item,
            // and Checked is synchronised with persistentLayout only at that moment.
            if (!menu.MenuItems.Contains(persistenceMenuItem))
            {
                menu.MenuItems.Add("-");
                persistenceMenuItem.Checked = persistentLayout;
                menu.MenuItems.Add(persistenceMenuItem);
            }
        }

        void persistenceMenuItem_Click(object sender, EventArgs e)
        {
            MenuItem mi = sender as MenuItem;
            if (mi != null)
            {
                // The new setting is the opposite of the item's Checked state at the time of the
                // click.
                persistentLayout = !mi.Checked;

                // Switching on saves the current widths straight away. Switching off deletes the
                // file, clears the columns through InitTable and starts a new fill, after which
                // ResizeGrid distributes widths again.
                if (persistentLayout)
                {
                    SaveLayout();
                }
                else
                {
                    DeleteLayout();
                    InitTable();
                    FillTable();
                }
            }
        }

        private bool SaveLayout()
        {
            string path = Application.StartupPath;
            // One file per runtime type name and control Name, in the application's startup
            // folder; for example, "CommissioningCommon.VarListControl.list1.grd" for a control
            // named list1. Controls of the same type with the same Name share one file.
            string filePath = Path.Combine(path, this.GetType().ToString() + "." + this.Name + ".grd");

            return SaveLayout(filePath);
        }

        private bool SaveLayout(string filename)
        {
            lock (lockObj)
            {
                // The old file is deleted first because FileMode.CreateNew fails when the file
                // exists. Errors here are not caught and reach the caller.
                if (File.Exists(filename))
                {
                    File.Delete(filename);
                }

                DataContainer data = IncapsulateData();

                FileStream fs = new FileStream(filename, FileMode.CreateNew, FileAccess.Write, FileShare.Write);
                data.Serialize(fs);
                fs.Close();
                return true;
            }
        }

        private bool LoadLayout()
        {
            string path = Application.StartupPath;
            string filePath = Path.Combine(path, this.GetType().ToString() + "." + this.Name + ".grd");

            // Always reports true; a missing or unreadable file simply leaves the current layout.
            LoadLayout(filePath);
            return true;
        }

        private void LoadLayout(string filename)
        {
            lock (lockObj)
            {
                DataContainer data = null;

                // Without a file nothing changes, and persistentLayout keeps its value.
                if (File.Exists(filename))
                {
                    FileStream fs = null;
                    try
                    {
                        data = new DataContainer();

                        fs = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.Read);
                        data.DeSerialize(fs);
                        fs.Close();

                        // ApplyData reads the saved columns by position, so a file with fewer
                        // columns than the grid throws and ends in the catch below.
                        ApplyData(data);

                        // Set only after the layout has been read and applied.
                        persistentLayout = true;
                    }
                    catch (Exception)
                    {
                        if (fs != null)
                        {
                            fs.Close();
                        }
                        // Any read, parse or apply failure deletes the file, so the next start
                        // falls back to proportional widths. Columns already updated before the
                        // failure keep their new values.
                        DeleteLayout(filename);
                    }
                }
            }
        }

        private bool DeleteLayout()
        {
            string path = Application.StartupPath;
            string filePath = Path.Combine(path, this.GetType().ToString() + "." + this.Name + ".grd");

            DeleteLayout(filePath);
            return true;
        }

        private void DeleteLayout(string filename)
        {
            // Failures to delete are ignored.
            lock (lockObj)
            {
                if (File.Exists(filename))
                {
                    try
                    {
                        File.Delete(filename);
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        private DataContainer IncapsulateData()
        {
            // Saves one entry per model column, in model order, with its position, visibility and
            // current pixel width; Fixed is always written as true.
            DataContainer data = new DataContainer();
            data.xmlContainer.Columns = new DataContainer.XMLColumn[table.ColumnModel.Columns.Count];

            for (int i = 0; i < table.ColumnModel.Columns.Count; i++)
            {
                Column c = table.ColumnModel.Columns[i];

                DataContainer.XMLColumn xmldt = new DataContainer.XMLColumn();
                xmldt.Index = i;
                xmldt.Hidden = !c.Visible;
                xmldt.Width = c.Width;
                xmldt.Fixed = true;

                data.xmlContainer.Columns[i] = xmldt;
            }

            return data;
        }

        private void ApplyData(DataContainer data)
        {
            // Saved entries are matched to columns by array position, and visibility and width are
            // applied to each column.
            for (int i = 0; i < table.ColumnModel.Columns.Count; i++)
            {
                Column c = table.ColumnModel.Columns[i];
                DataContainer.XMLColumn xmldt = data.xmlContainer.Columns[i];

                c.Visible = !xmldt.Hidden;
                c.Width = xmldt.Width;
            }
        }

        /// <summary>
        /// XML form of a grid layout, written and read with XmlSerializer over the stream the
        /// caller passes in; the stream is not closed here.
        /// </summary>
        public class DataContainer
        {
            public void Serialize(FileStream fs)
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(XMLContainer));
                xs.Serialize(fs, xmlContainer);
            }

            public void DeSerialize(FileStream fs)
            {
                System.Xml.Serialization.XmlSerializer xs = new System.Xml.Serialization.XmlSerializer(typeof(XMLContainer));
                xmlContainer = (XMLContainer)xs.Deserialize(fs);
            }

            public XMLContainer xmlContainer = new XMLContainer();

            #region xmlContainer
            /// <summary>
            /// Serialised, apart from namespace declarations, as
            /// &lt;GridConfiguration&gt;&lt;Columns&gt;&lt;Column Index="0" Width="120"
            /// Fixed="true" Hidden="false" /&gt;&lt;/Columns&gt;&lt;/GridConfiguration&gt;, with
            /// each XMLColumn field as an attribute.
            /// </summary>
            [System.Xml.Serialization.XmlRoot("GridConfiguration", IsNullable = false)]
            public class XMLContainer
            {
                [System.Xml.Serialization.XmlArray("Columns"),
                System.Xml.Serialization.XmlArrayItem("Column")]
                public XMLColumn[] Columns;
            }

            public class XMLColumn
            {
                [System.Xml.Serialization.XmlAttribute]
                public int Index;
                [System.Xml.Serialization.XmlAttribute]
                public int Width;
                [System.Xml.Serialization.XmlAttribute]
                public bool Fixed;
                [System.Xml.Serialization.XmlAttribute]
                public bool Hidden;
            }
            #endregion
        }

        #endregion
        #region Generated Code

        /// <summary>
        /// Wait bar docked under the grid. PerformActionReal shows it on Begin, steps it once per
        /// row and hides it on End.
        /// </summary>
        protected System.Windows.Forms.ProgressBar pbWait;
        protected GUIEngine.WorkBench.ControlContainer.ListTable.Models.Table ltTable;
        protected GUIEngine.WorkBench.ControlContainer.ListTable.Models.TableModel ltTableModel;
        protected GUIEngine.WorkBench.ControlContainer.ListTable.Models.ColumnModel ltColumnModel;
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// The row menu shown last; the next one, or Dispose, releases it.
        /// </summary>
        private ContextMenuStrip rowMenu;

        /// <summary>
        /// Shows a row menu at a point of this control and releases the one shown before.
        /// </summary>
        protected void ShowRowMenu(ContextMenuStrip menu, System.Drawing.Point location)
        {
            // Callers hand the menu over to this control and should not dispose or reuse it.
            // location is in this control's client coordinates and is converted with
            // PointToScreen.
            if (rowMenu != null)
                rowMenu.Dispose();
            rowMenu = menu;
            menu.Show(PointToScreen(location));
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (rowMenu != null)
                {
                    rowMenu.Dispose();
                    rowMenu = null;
                }
            }

            // Runs whether disposing is true or false, so a running fill is stopped and its End
            // step is replayed during disposal.
            AbortThread();

            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.pbWait = new System.Windows.Forms.ProgressBar();
            this.ltTable = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.Table();
            this.ltColumnModel = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.ColumnModel();
            this.ltTableModel = new GUIEngine.WorkBench.ControlContainer.ListTable.Models.TableModel();
            ((System.ComponentModel.ISupportInitialize)(this.ltTable)).BeginInit();
            this.SuspendLayout();
            // 
            // pbWait
            // 
            this.pbWait.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pbWait.ForeColor = System.Drawing.Color.LimeGreen;
            this.pbWait.Location = new System.Drawing.Point(0, 325);
            this.pbWait.Maximum = 1000;
            this.pbWait.Name = "pbWait";
            this.pbWait.Size = new System.Drawing.Size(548, 11);
            this.pbWait.Step = 1;
            this.pbWait.TabIndex = 5;
            this.pbWait.Value = 500;
            this.pbWait.Visible = false;
            // 
            // ltTable
            // 
            this.ltTable.AlternatingRowColor = System.Drawing.Color.WhiteSmoke;
            this.ltTable.ColumnModel = this.ltColumnModel;
            this.ltTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ltTable.FullRowSelect = true;
            this.ltTable.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ltTable.Location = new System.Drawing.Point(0, 0);
            this.ltTable.Name = "ltTable";
            this.ltTable.NoItemsText = "*No Item to show";
            this.ltTable.Size = new System.Drawing.Size(548, 336);
            this.ltTable.SortedColumnBackColor = System.Drawing.Color.Lavender;
            this.ltTable.TabIndex = 4;
            this.ltTable.TableModel = this.ltTableModel;
            this.ltTable.EditingStopped += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellEditEventHandler(this.table_EditingStopped);
            this.ltTable.EndSort += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.ColumnEventHandler(this.ltTable_EndSort);
            this.ltTable.CellDoubleClick += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventHandler(this.ltTable_CellDoubleClick);
            this.ltTable.CellMouseUp += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventHandler(this.ltTable_CellMouseUp);
            this.ltTable.CellClick += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventHandler(this.ltTable_CellClick);
            this.ltTable.HeaderDoubleClick += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.HeaderMouseEventHandler(this.table_HeaderDoubleClick);
            this.ltTable.CellPropertyChanged += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellEventHandler(this.ltTable_CellPropertyChanged);
            this.ltTable.CellKeyUp += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellKeyEventHandler(this.ltTable_CellKeyUp);
            this.ltTable.BeginEditing += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellEditEventHandler(this.table_BeginEditing);
            this.ltTable.CellKeyDown += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellKeyEventHandler(this.ltTable_CellKeyDown);
            this.ltTable.EditingCancelled += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellEditEventHandler(this.table_EditingCancelled);
            this.ltTable.Resize += new System.EventHandler(this.ltTable_Resize);
            this.ltTable.CellMouseDown += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventHandler(this.ltTable_CellMouseDown);
            this.ltTable.HeaderMouseMove += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.HeaderMouseEventHandler(this.table_HeaderMouseMove);
            // 
            // ltColumnModel
            // 
            this.ltColumnModel.ColumnAdded += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.ColumnModelEventHandler(this.ColumnModel_ColumnAdded);
            // 
            // VarListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.pbWait);
            this.Controls.Add(this.ltTable);
            this.Name = "VarListControl";
            this.Size = new System.Drawing.Size(548, 336);
            this.Load += new System.EventHandler(this.VarListControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.ltTable)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion

    }
}
