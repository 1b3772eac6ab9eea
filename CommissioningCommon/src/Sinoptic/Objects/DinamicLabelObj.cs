/*
 * Shows a variable's current option as translated text and lets the user pick a new option from a
 * popup list. UpdateValue replaces the culture's decimal separator with a dot, looks the value up
 * in item.ItemOptions, and falls back to the item's plain text when no option matches. Clicking
 * the label outside edit mode opens a modal tool window that lists every option, with the current
 * one in bold. Clicking a row sends that option's key through CallOnSetValue. When virtualization
 * is on and the item allows it, the row click first starts a simulation and shows the red marker;
 * clicking the marker ends the simulation with the last received value.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects
{
    public class DinamicLabelObj : BaseObject
    {
        /// <summary>
        /// Last value passed to UpdateValue, kept as received and not separator-normalised; used to
        /// bold the matching option and to end a simulation.
        /// </summary>
        string currentValue = "";
        /// <summary>
        /// True while a simulation started from this label is active; UpdateView uses it to keep
        /// the red marker visible.
        /// </summary>
        bool virtualizing = false;
        ListView listView = null;
        Form frm = null;
        /// <summary>
        /// Maps a list row index to its option key. It is rebuilt each time the list opens, and
        /// rows are added in key order, so row i holds the i-th key.
        /// </summary>
        Dictionary<int, string> refIndexToValue = null;

        public DinamicLabelObj(SinItem item)
            : base(item)
        {
            updating = true;
            InitializeComponent();
            InitializeControls();
            UpdateView();
            updating = false;
        }

        private void InitializeControls()
        {
            lbl.Text = "[..]";
            lbl.Text = GetTranslation(item.ItemText);
            lbl.TextAlign = SinItem.GetLabelAlign(item.ItemTextAlign);
            lbl.ForeColor = item.ItemForeColor;
            lbl.BackColor = item.ItemBackColor;
        }

        public override void UpdateValue(string value)
        {
            base.UpdateValue(value);
            updating = true;
            currentValue = value;
            System.Globalization.CultureInfo ci = System.Globalization.CultureInfo.CurrentCulture;
            string sep = ci.NumberFormat.NumberDecimalSeparator;
            // Example: with a comma as separator, an incoming "1,5" becomes "1.5" and so matches
            // an option key written with a dot.
            string valueFix = value.Replace(sep, ".");
            if (item.ItemOptions.ContainsKey(valueFix) == true)
            {
                lbl.Text = GetOptionsTranslation(valueFix, item.ItemOptions[valueFix]);
            }
            else
            {
                // An unknown value shows the item's configured text, not the raw value.
                lbl.Text = GetTranslation(item.ItemText);
            }
            updating = false;
        }

        public override void UpdateView()
        {
            base.UpdateView();
            lbl.BackColor = item.ItemBackColor;
            lbl.ForeColor = item.ItemForeColor;
            lbl.Font = item.ItemFont;
            lbl.Name = item.ItemName;
            Location = GetZoomedPoint(item.ItemPos);
            lbl.TextAlign = SinItem.GetLabelAlign(item.ItemTextAlign);
            Size = GetZoomedSize(item.ItemSize);
            BorderStyle = item.ItemBorder ? BorderStyle.FixedSingle : BorderStyle.None;
            panVirtual.Visible = virtualizing;
        }

        public override void CancelVirtualization()
        {
            // Acts only while a simulation from this control is active, so repeated cancels do
            // nothing.
            if (virtualizing == true)
            {
                base.CancelVirtualization();
                panVirtual.Visible = false;
                virtualizing = false;
            }
        }

        private void panVirtual_Click(object sender, EventArgs e)
        {
            if (editMode) return;
            if (virtualizing == false) return;
            panVirtual.Visible = false;
            // Refresh repaints at once, so the marker is gone before the callback runs.
            Refresh();
            string val = currentValue;
            // Passing false, where the row click passes true, ends the simulation and reports the
            // last value received.
            CallOnVirtualize(item.ItemVarName, val, false);
            virtualizing = false;
        }

        private void lbl_Click(object sender, EventArgs e)
        {
            if (editMode == false && ThisControlCanBeEnabled() == true)
            {
                ShowListView();
            }
        }
        private void lbl_MouseDown(object sender, MouseEventArgs e)
        {
            // The docked label covers the whole control, so its mouse events are forwarded to the
            // control's own handlers.
            OnMouseDown(e);
        }
        private void lbl_MouseMove(object sender, MouseEventArgs e)
        {
            OnMouseMove(e);
        }
        private void lbl_MouseUp(object sender, MouseEventArgs e)
        {
            OnMouseUp(e);
        }
        private void lbl_MouseLeave(object sender, EventArgs e)
        {
            OnMouseLeave(e);
        }
        private void lbl_MouseEnter(object sender, EventArgs e)
        {
            OnMouseEnter(e);
        }

        private void ShowListView()
        {
            frm = new Form();
            int i = 0;
            int itemsHeight = 0;
            refIndexToValue = new Dictionary<int, string>();
            listView = new ListView();
            listView.View = View.Details;
            listView.MultiSelect = false;
            listView.HotTracking = false;
            listView.FullRowSelect = true;
            listView.Columns.Add("");
            string currentKey = currentValue.Replace(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, ".");
            foreach (string key in item.ItemOptions.Keys)
            {
                refIndexToValue.Add(i, key);
                ListViewItem lvi = listView.Items.Add(GetOptionsTranslation(key, item.ItemOptions[key]));
				if (key == currentKey)
				{
					lvi.Font = new System.Drawing.Font(lvi.Font, FontStyle.Bold);

				}
                // Row heights are summed so that short lists get a popup just tall enough to show
                // them.
                itemsHeight += lvi.Bounds.Height;
                i++;
            }
            listView.Columns[0].Width = 116;
            listView.ItemActivate += new EventHandler(listView_ItemActivate);
            listView.Click += new EventHandler(listView_Click);
            listView.Dock = DockStyle.Fill;
            listView.HeaderStyle = ColumnHeaderStyle.None;
            listView.Name = "LV";
            frm.Controls.Add(listView);
            // Example: four rows of 17 pixels give 68, so the window is 150 by 102. With 200
            // pixels or more of rows, the height stops at 200 and the list scrolls.
            if (itemsHeight < 200)
            {
                frm.Size = new System.Drawing.Size(150, itemsHeight + 34);
            }
            else
            {
                frm.Size = new System.Drawing.Size(150, 200);
            }
            frm.StartPosition = FormStartPosition.Manual;
            frm.Location = MousePosition;
            frm.MaximizeBox = false;
            frm.MinimizeBox = false;
            frm.WindowState = FormWindowState.Normal;
            frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            frm.Text = item.ItemVarName;
			// KeyPreview lets the form see Escape even while the list view has focus, so frm_KeyUp
			// can close it.
			frm.KeyPreview = true;
			frm.KeyUp += new KeyEventHandler(frm_KeyUp);
            // This call blocks until the popup closes; listView_Click does the selection work
            // while the popup is open.
            frm.ShowDialog();
            listView.Dispose();
            frm.Dispose();

        }

		void frm_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				frm.Close();
			}
		}

        private void listView_Click(object sender, EventArgs e)
        {
            // Click carries no item, so the row is found by hit-testing the cursor position. A
            // click on empty space below the rows finds no row and leaves the popup open.
            ListViewItem lvi = listView.HitTest(listView.PointToClient(MousePosition)).Item;
            if (lvi != null)
            {
                frm.Close();
                string val = refIndexToValue[lvi.Index].ToString();
                if (virtualization && item.Virtualizable)
                {
                    CallOnVirtualize(item.ItemVarName, val, true);
                    panVirtual.Visible = true;
                    virtualizing = true;
                }
                // The set request is sent whether or not a simulation was started.
                CallOnSetValue(item.ItemVarName, val);
            }
        }

        private void listView_ItemActivate(object sender, EventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            this.lbl = new System.Windows.Forms.Label();
            this.panVirtual = new System.Windows.Forms.Panel();
            this.SuspendLayout();
            // 
            // lbl
            // 
            this.lbl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbl.Location = new System.Drawing.Point(0, 0);
            this.lbl.Name = "lbl";
            this.lbl.Size = new System.Drawing.Size(80, 23);
            this.lbl.TabIndex = 1;
            this.lbl.Text = "[...]";
            this.lbl.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl.MouseLeave += new System.EventHandler(this.lbl_MouseLeave);
            this.lbl.Click += new System.EventHandler(this.lbl_Click);
            this.lbl.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseDown);
            this.lbl.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseMove);
            this.lbl.MouseEnter += new System.EventHandler(this.lbl_MouseEnter);
            this.lbl.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lbl_MouseUp);
            // 
            // panVirtual
            // 
            this.panVirtual.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.panVirtual.BackColor = System.Drawing.Color.Red;
            this.panVirtual.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panVirtual.Location = new System.Drawing.Point(63, 3);
            this.panVirtual.Name = "panVirtual";
            this.panVirtual.Size = new System.Drawing.Size(14, 7);
            this.panVirtual.TabIndex = 4;
            this.panVirtual.Visible = false;
            this.panVirtual.Click += new System.EventHandler(this.panVirtual_Click);
            // 
            // DinamicLabelObj
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panVirtual);
            this.Controls.Add(this.lbl);
            this.Name = "DinamicLabelObj";
            this.Size = new System.Drawing.Size(80, 23);
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;
        private Label lbl;
        private Panel panVirtual;
	}
}
