/*
 * Dialog for moving one named access level to a different number. It shows every defined level in
 * ascending order and highlights the edited name. Each change of nudLevel is re-checked, so the
 * name's row moves live and OK is disabled while the number collides with another level. Init
 * needs both plugin and accessLevelName and reruns from either setter. NewLevel holds the last
 * accepted number for the caller after OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using CommissioningCommon;
using Translator = CommissioningConfAccessLevel.T;

namespace CommissioningConfAccessLevel
{
    public partial class AccessLevelEdit : Form
    {
        string accessLevelName = "";
        /// <summary>
        /// Both levels stay at byte.MaxValue (255) until Init has both a plugin and a name.
        /// </summary>
        int oldLevel = byte.MaxValue;
        int newLevel = byte.MaxValue;

        /// <summary>
        /// Last accepted number, or -1 before any. It lets UpdateLevel accept the number the edited
        /// name already occupies in list, which would otherwise look like a collision.
        /// </summary>
        int previous = -1;

        /// <summary>
        /// Sorted by level, so DrawAccessLevels lists rows in ascending order.
        /// </summary>
        SortedDictionary<int, string> list = new SortedDictionary<int, string>();

        ICommissioningPlugin plugin;

        public AccessLevelEdit()
        {
            InitializeComponent();
            // Enter triggers OK and Escape triggers Cancel.
            this.AcceptButton = btnOK;
            this.CancelButton = btnCancel;
        }

        /// <summary>
        /// the name of the access level to edit
        /// </summary>
        public string AccessLevelName
        {
            get
            {
                return accessLevelName;
            }
            set
            {
                accessLevelName = value;
                Init();
            }
        }
        /// <summary>
        /// The new level we are waiting for
        /// </summary>
        public int NewLevel
        {
            get
            {
                return newLevel;
            }
        }
        /// <summary>
        /// set the list of current present access levels
        /// </summary>
        public Dictionary<string, UserRight> AccessLevels
        {
            set
            {
                // Cleared first, so a repeated set replaces the contents instead of adding to
                // them; Add still throws if two entries share a level.
                list.Clear();
                foreach (UserRight ur in value.Values)
                {
                    list.Add(ur.AccessLevel, ur.UserName);
                }
                DrawAccessLevels();
            }
        }
        /// <summary>
        /// set the plugin we are working with
        /// </summary>
        public ICommissioningPlugin Plugin
        {
            set
            {
                plugin = value;
                Init();
            }
        }
        /// <summary>
        /// performs initialization
        /// </summary>
        private void Init()
        {
            // asking for current access levels
            if (plugin != null && accessLevelName != "")
            {
                // Setting Value raises ValueChanged when the value differs, so UpdateLevel runs
                // here. With previous still -1, it accepts oldLevel only if list does not yet hold
                // that key. Minimum is set afterwards, and NumericUpDown raises Value to the new
                // Minimum when Value is below it.
                oldLevel = plugin.VarManager.GetAccessLevelFromName(accessLevelName);
                newLevel = oldLevel;
                nudLevel.Value = oldLevel;
                nudLevel.Minimum = plugin.VarManager.AccessLevel;

            }
        }
        /// <summary>
        /// Draws the list of the currently defined access levels
        /// </summary>
        private void DrawAccessLevels()
        {
            lstList.Items.Clear();
            foreach (int i in list.Keys)
            {
                ListViewItem lvi = new ListViewItem(i.ToString());
                lvi.SubItems.Add(list[i]);
                // The edited name's row is drawn yellow on black; all other rows are black on
                // white.
                if (list[i] == accessLevelName)
                {
                    lvi.BackColor = Color.Black;
                    lvi.ForeColor = Color.Yellow;
                }
                else
                {
                    lvi.BackColor = Color.White;
                    lvi.ForeColor = Color.Black;
                }
                lstList.Items.Add(lvi);
            }
        }
        /// <summary>
        /// Execute change to the new level
        /// </summary>
        private void UpdateLevel()
        {
            // A number is accepted if no level holds it, or if it equals previous, the spot the
            // edited name already took. Example: with the name at 5 and previous 5, picking a free
            // 7 moves the name to 7 and sets previous to 7. Picking 3 when another name holds it
            // shows the error and disables OK.
            bool valid = false;
            // check if the new level already exists
            if ((!list.ContainsKey((int)nudLevel.Value)) || (previous == (int)nudLevel.Value))
            {
                valid = true;
            }
            if (valid)
            {
                err.SetError(nudLevel, "");
                newLevel = (int)nudLevel.Value;
                previous = NewLevel;
            }
            else
            {
                err.SetError(nudLevel, Translator.Get("%ACCESSLEVEL.LEVELALREADYPRESENT%", "Level already present"));
            }
            // removing old level
            foreach (int i in list.Keys)
            {
                if (list[i] == accessLevelName)
                {
                    list.Remove(i);
                    break;
                }
            }
            // inserting new if it is not present yet
            if (valid && !list.ContainsKey(NewLevel))
            {
                list.Add(newLevel, accessLevelName);
            }
            btnOK.Enabled = valid;

            DrawAccessLevels();
        }
        private void InitLang()
        {
            lblAdvice.Text = Translator.Get("%ACCESSLEVEL.ADVICE%", "Use arrows or change directly the number for change access level");
            lblAccessLevel.Text = Translator.Get("%ACCESSLEVEL.NEWLEVEL%", "New access level");
            lstList.Columns[0].Text = Translator.Get("%ACCESSLEVEL.LEVEL%", "Level");
            lstList.Columns[1].Text = Translator.Get("%ACCESSLEVEL.NAME%", "Name");
            btnOK.Text = Translator.Get("%ACCESSLEVEL.OK%", "OK");
            btnCancel.Text = Translator.Get("%ACCESSLEVEL.CANCEL%", "Cancel");
            this.Text = Translator.Get("%ACCESSLEVEL.CHANGELEVEL%", "Change Access Level");
        }

        private void nudLevel_ValueChanged(object sender, EventArgs e)
        {
            UpdateLevel();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.OK;
            Close();
        }

        private void nudLevel_KeyUp(object sender, KeyEventArgs e)
        {
            // Re-runs the same check as ValueChanged after every key, so the error and list
            // refresh even when a key leaves Value unchanged.
            UpdateLevel();
        }

        private void AccessLevelEdit_Load(object sender, EventArgs e)
        {
            // Replaces the designer's asterisk-marked placeholder texts when the form loads.
            InitLang();
        }

    }
}
