/*
 * Shows a controller's public variables as table rows and keeps each row's tick in step with the
 * SELECTED flag in a dictionary keyed by variable code. InitTable must run before FillTable,
 * because FillTable builds cells in the table's column order and loads the dictionary and the
 * application name from the manager. Clicks on the Selected column flip the flag and the tick,
 * adjust a running count, and raise OnSelectedVariable. UpdateVarRowStatus ticks rows from a list
 * of codes and reports the new count through OnUpdateTable. A right-click menu writes every
 * variable, with its type, index and selection, to a tab-separated text file.
 */
using System;
using System.Windows.Forms;

using System.ComponentModel;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;

using CommissioningCommon;
using GUIEngine.WorkBench.ControlContainer.ListTable.Events;
using GUIEngine.WorkBench.ControlContainer.ListTable.Models;
using GUIEngine.WorkBench.ControlContainer.ListTable.Renderers;

namespace CommissioningPCO.LogEditor.Steps
{
	/// <summary>
	/// This is the usercontrol that handles the step of choice list.
	/// This is a static copy of the standard step choice list: it will not update
	/// even if novelties in new project configurations were added (such as variables,
	/// memory mapped values and so on).
	/// </summary>
	public class VarListStepControl : UserControl
	{
		/// <summary>
		/// Public delegate of the event: it is fired when the user clicked on the
		/// cell that describes the variable selection
		/// </summary>
		public delegate void OnSelectedVariableDelegate(object sender, int num);
		/// <summary>
		/// The OnSelectedVariable is the event fired when a public variable is
		/// selected or deselected
		/// </summary>
		public event OnSelectedVariableDelegate OnSelectedVariable;
		
		/// <summary>
		/// Public delegate of the event: it is fired when the selection is updated
		/// automatically.
		/// </summary>
		public delegate void OnUpdateTableDelegate(int num);
		/// <summary>
		/// The OnUpdateTable is the event fired when the selection is updated
		/// automatically
		/// </summary>
		public event OnUpdateTableDelegate OnUpdateTable;
		
		private System.Windows.Forms.ProgressBar pbWait;
		private GUIEngine.WorkBench.ControlContainer.ListTable.Models.Table ltTable;

		private ColumnModel ltColumnModel;
		private TableModel ltTableModel;
		private ImageList imgList;
		private System.ComponentModel.IContainer components;
		
		/// <summary>
		/// Set by FillTable; exportPVTList strips its last extension to build the default file
		/// name.
		/// </summary>
		private string sApplicationName = "";
		
		// indeces for the tables

		private const int TABLE_DESCRIPTION_INDEX = 0;
		/// <summary>
		/// Each row keeps the variable code as text in the hidden Code column, which is how a
		/// clicked or updated row is mapped back to its dictionary key.
		/// </summary>
		private const int TABLE_SELECTED_INDEX = 1;
		private const int TABLE_CODE_INDEX = 2;

		/// <summary>
		/// Public variable type
		/// </summary>
		private enum PublicVarType {
			/// <summary>
			/// These values match the top three bits of a 16-bit CODICE (CODICE &gt;&gt; 13), so
			/// the export can name a variable's type from its code alone.
			/// </summary>
			SIGNED_ANALOG	    = 0,
			UNSIGNED_ANALOG 	= 4,
			SIGNED_INTEGER 		= 2,
			UNSIGNED_INTEGER	= 6,
			DIGITAL 			= 1
		};
		
		/// <summary>
		/// Protected variable to hold the public variable list to show to users
		/// </summary>
		protected Dictionary<UInt16, PublicVariableData> publicVarList = null;
		
		/// <summary>
		/// Width of all columns in this grid
		/// </summary>
		protected int[] colsWidth;
		/// <summary>
		/// Counter for the number of now selected variables
		/// </summary>
		private int countSelected;
		
		/// <summary>
		/// Flag that indicates if table had been initialized
		/// </summary>
		bool tableInitialized = false;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		/// <summary>
		/// Wires the mouse, cell-click and cell-change events, but creates no columns; InitTable
		/// adds them later.
		/// </summary>
		private void InitializeComponent() {
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(VarListStepControl));
			this.pbWait = new System.Windows.Forms.ProgressBar();
			this.imgList = new System.Windows.Forms.ImageList(this.components);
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
			this.pbWait.Location = new System.Drawing.Point(0, 302);
			this.pbWait.Maximum = 1000;
			this.pbWait.Name = "pbWait";
			this.pbWait.Size = new System.Drawing.Size(450, 11);
			this.pbWait.Step = 1;
			this.pbWait.TabIndex = 5;
			this.pbWait.Value = 500;
			this.pbWait.Visible = false;
			// 
			// imgList
			// 
			this.imgList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imgList.ImageStream")));
			this.imgList.TransparentColor = System.Drawing.Color.Transparent;
			this.imgList.Images.SetKeyName(0, "Check");
			this.imgList.Images.SetKeyName(1, "Uncheck");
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
			this.ltTable.Size = new System.Drawing.Size(450, 313);
			this.ltTable.SortedColumnBackColor = System.Drawing.Color.Lavender;
			this.ltTable.TabIndex = 4;
			this.ltTable.TableModel = this.ltTableModel;
			this.ltTable.MouseDown += new System.Windows.Forms.MouseEventHandler(this.ltTable_MouseDown);
			this.ltTable.CellPropertyChanged += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellEventHandler(ltTable_CellPropertyChanged);
			this.ltTable.CellClick += new GUIEngine.WorkBench.ControlContainer.ListTable.Events.CellMouseEventHandler(ltTable_CellClick);
			// 
			// ltColumnModel
			// 
			this.ltColumnModel.EnableCalculateContentWidth = false;
			// 
			// VarListStepControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pbWait);
			this.Controls.Add(this.ltTable);
			this.Name = "VarListStepControl";
			this.Size = new System.Drawing.Size(450, 313);
			this.Load += new System.EventHandler(this.VarListStepControl_Load);
			((System.ComponentModel.ISupportInitialize)(this.ltTable)).EndInit();
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Builder of the UserControl VarListStepControl
		/// </summary>
		public VarListStepControl()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl Created");
			
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
		}

		/// <summary>
		/// This method initializes the visualization table
		/// </summary>
		public void InitTable() {
			// Later calls return here, so columns are never added twice.
			if (tableInitialized) return;
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl.InitTable");
			ltTable.HeaderRenderer = new GradientHeaderRenderer();
        	ltTable.RowHotTracking = true;
        	
        	Column col = null;
			// Columns are added in the same order as the TABLE_*_INDEX constants, which FillTable
			// and the click handlers rely on.
			col = new TextColumn(T.Get("%LOGEDITOR.DESCRIPTION%", "Description"));
			col.Editable = false;
			col.Alignment = ColumnAlignment.Left;
			ltColumnModel.Columns.Add(col);
			
			col = new ImageColumn(T.Get("%LOGEDITOR.SELECTED%", "Selected"));
			col.Editable = false;
			col.Alignment = ColumnAlignment.Center;
			ltColumnModel.Columns.Add(col);
			
			col = new TextColumn("Code");
			col.Editable = false;
			col.Alignment = ColumnAlignment.Left;
			// Hidden, but it still holds the code text that ClickOnCell and UpdateVarRowStatus
			// read.
			col.Visible = false;
			ltColumnModel.Columns.Add(col);
			
			// Percent widths used by ResizeGrid; the hidden Code column gets 0.
			colsWidth = new int[] { 70, 30, 0 };
			tableInitialized = true;
		}
		
		/// <summary>
		/// This method fills the table with the initializing data. It sets everything
		/// to false, as a flat list of public variables.
		/// This should be changed accordingly to the node type and the current wizard step.
		/// @argument publicVarManager the public variable manager that holds all the step public
		/// variables
		/// </summary>
		public void FillTable(PublicVarManager publicVarManager) {
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl.FillTable");
			sApplicationName = publicVarManager.GetApplicationName();
			publicVarList = publicVarManager.GetPublicVariables();
			// Old rows are dropped, so each call rebuilds the table from the manager's current
			// dictionary.
			ltTableModel.Rows.Clear();
			countSelected = 0;
			PublicVariableData data;
			Row row;
			Cell cell;
			foreach (UInt16 key in publicVarList.Keys) {
				row = new Row();
				data = publicVarList[key];
				if (data.SELECTED) {
					countSelected++;
				}
				foreach (int col in ltTable.ColumnOrder) {
					cell = null;
					switch (col) {
						case TABLE_DESCRIPTION_INDEX: {
							cell = new Cell(data.VARPUB_STRINGA);
							break;
						}
						case TABLE_SELECTED_INDEX: {
							// The tick image comes from the stored SELECTED flag, so a refill
							// shows earlier selections.
							cell = new Cell("", (
							    publicVarList[key].SELECTED ?
										imgList.Images["Check"] : imgList.Images["Uncheck"]));
							break;
						}
						case TABLE_CODE_INDEX: {
							// Stored as decimal text; UpdateVarRowStatus matches it with ToString
							// and ClickOnCell parses it back with Convert.ToUInt16.
							cell = new Cell(data.CODICE.ToString());
							break;
						}
					}
					row.Cells.Add(cell);
				}
				ltTableModel.Rows.Add(row);
			}
		}

		/// <summary>
		/// Updates the variable selection by clicking on row(s) that correspond to the
		/// variable code(s).
		/// @param variableCodes the list of variable codes that are selected and whose
		/// rows correspond to change in the grid
		/// </summary>
		public void UpdateVarRowStatus(List<ushort> variableCodes) {
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl.UpdateVarRowStatus");
			// The count starts at zero and counts only the listed codes that match a row.
			countSelected = 0;
			Cell cell;
			foreach (ushort codice in variableCodes) {
				foreach (Row row in ltTableModel.Rows) {
					// Each code is looked up with a linear scan of all rows; the break stops at
					// the first match, and a code with no row is neither flagged nor counted.
					cell = row.Cells[ltTable.GetInternalIndex(TABLE_CODE_INDEX)];
					if (cell.Text == codice.ToString()) {
						publicVarList[codice].SELECTED = true;
						row.Cells[ltTable.GetInternalIndex(TABLE_SELECTED_INDEX)].Image = imgList.Images["Check"];
						countSelected++;
						break;
					}
				}
			}
			// Reports the number of codes that were found and ticked.
			OnUpdateTable.Invoke(countSelected);
		}
		
		/// <summary>
		/// Resizes the colums in the grid, according to the percents found in the
		/// private attribute colsWidth, that holds percent column width respect to
		/// the control width.
		/// </summary>
		public void ResizeGrid() {
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl.Resize");
			// Runs only after InitTable has set colsWidth with an entry for every column.
			if ((colsWidth != null) && (colsWidth.Length >= ltColumnModel.Columns.Count)) {
                // Example: a width of 450 gives 429, so with integer division the columns get
                // 429*70/100 = 300, 429*30/100 = 128 and 0 pixels.
                int totalWidth = this.ltTable.Width - 21;
                for (int c = 0; c < ltColumnModel.Columns.Count; c++) {
                    ltColumnModel.Columns[c].Width = totalWidth * colsWidth[c] / 100;
                }
			}
		}
		
		
		/// <summary>
		/// Changes the selected variable icon
		/// </summary>
		/// <param name="row">The row that changed</param>
		/// <param name="col">The column that changed</param>
		protected virtual void ClickOnCell(int row, int col) {
			string description = ltTableModel.Rows[row].Cells[ltTable.GetInternalIndex(TABLE_DESCRIPTION_INDEX)].Text;
			// Reads the code from the hidden column of the clicked row, so the dictionary key is
			// right even if the table is sorted.
			UInt16 codice = Convert.ToUInt16(ltTableModel.Rows[row].Cells[ltTable.GetInternalIndex(TABLE_CODE_INDEX)].Text);
			// if clicked on "Selected" column...
			if (ltTable.GetInternalIndex(col) == TABLE_SELECTED_INDEX) {
				// ...it will select/deselect the pub var...
				bool attr = publicVarList[codice].SELECTED;
				publicVarList[codice].SELECTED = !attr;
				ltTableModel[row, col].Image =
					(!attr) ? imgList.Images["Check"] : imgList.Images["Uncheck"];
				// Keeps countSelected in step with the tick images, so listeners get the running
				// total without a recount.
				if (!attr) {
					countSelected++;
				} else {
					countSelected--;
				}
			}

			// ...and notifies the parent that the selected variable list changed!			
			OnSelectedVariable(codice, countSelected);
		}
		
		/// <summary>
		/// Called when a cell has been modified
		/// </summary>
		/// <param name="row">The cell row index</param>
		/// <param name="col">The cell column index</param>
		protected virtual void CellChanged(int row, int col) {
		}
		
		void VarListStepControl_Load(object sender, EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl.VarListStepControl_Load");
			// Sets the table's empty-table text once the control loads.
			InitLang();
		}

		private void ltTable_CellClick(object sender, CellMouseEventArgs e) {
			ClickOnCell(e.Row, e.Column);
		}
		
		private void ltTable_CellPropertyChanged(object sender, CellEventArgs e)
		{
			CellChanged(e.Row, e.Column);
		}
		
		/// <summary>
		/// Gets / Sets the public variables the user can change, as a Dictionary object
		/// </summary>
		public Dictionary<ushort, PublicVariableData> PublicVarList {
			// The setter swaps only the dictionary; the rows are not rebuilt, and the next
			// FillTable replaces it again.
			get { return publicVarList; }
			set { publicVarList = value; }
		}

		/// <summary>
		/// Init the resource dict based on language
		/// </summary>
		private void InitLang() {
			Util.LogIt(Util.LogLevel.DEBUG, "VarListStepControl.InitLang");
			ltTable.NoItemsText = T.Get("%LOGEDITOR.NOITEMS%", "No item to show");
		}
		
		private void ltTable_MouseDown(object sender, MouseEventArgs e) {
			if (e.Button == MouseButtons.Right) {
				// The menu is built on the first right-click and reused after that.
				if (this.ContextMenu == null) {
					ContextMenu = new ContextMenu();
					ContextMenu.MenuItems.Add(new MenuItem(
													T.Get("%PLUGIN.EXPORTPVTTXT%","Export Public Variables Table to TXT"),
													new System.EventHandler(onClick)));
				}
				// Opens at the mouse position, in this control's coordinates.
				this.ContextMenu.Show(this, e.Location);
			}
		}

		void onClick(object sender, EventArgs e) {
			exportPVTList();
		}

		/// <summary>
		/// Export file Public Variables Table to Text format
		/// </summary>
		private void exportPVTList() {
			// Example default name: an application name of "Plant.abc" becomes "Plant".
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			// default extension for standard project file
			saveFileDialog.DefaultExt = ".txt";
			// default file name
			int dotIndex = sApplicationName.LastIndexOf('.');
			saveFileDialog.FileName = (dotIndex >= 0) ? sApplicationName.Remove(dotIndex) : sApplicationName;
			saveFileDialog.Filter = "Public Variables Table TXT (*.txt)|*.txt";
			saveFileDialog.Title = T.Get("%PLUGIN.SAVEPVTTXT%", "Save TXT file (Public Variables Table)");
			if (saveFileDialog.ShowDialog() == DialogResult.OK) {
					TextWriter tw = null;
					try {
						// Any SystemException from here on, such as an IOException or an
						// UnauthorizedAccessException, is shown as a warning instead of being
						// thrown.
						tw = new StreamWriter(saveFileDialog.FileName);
						// Writes the header line into file
						StringBuilder riga = new StringBuilder();
						// The header row names the four tab-separated fields that each data row
						// writes in the same order.
						riga.Append("NAME"); 	riga.Append("\t");
						riga.Append("TYPE"); 	riga.Append("\t");
						riga.Append("INDEX");	riga.Append("\t");
						riga.Append("SELECTED");
						tw.WriteLine(riga);
						// Writes every variable, selected or not, in the dictionary's enumeration
						// order.
						foreach(PublicVariableData publicVar in this.publicVarList.Values)
						{
							// Writes the data line into file
							riga = new StringBuilder();
							riga.Append(publicVar.VARPUB_STRINGA);
							riga.Append("\t");
							// Example: CODICE 0x4005 shifted right by 13 gives 2, written as
							// INTEGER (SIGNED); any top-bit value that is not in the enum is
							// written as Unknown.
							switch ((publicVar.CODICE >> 13))
							{
								case (int)PublicVarType.SIGNED_ANALOG:
									riga.Append("ANALOG (SIGNED)"); break;
								case (int)PublicVarType.DIGITAL:
									riga.Append("DIGITAL"); break;
								case (int)PublicVarType.SIGNED_INTEGER:
									riga.Append("INTEGER (SIGNED)"); break;
								case (int)PublicVarType.UNSIGNED_ANALOG:
									riga.Append("ANALOG (UNSIGNED)"); break;
								case (int)PublicVarType.UNSIGNED_INTEGER:
									riga.Append("INTEGER (UNSIGNED)"); break;
								default:
									riga.Append("Unknown"); break;
							}
							riga.Append("\t");
							// The low 13 bits give the index, 0 to 8191; for 0x4005 this is 5.
							riga.Append(publicVar.CODICE & 0x1FFF);
							riga.Append("\t");
							// A bool is written as True or False.
							riga.Append(publicVar.SELECTED);
							tw.WriteLine(riga);
						}
						tw.Close();
					} catch (SystemException) {
						// The message names the file that could not be written.
						MessageBox.Show(T.Get("%PLUGIN.EXPORTPVTTXT_ERROR%", "Public Variables Table export failed on file ") + saveFileDialog.FileName, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					} finally {
						// After a failed write the closing flush can fail again; the warning is already shown.
						try { if (tw != null) tw.Close(); } catch (SystemException) { }
					}
			}
		}
	}
}
