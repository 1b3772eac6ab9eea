/*
 * Hosts a filter bar, a watched-variable table and a bottom toolbar of watch-group buttons, and
 * keeps the table's content in line with the group chosen on that toolbar. The host must set
 * Plugin and VarManager, then call InitUserControls and InitWatchGroups, because every handler
 * reaches the watch and the filter through plugin.VarManager. Clicking a group button writes its
 * name, or an empty string for All, into CurrentFilter.WatchGroup and refills the table. The
 * toolbar's context menu renames or removes groups and then rebuilds the toolbar. Value writes,
 * live updates and service-based feature switches are passed through to the inner list control.
 */
using System;
using System.Windows.Forms;
using CommissioningCommon;
using LogicPCO;

namespace CommissioningPCO.Watch
{
	public class WatchTable : UserControl
	{
		public delegate void OnSelectedVariableDelegate(VariableData var);

		public event OnSelectedVariableDelegate OnSelectedVariable;

		/// <summary>
		/// Holds the text of the last right-clicked group button, or an empty string when that
		/// button was All.
		/// </summary>
		private string currentClickedGroupTab = "";

		private OLPlugin plugin = null;
		private IVarManager varManager = null;
		/// <summary>
		/// Stays true until the first button click, so that first click always refills the table
		/// even if the filter already names that group.
		/// </summary>
		private bool first = true;

		public WatchTable()
		{
			InitializeComponent();
		}

		public VarListControl VarList
		{
			get
			{
				return usrVarList;
			}
		}

		public bool[] ColsHidden
		{
			get
			{
				return usrVarList.ColsHidden;
			}
			set
			{
				usrVarList.ColsHidden = value;
			}
		}

		public OLPlugin Plugin
		{
			get
			{
				return plugin;
			}
			set
			{
				plugin = value;
			}
		}

		public IVarManager VarManager
		{
			get
			{
				return varManager;
			}
			set
			{
				varManager = value;
			}
		}


		#region Private Methods

		/// <summary>
		/// Matches usrVarList.UpdateWatchedValues, so that call can be marshalled with
		/// Control.Invoke.
		/// </summary>
		private delegate void updatewatch(int timesample);

		private void usrVarFilter_OnChangedFilter()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.usrVarFilter_OnChangedFilter");
			usrVarList.FillTable();
		}

		private void usrVarList_OnSelectedVariable(VariableData var)
		{
			if (OnSelectedVariable != null)
			{
				OnSelectedVariable(var);
			}
		}

		private void button_MouseDown(object sender, MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
			{
				Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.button_MouseDown");
				ToolStripButton ctrl = (ToolStripButton)sender;
				// The All button carries an empty Tag and every group button carries its group
				// name, so the Tag tells the two kinds apart.
				if (ctrl.Tag.ToString() != "")
					currentClickedGroupTab = ctrl.Text;
				else
					currentClickedGroupTab = "";
			}
		}

		private void button_Click(object sender, EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.button_Click");
			ToolStripButton ctrl = (ToolStripButton)sender;
			
			// An empty Tag means All, which clears the group filter. Either branch refills only
			// when the filter really changes, or when this is the first click.
			if (ctrl.Tag.ToString() == "")
			{
				// Show all groups
				if (plugin.VarManager.CurrentFilter.WatchGroup != "" || first)
				{
					plugin.VarManager.CurrentFilter.WatchGroup = "";					
					usrVarList.FillTable();
				}
			}
			else
			{
				// Show only one group
				if (plugin.VarManager.CurrentFilter.WatchGroup != ctrl.Text || first)
				{
					plugin.VarManager.CurrentFilter.WatchGroup = ctrl.Text;
					usrVarList.FillTable();
				}
			}
			// Deselect the others
			foreach (ToolStripItem item in tsWatchGroup.Items)
			{
				// The toolbar also holds a ToolStripLabel, so only buttons get unchecked. Then the
				// clicked button is checked, which leaves exactly one checked.
				ToolStripButton btn = item as ToolStripButton;
				if (btn != null)
				{
					btn.Checked = false;
				}
			}
			ctrl.Checked = true;
			first = false;
		}

		/// <summary>
		/// For each variable of the removed group, it checks the groups returned by
		/// GetGroupList(group). If none of them lists the variable, watch logging for that variable
		/// is switched off. The group itself is removed last, so the membership checks still see it
		/// while they run.
		/// </summary>
		private void RemoveGroup(string group)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.RemoveGroup Group:{0}", group);
			bool ok = false;
			foreach (string var in plugin.VarManager.CurrentWatch.GetGroup(group).VarList)
			{
				ok = false;
				foreach (string name in plugin.VarManager.CurrentWatch.GetGroupList(group))
				{
					if (plugin.VarManager.CurrentWatch.GetGroup(name).VarList.Contains(var))
					{
						ok = true;
						break;
					}
				}

				// Se la variabile non è presente in nessun'altro gruppo
				// rimuoviamo il log su di essa
				if (!ok)
				{
					((VarManager)plugin.VarManager).SetWatchLog(var, false, false);
				}
			}

			plugin.VarManager.CurrentWatch.RemoveGroup(group);
		}

		private void RenameGroup(string group)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.RenameGroup Group:{0}", group);
			SimpleTextEditor ed = new SimpleTextEditor();
			ed.Text = T.Get("%WATCH.GROUP%", "Watch Group");
			ed.Question = T.Get("%WATCH.NAME%", "Name");
			ed.Value = group;
			ed.Location = Util.GetSafeWinLocation(ed, MousePosition);
			// The group is renamed only when the editor closes with OK. Cancelling leaves the
			// watch unchanged.
			ed.ShowDialog(this);	// Ok obligatorio per evitare posizionamenti errati
			if (ed.DialogResult == DialogResult.OK)
			{
				plugin.VarManager.CurrentWatch.RenameGroup(group, ed.Value);
			}
			ed.Dispose();
		}
		#endregion


		#region Public Methods

		/// <summary>
		/// Copies the host-supplied plugin and manager into the inner list and filter controls. It
		/// must run after Plugin and VarManager are set, or the inner controls get nulls.
		/// </summary>
		public void InitUserControls()
		{
			this.usrVarList.Plugin = this.plugin;
			this.usrVarList.VarManager = this.varManager;
			this.usrVarList.FillTable();

			this.usrVarFilter.Plugin = this.plugin;
			this.usrVarFilter.VarManager = this.varManager;
		}

		/// <summary>
		/// Rebuilds the toolbar from scratch: a label at index 0, the All button at index 1, then
		/// one button per group. Each group button is named after its group, so Items[name] can
		/// find it. Then it re-applies the current filter by clicking that group's button if the
		/// group still exists, or All otherwise. This also refreshes the table and the checked
		/// state.
		/// </summary>
		public void InitWatchGroups()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.InitWatchGroups");
			this.tsWatchGroup.Items.Clear();
			
			ToolStripLabel lbl = new ToolStripLabel(T.Get("%WATCH.GROUPS%", "Watch Groups :"));
			lbl.ForeColor = System.Drawing.Color.DarkBlue;
			this.tsWatchGroup.Items.Add(lbl);

			ToolStripButton btn = new ToolStripButton(T.Get("%WATCH.ALL%", "All"));
			btn.Tag = "";
			btn.Click += new EventHandler(button_Click);
			btn.MouseDown += new MouseEventHandler(button_MouseDown);
			this.tsWatchGroup.Items.Add(btn);

			// Reperisce la lista dei watch attivi
			System.Collections.Generic.List<string> watchGroups = null;
			watchGroups = plugin.VarManager.CurrentWatch.GetGroupList("");
			foreach (string group in watchGroups)
			{
				ToolStripButton tsbutton = new ToolStripButton(group);
				tsbutton.Name = group;
				tsbutton.Tag = group;
				tsbutton.Click += new EventHandler(button_Click);
				tsbutton.MouseDown += new MouseEventHandler(button_MouseDown);
				this.tsWatchGroup.Items.Add(tsbutton);
			}
				
			this.tsWatchGroup.ContextMenuStrip = SetupContextMenu(watchGroups);
			if (plugin.VarManager.CurrentWatch.GetGroupList("").Contains(plugin.VarManager.CurrentFilter.WatchGroup))
			{
				tsWatchGroup.Items[plugin.VarManager.CurrentFilter.WatchGroup].PerformClick();
			}
			else
			{
				if (tsWatchGroup.Items.Count > 0)
					tsWatchGroup.Items[1].PerformClick();
			}
		}

		public void WriteValuesAll(bool onlyModified)
		{
			usrVarList.WriteValuesAll(onlyModified);
		}

		public void FillTable()
		{
			usrVarList.FillTable();
		}

		/// <summary>
		/// Invoke runs the list update on the control's UI thread and blocks the caller until it
		/// finishes, so this may be called from a background thread.
		/// </summary>
		public void UpdateWatchedValues(int timeSample)
		{
			updatewatch dlg = new updatewatch(usrVarList.UpdateWatchedValues);
			Invoke(dlg, timeSample);
		}

		public void WriteValuesSelected()
		{
			usrVarList.WriteValuesSelected();
		}

		/// <summary>
		/// Each service flag switches a list feature off when it is false and on when it is true.
		/// The table is then refilled so the columns and editors reflect the new switches.
		/// </summary>
		public void DisableFunctionality(Services services)
		{
			if (!services.CommissioningVariableVirtualization)
			{
				usrVarList.DisableVirtualization = true;
			}
			else
			{
				usrVarList.DisableVirtualization = false;
			}
			if (!services.CommissioningVirtualizationLoadFile)
			{
				usrVarList.DisableStimulus = true;
			}
			else
			{
				usrVarList.DisableStimulus = false;
			}
			usrVarList.DisableWrite = !services.CommissioningVariableInterfaceSet;
			usrVarList.FillTable();
		}
		
		/// <summary>
		/// Builds Rename and Remove menus with one entry per current group. Each menu is disabled
		/// when there are no groups, so an empty watch shows both greyed out.
		/// </summary>
		private ContextMenuStrip SetupContextMenu(System.Collections.Generic.List<string> watchGroups)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.SetupContextMenu");
			ContextMenuStrip ctxmnu = new ContextMenuStrip();
			ToolStripMenuItem mnu = new ToolStripMenuItem(T.Get("%WATCH.RENAME%", "Rename"));
			ToolStripMenuItem mnu2 = new ToolStripMenuItem(T.Get("%WATCH.REMOVE%", "Remove"));

			foreach (string group in plugin.VarManager.CurrentWatch.GetGroupList(""))
			{
				ToolStripMenuItem itemAdd = new ToolStripMenuItem(group);
				itemAdd.Click += new EventHandler(itemRen_Click);
				mnu.DropDownItems.Add(itemAdd);

				ToolStripMenuItem itemDel = new ToolStripMenuItem(group);
				itemDel.Click += new EventHandler(itemDel_Click);
				mnu2.DropDownItems.Add(itemDel);
			}
			mnu.Enabled = (mnu.DropDownItems.Count > 0);
			mnu2.Enabled = (mnu2.DropDownItems.Count > 0);

			ctxmnu.Items.Add(mnu);
			ctxmnu.Items.Add(mnu2);
			return ctxmnu;
		}

		/// <summary>
		/// After a rename the toolbar is rebuilt so button names, Tags and menu entries carry the
		/// new group name.
		/// </summary>
		private void itemRen_Click(object sender, EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.itemRen_Click");
			ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
			RenameGroup(mnuItem.Text);
			InitWatchGroups();
		}

		private void itemDel_Click(object sender, EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "WatchDocument.itemDel_Click");
			ToolStripMenuItem mnuItem = (ToolStripMenuItem)sender;
			// Removal runs only on Yes. The toolbar is then rebuilt, so the filter falls back to
			// All when the removed group was selected.
			string msg = T.Get("%WATCH.REMOVEADVICE%", "Warning: all variables of {0} watch group will be removed and they will not be watched again except for variables belonging to other watch groups. Continue?", mnuItem.Text);
			if (MessageBox.Show(msg, T.Get("%WATCH.WARNING%", "Warning"), MessageBoxButtons.YesNo,
				MessageBoxIcon.Warning) == DialogResult.Yes)
			{
				RemoveGroup(mnuItem.Text);
				InitWatchGroups();
			}
		}
		#endregion


		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private VarListWatchControl usrVarList;
		private System.Windows.Forms.ToolStrip tsWatchGroup;
		private CommissioningCommon.VarFilterControl usrVarFilter;
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.usrVarList = new CommissioningPCO.Watch.VarListWatchControl();
			this.tsWatchGroup = new System.Windows.Forms.ToolStrip();
			this.usrVarFilter = new CommissioningCommon.VarFilterControl();
			this.SuspendLayout();
			// 
			// usrVarList
			// 
			this.usrVarList.ColsHidden = new bool[] {
        false,
        false,
        true,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false,
        false};
			this.usrVarList.DisableStimulus = false;
			this.usrVarList.DisableVirtualization = false;
			this.usrVarList.DisableWrite = false;
			this.usrVarList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.usrVarList.EditInLine = false;
			this.usrVarList.Location = new System.Drawing.Point(0, 75);
			this.usrVarList.Margin = new System.Windows.Forms.Padding(5);
			this.usrVarList.Name = "usrVarList";
			this.usrVarList.Size = new System.Drawing.Size(1027, 508);
			this.usrVarList.TabIndex = 3;
			this.usrVarList.OnSelectedVariable += new CommissioningPCO.Watch.VarListWatchControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
			// 
			// tsWatchGroup
			// 
			this.tsWatchGroup.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tsWatchGroup.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
			this.tsWatchGroup.Location = new System.Drawing.Point(0, 583);
			this.tsWatchGroup.Name = "tsWatchGroup";
			this.tsWatchGroup.Size = new System.Drawing.Size(1027, 25);
			this.tsWatchGroup.TabIndex = 5;
			this.tsWatchGroup.Text = "*Categorie";
			// 
			// usrVarFilter
			// 
			this.usrVarFilter.Dock = System.Windows.Forms.DockStyle.Top;
			this.usrVarFilter.Location = new System.Drawing.Point(0, 0);
			this.usrVarFilter.Margin = new System.Windows.Forms.Padding(5);
			this.usrVarFilter.Name = "usrVarFilter";
			this.usrVarFilter.Size = new System.Drawing.Size(1027, 75);
			this.usrVarFilter.TabIndex = 4;
			this.usrVarFilter.OnChangedFilter += new CommissioningCommon.OnChangeFilterDelegate(this.usrVarFilter_OnChangedFilter);
			// 
			// WatchTable
			// 
			this.Controls.Add(this.usrVarList);
			this.Controls.Add(this.tsWatchGroup);
			this.Controls.Add(this.usrVarFilter);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Name = "WatchTable";
			this.Size = new System.Drawing.Size(1027, 608);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion // Component Designer generated code

	}
}
