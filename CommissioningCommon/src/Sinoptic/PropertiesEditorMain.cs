/*
 * Edits one group of the SinContainer, chosen by GroupName: sheet size, background image and
 * colour, minimum sample time, password and per-variable alarm messages. The caller must set
 * SinContainer, GroupName and VarNames before the form loads, because Load reads all three. Image
 * and colour choices wait in tmpImage and tmpBackColor, alarm edits go into the alarms dictionary
 * taken from the group, and btnOk writes every setting back to the group and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace CommissioningCommon.Sinoptic
{
    public partial class PropertiesEditorMain : Form
    {

        private SinContainer sinContainer;

        public SinContainer SinContainer
        {
            get { return sinContainer; }
            set { sinContainer = value; }
        }

        private string groupName;

        public string GroupName
        {
            get { return groupName; }
            set { groupName = value; }
        }
        /// <summary>
        /// Image picked in the dialog or the group's existing one; written back on Ok, and null
        /// when the group has none and nothing is picked.
        /// </summary>
        private Image tmpImage;
        /// <summary>
        /// Offered as the alarm keys in cbxAlarmsKey.
        /// </summary>
        private List<String> varNames;

        public List<String> VarNames
        {
            get { return varNames; }
            set { varNames = value; }
        }

        /// <summary>
        /// The group's Alarms dictionary, keyed by variable name; the list box shows each entry as
        /// "key -&gt; message".
        /// </summary>
        private Dictionary<string, string> alarms;
        private Color tmpBackColor;

        public PropertiesEditorMain()
        {
            InitializeComponent();
            FormClosed += DisposeUnusedImage;
        }

        private void DisposeUnusedImage(object sender, FormClosedEventArgs e)
        {
            if (tmpImage != null && tmpImage != sinContainer.Groups[groupName].BackgroundImage)
            {
                picImage.Image = null;
                tmpImage.Dispose();
                tmpImage = null;
            }
        }

        private void PropertiesEditorMain_Load(object sender, EventArgs e)
        {
            SinGroup sg = sinContainer.Groups[groupName];

            // With an image, the sheet size follows it, e.g. an 800x600 image gives width 800 and
            // height 600; without one, a zero width or height is replaced by 640x480, written to
            // the group during Load.
            if (sg.BackgroundImage == null)
            {
                //Default 640x480
                if (sg.SheetSize.Height == 0 || sg.SheetSize.Width == 0)
                    sg.SheetSize = new System.Drawing.Size(640, 480);
                nudSizeHeight.Value = sg.SheetSize.Height;
                nudSizeWidth.Value = sg.SheetSize.Width;
            }
            else
            {
                //in questo caso il foglio assume le dimensioni dell'immagine
                nudSizeHeight.Value = sg.BackgroundImage.Size.Height;
                nudSizeWidth.Value = sg.BackgroundImage.Size.Width;
                tmpImage = sg.BackgroundImage;
                picImage.Image = tmpImage;
            }
            tmpBackColor = sg.BackgroundColor;
            colorSelector1.Value = tmpBackColor;
            //visualizzo il tempo minimo di sampling
            nudMinSampleTime.Value = sg.MinSampleTime;
            alarms = sinContainer.Groups[groupName].Alarms;
            cbxAlarmsKey.Items.Clear();
            //carico tutte le variabili possibili
            cbxAlarmsKey.Items.AddRange(varNames.ToArray());
            // No key is selected, so Add and Del stay disabled as the designer set them.
            cbxAlarmsKey.Text = "";
            txtPassword.Text = sg.Pwd;
            InitLang();
            RefreshAlarmList();
        }

        private void btnImage_Click(object sender, EventArgs e)
        {
            string filename = Util.ChooseFile(false, T.Get("%SYNOPTIC.SELECTIMAGE%", "Select image"), "jpg", true);

            // An empty name means no file was chosen, and the image, name and size fields stay as
            // they were.
            if (filename != "")
            {
                Image oldImage = tmpImage;
                tmpImage = Image.FromFile(filename);
                //nella preview viene particolarmente brutta (ma nel sinottico ok)
                //l'immagine può essere fusa (resize)
                picImage.Image = tmpImage;
                if (oldImage != null && oldImage != sinContainer.Groups[groupName].BackgroundImage)
                    oldImage.Dispose();
                txtImage.Text = Path.GetFileName(filename);
                nudSizeHeight.Value = tmpImage.Height;
                nudSizeWidth.Value = tmpImage.Width;
            }
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            sinContainer.Groups[GroupName].BackgroundImage = tmpImage;
            sinContainer.Groups[GroupName].BackgroundColor = tmpBackColor;
            sinContainer.Groups[GroupName].SheetSize = new System.Drawing.Size((int)nudSizeWidth.Value, (int)nudSizeHeight.Value);
            //applico le modifiche al gruppo nel sinottico
            sinContainer.Groups[GroupName].MinSampleTime = (int)nudMinSampleTime.Value;
            sinContainer.Groups[GroupName].Alarms = alarms;
            sinContainer.Groups[GroupName].Pwd = txtPassword.Text;

            Close();
        }

        private void lstAlarms_Click(object sender, EventArgs e)
        {
            string item = (string)lstAlarms.SelectedItem;
            if (item == null)
                return;
            // Entries have the form "key -> message" from RefreshAlarmList; the trimmed text
            // before "->" is the key, e.g. "T1 -> High" gives "T1".
            int ind = item.IndexOf("->");
            string valore = "";
            if (ind >= 0)
            {
                valore = item.Substring(0, ind).Trim();
                // Changing the selection also raises SelectedIndexChanged, which sets the same
                // buttons and text.
                if (!cbxAlarmsKey.Items.Contains(valore))
                    cbxAlarmsKey.Items.Add(valore);
                cbxAlarmsKey.SelectedItem = valore;
                txtAlarmsString.Text = alarms[valore];
                btnAlarmDel.Enabled = true;
                btnAlarmAdd.Enabled = false;
            }
        }

        private void cbxAlarmsKey_SelectedIndexChanged(object sender, EventArgs e)
        {
            string valore = cbxAlarmsKey.Text;
            // An existing key can only be deleted and a new one only added, so changing a message
            // means Del then Add.
            if (alarms.ContainsKey(valore))
            {
                btnAlarmAdd.Enabled = false;
                btnAlarmDel.Enabled = true;
                txtAlarmsString.Text = alarms[valore];
            }
            else
            {
                btnAlarmAdd.Enabled = true;
                btnAlarmDel.Enabled = false;
                txtAlarmsString.Text = "";
            }
        }

        private void btnAlarmDel_Click(object sender, EventArgs e)
        {
            string key = cbxAlarmsKey.SelectedItem.ToString();
            if (alarms.ContainsKey(key))
            {
                alarms.Remove(key);
                btnAlarmAdd.Enabled = true;
                btnAlarmDel.Enabled = false;
                RefreshAlarmList();
            }
        }

        private void btnAlarmAdd_Click(object sender, EventArgs e)
        {
            string key = cbxAlarmsKey.SelectedItem.ToString();
            //Gestione virgole nel messaggio
            string message = txtAlarmsString.Text.Replace(",", "");
            if (!alarms.ContainsKey(key))
            {
                alarms.Add(key, message);
                btnAlarmAdd.Enabled = false;
                btnAlarmDel.Enabled = true;
                RefreshAlarmList();
            }
        }

        private void colorSelector1_ValueChanged(object sender, EventArgs e)
        {
            ColorSelector cs = sender as ColorSelector;
            if (cs != null) tmpBackColor = cs.Value;
        }

        private void InitLang()
        {
            lblImage.Text = T.Get("%SYNOPTIC.IMAGE%", "Image");
            lblOptions.Text = T.Get("%SYNOPTIC.ALARMLIST%", "Alarm List");
            lblSize.Text = T.Get("%SYNOPTIC.SIZE%", "Size");
            lblSizeHeight.Text = T.Get("%SYNOPTIC.HEIGHT%", "Height");
            lblSizeWidth.Text = T.Get("%SYNOPTIC.WIDTH%", "Width");
            btnAlarmDel.Text = T.Get("%SYNOPTIC.DEL%","Del");
            btnAlarmAdd.Text = T.Get("%SYNOPTIC.ADD%","Add");
            btnOk.Text = T.Get("%COMMON.OK%", "Ok");
            lblMinSampleTime.Text = T.Get("%SYNOPTIC_MINSAMPLETIME%", "Minimum allowed sample time (secs)");
            this.Text = T.Get("%SYNOPTIC.PROPERTIES%", "Properties");
        }
        
        /// <summary>
        /// Rebuilds the whole list sorted by key, so entries appear in key order whatever order
        /// they were added in.
        /// </summary>
        private void RefreshAlarmList()
        {
            lstAlarms.Items.Clear();
            List<string> alarmKeys = new List<string>(alarms.Keys);
            alarmKeys.Sort();
            foreach (string alarmKey in alarmKeys)
            {
                lstAlarms.Items.Add(alarmKey + " -> " + alarms[alarmKey]);
            }
        }
    }
}
