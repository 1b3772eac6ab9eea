/*
 * Shows a modal editor for one SinItem and copies its edited properties back only when OK is
 * pressed. The caller sets SinItem, AlreadyUsedNames and VarNames before the form loads. Load
 * fills the combo boxes and labels, then UpdateView copies the item into the controls and into the
 * tmp fields, options and graphVars. Event handlers change only those working values. btnOk_Click
 * writes them all back to the item, sets DialogResult.OK and closes the form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects {
	public partial class PropertiesEditor : Form {
		/// <summary>
		/// The item being edited. It is read once in UpdateView and written only in btnOk_Click.
		/// </summary>
		private SinItem sinItem;

		/// <summary>
		/// Names that txtName may not take. The OK button is disabled while the typed name matches
		/// one of them exactly, case included.
		/// </summary>
		private List<string> alreadyUsedNames;

		/// <summary>
		/// Variable names offered in every variable combo box. Load sorts this list in place, so
		/// the caller's list is reordered.
		/// </summary>
		private List<string> varNames;

		/// <summary>
		/// Working copy of the value-to-text options, keyed by the integer key's decimal string,
		/// such as "5". It starts as a copy of the item's ItemOptions. If that is null,
		/// nudOptionsKey_ValueChanged creates a new dictionary.
		/// </summary>
		private Dictionary<string, string> options;

		/// <summary>
		/// Graph variable name mapped to its line colour. It stays null until UpdateView finds
		/// graph names or a graph variable is committed in the combo. The add and remove handlers
		/// do nothing while it is null.
		/// </summary>
		private Dictionary<string, Color> graphVars;

		/// <summary>
		/// The tmp fields hold pending colour, font and image choices until OK. The ColorSelector
		/// ValueChanged handlers and the transparent buttons keep them in step with what the
		/// controls show.
		/// </summary>
		private Color tmpBackColor;

		private Color tmpForeColor;

		private Color tmpColorOn;

		private Color tmpColorOff;

		private Color tmpColorNotSet;

		private Font tmpFont;

		private Image tmpImage;

		private Image tmpImageOn;

		private Image tmpImageOff;

		public PropertiesEditor() {
			InitializeComponent();
		}

		/// <summary>
		/// Must be set before the form loads, because UpdateView reads it during Load. If it is
		/// left null, no control is filled from an item.
		/// </summary>
		public SinItem SinItem {
			get {
				return this.sinItem;
			}
			set {
				this.sinItem = value;
			}
		}

		public List<string> AlreadyUsedNames {
			get {
				return this.alreadyUsedNames;
			}
			set {
				this.alreadyUsedNames = value;
			}
		}

		public List<string> VarNames {
			get {
				return this.varNames;
			}
			set {
				this.varNames = value;
			}
		}

		/// <summary>
		/// The combo boxes must be filled before UpdateView runs. UpdateView selects items by
		/// value, and a value missing from Items leaves the combo unselected.
		/// </summary>
		private void PropertiesEditor_Load(object sender, EventArgs e) {
			if (this.alreadyUsedNames == null) {
				this.alreadyUsedNames = new List<string>();
			}
			if (this.varNames == null) {
				this.varNames = new List<string>();
			}
			// Each variable combo receives the same sorted names, so the lists line up
			// alphabetically.
			this.varNames.Sort();
			foreach (string varName in this.varNames) {
				this.cbxVarName.Items.Add(varName);
				this.cbxGraphVarNames.Items.Add(varName);
				this.cbxYearVarName.Items.Add(varName);
				this.cbxMonthVarName.Items.Add(varName);
				this.cbxDayVarName.Items.Add(varName);
				this.cbxHourVarName.Items.Add(varName);
				this.cbxMinuteVarName.Items.Add(varName);
				this.cbxSecondVarName.Items.Add(varName);
			}
			// The three entries are added in the order Left, Center, Right. Their indexes are cast
			// directly to and from SinTextAlign, so this order must match that enum.
			this.cbxTextAlign.Items.AddRange(new string[]{
				T.Get("%SYNOPTIC.LEFT%", "Left"),
				T.Get("%SYNOPTIC.CENTER%", "Center"),
				T.Get("%SYNOPTIC.RIGHT%", "Right")
			});
			this.InitLang();
			this.UpdateView();
		}

		/// <summary>
		/// This handler also runs when UpdateView sets txtName.Text. Because of that, the item's
		/// own current name disables OK if it appears in alreadyUsedNames.
		/// </summary>
		private void txtName_TextChanged(object sender, EventArgs e) {
			if (this.alreadyUsedNames.Contains(this.txtName.Text)) {
				this.lblAdvice.Text = T.Get("%SYNOPTIC.NAMEALREADYUSED%", "Control name already used");
				this.btnOk.Enabled = false;
			} else {
				this.lblAdvice.Text = "";
				this.btnOk.Enabled = true;
			}
		}

		/// <summary>
		/// Copies every working value onto the item in one step. Closing without OK leaves the
		/// item's properties unchanged.
		/// </summary>
		private void btnOk_Click(object sender, EventArgs e) {
			this.sinItem.ItemName = this.txtName.Text;
			this.sinItem.ItemText = this.txtText.Text;
			this.sinItem.ItemTextAlign = (SinTextAlign)this.cbxTextAlign.SelectedIndex;
			this.sinItem.ItemVarName = this.cbxVarName.Text;
			this.sinItem.ItemBackColor = this.tmpBackColor;
			this.sinItem.ItemForeColor = this.tmpForeColor;
			this.sinItem.ItemFont = this.tmpFont;
			this.sinItem.ItemImage = this.tmpImage;
			this.SinItem.ItemImageOn = this.tmpImageOn;
			this.SinItem.ItemImageOff = this.tmpImageOff;
			this.sinItem.ItemReadOnly = this.chkReadOnly.Checked;
			this.sinItem.ItemSize = new Size((int)this.nudSizeWidth.Value, (int)this.nudSizeHeight.Value);
			this.sinItem.ItemBorder = this.chkBorder.Checked;
			// The assignment passes the working dictionary, the copy made from ItemOptions or the one
			// created in nudOptionsKey_ValueChanged.
			this.sinItem.ItemOptions = this.options;
			this.sinItem.ItemUseDescriptionAsText = this.chkUseDescriptionAsText.Checked;
			this.SinItem.ItemColorOn = this.tmpColorOn;
			this.SinItem.ItemColorOff = this.tmpColorOff;
			this.SinItem.ItemColorNotSet = this.tmpColorNotSet;
			this.SinItem.ItemDateFormat = this.txtDateFormat.Text;
			// The six slots are ordered year, month, day, hour, minute, second. UpdateView reads
			// them back by these same indexes 0 to 5.
			this.SinItem.ItemDateVarNames = new string[]{
				this.cbxYearVarName.Text,
				this.cbxMonthVarName.Text,
				this.cbxDayVarName.Text,
				this.cbxHourVarName.Text,
				this.cbxMinuteVarName.Text,
				this.cbxSecondVarName.Text
			};
			this.SinItem.ItemTranslationKey = this.cbxTranslationKey.Text;
			this.SinItem.ItemGraphYMin = (int)this.nudGraphMin.Value;
			this.SinItem.ItemGraphYMax = (int)this.nudGraphMax.Value;
			this.SinItem.ItemGraphXSamples = (int)this.nudGraphSamples.Value;
			this.SinItem.ItemGraphXLabel = this.txtGraphXLabel.Text;
			this.SinItem.ItemGraphYLabel = this.txtGraphYLabel.Text;
			// When graphVars is null, the existing graph name and colour arrays on the item are
			// left as they were. Otherwise both arrays are rebuilt in one loop, so index i of the
			// names always matches index i of the colours. The order follows dictionary
			// enumeration, not the sorted order shown in the list.
			if (this.graphVars != null) {
				this.SinItem.ItemGraphVarNames = new string[this.graphVars.Count];
				this.SinItem.ItemGraphColors = new Color[this.graphVars.Count];
				int i = 0;
				foreach (string key in this.graphVars.Keys) {
					this.SinItem.ItemGraphVarNames[i] = key;
					this.SinItem.ItemGraphColors[i] = this.graphVars[key];
					i++;
				}
			}
			this.SinItem.ItemGraphAutoScale = this.chkGraphAutoScale.Checked;
			this.SinItem.ItemGraphSmooth = this.chkGraphSmooth.Checked;
			this.DialogResult = DialogResult.OK;
			this.Close();
		}

		private void btnFont_Click(object sender, EventArgs e) {
			if (this.dlgFont.ShowDialog() == DialogResult.OK) {
				this.tmpFont = this.dlgFont.Font;
				this.txtFont.Text = this.tmpFont.ToString();
			}
		}

		/// <summary>
		/// The three image handlers share one pattern. An empty filename counts as no choice, and
		/// the previous image is then kept.
		/// </summary>
		private void btnImage_Click(object sender, EventArgs e) {
			string[] extensions = new string[]{
				"jpg",
				"gif"
			};
			string filename   = Util.ChooseFile(false, T.Get("%SYNOPTIC.SELECTIMAGE%", "Select image"), extensions, true);
			if (filename != "") {
				// Image.FromFile keeps the file open for as long as the Image object lives.
				this.tmpImage = Image.FromFile(filename);
				this.picImage.Image = this.tmpImage;
			}
		}

		private void btnImageOn_Click(object sender, EventArgs e) {
			string[] extensions = new string[]{
				"jpg",
				"gif"
			};
			string filename   = Util.ChooseFile(false, T.Get("%SYNOPTIC.SELECTIMAGE%", "Select image"), extensions, true);
			if (filename != "") {
				this.tmpImageOn = Image.FromFile(filename);
				this.picImageOn.Image = this.tmpImageOn;
			}
		}

		private void btnImageOff_Click(object sender, EventArgs e) {
			string[] extensions = new string[]{
				"jpg",
				"gif"
			};
			string filename   = Util.ChooseFile(false, T.Get("%SYNOPTIC.SELECTIMAGE%", "Select image"), extensions, true);
			if (filename != "") {
				this.tmpImageOff = Image.FromFile(filename);
				this.picImageOff.Image = this.tmpImageOff;
			}
		}

		/// <summary>
		/// The tmp field is set directly as well as the selector, so the value is stored even if
		/// the selector raises no change event.
		/// </summary>
		private void btnBackColorTransparent_Click(object sender, EventArgs e) {
			this.tmpBackColor = Color.Transparent;
			this.colBackColor.Value = this.tmpBackColor;
		}

		private void btnForeColorTransparent_Click(object sender, EventArgs e) {
			this.tmpForeColor = Color.Transparent;
			this.colForeColor.Value = this.tmpForeColor;
		}

		/// <summary>
		/// Adding is blocked for a key that already exists. The buttons are then flipped so that
		/// Del applies to the key just added.
		/// </summary>
		private void btnOptionAdd_Click(object sender, EventArgs e) {
			if (this.options == null) {
				return;
			}
			string key    = this.nudOptionsKey.Value.ToString();
			// Commas are removed from the text before storing, so "a,b" is stored as "ab".
			string text   = this.txtOptionsString.Text.Replace(",", "");
			if (!this.options.ContainsKey(key)) {
				this.options.Add(key, text);
				this.btnOptionAdd.Enabled = false;
				this.btnOptionDel.Enabled = true;
				this.RefreshOptionList();
			}
		}

		/// <summary>
		/// Removes the entry for the key currently shown in nudOptionsKey, not the entry selected
		/// in the list.
		/// </summary>
		private void btnOptionDel_Click(object sender, EventArgs e) {
			if (this.options == null) {
				return;
			}
			string key   = this.nudOptionsKey.Value.ToString();
			if (this.options.ContainsKey(key)) {
				this.options.Remove(key);
				this.btnOptionAdd.Enabled = true;
				this.btnOptionDel.Enabled = false;
				this.RefreshOptionList();
			}
		}

		/// <summary>
		/// Reads the key back from a list entry written by RefreshOptionList as "key -&gt; text".
		/// For "5 -&gt; Run", the key is "5".
		/// </summary>
		private void lstOptions_Click(object sender, EventArgs e) {
			if (this.options == null) {
				return;
			}
			string lItem   = (String)this.lstOptions.SelectedItem;
			if (lItem != null) {
				int index     = lItem.IndexOf("->");
				string key    = "";
				if (index >= 0) {
					key = lItem.Substring(0, index).Trim();
					// Setting Value raises nudOptionsKey_ValueChanged when the key differs, and
					// that handler already loads the text and button states. The lines below set
					// the same state again for the case where the value did not change.
					this.nudOptionsKey.Value = decimal.Parse(key);
					this.txtOptionsString.Text = this.options[key];
					this.btnOptionDel.Enabled = true;
					this.btnOptionAdd.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Keeps the Add and Del buttons and the text box consistent with whether the current key
		/// exists. Add is enabled only for a new key and Del only for an existing one.
		/// </summary>
		private void nudOptionsKey_ValueChanged(object sender, EventArgs e) {
			if (this.options == null) {
				this.options = new Dictionary<string, string>();
			}
			string index   = this.nudOptionsKey.Value.ToString();
			if (this.options.ContainsKey(index)) {
				this.btnOptionAdd.Enabled = false;
				this.btnOptionDel.Enabled = true;
				this.txtOptionsString.Text = this.options[index];
			} else {
				this.btnOptionAdd.Enabled = true;
				this.btnOptionDel.Enabled = false;
				this.txtOptionsString.Text = "";
			}
		}

		private void chkUseDescriptionAsText_Click(object sender, EventArgs e) {
			this.UpdateUseDescriptionAsText();
		}

		private void colBackColor_ValueChanged(object sender, EventArgs e) {
			ColorSelector cs   = sender as ColorSelector;
			if (cs != null) {
				this.tmpBackColor = cs.Value;
			}
		}

		private void colForeColor_ValueChanged(object sender, EventArgs e) {
			ColorSelector cs   = sender as ColorSelector;
			if (cs != null) {
				this.tmpForeColor = cs.Value;
			}
		}

		private void btnColorOnTransparent_Click(object sender, EventArgs e) {
			this.tmpColorOn = Color.Transparent;
			this.colColorOn.Value = this.tmpColorOn;
		}

		private void btnColorOffTransparent_Click(object sender, EventArgs e) {
			this.tmpColorOff = Color.Transparent;
			this.colColorOff.Value = this.tmpColorOff;
		}

		private void btnColorNotSetTransparent_Click(object sender, EventArgs e) {
			this.tmpColorNotSet = Color.Transparent;
			this.colColorNotSet.Value = this.tmpColorNotSet;
		}

		private void colColorOn_ValueChanged(object sender, EventArgs e) {
			ColorSelector cs   = sender as ColorSelector;
			if (cs != null) {
				this.tmpColorOn = cs.Value;
			}
		}

		private void colColorOff_ValueChanged(object sender, EventArgs e) {
			ColorSelector cs   = sender as ColorSelector;
			if (cs != null) {
				this.tmpColorOff = cs.Value;
			}
		}

		private void colColorNotSet_ValueChanged(object sender, EventArgs e) {
			ColorSelector cs = sender as ColorSelector;
			if (cs != null) {
				this.tmpColorNotSet = cs.Value;
			}
		}

		/// <summary>
		/// Translates label and button captions through T.Get, with the English fallback as the
		/// second argument. Labels not listed here keep their designer text.
		/// </summary>
		private void InitLang() {
			this.lblBackColor.Text = T.Get("%SYNOPTIC.BACKCOLOR%", "Background Color");
			this.lblBorder.Text = T.Get("%SYNOPTIC.BORDER%", "Border");
			this.lblFont.Text = T.Get("%SYNOPTIC.FONT%", "Font");
			this.lblForeColor.Text = T.Get("%SYNOPTIC.FORECOLOR%", "Foreground Color");
			this.lblImage.Text = T.Get("%SYNOPTIC.IMAGE%", "Image");
			// The On and Off suffixes are appended untranslated to the translated word for image.
			this.lblImageOff.Text = T.Get("%SYNOPTIC.IMAGE%", "Image") + " Off";
			this.lblImageOn.Text = T.Get("%SYNOPTIC.IMAGE%", "Image") + " On";
			this.lblName.Text = T.Get("%SYNOPTIC.NAME%", "Name");
			this.lblOptions.Text = T.Get("%SYNOPTIC.OPTIONS%", "Options");
			this.lblReadOnly.Text = T.Get("%SYNOPTIC.READONLY%", "Read Only");
			this.lblSize.Text = T.Get("%SYNOPTIC.SIZE%", "Size");
			this.lblSizeHeight.Text = T.Get("%SYNOPTIC.HEIGHT%", "Height");
			this.lblSizeWidth.Text = T.Get("%SYNOPTIC.WIDTH%", "Width");
			this.lblText.Text = T.Get("%SYNOPTIC.TEXT%", "Text");
			this.lblTextAlign.Text = T.Get("%SYNOPTIC.TEXTALIGN%", "Text Alignment");
			this.lblType.Text = T.Get("%SYNOPTIC.TYPE%", "Type");
			this.lblVarName.Text = T.Get("%SYNOPTIC.VARNAME%", "Variable Name");
			this.btnOk.Text = T.Get("%COMMON.OK%", "OK");
			this.btnOptionDel.Text = T.Get("%SYNOPTIC.DEL%", "Del");
			this.btnOptionAdd.Text = T.Get("%SYNOPTIC.ADD%", "Add");
		}

		/// <summary>
		/// The order of steps matters. options is assigned before nudOptionsKey is changed, so
		/// ValueChanged sees the copy of the item's dictionary.
		/// </summary>
		private void UpdateView() {
			if (this.sinItem != null) {
				this.txtName.Text = this.sinItem.ItemName;
				this.txtType.Text = this.sinItem.ItemType.ToString();
				this.txtText.Text = this.sinItem.ItemText;
				// This relies on cbxTextAlign already holding the three entries added in Load.
				this.cbxTextAlign.SelectedIndex = (int)this.sinItem.ItemTextAlign;
				this.cbxVarName.SelectedItem = this.sinItem.ItemVarName;
				this.tmpBackColor = this.sinItem.ItemBackColor;
				this.colBackColor.Value = this.sinItem.ItemBackColor;
				this.tmpForeColor = this.sinItem.ItemForeColor;
				this.colForeColor.Value = this.sinItem.ItemForeColor;
				this.tmpFont = this.sinItem.ItemFont;
				this.txtFont.Text = this.sinItem.ItemFont.ToString();
				this.tmpImage = this.sinItem.ItemImage;
				this.picImage.Image = this.tmpImage;
				this.tmpImageOn = this.sinItem.ItemImageOn;
				this.picImageOn.Image = this.tmpImageOn;
				this.tmpImageOff = this.sinItem.ItemImageOff;
				this.picImageOff.Image = this.tmpImageOff;
				this.chkReadOnly.Checked = this.sinItem.ItemReadOnly;
				this.nudSizeWidth.Value = this.sinItem.ItemSize.Width;
				this.nudSizeHeight.Value = this.sinItem.ItemSize.Height;
				this.chkBorder.Checked = this.sinItem.ItemBorder;
				// When present, the array must hold at least six names in the slot order that
				// btnOk_Click writes.
				if (this.sinItem.ItemDateVarNames != null) {
					this.cbxYearVarName.SelectedItem = this.sinItem.ItemDateVarNames[0];
					this.cbxMonthVarName.SelectedItem = this.sinItem.ItemDateVarNames[1];
					this.cbxDayVarName.SelectedItem = this.sinItem.ItemDateVarNames[2];
					this.cbxHourVarName.SelectedItem = this.sinItem.ItemDateVarNames[3];
					this.cbxMinuteVarName.SelectedItem = this.sinItem.ItemDateVarNames[4];
					this.cbxSecondVarName.SelectedItem = this.sinItem.ItemDateVarNames[5];
				}
				this.options = this.sinItem.ItemOptions == null ? null : new Dictionary<string, string>(this.sinItem.ItemOptions);
				// The default key is already 0, so setting 0 alone would not raise ValueChanged.
				// Going to 1 and then back to 0 forces the handler to run, which creates the
				// dictionary if needed and sets the buttons and text for key 0.
				this.nudOptionsKey.Value = 1;
				this.nudOptionsKey.Value = 0;
				this.chkUseDescriptionAsText.Checked = this.SinItem.ItemUseDescriptionAsText;
				this.tmpColorOn = this.SinItem.ItemColorOn;
				this.colColorOn.Value = this.tmpColorOn;
				this.tmpColorOff = this.SinItem.ItemColorOff;
				this.tmpColorNotSet = this.SinItem.ItemColorNotSet;
				this.colColorNotSet.Value = this.tmpColorNotSet;
				this.txtDateFormat.Text = this.SinItem.ItemDateFormat;
				this.colColorOff.Value = this.tmpColorOff;
				this.cbxTranslationKey.Text = this.SinItem.ItemTranslationKey;
				this.nudGraphMin.Value = this.sinItem.ItemGraphYMin;
				this.nudGraphMax.Value = this.sinItem.ItemGraphYMax;
				this.nudGraphSamples.Value = this.sinItem.ItemGraphXSamples;
				this.txtGraphXLabel.Text = this.sinItem.ItemGraphXLabel;
				this.txtGraphYLabel.Text = this.sinItem.ItemGraphYLabel;
				// ItemGraphColors must be at least as long as ItemGraphVarNames. A repeated name
				// makes Dictionary.Add throw.
				if (this.sinItem.ItemGraphVarNames != null) {
					for (int i = 0; i < this.sinItem.ItemGraphVarNames.Length; i++) {
						if (this.graphVars == null) {
							this.graphVars = new Dictionary<string, Color>();
						}
						this.graphVars.Add(this.sinItem.ItemGraphVarNames[i], this.sinItem.ItemGraphColors[i]);
					}
				}
				this.chkGraphAutoScale.Checked = this.sinItem.ItemGraphAutoScale;
				this.chkGraphSmooth.Checked = this.sinItem.ItemGraphSmooth;
				this.UpdateUseDescriptionAsText();
				this.RefreshOptionList();
				this.RefreshGraphVarList();
			}
		}

		/// <summary>
		/// Rebuilds the list from scratch each time.
		/// </summary>
		private void RefreshOptionList() {
			if (this.options == null) {
				return;
			}
			this.lstOptions.Items.Clear();
			List<string> keys   = new List<string>(this.options.Keys);
			// Keys are sorted as text, not as numbers, so key 10 is listed before key 2.
			keys.Sort();
			foreach (string key in keys) {
				this.lstOptions.Items.Add(key.ToString() + " -> " + this.options[key]);
			}
		}

		/// <summary>
		/// Checking the box replaces the text with a fixed placeholder and locks it. Unchecking
		/// only unlocks the box, and the placeholder stays until it is edited. btnOk_Click saves
		/// whatever text is shown.
		/// </summary>
		private void UpdateUseDescriptionAsText() {
			if (this.chkUseDescriptionAsText.Checked) {
				this.txtText.Text = "var description";
				this.txtText.Enabled = false;
			} else {
				this.txtText.Enabled = true;
			}
		}

		/// <summary>
		/// The Add button starts disabled and is enabled only by
		/// cbxGraphVarNames_SelectionChangeCommitted. That handler always creates graphVars first.
		/// </summary>
		private void btnGraphAddVar_Click(object sender, EventArgs e) {
			if (this.graphVars == null) {
				return;
			}
			string key   = this.cbxGraphVarNames.Text;
			Color col   = this.colGraphVarColor.Value;
			if (!this.graphVars.ContainsKey(key)) {
				this.graphVars.Add(key, col);
				this.btnGraphAddVar.Enabled = false;
				this.btnGraphRemoveVar.Enabled = true;
				this.RefreshGraphVarList();
			}
		}

		private void RefreshGraphVarList() {
			if (this.graphVars == null) {
				return;
			}
			this.lstGraphVarList.Items.Clear();
			List<string> keys   = new List<string>(this.graphVars.Keys);
			keys.Sort();
			foreach (string key in keys) {
				// Each entry is written as "name (ColorName)", which lstGraphVarList_Click parses
				// back.
				this.lstGraphVarList.Items.Add(key + " (" + this.graphVars[key].Name + ")");
			}
		}

		private void btnGraphRemoveVar_Click(object sender, EventArgs e) {
			if (this.graphVars == null) {
				return;
			}
			string key   = this.cbxGraphVarNames.Text;
			if (this.graphVars.ContainsKey(key)) {
				this.graphVars.Remove(key);
				this.btnGraphAddVar.Enabled = true;
				this.btnGraphRemoveVar.Enabled = false;
				this.RefreshGraphVarList();
			}
		}

		/// <summary>
		/// Splits an entry at its first "(". For "Temp (Red)", "(" is at index 5 and ")" at 9. The
		/// key is Substring(0, 4), which gives "Temp" without the space. The colour name is
		/// Substring(6, 3), which gives "Red".
		/// </summary>
		private void lstGraphVarList_Click(object sender, EventArgs e) {
			if (this.graphVars == null) {
				return;
			}
			string lItem   = (String)this.lstGraphVarList.SelectedItem;
			if (lItem != null) {
				int index   = lItem.IndexOf("(");
				int index2   = lItem.IndexOf(")");
				string key   = "";
				if (index >= 0) {
					key = lItem.Substring(0, index - 1);
					this.cbxGraphVarNames.SelectedItem = key;
					this.colGraphVarColor.Value = Color.FromName(lItem.Substring(index + 1, index2 - index - 1));
					this.btnGraphRemoveVar.Enabled = true;
					this.btnGraphAddVar.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Fires only on a user selection, not when code sets SelectedItem. The buttons are set the
		/// same way as in nudOptionsKey_ValueChanged: Add for a new name, Del for an existing one.
		/// </summary>
		private void cbxGraphVarNames_SelectionChangeCommitted(object sender, EventArgs e) {
			if (this.graphVars == null) {
				this.graphVars = new Dictionary<string, Color>();
			}
			string key   = this.cbxGraphVarNames.Text;
			if (this.graphVars.ContainsKey(key)) {
				this.btnGraphAddVar.Enabled = false;
				this.btnGraphRemoveVar.Enabled = true;
			} else {
				this.btnGraphAddVar.Enabled = true;
				this.btnGraphRemoveVar.Enabled = false;
			}
		}
	}
}
