/*
 * Shows the variables that the var manager's current filter yields as a table with name,
 * description and four status icons (watched, logged, graphed, event), and lets the user drill
 * into arrays and structures and put selected variables into watch groups. FillTableReal builds
 * the rows and passes them to the base class's PerformAction in Begin, Step and End calls on the
 * UI thread. Clicks and selection changes raise OnSelectedVariable with the row's variable data. A
 * right-click copies the selected names into selectedVarNames and builds the context menu from
 * them; each menu handler then works on that copy, changing group membership and the variable
 * flags and repainting the matching rows through UpdateVarRowStatus.
 */
using ObjectStore.ui;
using GUIEngine.WorkBench;
using LogicPCO;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Windows.Forms;
using GUIEngine.WorkBench.ControlContainer.ListTable;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;
using CommissioningCommon;
using LogLevel = CommissioningCommon.Util.LogLevel;

namespace CommissioningPCO.AllVariables
{
	public class VarListAllVariablesControl : VarListControl
	{
		#region EVENTS

		/// <summary>
		/// Logical column positions, in the order InitTable adds the columns. Cells are always read
		/// through table.GetInternalIndex of these values, so the code keeps working if the column
		/// order differs from this one.
		/// </summary>
		const int TABLE_NAME_INDEX = 0;
		const int TABLE_DESCRIPTION_INDEX = 1;
		const int TABLE_WATCHED_INDEX = 2;
		const int TABLE_LOGGED_INDEX = 3;
		const int TABLE_GRAPHED_INDEX = 4;
		const int TABLE_EVENTED_INDEX = 5;

		/// <summary>
		/// Raised with the VariableData of the clicked or selected row. It may be null when no
		/// handler is attached, so each raise checks it first.
		/// </summary>
		public event OnSelectedVariableDelegate OnSelectedVariable;

		#endregion
		#region DELEGATES

		/// <summary>
		/// Carries the variable looked up by the name shown in the row's name cell.
		/// </summary>
		public delegate void OnSelectedVariableDelegate(VariableData var);

		#endregion
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private IContainer components = null;

		/// <summary>
		/// Names of the rows that were selected at the last right-click. It is filled before
		/// ShowMenu runs, and every menu handler reads it later, so a menu acts on the selection as
		/// it was when the menu opened.
		/// </summary>
		private List<string> selectedVarNames;

		#region Constructor

		public VarListAllVariablesControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#endregion

		#region Table Events & Column Click
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// The designer container is disposed only on an explicit Dispose. The base class is
			// disposed in both cases.
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support.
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
			// VarListAllVariablesControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ColsHidden = new bool[0];
			this.Name = "VarListAllVariablesControl";
			((System.ComponentModel.ISupportInitialize)(this.table)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		#region Table Events & Column Click

		/// <summary>
		/// Lets the base class handle the click first. It then resolves the variable by the text of
		/// the clicked row's name cell and notifies listeners.
		/// </summary>
		protected override void ClickOnCell(int row, int col)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.ClickOnCell row,col:{0},{1}", row, col);
			base.ClickOnCell(row, col);
			VariableData varData = varManager.GetVarData(tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
			if (this.OnSelectedVariable != null)
				this.OnSelectedVariable(varData);
		}

		protected override void InitTable()
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.InitTable");
			base.InitTable();

			// Header & Selection style
			this.table.HeaderRenderer = new GradientHeaderRenderer();
			// Header, hot tracking and multi-select are set here, after base.InitTable, so that
			// these values override whatever the base class set.
			this.table.HeaderRenderer.Alignment = ColumnAlignment.Center;
			this.table.RowHotTracking = true;
			this.table.MultiSelect = true;

			// Add columns
			Column newcol = null;

			// Columns must be added in the order of the TABLE_*_INDEX constants (0 name through 5
			// event). FillTableReal and every cell lookup depend on that mapping.
			newcol = new ImageColumn(T.Get("%ALLVARIABLES.LIST_NAME%", "Name"));
			newcol.Editable = false;
			columnModel.Columns.Add(newcol);

			newcol = new TextColumn(T.Get("%ALLVARIABLES.LIST_DESCRIPTION%", "Description"));
			newcol.Editable = false;
			newcol.Alignment = ColumnAlignment.Left;
			columnModel.Columns.Add(newcol);

			newcol = new ImageColumn(T.Get("%ALLVARIABLES.LIST_WATCHED%", "Watched"));
			((ImageColumn)newcol).DrawText = false;
			newcol.Editable = false;
			newcol.Alignment = ColumnAlignment.Center;
			columnModel.Columns.Add(newcol);

			newcol = new ImageColumn(T.Get("%ALLVARIABLES.LIST_LOGGED%", "Logged"));
			((ImageColumn)newcol).DrawText = false;
			newcol.Editable = false;
			newcol.Alignment = ColumnAlignment.Center;
			columnModel.Columns.Add(newcol);

			newcol = new ImageColumn(T.Get("%ALLVARIABLES.LIST_GRAPHED%", "Graphed"));
			((ImageColumn)newcol).DrawText = false;
			newcol.Editable = false;
			newcol.Alignment = ColumnAlignment.Center;
			columnModel.Columns.Add(newcol);

			newcol = new ImageColumn(T.Get("%ALLVARIABLES.LIST_EVENT%", "Event"));
			((ImageColumn)newcol).DrawText = false;
			newcol.Editable = false;
			newcol.Alignment = ColumnAlignment.Center;
			columnModel.Columns.Add(newcol);

			// Six width entries, one per column in the order they were added.
			colsWidth = new int[] { 30, 30, 8, 8, 8, 8};

			// A hidden-flags array is applied only when it has exactly one entry per column (six
			// here). Any other length, including an empty one, leaves every column visible.
			if (colsHidden != null && colsHidden.Length == columnModel.Columns.Count)
			{
				for (int i = 0; i < colsHidden.Length; i++)
				{
					columnModel.Columns[i].Visible = !colsHidden[i];
				}
			}
		}

		/// <summary>
		/// Rebuilds the rows for the current filter. Rows are passed to PerformAction through
		/// Invoke when the control has a window handle, and through the main invoker otherwise, so
		/// that the table is changed on the UI thread.
		/// </summary>
		protected override void FillTableReal()
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.FillTableReal");
			base.FillTableReal();

			DateTime start = DateTime.Now;

			// Turns on filtering by the parent, so that the list holds only the children of
			// CurrentFilter.Father, or the top level when Father is empty.
			varManager.CurrentFilter.FilterFather = true;
			ICollection<string> varNames = varManager.GetFiltered();
			// The Begin call receives this count. The ".." row is not included in it.
			int rows = varNames.Count;

			// Clean old rows
			if (this.IsHandleCreated)
				this.Invoke(new VarListControl.PerformActionDelegate(PerformAction), Actions.Begin, 0, rows, null);
			else
				ObjectStore.ui.Invoker.Instance.MainInvoke(new VarListControl.PerformActionDelegate(PerformAction), Actions.Begin, 0, rows, null);

			// This is the ".." row
			if (varManager.CurrentFilter.Father != "")
			{
				Row rowStart = new Row();
				// Cells are added in the table's column order, so each cell's position matches the
				// displayed column. This is why reads go through GetInternalIndex.
				foreach (int columnIndex in table.ColumnOrder)
				{
					Cell newCell;
					if (columnIndex == TABLE_NAME_INDEX)
						newCell = new Cell("..", this.plugin.Images[ImageStore.ImageListEnum.ArrowUp]);
					else
						newCell = new Cell("");

					rowStart.Cells.Add(newCell);
				}

				tableModel.Rows.Add(rowStart);
			}

			int i2 = 0;
			foreach (string varName in varNames)
			{

				VariableData varData = varManager.GetVarData(varName);

				Row row = new Row();
				foreach (int columnIndex in table.ColumnOrder)
				{
					Cell newCell = null;

					switch (columnIndex)
					{
						case TABLE_NAME_INDEX:
							newCell = new Cell(varData.Name, GetImage(varData));
							break;
						case TABLE_DESCRIPTION_INDEX:
							newCell = new Cell(varData.Description);
							break;
						case TABLE_WATCHED_INDEX:
							// An array or structure shows an orange dot when any child is watched
							// and gray otherwise. The cell is disabled because the array itself
							// cannot be set (see AddVarsToGroup).
							if (varData.IsArray())
							{
								// The four booleans select which flag IsChildWatched tests. In the
								// watched, logged, graphed and event cases the single true
								// argument moves from the first to the fourth position.
								bool isChildWatched = ((LogicPCO.VarManager)this.varManager).IsChildWatched(varData.Name, true, false, false, false);
								newCell = new Cell("", isChildWatched ? plugin.Images[ImageStore.ImageListEnum.CircleOrange] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = false;
							}
							else
							{
								// A plain variable shows green when its own flag is set and gray
								// otherwise, and its cell stays enabled.
								newCell = new Cell("", varData.Watched ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = true;
							}
							newCell.ImageSizeMode = ImageSizeMode.ShrinkImageToFit;
							break;
						case TABLE_LOGGED_INDEX:
							if (varData.IsArray())
							{
								bool isChildWatched = ((LogicPCO.VarManager)this.varManager).IsChildWatched(varData.Name, false, true, false, false);
								newCell = new Cell("", isChildWatched ? plugin.Images[ImageStore.ImageListEnum.CircleOrange] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = false;
							}
							else
							{
								newCell = new Cell("", varData.Logged ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = true;
							}
							newCell.ImageSizeMode = ImageSizeMode.ShrinkImageToFit;
							break;
						case TABLE_GRAPHED_INDEX:
							if (varData.IsArray())
							{
								bool isChildWatched = ((LogicPCO.VarManager)this.varManager).IsChildWatched(varData.Name, false, false, true, false);
								newCell = new Cell("", isChildWatched ? plugin.Images[ImageStore.ImageListEnum.CircleOrange] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = false;
							}
							else
							{
								newCell = new Cell("", varData.Graphed ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = true;
							}
							newCell.ImageSizeMode = ImageSizeMode.ShrinkImageToFit;
							break;
						case TABLE_EVENTED_INDEX:
							if (varData.IsArray())
							{
								bool isChildWatched = ((LogicPCO.VarManager)this.varManager).IsChildWatched(varData.Name, false, false, false, true);
								newCell = new Cell("", isChildWatched ? plugin.Images[ImageStore.ImageListEnum.CircleOrange] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = false;
							}
							else
							{
								newCell = new Cell("", varData.EventWatched ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray]);
								newCell.Enabled = true;
							}
							newCell.ImageSizeMode = ImageSizeMode.ShrinkImageToFit;
							break;
					}

					row.Cells.Add(newCell);
				}

				// Step receives the zero-based row index i2 and the total, e.g. row 0 of 40, then
				// 1 of 40, up to 39 of 40.
				if (this.IsHandleCreated)
					this.Invoke(new VarListControl.PerformActionDelegate(PerformAction), Actions.Step, i2, rows, row);
				else
					ObjectStore.ui.Invoker.Instance.MainInvoke(new VarListControl.PerformActionDelegate(PerformAction), Actions.Step, i2, rows, row);

				i2++;
			}

			// End reports rows of rows, which closes the fill started by Begin.
			if (this.IsHandleCreated)
				this.Invoke(new VarListControl.PerformActionDelegate(PerformAction), Actions.End, rows, rows, null);
			else
				ObjectStore.ui.Invoker.Instance.MainInvoke(new VarListControl.PerformActionDelegate(PerformAction), Actions.End, rows, rows, null);

			DateTime end = DateTime.Now;
			end.Subtract(start);

		}

		/// <summary>
		/// Called from table_SelectionChanged with the first newly selected row. It tells listeners
		/// which variable is now selected.
		/// </summary>
		protected override void SelectRow(int rowIndex)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.SelectRow Index:{0}", rowIndex);
			base.SelectRow(rowIndex);
			Row selectedRow = tableModel.Rows[rowIndex];
			if (selectedRow != null && this.OnSelectedVariable != null)
			{
				this.OnSelectedVariable(varManager.GetVarData(selectedRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));
			}
		}

		protected override void MouseDownOnCell(int row, int col, MouseButtons button, Point location)
		{
			base.MouseDownOnCell(row, col, button, location);

			// With Shift or Ctrl held, only the base class handles the press. This leaves
			// multi-selection to the table.
			if (!shift && !ctrl)
			{
				Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.table_CellMouseDown");

				if (button == MouseButtons.Left)
				{
					if (this.OnSelectedVariable != null)
						this.OnSelectedVariable(varManager.GetVarData(this.table.TableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text));

					// A left press on a row outside the current selection replaces the selection
					// with that whole row, from column 0 to the last column. A press on an already
					// selected row keeps a multi-row selection intact.
					if (!this.table.TableModel.Selections.IsRowSelected(row))
					{
						this.table.TableModel.Selections.Clear();
						this.table.TableModel.Selections.AddCells(row, 0, row, this.table.ColumnCount - 1);
					}
				}
				else if (button == MouseButtons.Right)
				{
					// A right-click applies the same rule, so the menu acts on the clicked row
					// unless that row is part of the existing selection.
					if (!this.table.TableModel.Selections.IsRowSelected(row))
					{
						this.table.TableModel.Selections.Clear();
						this.table.TableModel.Selections.AddCells(row, 0, row, this.table.ColumnCount - 1);
					}

					// The snapshot must be taken before ShowMenu, because ShowMenu reads these
					// names to decide which groups to list.
					selectedVarNames = new List<string>();
					foreach (Row sr in this.table.TableModel.Selections.SelectedItems)
					{
						selectedVarNames.Add(sr.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text);
					}

					ContextMenuStrip ctxMenu = ShowMenu();
					ShowRowMenu(ctxMenu, location);
				}
			}
		}

		protected override void DoubleClickOnCell(int row, int col)
		{
			base.DoubleClickOnCell(row, col);
			string varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;

			// Double-clicking ".." clears the parent filter and refills the table, which brings
			// back the list shown with no parent.
			if (varName == "..")
			{
				varManager.CurrentFilter.Father = "";
				FillTable();
				return;
			}

			switch (table.GetInternalIndex(col))
			{
				case TABLE_NAME_INDEX:
					varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
					VariableData varData = varManager.GetVarData(varName);
					// Tries the double-clicked variable as the new parent. If it has no children
					// (an empty filtered list), the filter is reset to an empty parent and the
					// table is not refilled. Only a variable with sub-items is opened.
					varManager.CurrentFilter.Father = varData.Name;

					if (varManager.CurrentFilter.GetFiltered().Count == 0)
					{
						varManager.CurrentFilter.Father = "";
					}
					else
					{
						FillTable();
					}
					break;
				case TABLE_DESCRIPTION_INDEX:
					varName = tableModel.Rows[row].Cells[table.GetInternalIndex(TABLE_NAME_INDEX)].Text;
					varData = varManager.GetVarData(varName);

					VarEditDescription f = new VarEditDescription();
					f.Variable = varData;
					f.Location = Util.GetSafeWinLocation(f, MousePosition);

					// The description cell is updated only when the dialog returns OK, using the
					// description the dialog left on the variable data.
					if (f.ShowDialog(this) == DialogResult.OK)
					{
						tableModel.Rows[row].Cells[col].Text = varData.Description;
					}
					break;
			}
		}

		#endregion

		#region Menus

		/// <summary>
		/// Builds the context menu for the current selectedVarNames. Groups that at least one
		/// selected variable can still enter are listed under Add Watch, Add Watch &amp; Log and
		/// Add Graph. Groups that hold any selected variable are listed under Remove. The event
		/// items are enabled according to the event flags of the selected variables.
		/// </summary>
		private ContextMenuStrip ShowMenu()
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.ShowMenu");

			ContextMenuStrip ctxMenu = new ContextMenuStrip();

			ToolStripMenuItem watchMenu = new ToolStripMenuItem(T.Get("%ALLVARIABLES.LIST_ADDWATCH%", "Add Watch"));
			ToolStripMenuItem watchLogMenu = new ToolStripMenuItem(T.Get("%ALLVARIABLES.LIST_ADDWATCHLOG%", "Add Watch & Log"));
			ToolStripMenuItem graphMenu = new ToolStripMenuItem(T.Get("%ALLVARIABLES.LIST_ADDGRAPH%", "Add Graph"));
			ToolStripMenuItem addEvent = new ToolStripMenuItem(T.Get("%ALLVARIABLES.LIST_ADDEVENT%", "Add Event"));
			addEvent.Click += new EventHandler(addEvent_Click);
			ToolStripMenuItem removeEvent = new ToolStripMenuItem(T.Get("%ALLVARIABLES.LIST_REMOVEEVENT%", "Remove Event"));
			removeEvent.Click += new EventHandler(removeEvent_Click);
			ToolStripMenuItem removeWatchAndLogMenu = new ToolStripMenuItem(T.Get("%ALLVARIABLES.LIST_REMOVEWATCHLOG%", "Remove Watch/Log"));

			// Each add submenu starts with a text box for a new group name. Its KeyDown handler
			// creates the group on Return, and its click handler selects the placeholder text so
			// that typing replaces it.
			ToolStripTextBox newGroupWatch = new ToolStripTextBox(T.Get("%ALLVARIABLES.LIST_NEWWATCHGROUP%", "New Watch Group"));
			newGroupWatch.Text = T.Get("%ALLVARIABLES.LIST_NEWGROUPNAME%", "New group name");
			newGroupWatch.TextBox.BorderStyle = BorderStyle.FixedSingle;
			newGroupWatch.KeyDown += new KeyEventHandler(newGroupWatch_KeyDown);
			newGroupWatch.TextBox.Click += new EventHandler(TextBox_Click);
			watchMenu.DropDownItems.Add(newGroupWatch);

			ToolStripTextBox newGroupWatchLog = new ToolStripTextBox(T.Get("%ALLVARIABLES.LIST_NEWWATCHGROUP%", "New Watch Group"));
			newGroupWatchLog.KeyDown += new KeyEventHandler(newGroupWatchLog_KeyDown);
			newGroupWatchLog.Text = T.Get("%ALLVARIABLES.LIST_NEWGROUPNAME%", "New group name");
			newGroupWatchLog.TextBox.BorderStyle = BorderStyle.FixedSingle;
			newGroupWatchLog.TextBox.Click += new EventHandler(TextBox_Click);
			watchLogMenu.DropDownItems.Add(newGroupWatchLog);

			ToolStripTextBox newGroupWatchGraph = new ToolStripTextBox(T.Get("%ALLVARIABLES.LIST_NEWWATCHGROUP%", "New Watch Group"));
			newGroupWatchGraph.KeyDown += new KeyEventHandler(newGroupWatchGraph_KeyDown);
			newGroupWatchGraph.Text = T.Get("%ALLVARIABLES.LIST_NEWGROUPNAME%", "New group name");
			newGroupWatchGraph.TextBox.BorderStyle = BorderStyle.FixedSingle;
			newGroupWatchGraph.TextBox.Click += new EventHandler(TextBox_Click);
			graphMenu.DropDownItems.Add(newGroupWatchGraph);

			List<string> groupList = varManager.CurrentWatch.GetGroupList("");
			foreach (string groupName in groupList)
			{
				// Tri-state per group: -1 means no selected variable has been checked yet, 1 means
				// every selected variable is in the group with the flag set, and 0 means at least
				// one is not.
				int isWatched = -1;
				int isLogged = -1;
				int isGraphed = -1;

				// Example: with A and B both in group G, A watched and B not, isWatched goes from
				// -1 to 1 to 0, so G is offered under Add Watch. With no selected names, all three
				// values stay -1 and G is not offered.
				foreach (string varName in selectedVarNames)
				{
					if (varManager.CurrentWatch.VarIsInGroup(groupName, varName))
					{
						VariableData varData = varManager.GetVarData(varName);
						// The flags belong to the variable, not to the group. A variable in G that
						// is watched through another group still counts as watched here.
						if (varData.Watched)
						{
							if (isWatched == -1) isWatched = 1;
						}
						else
						{
							isWatched = 0;
						}

						if (varData.Logged)
						{
							if (isLogged == -1) isLogged = 1;
						}
						else
						{
							isLogged = 0;
						}

						if (varData.Graphed)
						{
							if (isGraphed == -1) isGraphed = 1;
						}
						else
						{
							isGraphed = 0;
						}
					}
					else
					{
						// One selected variable outside the group is enough to offer the group in
						// all three add submenus, so the loop stops there.
						isWatched = 0;
						isLogged = 0;
						isGraphed = 0;
						break;
					}
				}

				if (isWatched == 0)
				{
					ToolStripMenuItem itemWatched = new ToolStripMenuItem(groupName);
					itemWatched.Click += new EventHandler(itemGroupWatch_Click);
					watchMenu.DropDownItems.Add(itemWatched);
				}

				if (isLogged == 0)
				{
					ToolStripMenuItem itemWatchedLog = new ToolStripMenuItem(groupName);
					itemWatchedLog.Click += new EventHandler(itemGroupWatchLog_Click);
					watchLogMenu.DropDownItems.Add(itemWatchedLog);
				}

				if (isGraphed == 0)
				{
					ToolStripMenuItem itemWatchedGraph = new ToolStripMenuItem(groupName);
					itemWatchedGraph.Click += new EventHandler(itemGroupWatchGraph_Click);
					graphMenu.DropDownItems.Add(itemWatchedGraph);
				}

				bool exists = false;
				// The group appears under Remove as soon as any selected variable belongs to it.
				foreach (string varName in selectedVarNames)
				{
					if (varManager.CurrentWatch.VarIsInGroup(groupName, varName))
						exists = true;
				}
				if (exists)
				{
					ToolStripMenuItem itemWatchedRemove = new ToolStripMenuItem(groupName);
					itemWatchedRemove.Click += new EventHandler(itemGroupRemove_Click);
					removeWatchAndLogMenu.DropDownItems.Add(itemWatchedRemove);
				}
			}

			ctxMenu.Items.Add(watchMenu);
			ctxMenu.Items.Add(watchLogMenu);
			ctxMenu.Items.Add(graphMenu);
			ctxMenu.Items.Add(removeWatchAndLogMenu);
			ctxMenu.Items.Add(new ToolStripSeparator());

			VariableData varDataEvented;
			bool canEvent = false;
			bool canRemoveEvent = false;
			// Add Event is enabled when any selected variable has no event watch, and Remove Event
			// when any selected variable has one. A mixed selection enables both.
			foreach (string varName in selectedVarNames)
			{
				varDataEvented = varManager.GetVarData(varName);
				if (varDataEvented != null)
				{
					if (!varDataEvented.EventWatched)
					{
						if (!canEvent) canEvent = true;
					}
					else
					{
						if (!canRemoveEvent) canRemoveEvent = true;
					}
				}
			}

			addEvent.Enabled = canEvent;
			removeEvent.Enabled = canRemoveEvent;


			ctxMenu.Items.Add(addEvent);
			ctxMenu.Items.Add(removeEvent);

			AddPrintOnContextMenu(ctxMenu, T.Get("%ALLVARIABLES.PRINT%", "Print..."), T.Get("%ALLVARIABLES.PRINTTITLE%", "All variables"), null, false);

			return ctxMenu;
		}

		private void removeEvent_Click(object sender, EventArgs e)
		{
			RemoveVarsFromEventWatch();
		}

		private void addEvent_Click(object sender, EventArgs e)
		{
			AddVarsToEventWatch();
		}

		void TextBox_Click(object sender, EventArgs e)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.TextBox_Click");
			((TextBox)sender).SelectAll();
		}

		void itemGroupRemove_Click(object sender, EventArgs e)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.itemGroupRemove_Click");
			ToolStripMenuItem itemSender = (ToolStripMenuItem)sender;
			RemoveVarsFromGroup(itemSender.Text);
		}

		void itemGroupWatchLog_Click(object sender, EventArgs e)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.itemGroupWatchLog_Click");
			ToolStripMenuItem itemSender = (ToolStripMenuItem)sender;
			AddVarsToGroup(itemSender.Text, true, true, false);
		}

		/// <summary>
		/// Return with a non-empty name creates the group and adds the selection with watch and
		/// log. The text starts as the placeholder, so pressing Return without editing creates a
		/// group with that name.
		/// </summary>
		void newGroupWatchLog_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.newGroupWatchLog_KeyDown");
				ToolStripTextBox sendBox = (ToolStripTextBox)sender;


				if (sendBox.Text != "")
				{
					varManager.CurrentWatch.Add(sendBox.Text);
					AddVarsToGroup(sendBox.Text, true, true, false);
				}


				// Clicks the text box item after handling Return, including when the name is
				// empty.
				sendBox.PerformClick();
			}
		}

		void itemGroupWatch_Click(object sender, EventArgs e)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.itemGroupWatch_Click");
			ToolStripMenuItem itemSender = (ToolStripMenuItem)sender;
			AddVarsToGroup(itemSender.Text, true, false, false);
		}

		/// <summary>
		/// Same as newGroupWatchLog_KeyDown, but the variables are only marked watched.
		/// </summary>
		void newGroupWatch_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.newGroupWatch_KeyDown");
				ToolStripTextBox sendBox = (ToolStripTextBox)sender;


				if (sendBox.Text != "")
				{
					varManager.CurrentWatch.Add(sendBox.Text);
					AddVarsToGroup(sendBox.Text, true, false, false);
				}


				sendBox.PerformClick();
			}
		}

		/// <summary>
		/// The graph choice passes true for all three flags, so graphed variables are also marked
		/// watched and logged.
		/// </summary>
		void itemGroupWatchGraph_Click(object sender, EventArgs e)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.itemGroupWatchGraph_Click");
			ToolStripMenuItem itemSender = (ToolStripMenuItem)sender;
			AddVarsToGroup(itemSender.Text, true, true, true);
		}

		void newGroupWatchGraph_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
			{
				Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.newGroupWatchGraph_KeyDown");
				ToolStripTextBox sendBox = (ToolStripTextBox)sender;


				if (sendBox.Text != "")
				{
					varManager.CurrentWatch.Add(sendBox.Text);
					AddVarsToGroup(sendBox.Text, true, true, true);
				}


				sendBox.PerformClick();
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Marks each selected variable for event watching. While the watch is running (status not
		/// Stopped), the variable is also added to the live watch with the event argument set.
		/// Names without variable data are skipped.
		/// </summary>
		private void AddVarsToEventWatch()
		{
			VariableData varData;
			foreach (string varName in selectedVarNames)
			{
				varData = varManager.GetVarData(varName);

				if (varData != null)
				{
					varData.EventWatched = true;
					if (varManager.WatchGetStatus() != WatchStatus.Stopped)
					{
						((LogicPCO.VarManager)this.varManager).WatchAddVarOnTheFly(varName, false, true);
					}

					UpdateVarRowStatus(varData);
				}
			}
		}

		/// <summary>
		/// Mirrors AddVarsToEventWatch. It clears the event flag and, while the watch runs, removes
		/// the variable from the live watch with the event argument set.
		/// </summary>
		private void RemoveVarsFromEventWatch()
		{
			VariableData varData;
			foreach (string varName in selectedVarNames)
			{
				varData = varManager.GetVarData(varName);

				if (varData != null)
				{
					varData.EventWatched = false;
					if (varManager.WatchGetStatus() != WatchStatus.Stopped)
					{
						((LogicPCO.VarManager)this.varManager).WatchRemoveVarOnTheFly(varName, false, true);
					}

					UpdateVarRowStatus(varData);
				}
			}
		}
		#endregion
		#region Groups

		/// <summary>
		/// Adds each selected var to the specified group
		/// name,  watched(green), logged(blue) and/or graphed(red). Warns on failure to add
		/// due to too many watches. Notes when a variable is an array.
		///  
		/// No events
		/// </summary>
		/// <param name="groupName">name of group to add a var to</param>
		/// <param name="watched">whether to set green for each var after being added to a group</param>
		/// <param name="logged">whether to set blue for each var after being added to a group</param>
		/// <param name="graphed">whether to set red for each var after being added to a group</param>
		private void AddVarsToGroup(string groupName, bool watched, bool logged, bool graphed)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.AddVarsToGroup GroupName:{0} Watched:{1} Logged:{2}", groupName, watched, logged);

			// Despite its name, this flag records that at least one array or structure was
			// skipped, so that a single notice is shown after the loop.
			bool alreadyShownArrayWarning = false;

			foreach (string varName in selectedVarNames)
			{
				// The limit is checked before each variable. The first variable that fails shows
				// an error and stops the loop, while variables added before it stay added.
				if (CanAddVariableWatch(varName))
				{
					VariableData varData = varManager.GetVarData(varName);
					if (varData != null)
					{
						if (varData.IsArray())
						{
							alreadyShownArrayWarning = true;
						}
						else
						{
							// Only plain variables join the group. The flags given are then set on
							// the variable, and a flag passed as false is left as it was.
							varManager.CurrentWatch.GetGroup(groupName).Add(varName);
							if (varManager.WatchGetStatus() != WatchStatus.Stopped)
							{
								((LogicPCO.VarManager)this.varManager).WatchAddVarOnTheFly(varName, true, false);
							}

							if (watched) varData.Watched = true;
							if (logged) varData.Logged = true;
							if (graphed) varData.Graphed = true;

							UpdateVarRowStatus(varData);
						}
					}
				}
				else
				{
					MessageBox.Show(T.Get("%ALLVARIABLES.CANNOTADDVAR%", "Variable cannot be added. Reached maximun number of watched variables."), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
					break;
				}
			}

			if (alreadyShownArrayWarning)
			{
				MessageBox.Show(T.Get("%ALLVARIABLES.SELECTARRAY%", "You select an element with sub-elements (array or structure). These elements are not set. Please set sub-items. To show sub-items double click on element."), "", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
			}
		}

		/// <summary>
		/// This function is used before adding a variable to a watch group to see if adding
		/// the var will overload the watch main dictionary with too much memory data or too many variables. It sums all
		/// watch variables and adds the length of the one that we want to add. 
		/// 
		/// No events.
		/// </summary>
		/// <param name="varName">variable name to be added</param>
		/// <returns>bool can add it </returns>
		private bool CanAddVariableWatch(string varName)
		{
			// Both totals start with the candidate variable: its Length divided by 8 (integer
			// division, so a Length of 7 adds 0) and a count of 1.
			int varWatchLength = 0;
			int varCountWatchLength = 0;

			VariableData varToAdd = varManager.GetVarData(varName);
			if (varToAdd != null)
			{
				varWatchLength += (varToAdd.Length / 8);
				varCountWatchLength++;
			}

			// Every variable of every group is added. A variable that is in two groups is counted
			// twice.
			foreach (string groupList in varManager.CurrentWatch.GetGroupList(""))
			{
				foreach (string varInList in varManager.CurrentWatch.GetGroup(groupList).VarList)
				{
					VariableData varInWatch = varManager.GetVarData(varInList);
					if (varInWatch != null)
					{
						varWatchLength += (varInWatch.Length / 8);
						varCountWatchLength++;
						// The limits are checked only after each group variable is added. For
						// example, a candidate with Length 80 (10) plus group variables totalling
						// 491 reaches 501 and returns false. When no group holds any variable, the
						// result is true whatever the candidate's size.
						if (varWatchLength > 500)
						{
							return false;
						}
						if (varCountWatchLength > 250)
						{
							return false;
						}
					}
				}
			}

			return true;

		}

		/// <summary>
		/// Loops over rows to find a row whose name cell's text matches the variable data name,
		/// then sets the watched, logged, graphed and event column cells to the green image,
		/// or the grey image if the flag is false.
		///  
		///  No events.
		/// </summary>
		/// <param name="var">variable data whose row is updated</param>
		private void UpdateVarRowStatus(VariableData var)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.UpdateVarRowStatus VarName:{0}", var.Name);

			// Only the first row whose name cell matches is updated. A variable with no row in the
			// current view is left as it is.
			foreach (Row nameRow in tableModel.Rows)
			{
				Cell nameCell = nameRow.Cells[table.GetInternalIndex(TABLE_NAME_INDEX)];
				if (nameCell.Text == var.Name)
				{
					// Plain green or gray is used here, with no orange state for arrays.
					nameRow.Cells[table.GetInternalIndex(TABLE_WATCHED_INDEX)].Image = var.Watched ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray];
					nameRow.Cells[table.GetInternalIndex(TABLE_LOGGED_INDEX)].Image = var.Logged ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray];
					nameRow.Cells[table.GetInternalIndex(TABLE_GRAPHED_INDEX)].Image = var.Graphed ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray];
					nameRow.Cells[table.GetInternalIndex(TABLE_EVENTED_INDEX)].Image = var.EventWatched ? plugin.Images[ImageStore.ImageListEnum.CircleGreen] : plugin.Images[ImageStore.ImageListEnum.CircleGray];
					break;
				}
			}
		}

		private void RemoveVarsFromGroup(string groupName)
		{
			Util.LogIt(LogLevel.DirectoryTracking, "VarListAllVariablesControl.RemoveVarsFromGroup GroupName:{0}", groupName);

			foreach (string varName in selectedVarNames)
			{
				VariableData varData = varManager.GetVarData(varName);
				if (varData != null)
				{
					// The variable is first removed from the named group. Its flags are cleared
					// only if none of the groups returned by GetGroupList(groupName) still
					// contains it.
					varManager.CurrentWatch.GetGroup(groupName).Remove(varName);
					bool inOtherGroup = false;
					foreach (string groupList in varManager.CurrentWatch.GetGroupList(groupName))
					{
						if (varManager.CurrentWatch.GetGroup(groupList).VarList.Contains(varName))
						{
							inOtherGroup = true;
							break;
						}
					}
					if (inOtherGroup)
						continue;
					// All three flags are cleared together, whichever of them were set. While the
					// watch runs, the variable also leaves the live watch.
					varData.Watched = false;
					varData.Logged = false;
					varData.Graphed = false;
					if (varManager.WatchGetStatus() != WatchStatus.Stopped)
					{
						((LogicPCO.VarManager)this.varManager).WatchRemoveVarOnTheFly(varName, true, false);
					}

					UpdateVarRowStatus(varData);
				}
			}
		}

		#endregion

		/// <summary>
		/// Only the first index of the new selection is passed to SelectRow. An empty selection
		/// leaves listeners with the last variable they were given.
		/// </summary>
		private void table_SelectionChanged(object sender, GUIEngine.WorkBench.ControlContainer.ListTable.Events.SelectionEventArgs e)
		{
			if (e.NewSelectedIndicies.Length > 0)
			{
				SelectRow(e.NewSelectedIndicies[0]);
			}
		}

	}
}
