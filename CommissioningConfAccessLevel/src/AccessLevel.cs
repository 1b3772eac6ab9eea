/*
 * Dialog for adding an access level. It lists the defined levels together with the unused gaps
 * between them. The user moves to a free gap with the up and down buttons or by activating a row,
 * and cbxLevel then offers the numbers inside that gap. Plugin must be set before AccessLevels,
 * because DrawAccessLevels reads plugin.VarManager.AccessLevel. AccessLevels must be set before
 * the form loads, because AccessLevel_Load reads the first row. currentHole is the row index
 * shared by the navigation handlers and NextHole, and after OK the caller reads ALName, Password
 * and Level.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommissioningCommon;
using Translator = CommissioningConfAccessLevel.T;
using static CommissioningCommon.ImageStore;

namespace CommissioningConfAccessLevel
{
    public partial class AccessLevel : Form
    {
        /// <summary>
        /// Row text for a run of unused levels at or above plugin.VarManager.AccessLevel; NextHole
        /// and SelectRow act only on rows carrying this text.
        /// </summary>
        private const string HOLE = "...";

        /// <summary>
        /// Row text for a run of unused levels below plugin.VarManager.AccessLevel; because it
        /// differs from HOLE, navigation skips these rows and they never fill cbxLevel.
        /// </summary>
        private const string HOLEFORBIDDEN = "***";
        /// <summary>
        /// Row index in lstList, not a level value; it starts at 0.
        /// </summary>
        int currentHole;

        private ICommissioningPlugin plugin;

        /// <summary>
        /// Defined levels keyed by level number, with the user name as value; Dictionary.Add throws
        /// if two entries share a level.
        /// </summary>
        Dictionary<int, string> list = new Dictionary<int, string>();

        public AccessLevel()
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevel Created");
            InitializeComponent();
        }

        public string ALName
        {
            get
            {
                return txtName.Text;
            }
        }
        public string Password
        {
            get
            {
                // Returns the typed text passed through Util.DESEncrypt rather than the plain
                // text.
                return Util.DESEncrypt(txtPassword.Text);
            }
        }

        public int Level
        {
            get
            {
                // int.Parse throws on non-numeric text, so read this only after Validate has
                // accepted the form.
                return int.Parse(cbxLevel.Text);
            }
        }
        public Dictionary<string, UserRight> AccessLevels
        {
            set
            {
                // Adds to list without clearing it first, so setting the property twice throws on
                // repeated levels; the rows are rebuilt afterwards.
                foreach (UserRight ur in value.Values)
                {
                    list.Add(ur.AccessLevel, ur.UserName);
                }
                DrawAccessLevels();
            }
        }

        public ICommissioningPlugin Plugin
        {
            set
            {
                plugin = value;
                // Also loads the arrow icons, so plugin.Images must already hold them when this is
                // set.
                InitIcons();
            }
        }

        private void AccessLevel_Load(object sender, EventArgs e)
        {
            // At least one row always exists here, because DrawAccessLevels emits a row for every
            // level or gap run. When row 0 is not a free gap, NextHole(true) searches forward from
            // row 0. If no free gap exists it returns 0, and SelectRow then highlights nothing.
            if (lstList.Items[0].Text == HOLE)
            {
                currentHole = 0;
                SelectRow(0);
            }
            else
            {
                int hole = NextHole(true);
                currentHole = hole;
                SelectRow(hole);
            }
            InitLang();
        }

        private void btnUp_Click(object sender, EventArgs e)
        {
            // NextHole returns currentHole unchanged when it finds nothing, so this check stops
            // when the start row is not a gap.
            int hole = NextHole(false);
            if (lstList.Items[hole].Text != HOLE)
            {
                return;
            }
            cbxLevel.Items.Clear();
            cbxLevel.Items.AddRange(GetHoleRange ( hole ));
            SelectRow(hole);
            currentHole = hole;
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            // Same as btnUp_Click, but searching toward later rows.
            int hole = NextHole(true);
            if (lstList.Items[hole].Text != HOLE)
            {
                return;
            }
            cbxLevel.Items.Clear();
            cbxLevel.Items.AddRange(GetHoleRange(hole));
            SelectRow(hole);
            currentHole = hole;
        }

        private void lstList_ItemActivate(object sender, EventArgs e)
        {
            // Any activated row becomes currentHole, even a defined or forbidden one. SelectRow
            // then changes nothing, but the next up or down search starts from that row.
            if (lstList.SelectedIndices.Count > 0)
            {
                int selectedIndex = lstList.SelectedIndices[0];
                currentHole = selectedIndex;
                SelectRow(selectedIndex);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only a passing Validate closes the dialog; otherwise lblValidation shows the reason
            // and the form stays open.
            if (Validate())
            {
                DialogResult = DialogResult.OK;
                Close();
            }
        }
        /// <summary>
        /// Draws the access levels available on the form
        /// </summary>
        private void DrawAccessLevels()
        {
            // Walks levels 0 to 254, since the loop stops below byte.MaxValue. It adds a row for
            // each defined level and a single row for each run of consecutive unused levels, so a
            // gap row is always bordered by defined rows or a list end. The first level of a run
            // decides whether the run is HOLE or HOLEFORBIDDEN. Example: with levels 0 and 5
            // defined and VarManager.AccessLevel 3, the rows are 0, *** (1 to 4), 5, ... (6 to
            // 254).
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevel.DrawAccessLevels");
            lstList.Items.Clear();
            string prev = "";
            for (int i = 0; i < byte.MaxValue; i++)
            {
                if (list.ContainsKey(i))
                {
                    ListViewItem lvi = new ListViewItem(i.ToString());
                    lvi.SubItems.Add(list[i]);
                    lstList.Items.Add(lvi);
                    prev = i.ToString();
                }
                else
                {
                    // prev is set to HOLE for both kinds of gap, so the rest of a run adds no
                    // further rows.
                    if (prev != HOLE)
                    {
                        ListViewItem lvi;
                        if (i >= plugin.VarManager.AccessLevel)
                        {
                            lvi = new ListViewItem(HOLE);
                        }
                        else
                        {
                            lvi = new ListViewItem(HOLEFORBIDDEN);
                        }
                        lstList.Items.Add(lvi);
                        prev = HOLE;
                    }
                }
            }
        }
        /// <summary>
        /// looks for the next available hole to use as sequence number. The hole is searched from the current position backwards or forewards
        /// according to the forward parameter.
        /// </summary>
        /// <param name="forward"></param>
        /// <returns></returns>
        private int NextHole(bool forward)
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevel.NextHole forward:{0}", forward);
            // Steps one row at a time from currentHole, passing over defined and forbidden rows.
            // Running past either end returns currentHole, so callers must check the returned
            // row's text.
            int next = currentHole;
            if (forward)
            {
                do
                {

                    next += 1;
                    if (next > lstList.Items.Count - 1)
                    {
                        return currentHole;
                    }
                }
                while (lstList.Items[next].Text != HOLE);
            }
            else
            {
                do
                {
                    next -= 1;
                    if (next < 0)
                    {
                        return currentHole;
                    }
                }
                while (lstList.Items[next].Text != HOLE);
            }
            return next;
        }
        /// <summary>
        /// returns the values in the range delimited by the hole
        /// </summary>
        /// <param name="holeIndex">the index of the current hole</param>
        /// <returns>a string array</returns>
        private string[] GetHoleRange(int holeIndex)
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevel.GetHoleRange HoleIndex:{0}", holeIndex);
            // The range runs from one above the preceding row's level up to, but excluding, the
            // following row's level, with 0 and 255 used at the list ends. The neighbours always
            // parse as numbers because DrawAccessLevels never places two gap rows side by side.
            // Example: for rows 0, ***, 5, ... and holeIndex 3, the result is 6 to 254.
            int first = 0;
            int last = 0;
            if (holeIndex == 0)
            {
                first = 0;
            }
            else
            {
                first = int.Parse(lstList.Items[holeIndex - 1].Text) + 1;
            }
            if (holeIndex == lstList.Items.Count - 1)
            {
                last = byte.MaxValue;
            }
            else
            {
                last = int.Parse(lstList.Items[holeIndex + 1].Text);
            }
            List<string> retval = new List<string>();

            for (int i = first; i < last; i++) {
                retval.Add(i.ToString());
            }


            return retval.ToArray();
        }


        /// <summary>
        /// Shows the hole's value in edit mode
        /// </summary>
        /// <param name="index"></param>
        private void SelectRow(int index)
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevel.SelectRow Index:{0}", index);
            // Rows that are not free gaps are ignored. For a gap, cbxLevel is refilled with its
            // numbers and the first is preselected, every row is reset to black on white, and the
            // chosen row is inverted so only it stands out.
            if (lstList.Items[index].Text == HOLE)
            {
                cbxLevel.Items.Clear();
                cbxLevel.Items.AddRange(GetHoleRange(index));
                cbxLevel.SelectedIndex = 0;

                foreach (ListViewItem lvi in lstList.Items)
                {
                    lvi.BackColor = Color.White;
                    lvi.ForeColor = Color.Black;
                }
                lstList.Items[index].BackColor = Color.Black;
                lstList.Items[index].ForeColor = Color.White;
            }
        }
        private bool Validate()
        {
            Util.LogIt(Util.LogLevel.VERBOSE, "AccessLevel.Validate");
            // Checks in order and reports only the first failure: an empty name, a name already
            // used by a defined level, then a level that is not an integer. The level is checked
            // only for being numeric.
            bool retValue = false;
            int levelValue;
            if (txtName.Text == "")
            {
                lblValidation.Text = Translator.Get("%ACCESSLEVEL.INSERTSTRINGNAME%", "Insert a not empty string as Access Level name");
            }
            else
                if (list.ContainsValue(txtName.Text))
                {
                    lblValidation.Text = Translator.Get("%ACCESSLEVEL.LEVELALREADYPRESENT%", "Access Level is already present. Choose an other name.");
                }
                else if (!int.TryParse(cbxLevel.Text, out levelValue))
                {
                    lblValidation.Text = Translator.Get("%ACCESSLEVEL.INSERTNUMERICLEVEL%", "Insert a numeric value as Access Level");
                }
                else
                {
                    retValue = true;
                }

            return retValue;
        }
        private void InitIcons()
        {
            // Scales the plugin's up and down arrow images to 16 by 16 pixels for the buttons.
            int size = 16;
            btnUp.Image = plugin.Images[ImageListEnum.ARROWUP].GetThumbnailImage(size, size, null, new IntPtr());
            btnDown.Image = plugin.Images[ImageListEnum.ARROWDOWN].GetThumbnailImage(size, size, null, new IntPtr());
        }

        private void InitLang()
        {
            // Replaces the designer's asterisk-marked placeholder texts; it runs at the end of
            // Load.
            lblName.Text = Translator.Get("%ACCESSLEVEL.NAME%", "Name");
            lblLevel.Text = Translator.Get("%ACCESSLEVEL.LEVEL%", "Level");
            lblPassword.Text = Translator.Get("%ACCESSLEVEL.PASSWORD%", "Password");
            lstList.Columns[0].Text = Translator.Get("%ACCESSLEVEL.LEVEL%", "Level");
            lstList.Columns[1].Text = Translator.Get("%ACCESSLEVEL.NAME%", "Name");
            btnOK.Text = Translator.Get("%ACCESSLEVEL.OK%", "OK");
            this.Text = Translator.Get("%ACCESSLEVEL.ACCESSLEVEL%", "Access Level");
        }
    }
}
