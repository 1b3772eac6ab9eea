/*
 * Implements a two-list file picker: the left list is bound to table ds1 and the right list to
 * table ds, and each row holds a short display name (MyColumn) and a full path (MyColumn2). Host
 * code fills either side through the public add, remove and reset methods. The >> button, a
 * double-click, the << button and the all-files checkbox move rows into or out of ds. Each move
 * raises FileAdded, FileRemoved or CheckboxChecked, and the host can then read fileAddedName or
 * fileRemovedName.
 */
using System;
using System.Drawing;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.MessageHandlingUnicode;
using System.Data;
using SmartKey_UI.UserControls;

namespace SmartKey_UI.UserControls
{
	/// <summary>
	/// Event data for listBox1Selected, carrying the left list's selected value, which is the full
	/// path from MyColumn2.
	/// </summary>
	public class ListBox1SelectedEventArgs : EventArgs
	{
		private string fileName;

		public ListBox1SelectedEventArgs(string fileName)
		{
			this.fileName = fileName;
		}

		public string FileName
		{
			get { return this.fileName; }
		}
	}

	/// <summary>
	/// Summary description for ListSelect.
	/// </summary>
    public class ListSelect : System.Windows.Forms.UserControl
    {
        #region Private Variables

        private System.Windows.Forms.ListBox listBox1;
        private System.Windows.Forms.ListBox listBox2;
        private System.Windows.Forms.Button btnSelect;
        private System.Windows.Forms.Label lblFileList;
        private System.Windows.Forms.Label lblFileSelected;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Set to true by the &gt;&gt; and &lt;&lt; button handlers and by nothing else here; the
        /// host reads and resets it through isChanged.
        /// </summary>
        private bool changed = false;
        /// <summary>
        /// Set from the right list's row count by the &gt;&gt; button and set again by the &lt;&lt; button once the right list
        /// has no items; a double-click add leaves it untouched.
        /// </summary>
        private bool rightpanelempty = true;
        /// <summary>
        /// Backs the right-hand list (listBox2); table 0 is the one created in the constructor.
        /// </summary>
        private System.Data.DataSet ds;
        //the file name with extention
        private string fileName;
        private System.Windows.Forms.Button btnUnSelect;
        //the file name with extention and the directory name.
        private string pathFileName;
        private System.Windows.Forms.CheckBox cbxAllFiles;
        //the file that is removed from the list box
        private string fileToDelete;
        /// <summary>
        /// Backs the left-hand list (listBox1), with the same two columns as ds.
        /// </summary>
        private System.Data.DataSet ds1;
        /// <summary>
        /// Must be set through setLanguage before a duplicate add, because addToListFile reads its
        /// message text.
        /// </summary>
        public MessageHandler mHandler;

        #endregion

        #region Public Non-Properties

        /// <summary>
        /// Replaces mHandler with a new handler built from the given string; only the
        /// duplicate-file warning uses it.
        /// </summary>
        public void setLanguage(string infoMessage)
        {
            mHandler = new MessageHandler(infoMessage);
        }

        /// <summary>
        /// Turns every interactive child on or off together; the labels are left as they are.
        /// </summary>
        public void EnableListSelect(bool enabled)
        {
            this.listBox1.Enabled = enabled;
            this.listBox2.Enabled = enabled;
            this.btnSelect.Enabled = enabled;
            this.btnUnSelect.Enabled = enabled;
            this.cbxAllFiles.Enabled = enabled;
        } // EnableListSelect()

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a managed dispose releases the designer container, which owns toolTip1.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        private void addToListFile()
        {
            try
            {
                bool alreadySelected = false;

                // The part after the last separator becomes the display name, so "dir/b.csv"
                // gives "b.csv"; with no separator LastIndexOf returns -1 and the whole value is
                // kept.
                fileName = listBox1.SelectedValue.ToString().Substring(listBox1.SelectedValue.ToString().LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);

                // With no FileAdded handler attached, nothing is ever added, so a host must
                // subscribe for >> or double-click to work.
                if (FileAdded != null)
                {
                    // Stored before the duplicate check, so fileAddedName also reports a path that
                    // was rejected as a duplicate.
                    pathFileName = listBox1.SelectedValue.ToString();

                    // Compares full paths, so two files with the same name in different folders
                    // both count as new.
                    for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                    {
                        if (pathFileName == ds.Tables[0].Rows[i]["MyColumn2"].ToString())
                        {
                            alreadySelected = true;
                            mHandler.RaiseMessage("FileAlreadySelected");

                            MessageBox.Show(mHandler.MessageDescription);
                        }
                    }

                    if (alreadySelected == false)
                    {
                        // Appends a blank row and then fills the last row; this relies on the new
                        // row being at index Count - 1.
                        ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                        ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn"] = fileName;
                        ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn2"] = pathFileName;
                        FileAdded(this, EventArgs.Empty);
                    }
                }
            }
            catch (System.Exception e)
            {
            }
        } // addToListFile()

        private void removeFromListFile()
        {
            // Reset first so fileRemovedName is empty when nothing was selected and no removal
            // happens.
            fileToDelete = "";

            try
            {
                fileToDelete = listBox2.SelectedValue.ToString();
            }
            catch (System.Exception e)
            {
            }
            if (fileToDelete != "")
            {
                int i = 0;
                // Linear search by full path; the loop leaves i at the matching row.
                for (i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    if (ds.Tables[0].Rows[i]["MyColumn2"].ToString() == fileToDelete)
                    {
                        break;
                    }
                }
                ds.Tables[0].Rows.Remove(ds.Tables[0].Rows[i]);

                // Unchecking here fires cbxAllFiles_CheckedChanged, which clears ds (already
                // empty) and raises CheckboxChecked.
                if (ds.Tables[0].Rows.Count == 0)
                    cbxAllFiles.Checked = false;

                if (FileRemoved != null)
                    FileRemoved(this, EventArgs.Empty);
            }
        } // removeFromListFile()

        /// <summary>
        /// Removes from the left list each non-empty path in the array, matching on MyColumn2;
        /// every such path is expected to be present.
        /// </summary>
        public void listBox1Remove(string[] fileName)
        {
            for (int i = 0; i < fileName.Length; i++)
            {
                if (fileName[i] != "")
                {
                    int j = 0;
                    for (j = 0; j < ds1.Tables[0].Rows.Count; j++)
                    {
                        if (ds1.Tables[0].Rows[j]["MyColumn2"].ToString() == fileName[i])
                        {
                            break;
                        }
                    }
                    ds1.Tables[0].Rows.Remove(ds1.Tables[0].Rows[j]);
                }
            }
        } // listBox1Remove()

        /// <summary>
        /// Same as the array overload, except that a path with no match leaves j equal to Count,
        /// and the exception thrown by the indexer is caught so that path is skipped.
        /// </summary>
        public void listBox1Remove(ArrayList fileName)
        {
            for (int i = 0; i < fileName.Count; i++)
            {
                if (fileName[i].ToString() != "")
                {
                    int j = 0;
                    for (j = 0; j < ds1.Tables[0].Rows.Count; j++)
                    {
                        if (ds1.Tables[0].Rows[j]["MyColumn2"].ToString() == fileName[i].ToString())
                        {
                            break;
                        }
                    }

                    try
                    {
                        ds1.Tables[0].Rows.Remove(ds1.Tables[0].Rows[j]);
                    }
                    catch (System.IndexOutOfRangeException e)
                    {
                    }
                }
            }
        } // listBox1Remove()

        /// <summary>
        /// Appends to the left list without checking for duplicates; "dir/b.csv" is shown as
        /// "b.csv" with the full path as its value.
        /// </summary>
        public void listBox1_Add(string[] fileName)
        {
            for (int i = 0; i < fileName.Length; i++)
            {
                ds1.Tables[0].Rows.Add(ds1.Tables[0].NewRow());
                ds1.Tables[0].Rows[ds1.Tables[0].Rows.Count - 1]["MyColumn"] = fileName[i].Substring(fileName[i].LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                ds1.Tables[0].Rows[ds1.Tables[0].Rows.Count - 1]["MyColumn2"] = fileName[i];
            }
        } // listBox1_Add()

        /// <summary>
        /// Fills the right list directly, bypassing FileAdded and the duplicate check.
        /// </summary>
        public void listBox2_Add(string[] fileName)
        {
            for (int i = 0; i < fileName.Length; i++)
            {
                ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn"] = fileName[i].Substring(fileName[i].LastIndexOf(System.IO.Path.DirectorySeparatorChar) + 1);
                ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn2"] = fileName[i];
            }
        } // listBox2_Add()

        /// <summary>
        /// Clears only the rows, keeping the columns and the list binding intact.
        /// </summary>
        public void listBox1_Reset()
        {
            ds1.Tables[0].Rows.Clear();
        } // listBox1_Reset()

        public void listBox2_Reset()
        {
            ds.Tables[0].Rows.Clear();
        } // listBox2_Reset()

        #endregion

        #region Public Properties

        public string lblFileListText
        {
            get { return this.lblFileList.Text; }
            set { this.lblFileList.Text = value; }
        }

        public string lblFileSelectedText
        {
            get { return this.lblFileSelected.Text; }
            set { this.lblFileSelected.Text = value; }
        }

        public string cbxAllFilesText
        {
            get { return this.cbxAllFiles.Text; }
            set { this.cbxAllFiles.Text = value; }
        }

        /// <summary>
        /// Full path of the last file offered by addToListFile; read it inside a FileAdded handler.
        /// </summary>
        public string fileAddedName
        {
            get { return this.pathFileName; }
            set { this.pathFileName = value; }
        }

        /// <summary>
        /// Full path of the last file removed from the right list, or empty when nothing was
        /// selected.
        /// </summary>
        public string fileRemovedName
        {
            get { return this.fileToDelete; }
            set { this.fileToDelete = value; }
        }

        public bool cbxAllFilesChecked
        {
            get { return this.cbxAllFiles.Checked; }
            set { this.cbxAllFiles.Checked = value; }
        }

        /// <summary>
        /// Returns column 0, MyColumn, so the host gets short file names without directories, in
        /// right-list row order.
        /// </summary>
        public string[] FileSelected
        {
            get
            {
                string[] fileNames = new string[ds.Tables[0].Rows.Count];
                //iterate to get the selected file names.
                for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
                {
                    fileNames[i] = ds.Tables[0].Rows[i][0].ToString();
                }
                return fileNames;
            }
        }

        public bool isChanged
        {
            get { return this.changed; }
            set { this.changed = value; }
        }

        public bool isEmpty
        {
            get { return rightpanelempty; }
            set { this.rightpanelempty = value; }
        }

        public bool cbxAllFilesVisible
        {
            get { return this.cbxAllFiles.Visible; }
            set { this.cbxAllFiles.Visible = value; }
        }

        public int listBox1Height
        {
            get { return this.listBox1.Height; }
            set { this.listBox1.Height = value; }
        }

        public int listBox2Height
        {
            get { return this.listBox2.Height; }
            set { this.listBox2.Height = value; }
        }

        /// <summary>
        /// Reads and moves the checkbox's Top position, despite the property name.
        /// </summary>
        public int checkBoxHeight
        {
            get { return this.cbxAllFiles.Top; }
            set { this.cbxAllFiles.Top = value; }
        }

        #endregion

        public ListSelect()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // Transparent BackColor is only accepted once this style is enabled, so the order of
            // these two lines matters.
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            BackColor = System.Drawing.Color.Transparent;

            ds = new DataSet("MyDataSet");
            ds.Tables.Add("MyDataTable");
            ds.Tables["MyDataTable"].Columns.Add("MyColumn");
            ds.Tables["MyDataTable"].Columns.Add("MyColumn2");
            // The list shows MyColumn, and SelectedValue returns MyColumn2, the full path, which
            // every add and remove relies on.
            listBox2.DataSource = ds.Tables["MyDataTable"];
            listBox2.DisplayMember = "MyColumn";
            listBox2.ValueMember = "MyColumn2";

            ds1 = new DataSet("MyDataSet1");
            ds1.Tables.Add("MyDataTable1");
            ds1.Tables["MyDataTable1"].Columns.Add("MyColumn");
            ds1.Tables["MyDataTable1"].Columns.Add("MyColumn2");
            listBox1.DataSource = ds1.Tables["MyDataTable1"];
            listBox1.DisplayMember = "MyColumn";
            listBox1.ValueMember = "MyColumn2";
            // Starts with no left selection so no file is picked before the user clicks.
            this.listBox1.SelectedIndex = -1;
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.listBox1 = new System.Windows.Forms.ListBox();
            this.lblFileList = new System.Windows.Forms.Label();
            this.btnSelect = new System.Windows.Forms.Button();
            this.listBox2 = new System.Windows.Forms.ListBox();
            this.lblFileSelected = new System.Windows.Forms.Label();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.btnUnSelect = new System.Windows.Forms.Button();
            this.cbxAllFiles = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // listBox1
            // 
            this.listBox1.HorizontalScrollbar = true;
            this.listBox1.Location = new System.Drawing.Point(8, 48);
            this.listBox1.Name = "listBox1";
            this.listBox1.Size = new System.Drawing.Size(296, 173);
            this.listBox1.TabIndex = 0;
            this.listBox1.SelectedIndexChanged += new System.EventHandler(this.listBox1_SelectedIndexChanged);
            this.listBox1.DoubleClick += new System.EventHandler(this.listBox1_DoubleClick);
            // 
            // lblFileList
            // 
            this.lblFileList.Location = new System.Drawing.Point(8, 24);
            this.lblFileList.Name = "lblFileList";
            this.lblFileList.Size = new System.Drawing.Size(208, 23);
            this.lblFileList.TabIndex = 1;
            this.lblFileList.Text = "Files List";
            // 
            // btnSelect
            // 
            this.btnSelect.Location = new System.Drawing.Point(336, 56);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.Size = new System.Drawing.Size(32, 24);
            this.btnSelect.TabIndex = 2;
            this.btnSelect.Text = ">>";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // listBox2
            // 
            this.listBox2.HorizontalScrollbar = true;
            this.listBox2.Location = new System.Drawing.Point(392, 48);
            this.listBox2.Name = "listBox2";
            this.listBox2.Size = new System.Drawing.Size(240, 173);
            this.listBox2.TabIndex = 3;
            this.listBox2.SelectedIndexChanged += new System.EventHandler(this.listBox2_SelectedIndexChanged);
            // 
            // lblFileSelected
            // 
            this.lblFileSelected.Location = new System.Drawing.Point(392, 24);
            this.lblFileSelected.Name = "lblFileSelected";
            this.lblFileSelected.Size = new System.Drawing.Size(200, 23);
            this.lblFileSelected.TabIndex = 4;
            this.lblFileSelected.Text = "Files Selected";
            // 
            // btnUnSelect
            // 
            this.btnUnSelect.Location = new System.Drawing.Point(336, 104);
            this.btnUnSelect.Name = "btnUnSelect";
            this.btnUnSelect.Size = new System.Drawing.Size(32, 23);
            this.btnUnSelect.TabIndex = 5;
            this.btnUnSelect.Text = "<<";
            this.btnUnSelect.Click += new System.EventHandler(this.btnUnSelect_Click);
            // 
            // cbxAllFiles
            // 
            this.cbxAllFiles.Location = new System.Drawing.Point(16, 232);
            this.cbxAllFiles.Name = "cbxAllFiles";
            this.cbxAllFiles.Size = new System.Drawing.Size(104, 24);
            this.cbxAllFiles.TabIndex = 6;
            this.cbxAllFiles.Text = "All Files";
            this.cbxAllFiles.CheckedChanged += new System.EventHandler(this.cbxAllFiles_CheckedChanged);
            // 
            // ListSelect
            // 
            this.Controls.Add(this.cbxAllFiles);
            this.Controls.Add(this.btnUnSelect);
            this.Controls.Add(this.lblFileSelected);
            this.Controls.Add(this.listBox2);
            this.Controls.Add(this.btnSelect);
            this.Controls.Add(this.lblFileList);
            this.Controls.Add(this.listBox1);
            this.Name = "ListSelect";
            this.Size = new System.Drawing.Size(680, 264);
            this.ResumeLayout(false);

        }
        #endregion

        #region Events

        public event System.EventHandler FileAdded;
        private void listBox1_DoubleClick(object sender, System.EventArgs e)
        {
            addToListFile();
            // Clears the right selection after an add; unlike the button, it does not update
            // changed or rightpanelempty.
            this.listBox2.SelectedIndex = -1;
        }

        /// <summary>
        /// Lets the host run the &gt;&gt; button logic; the null sender and arguments are never
        /// read by the handler.
        /// </summary>
        public void btnSelect_Click_external()
        {
            btnSelect_Click(null, null);
        }

        private void btnSelect_Click(object sender, System.EventArgs e)
        {
            addToListFile();
            this.listBox2.SelectedIndex = -1;
            changed = true;
            rightpanelempty = ds.Tables[0].Rows.Count == 0;
        }

        public event ListBox1SelectedEventHandler listBox1Selected;

        private void listBox1_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Assumes the list index equals the row index in ds1; an index of -1 during resets
                // throws and is ignored below.
                toolTip1.SetToolTip(this.listBox1, ds1.Tables[0].Rows[listBox1.SelectedIndex]["MyColumn2"].ToString());

                if (this.listBox1Selected != null)
                {
                    // Hosts receive the full path here.
                    this.listBox1Selected(this, new ListBox1SelectedEventArgs(this.listBox1.SelectedValue.ToString()));
                }
            }
            catch (System.Exception f)
            {
            }
        }

        private void listBox2_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            try
            {
                // Shows the full path as the tooltip while the list itself shows only the name.
                toolTip1.SetToolTip(this.listBox2, ds.Tables[0].Rows[listBox2.SelectedIndex]["MyColumn2"].ToString());
            }
            catch (System.Exception g)
            {
            }
        }

        public event System.EventHandler FileRemoved;

        private void btnUnSelect_Click(object sender, System.EventArgs e)
        {
            removeFromListFile();
            changed = true;
            try
            {
                // Moves the selection to the first remaining item; on an empty list this throws
                // and the catch clears the selection instead.
                this.listBox2.SelectedIndex = 0;
            }
            catch (System.ArgumentOutOfRangeException f)
            {
                this.listBox2.SelectedIndex = -1;
            }
            // Uses the list's item count, which follows the bound table after the removal.
            if (this.listBox2.Items.Count == 0) rightpanelempty = true;
        }

        #region Checkbox Events

        public event System.EventHandler CheckboxChecked;

        private void cbxAllFiles_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbxAllFiles.Checked)
            {
                // Copies every left-list row onto the end of the right list, after any rows
                // already there, without a duplicate check.
                for (int i = 0; i < this.listBox1.Items.Count; i++)
                {
                    ds.Tables[0].Rows.Add(ds.Tables[0].NewRow());
                    ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn"] = ds1.Tables[0].Rows[i]["MyColumn"];
                    ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["MyColumn2"] = ds1.Tables[0].Rows[i]["MyColumn2"];
                }
            }
            else
                this.ds.Clear();

            // Raise the checkbox checked event.
            if (CheckboxChecked != null)
            {
                // Raised for both checking and unchecking, whether the user or the code changed
                // the box.
                CheckboxChecked(this, EventArgs.Empty);
            }

        }
        #endregion Checkbox Events

        #endregion
                
    }
}
