/*
 * Lists the plug-ins and business engines passed in, one tab and one detail list each, with
 * columns for name, logical type and status. A row carries the status "Initialized" only when its
 * manifest reports initialization; other rows are drawn in gray text. The constructor builds the
 * designer layout, applies the given visual style and fills both lists once, and the dictionary's
 * captions replace the designer's text at Load. Right-clicking a plug-in row selects it and
 * reveals the re-initialize menu item, whose click disposes and then initializes that plug-in
 * through the plug-in manager. Escape closes the window.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using OTForms;
using Plugin;
using ObjectStore;
using System.Diagnostics;
using Crownwood.DotNetMagic.Common;

namespace Starter.UI
{
    #region ManifestFile
    public class ManifestFileWindow : OTForm
    {
        /// <summary>
        /// Read only by the re-initialize click, to look plug-ins up by their manifest name.
        /// </summary>
        private IPluginManager mPluginManager = null;
        /// <summary>
        /// May be null; then every caption keeps the designer's text.
        /// </summary>
        private ObjectStore.dictionary.LocalizedDictionary DicLoc = null;

        #region Windows Form Designer generated code
        private ImageList _smallImageList;
        private TabControl myTabcontrol;
        private TabPage tabPage3;
        private ListView _listViewPL;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private TabPage tabPage1;
        private ListView _listViewBE;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private MenuStrip menuPL;
        private ToolStripMenuItem reInizializeToolStripMenuItem;
        private IContainer components;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The re-initialize item starts hidden and is revealed by a right-click on a plug-in row.
        /// KeyPreview lets the form's KeyDown see Escape even while a list has focus.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            _smallImageList = new ImageList(components);
            myTabcontrol = new TabControl();
            tabPage3 = new TabPage();
            _listViewPL = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            menuPL = new MenuStrip();
            reInizializeToolStripMenuItem = new ToolStripMenuItem();
            tabPage1 = new TabPage();
            _listViewBE = new ListView();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            myTabcontrol.SuspendLayout();
            tabPage3.SuspendLayout();
            menuPL.SuspendLayout();
            tabPage1.SuspendLayout();
            SuspendLayout();
            // 
            // _smallImageList
            // 
            _smallImageList.ColorDepth = ColorDepth.Depth32Bit;
            _smallImageList.ImageSize = new Size(16, 16);
            _smallImageList.TransparentColor = Color.Transparent;
            // 
            // myTabcontrol
            // 
            myTabcontrol.Controls.Add(tabPage3);
            myTabcontrol.Controls.Add(tabPage1);
            myTabcontrol.Dock = DockStyle.Fill;
            myTabcontrol.Location = new Point(0, 0);
            myTabcontrol.Name = "myTabcontrol";
            myTabcontrol.SelectedIndex = 0;
            myTabcontrol.Size = new Size(592, 366);
            myTabcontrol.TabIndex = 2;
            // 
            // tabPage3
            // 
            tabPage3.Controls.Add(_listViewPL);
            tabPage3.Controls.Add(menuPL);
            tabPage3.Location = new Point(4, 22);
            tabPage3.Name = "tabPage3";
            tabPage3.Size = new Size(584, 340);
            tabPage3.TabIndex = 0;
            tabPage3.Text = "Plugin";
            // 
            // _listViewPL
            // 
            _listViewPL.Columns.AddRange(new ColumnHeader[] { columnHeader1, columnHeader2, columnHeader3 });
            _listViewPL.Dock = DockStyle.Fill;
            _listViewPL.FullRowSelect = true;
            _listViewPL.Location = new Point(0, 24);
            _listViewPL.Name = "_listViewPL";
            _listViewPL.Size = new Size(584, 316);
            _listViewPL.SmallImageList = _smallImageList;
            _listViewPL.TabIndex = 1;
            _listViewPL.UseCompatibleStateImageBehavior = false;
            _listViewPL.View = View.Details;
            _listViewPL.MouseUp += new MouseEventHandler(_listViewPL_MouseUp);
            // 
            // columnHeader1
            // 
            columnHeader1.Text = "Name";
            columnHeader1.Width = 253;
            // 
            // columnHeader2
            // 
            columnHeader2.Text = "Type";
            columnHeader2.Width = 80;
            // 
            // columnHeader3
            // 
            columnHeader3.Text = "Status";
            // 
            // menuPL
            // 
            menuPL.Items.AddRange(new ToolStripItem[] { reInizializeToolStripMenuItem });
            menuPL.Location = new Point(0, 0);
            menuPL.Name = "menuPL";
            menuPL.Size = new Size(584, 24);
            menuPL.TabIndex = 2;
            menuPL.Text = "menuStrip1";
            // 
            // reInizializeToolStripMenuItem
            // 
            reInizializeToolStripMenuItem.Name = "reInizializeToolStripMenuItem";
            reInizializeToolStripMenuItem.Size = new Size(75, 20);
            reInizializeToolStripMenuItem.Text = "Re Inizialize";
            reInizializeToolStripMenuItem.Visible = false;
            reInizializeToolStripMenuItem.Click += new EventHandler(reInizializeToolStripMenuItem_Click);
            // 
            // tabPage1
            // 
            tabPage1.Controls.Add(_listViewBE);
            tabPage1.Location = new Point(4, 22);
            tabPage1.Name = "tabPage1";
            tabPage1.Size = new Size(584, 340);
            tabPage1.TabIndex = 1;
            tabPage1.Text = "Business Engine";
            // 
            // _listViewBE
            // 
            _listViewBE.Columns.AddRange(new ColumnHeader[] { columnHeader4, columnHeader5, columnHeader6 });
            _listViewBE.Dock = DockStyle.Fill;
            _listViewBE.FullRowSelect = true;
            _listViewBE.Location = new Point(0, 0);
            _listViewBE.Name = "_listViewBE";
            _listViewBE.Size = new Size(584, 340);
            _listViewBE.SmallImageList = _smallImageList;
            _listViewBE.TabIndex = 2;
            _listViewBE.UseCompatibleStateImageBehavior = false;
            _listViewBE.View = View.Details;
            // 
            // columnHeader4
            // 
            columnHeader4.Text = "Name";
            columnHeader4.Width = 253;
            // 
            // columnHeader5
            // 
            columnHeader5.Text = "Type";
            columnHeader5.Width = 80;
            // 
            // columnHeader6
            // 
            columnHeader6.Text = "Status";
            // 
            // ManifestFileWindow
            // 
            AutoScaleBaseSize = new Size(5, 13);
            BackColor = SystemColors.Control;
            ClientSize = new Size(592, 366);
            Controls.Add(myTabcontrol);
            KeyPreview = true;
            MainMenuStrip = menuPL;
            Name = "ManifestFileWindow";
            Style = VisualStyle.IDE2005;
            Text = "List ";
            Load += new EventHandler(ManifestFileWindow_Load);
            KeyDown += new KeyEventHandler(ManifestFileWindow_KeyDown);
            myTabcontrol.ResumeLayout(false);
            tabPage3.ResumeLayout(false);
            tabPage3.PerformLayout();
            menuPL.ResumeLayout(false);
            menuPL.PerformLayout();
            tabPage1.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion
    
        /// <summary>
        /// InitializeComponent must run first, because the lists that DisplayManifestFile fills are
        /// created there. The given style then replaces the designer's IDE2005.
        /// </summary>
        public ManifestFileWindow(PluginTypes.AvailablePlugins aPlug,PluginTypes.AvailableBusinessEngines aBE,IPluginManager pPluginManager, Crownwood.DotNetMagic.Common.VisualStyle vs, ObjectStore.dictionary.LocalizedDictionary dictionaryLoc)
        {
            InitializeComponent();
            DicLoc = dictionaryLoc;
            Style = vs;
            mPluginManager = pPluginManager;
            DisplayManifestFile(aPlug,aBE);
        }

        #region Traslation
        /// <summary>
        /// Uses the same three column keys for both tabs' headers.
        /// </summary>
        private void Traslation()
        {
            Text = TranslateControlText("MANIFEST_FILE.MANIFEST_CAPTION") ?? Text;
            tabPage3.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_TAB_PLUGIN") ?? tabPage3.Text;
            tabPage1.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_TAB_BENGINE") ?? tabPage1.Text;
            columnHeader1.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_COL_NAME") ?? columnHeader1.Text;
            columnHeader2.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_COL_TYPE") ?? columnHeader2.Text;
            columnHeader3.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_COL_STATUS") ?? columnHeader3.Text;
            columnHeader4.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_COL_NAME") ?? columnHeader4.Text;
            columnHeader5.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_COL_TYPE") ?? columnHeader5.Text;
            columnHeader6.Text = TranslateControlText("MANIFEST_FILE.MANIFEST_COL_STATUS") ?? columnHeader6.Text;
        }

        /// <summary>
        /// Returns null both when there is no dictionary and when the entry comes back null or
        /// empty, so each caller's ?? keeps the existing text.
        /// </summary>
        private string TranslateControlText(string itemlabel)
        {
            if (DicLoc != null)
            {
                string tmpres = DicLoc.GetCompleteItem(itemlabel);
                if (string.IsNullOrEmpty(tmpres)) return null;

                return tmpres;

            }
            return null;
        }
        #endregion

        /// <summary>
        /// Captions are translated at Load, so they are in place before the window first shows.
        /// </summary>
        private void ManifestFileWindow_Load(object sender, EventArgs e)
        {
            Traslation();
        }

        private void ManifestFileWindow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #region DisplayManifestFile
        /// <summary>
        /// Runs once, from the constructor, so the status column shows the state at the moment the
        /// window opened. Both lists follow the same steps: clear, sort ascending by item text (the
        /// manifest name), then add one row per entry.
        /// </summary>
        private void DisplayManifestFile(PluginTypes.AvailablePlugins colPlugin,PluginTypes.AvailableBusinessEngines colBE)
        {
            try
            {
                // BEGIN PLUGIN DISPLAY

                #region DisplayListViewPL

                _listViewPL.BeginUpdate();
                _listViewPL.Items.Clear();
                _listViewPL.Sorting = SortOrder.Ascending;

                ListViewItem tmpItem;

                foreach (PluginTypes.AvailablePlugin check in colPlugin.Values)
                {
                    tmpItem = new ListViewItem(check.InternalManifestFile.Name);

                    tmpItem.SubItems.Add(check.InternalManifestFile.LogicalType.ToString());

                    string status = check.InternalManifestFile.HasBeenMadeInitialization ? "Initialized" : null;
                    tmpItem.SubItems.Add(status);

                    // The entry is kept on the row so the right-click handler can get it back.
                    tmpItem.Tag = check;

                    if (!(check.InternalManifestFile.HasBeenMadeInitialization))
                    {
                        tmpItem.ForeColor = SystemColors.GrayText;
                    }

                    _listViewPL.Items.Add(tmpItem);
                }
                _listViewPL.EndUpdate();

                #endregion

                #region DisplayListViewBE

                _listViewBE.BeginUpdate();
                _listViewBE.Items.Clear();
                _listViewBE.Sorting = SortOrder.Ascending;

                // The business engines use the same columns, status rule and gray text as the
                // plug-ins.
                foreach (PluginTypes.AvailableBusinessEngine check in colBE.Values)
                {
                    tmpItem = new ListViewItem(check.InternalManifestFile.Name);

                    tmpItem.SubItems.Add(check.InternalManifestFile.LogicalType.ToString());

                    string status = check.InternalManifestFile.HasBeenMadeInitialization ? "Initialized" : null;
                    tmpItem.SubItems.Add(status);

                    tmpItem.Tag = check;

                    if (!(check.InternalManifestFile.HasBeenMadeInitialization))
                    {
                        tmpItem.ForeColor = SystemColors.GrayText;
                    }

                    _listViewBE.Items.Add(tmpItem);
                }
                _listViewBE.EndUpdate();
                #endregion

            }
            catch (Exception ex)
            {
                // Any exception is written to the trace listeners and not rethrown, so the window
                // still opens with whatever rows were added before the failure.
                Trace.WriteLine(ex);
            }
    
        }

        private void SelectFirstItem()
        {
            if (_listViewPL.Items != null && _listViewPL.Items.Count > 0)
            {
                _listViewPL.Items[0].Selected = true;
            }
        }

        #endregion 

        #region Menù

        /// <summary>
        /// Only a right-click over a row whose Tag is a plug-in changes anything; a click on empty
        /// space or with another button does nothing.
        /// </summary>
        private void _listViewPL_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // Get the item under the mouse
                ListViewItem currentItem = _listViewPL.GetItemAt(e.X, e.Y);

                if (currentItem != null)
                {
                    PluginTypes.AvailablePlugin tmpPlugin = (currentItem.Tag as PluginTypes.AvailablePlugin);
                    if (tmpPlugin != null)
                    {
                        // Selecting the row is what tells the menu handler which plug-in to act
                        // on.
                        currentItem.Selected = true;
                        reInizializeToolStripMenuItem.Visible = true;
                        menuPL.Show();
                    }
                }
            }
        }

        /// <summary>
        /// Acts on the first selected row, which the right-click selected.
        /// </summary>
        private void reInizializeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (_listViewPL.Items[_listViewPL.SelectedIndices[0]] != null)
            {
                PluginTypes.AvailablePlugin tmpPlugin = (_listViewPL.Items[_listViewPL.SelectedIndices[0]].Tag as PluginTypes.AvailablePlugin);
                // Looks the plug-in up by name twice, calling Dispose on the first result and
                // Initialize on the second.
                if (tmpPlugin != null)
                {
                    // DISPOSE PLUGIN AND INIZIALIZE
                    mPluginManager.GetPlugin(tmpPlugin.InternalManifestFile.Name).Dispose();
                    mPluginManager.GetPlugin(tmpPlugin.InternalManifestFile.Name).Initialize();
                }
            }
        }

        #endregion
    }
    #endregion
}
