/*
 * Edits a chart's display settings in a modal form. Before showing it, the caller sets Curves,
 * RangeAuto, RangeMin, RangeMax, SampleShown and GetTranslationRoutine, and reads the same
 * properties back after an OK result. On load the curve array is mirrored row by row into a
 * checkbox list, and the time-span combo is filled from a fixed table of second counts. OK copies
 * the check states back into the same CurveInfo objects by index and closes only when the minimum
 * does not exceed the maximum. The time span is stored as soon as the drop-down list closes,
 * independently of OK.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects {
    public class GraphObjProps : Form {

        /// <summary>
        /// One curve entry; the dialog writes back only Enabled, and only on OK, leaving Name and
        /// Color as the caller gave them.
        /// </summary>
        public class CurveInfo {
            public string Name;
            public bool Enabled;
            public Color Color;

            public CurveInfo(string name, Color color, bool enabled) {
                Name = name;
                Color = color;
                Enabled = enabled;
            }

        };

        /// <summary>
        /// Called with a key and English text. Load and PopulateTimes call it without a null check,
        /// so it must be set before the form loads.
        /// </summary>
        BaseObject.GetTranslationDelegate getTranslationRoutine;
        /// <summary>
        /// Must be set before Load. List rows are built in this array's order and OK matches them
        /// back by position, so row i always stands for curves[i].
        /// </summary>
        CurveInfo[] curves;
        double rangeMin, rangeMax;
        bool rangeAuto = true;
        /// <summary>
        /// Visible span in seconds. It is matched exactly against the Seconds of the time table, so
        /// a value not in the table selects no entry.
        /// </summary>
        int sampleShown = 1;
        bool loading;

        public GraphObjProps() {
            InitializeComponent();
        }

        public CurveInfo[] Curves {
            get { return curves; }
            set { curves = value; }
        }

        public bool RangeAuto {
            get { return rangeAuto; }
            set { rangeAuto = value; }
        }

        public double RangeMin {
            get { return rangeMin; }
            set { rangeMin = value; }
        }

        public double RangeMax {
            get { return rangeMax; }
            set { rangeMax = value; }
        }

        public int SampleShown {
            get { return sampleShown; }
            set { sampleShown = value; }
        }

        public BaseObject.GetTranslationDelegate GetTranslationRoutine {
            get { return getTranslationRoutine; }
            set { getTranslationRoutine = value; }
        }

        /// <summary>
        /// Replaces the designer's starred placeholder captions and does nothing when no routine is
        /// set. It also rebuilds the time table so the unit words are translated together with the
        /// captions.
        /// </summary>
        void UpdateTranslations() {
            if (getTranslationRoutine != null) {

                Text = getTranslationRoutine("GraphObjPropsMainTitle", "Properties");
                gbxYRange.Text = getTranslationRoutine("GraphObjPropsYRange", "Y Range");
                radYRangeAuto.Text = getTranslationRoutine("GraphObjPropsYRangeAuto", "Auto");
                radYRangeManual.Text = getTranslationRoutine("GraphObjPropsYRangeManual", "Manual");
                lblMin.Text = getTranslationRoutine("GraphObjPropsYRangeMin", "Min");
                lblMax.Text = getTranslationRoutine("GraphObjPropsYRangeMax", "Max");
                gbxCurves.Text = getTranslationRoutine("GraphObjPropsCurves", "Curves");
                gbxSampling.Text = getTranslationRoutine("GraphObjPropsSampling", "Sampling");
                lblTimeExtension.Text = getTranslationRoutine("GraphObjPropsTimeExtension", "Time Extension");
                btnOk.Text = getTranslationRoutine("GraphObjPropsOk", "Ok");
                btnCancel.Text = getTranslationRoutine("GraphObjPropsCancel", "Cancel");

                PopulateTimes();
            }
        }

        /// <summary>
        /// Builds twelve entries from 10 seconds to 5 hours. Each Index equals the entry's position
        /// in the array, which lets GetIndex's result serve directly as the combo's SelectedIndex.
        /// Example: 300 seconds gives Index 6, the row reading 5 plus the minutes word.
        /// </summary>
        private void PopulateTimes() {
            String secs = getTranslationRoutine("GraphObjPropsSecs", "secs");
            String mins = getTranslationRoutine("GraphObjPropsMins", "mins");
            String hours = getTranslationRoutine("GraphObjPropsHours", "hours");

            timeOptions = new TimeItem[] { 
                new TimeItem("10 " + secs,    10, 0),
                new TimeItem("15 " + secs,    15, 1),
                new TimeItem("20 " + secs,    20, 2),
                new TimeItem("30 " + secs,    30, 3),
                new TimeItem("1 " + mins,     60, 4),
                new TimeItem("2 " + mins,    120, 5),
                new TimeItem("5 " + mins,    300, 6),
                new TimeItem("10 " + mins,   600, 7),
                new TimeItem("30 " + mins,  1800, 8),
                new TimeItem("1 " + hours, 3600, 9),
                new TimeItem("2 " + hours, 7200, 10),
                new TimeItem("5 " + hours, 18000, 11),
            };

            cbxTimeExtension.Items.Clear();
            cbxTimeExtension.Items.AddRange(timeOptions);
        }

        /// <summary>
        /// Shared by both radio buttons. The min and max boxes become editable only while Manual is
        /// checked.
        /// </summary>
        private void radYRange_Click(object sender, EventArgs e) {
            usrMin.Enabled = usrMax.Enabled = radYRangeManual.Checked;
            usrMin.ReadOnly = usrMax.ReadOnly = !radYRangeManual.Checked;
        }

        private void GraphObjProps_Load(object sender, EventArgs e) {
            loading = true;

            // Three columns: a 20-pixel first column showing mainly the checkbox, a 20-pixel
            // colour swatch, and the name. Headers are hidden, so the empty column titles never
            // appear.
            lstCurves.View = View.Details;
            lstCurves.CheckBoxes = true;
            lstCurves.HeaderStyle = ColumnHeaderStyle.None;
            lstCurves.Columns.Add("", 20);
            lstCurves.Columns.Add("", 20);
            lstCurves.Columns.Add(getTranslationRoutine("GraphObjPropsCurves", "Curves"), 150);

            foreach (CurveInfo info in curves) {
                ListViewItem item = new ListViewItem(info.Name);
                // Lets the swatch sub-item keep its own back colour instead of taking the row's
                // style.
                item.UseItemStyleForSubItems = false;
                item.Checked = info.Enabled;
                item.BackColor = info.Color;
                // Empty text with the curve colour as background forms the swatch column.
                item.SubItems.Add("", Color.Black, info.Color, base.Font);
                item.SubItems.Add(info.Name);
                lstCurves.Items.Add(item);
            }

            PopulateTimes();

            radYRangeAuto.Checked = rangeAuto;
            radYRangeManual.Checked = !rangeAuto;
            radYRange_Click(this, EventArgs.Empty);
            usrMax.Text = rangeMax.ToString();
            usrMin.Text = rangeMin.ToString();

            UpdateTranslations();

            // GetIndex returns -1 for a span not in the table, which leaves the combo with no
            // selection.
            cbxTimeExtension.SelectedIndex = TimeItem.GetIndex(sampleShown, timeOptions);

            loading = false;
        }

        /// <summary>
        /// Check states are written straight into the caller's CurveInfo objects, because Curves
        /// shares those objects rather than holding copies.
        /// </summary>
        private void btnOk_Click(object sender, EventArgs e) {
            rangeAuto = radYRangeAuto.Checked;
            rangeMin = usrMin.Value;
            rangeMax = usrMax.Value;
            // On an inverted range the warning is shown, the two texts are swapped, and the dialog
            // stays open; a second OK then reads the swapped boxes. Example: min 10 and max 5
            // leave 5 and 10 in the boxes.
            if (rangeMin > rangeMax) {
                MessageBox.Show(this, getTranslationRoutine("GraphObjPropsMinMaxInvalid", "Minimun is greater than maximum. Values has been exchanged. If you agree press OK again"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);

                String tmp = usrMin.Text;
                usrMin.Text = usrMax.Text;
                usrMax.Text = tmp;
            } else {
                for (int i = 0; i < curves.Length; ++i) {
                    curves[i].Enabled = lstCurves.Items[i].Checked;
                }
                DialogResult = DialogResult.OK;
                Close();
            }
        }

        /// <summary>
        /// One combo entry. The ComboBox displays items through ToString, so Text is what the user
        /// sees.
        /// </summary>
        class TimeItem {

            public int Seconds;
            public int Index;

            public String Text = "";

            public TimeItem(String text, int seconds, int index) {
                Text = text;
                Seconds = seconds;
                Index = index;
            }

            public override string ToString() {
                return Text;
            }

            /// <summary>
            /// Linear search for an exact seconds match. Returns that entry's Index, or -1 when no
            /// span matches.
            /// </summary>
            public static int GetIndex(int sampleShown, TimeItem[] timeOptions) {
                foreach (TimeItem item in timeOptions) {
                    if (item.Seconds == sampleShown) {
                        return item.Index;
                    }
                }
                return -1;
            }
        }


        /// <summary>
        /// Only this event updates sampleShown, so a selection counts only once the list has been
        /// opened and closed. Typed text that matches no item gives a null SelectedItem and is
        /// ignored.
        /// </summary>
        private void cbxTimeExtension_DropDownClosed(object sender, EventArgs e) {
            ComboBox cbx = sender as ComboBox;
            if (cbx != null) {
                TimeItem item = cbx.SelectedItem as TimeItem;
                if (item != null) {
                    sampleShown = item.Seconds;
                }
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Captions starting with an asterisk are placeholders that
        /// UpdateTranslations overwrites, and the min/max boxes start disabled and read-only to
        /// match the Auto default.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.gbxYRange = new System.Windows.Forms.GroupBox();
            this.lblMax = new System.Windows.Forms.Label();
            this.lblMin = new System.Windows.Forms.Label();
            this.usrMax = new CommissioningCommon.Controls.NumericTextBox(this.components);
            this.usrMin = new CommissioningCommon.Controls.NumericTextBox(this.components);
            this.radYRangeManual = new System.Windows.Forms.RadioButton();
            this.radYRangeAuto = new System.Windows.Forms.RadioButton();
            this.gbxCurves = new System.Windows.Forms.GroupBox();
            this.lstCurves = new System.Windows.Forms.ListView();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnOk = new System.Windows.Forms.Button();
            this.gbxSampling = new System.Windows.Forms.GroupBox();
            this.lblTimeExtension = new System.Windows.Forms.Label();
            this.cbxTimeExtension = new System.Windows.Forms.ComboBox();
            this.gbxYRange.SuspendLayout();
            this.gbxCurves.SuspendLayout();
            this.gbxSampling.SuspendLayout();
            this.SuspendLayout();
            // 
            // gbxYRange
            // 
            this.gbxYRange.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxYRange.Controls.Add(this.lblMax);
            this.gbxYRange.Controls.Add(this.lblMin);
            this.gbxYRange.Controls.Add(this.usrMax);
            this.gbxYRange.Controls.Add(this.usrMin);
            this.gbxYRange.Controls.Add(this.radYRangeManual);
            this.gbxYRange.Controls.Add(this.radYRangeAuto);
            this.gbxYRange.Location = new System.Drawing.Point(12, 12);
            this.gbxYRange.Name = "gbxYRange";
            this.gbxYRange.Size = new System.Drawing.Size(268, 79);
            this.gbxYRange.TabIndex = 0;
            this.gbxYRange.TabStop = false;
            this.gbxYRange.Text = "*Y Range";
            // 
            // lblMax
            // 
            this.lblMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMax.Location = new System.Drawing.Point(127, 41);
            this.lblMax.Name = "lblMax";
            this.lblMax.Size = new System.Drawing.Size(56, 20);
            this.lblMax.TabIndex = 5;
            this.lblMax.Text = "*Max";
            this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblMin
            // 
            this.lblMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblMin.Location = new System.Drawing.Point(127, 19);
            this.lblMin.Name = "lblMin";
            this.lblMin.Size = new System.Drawing.Size(56, 20);
            this.lblMin.TabIndex = 4;
            this.lblMin.Text = "*Min";
            this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // usrMax
            // 
            this.usrMax.AlternateBackColor = System.Drawing.Color.Red;
            this.usrMax.AlternateForeColor = System.Drawing.Color.White;
            this.usrMax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.usrMax.Enabled = false;
            this.usrMax.Location = new System.Drawing.Point(189, 42);
            this.usrMax.Max = 1.7976931348623157E+308;
            this.usrMax.Min = -1.7976931348623157E+308;
            this.usrMax.Name = "usrMax";
            this.usrMax.ReadOnly = true;
            this.usrMax.Size = new System.Drawing.Size(73, 20);
            this.usrMax.TabIndex = 3;
            // 
            // usrMin
            // 
            this.usrMin.AlternateBackColor = System.Drawing.Color.Red;
            this.usrMin.AlternateForeColor = System.Drawing.Color.White;
            this.usrMin.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.usrMin.Enabled = false;
            this.usrMin.Location = new System.Drawing.Point(189, 19);
            this.usrMin.Max = 1.7976931348623157E+308;
            this.usrMin.Min = -1.7976931348623157E+308;
            this.usrMin.Name = "usrMin";
            this.usrMin.ReadOnly = true;
            this.usrMin.Size = new System.Drawing.Size(73, 20);
            this.usrMin.TabIndex = 2;
            // 
            // radYRangeManual
            // 
            this.radYRangeManual.AutoSize = true;
            this.radYRangeManual.Location = new System.Drawing.Point(6, 43);
            this.radYRangeManual.Name = "radYRangeManual";
            this.radYRangeManual.Size = new System.Drawing.Size(64, 17);
            this.radYRangeManual.TabIndex = 1;
            this.radYRangeManual.Text = "*Manual";
            this.radYRangeManual.UseVisualStyleBackColor = true;
            this.radYRangeManual.Click += new System.EventHandler(this.radYRange_Click);
            // 
            // radYRangeAuto
            // 
            this.radYRangeAuto.AutoSize = true;
            this.radYRangeAuto.Checked = true;
            this.radYRangeAuto.Location = new System.Drawing.Point(7, 20);
            this.radYRangeAuto.Name = "radYRangeAuto";
            this.radYRangeAuto.Size = new System.Drawing.Size(51, 17);
            this.radYRangeAuto.TabIndex = 0;
            this.radYRangeAuto.TabStop = true;
            this.radYRangeAuto.Text = "*Auto";
            this.radYRangeAuto.UseVisualStyleBackColor = true;
            this.radYRangeAuto.Click += new System.EventHandler(this.radYRange_Click);
            // 
            // gbxCurves
            // 
            this.gbxCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxCurves.Controls.Add(this.lstCurves);
            this.gbxCurves.Location = new System.Drawing.Point(12, 152);
            this.gbxCurves.Name = "gbxCurves";
            this.gbxCurves.Size = new System.Drawing.Size(268, 188);
            this.gbxCurves.TabIndex = 6;
            this.gbxCurves.TabStop = false;
            this.gbxCurves.Text = "*Curves";
            // 
            // lstCurves
            // 
            this.lstCurves.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.lstCurves.Location = new System.Drawing.Point(7, 19);
            this.lstCurves.Name = "lstCurves";
            this.lstCurves.Size = new System.Drawing.Size(255, 163);
            this.lstCurves.TabIndex = 2;
            this.lstCurves.UseCompatibleStateImageBehavior = false;
            this.lstCurves.View = System.Windows.Forms.View.List;
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(199, 346);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 7;
            this.btnCancel.Text = "*Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.Location = new System.Drawing.Point(18, 346);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 23);
            this.btnOk.TabIndex = 8;
            this.btnOk.Text = "*Ok";
            this.btnOk.UseVisualStyleBackColor = true;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // gbxSampling
            // 
            this.gbxSampling.Controls.Add(this.lblTimeExtension);
            this.gbxSampling.Controls.Add(this.cbxTimeExtension);
            this.gbxSampling.Location = new System.Drawing.Point(12, 97);
            this.gbxSampling.Name = "gbxSampling";
            this.gbxSampling.Size = new System.Drawing.Size(262, 49);
            this.gbxSampling.TabIndex = 9;
            this.gbxSampling.TabStop = false;
            this.gbxSampling.Text = "*Sampling";
            // 
            // lblTimeExtension
            // 
            this.lblTimeExtension.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblTimeExtension.Location = new System.Drawing.Point(55, 19);
            this.lblTimeExtension.Name = "lblTimeExtension";
            this.lblTimeExtension.Size = new System.Drawing.Size(128, 20);
            this.lblTimeExtension.TabIndex = 6;
            this.lblTimeExtension.Text = "*Time extension";
            this.lblTimeExtension.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxTimeExtension
            // 
            this.cbxTimeExtension.FormattingEnabled = true;
            this.cbxTimeExtension.Location = new System.Drawing.Point(189, 20);
            this.cbxTimeExtension.Name = "cbxTimeExtension";
            this.cbxTimeExtension.Size = new System.Drawing.Size(73, 21);
            this.cbxTimeExtension.TabIndex = 0;
            this.cbxTimeExtension.DropDownClosed += new System.EventHandler(this.cbxTimeExtension_DropDownClosed);
            // 
            // GraphObjProps
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(292, 381);
            this.Controls.Add(this.gbxSampling);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.gbxCurves);
            this.Controls.Add(this.gbxYRange);
            this.Name = "GraphObjProps";
            this.Text = "*Properties";
            this.Load += new System.EventHandler(this.GraphObjProps_Load);
            this.gbxYRange.ResumeLayout(false);
            this.gbxYRange.PerformLayout();
            this.gbxCurves.ResumeLayout(false);
            this.gbxSampling.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Replaced by every PopulateTimes call; the combo items are these same objects.
        /// </summary>
        private TimeItem[] timeOptions;
        private System.ComponentModel.IContainer components;
        private GroupBox gbxYRange;
        private RadioButton radYRangeManual;
        private RadioButton radYRangeAuto;
        private CommissioningCommon.Controls.NumericTextBox usrMin;
        private CommissioningCommon.Controls.NumericTextBox usrMax;
        private Label lblMax;
        private Label lblMin;
        private GroupBox gbxCurves;
        private ListView lstCurves;
        private Button btnCancel;
        private Button btnOk;
        private GroupBox gbxSampling;
        private Label lblTimeExtension;
        private ComboBox cbxTimeExtension;





    }
}
