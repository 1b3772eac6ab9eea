namespace CommissioningCommon.Sinoptic.Objects {
	partial class PropertiesEditor {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.dlgFont = new System.Windows.Forms.FontDialog();
			this.lblBackColor = new System.Windows.Forms.Label();
			this.lblForeColor = new System.Windows.Forms.Label();
			this.btnFont = new System.Windows.Forms.Button();
			this.txtFont = new System.Windows.Forms.TextBox();
			this.lblFont = new System.Windows.Forms.Label();
			this.chkReadOnly = new System.Windows.Forms.CheckBox();
			this.dlgColor = new System.Windows.Forms.ColorDialog();
			this.txtName = new System.Windows.Forms.TextBox();
			this.lblName = new System.Windows.Forms.Label();
			this.lblReadOnly = new System.Windows.Forms.Label();
			this.txtType = new System.Windows.Forms.TextBox();
			this.lblType = new System.Windows.Forms.Label();
			this.lblVarName = new System.Windows.Forms.Label();
			this.txtText = new System.Windows.Forms.TextBox();
			this.lblText = new System.Windows.Forms.Label();
			this.btnImage = new System.Windows.Forms.Button();
			this.lblImage = new System.Windows.Forms.Label();
			this.lblTextAlign = new System.Windows.Forms.Label();
			this.cbxTextAlign = new System.Windows.Forms.ComboBox();
			this.btnOk = new System.Windows.Forms.Button();
			this.lblAdvice = new System.Windows.Forms.Label();
			this.cbxVarName = new System.Windows.Forms.ComboBox();
			this.dlgOpen = new System.Windows.Forms.OpenFileDialog();
			this.nudSizeWidth = new System.Windows.Forms.NumericUpDown();
			this.nudSizeHeight = new System.Windows.Forms.NumericUpDown();
			this.lblSize = new System.Windows.Forms.Label();
			this.lblSizeWidth = new System.Windows.Forms.Label();
			this.lblSizeHeight = new System.Windows.Forms.Label();
			this.btnImageOn = new System.Windows.Forms.Button();
			this.lblImageOn = new System.Windows.Forms.Label();
			this.btnImageOff = new System.Windows.Forms.Button();
			this.lblImageOff = new System.Windows.Forms.Label();
			this.btnBackColorTransparent = new System.Windows.Forms.Button();
			this.btnForeColorTransparent = new System.Windows.Forms.Button();
			this.lblBorder = new System.Windows.Forms.Label();
			this.chkBorder = new System.Windows.Forms.CheckBox();
			this.picImage = new System.Windows.Forms.PictureBox();
			this.picImageOn = new System.Windows.Forms.PictureBox();
			this.picImageOff = new System.Windows.Forms.PictureBox();
			this.lblOptions = new System.Windows.Forms.Label();
			this.txtOptionsString = new System.Windows.Forms.TextBox();
			this.nudOptionsKey = new System.Windows.Forms.NumericUpDown();
			this.btnOptionAdd = new System.Windows.Forms.Button();
			this.btnOptionDel = new System.Windows.Forms.Button();
			this.lstOptions = new System.Windows.Forms.ListBox();
			this.chkUseDescriptionAsText = new System.Windows.Forms.CheckBox();
			this.btnColorOnTransparent = new System.Windows.Forms.Button();
			this.lblColorOn = new System.Windows.Forms.Label();
			this.btnColorOffTransparent = new System.Windows.Forms.Button();
			this.lblColorOff = new System.Windows.Forms.Label();
			this.cbxTranslationKey = new System.Windows.Forms.ComboBox();
			this.lblTranslationKey = new System.Windows.Forms.Label();
			this.gbxGraph = new System.Windows.Forms.GroupBox();
			this.chkGraphSmooth = new System.Windows.Forms.CheckBox();
			this.chkGraphAutoScale = new System.Windows.Forms.CheckBox();
			this.btnGraphRemoveVar = new System.Windows.Forms.Button();
			this.btnGraphAddVar = new System.Windows.Forms.Button();
			this.colGraphVarColor = new ColorSelector();
			this.lstGraphVarList = new System.Windows.Forms.ListBox();
			this.lblGraphVarList = new System.Windows.Forms.Label();
			this.cbxGraphVarNames = new System.Windows.Forms.ComboBox();
			this.txtGraphYLabel = new System.Windows.Forms.TextBox();
			this.lblGraphYLabel = new System.Windows.Forms.Label();
			this.txtGraphXLabel = new System.Windows.Forms.TextBox();
			this.lblGraphXLabel = new System.Windows.Forms.Label();
			this.lblGraphSamples = new System.Windows.Forms.Label();
			this.nudGraphSamples = new System.Windows.Forms.NumericUpDown();
			this.lblGraphMax = new System.Windows.Forms.Label();
			this.lblGraphMin = new System.Windows.Forms.Label();
			this.nudGraphMax = new System.Windows.Forms.NumericUpDown();
			this.nudGraphMin = new System.Windows.Forms.NumericUpDown();
			this.colColorOff = new ColorSelector();
			this.colColorOn = new ColorSelector();
			this.colForeColor = new ColorSelector();
			this.colBackColor = new ColorSelector();
			this.colColorNotSet = new ColorSelector();
			this.btnColorNotSetTransparent = new System.Windows.Forms.Button();
			this.lblColorNotSet = new System.Windows.Forms.Label();
			this.txtDateFormat = new System.Windows.Forms.TextBox();
			this.lblDateFormat = new System.Windows.Forms.Label();
			this.cbxYearVarName = new System.Windows.Forms.ComboBox();
			this.lblYearVar = new System.Windows.Forms.Label();
			this.cbxMonthVarName = new System.Windows.Forms.ComboBox();
			this.lblMonthVar = new System.Windows.Forms.Label();
			this.cbxDayVarName = new System.Windows.Forms.ComboBox();
			this.lblDayVar = new System.Windows.Forms.Label();
			this.cbxHourVarName = new System.Windows.Forms.ComboBox();
			this.lblHourVar = new System.Windows.Forms.Label();
			this.cbxMinuteVarName = new System.Windows.Forms.ComboBox();
			this.lblMinuteVar = new System.Windows.Forms.Label();
			this.cbxSecondVarName = new System.Windows.Forms.ComboBox();
			this.lblSecondVar = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.nudSizeWidth)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSizeHeight)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImageOn)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picImageOff)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOptionsKey)).BeginInit();
			this.gbxGraph.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGraphSamples)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGraphMax)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGraphMin)).BeginInit();
			this.SuspendLayout();
			// 
			// lblBackColor
			// 
			this.lblBackColor.Location = new System.Drawing.Point(12, 140);
			this.lblBackColor.Name = "lblBackColor";
			this.lblBackColor.Size = new System.Drawing.Size(100, 17);
			this.lblBackColor.TabIndex = 0;
			this.lblBackColor.Text = "*BackColor";
			// 
			// lblForeColor
			// 
			this.lblForeColor.Location = new System.Drawing.Point(12, 166);
			this.lblForeColor.Name = "lblForeColor";
			this.lblForeColor.Size = new System.Drawing.Size(100, 17);
			this.lblForeColor.TabIndex = 3;
			this.lblForeColor.Text = "*ForeColor";
			// 
			// btnFont
			// 
			this.btnFont.Location = new System.Drawing.Point(224, 189);
			this.btnFont.Name = "btnFont";
			this.btnFont.Size = new System.Drawing.Size(25, 20);
			this.btnFont.TabIndex = 8;
			this.btnFont.Text = "...";
			this.btnFont.UseVisualStyleBackColor = true;
			this.btnFont.Click += new System.EventHandler(this.btnFont_Click);
			// 
			// txtFont
			// 
			this.txtFont.Location = new System.Drawing.Point(118, 189);
			this.txtFont.Name = "txtFont";
			this.txtFont.ReadOnly = true;
			this.txtFont.Size = new System.Drawing.Size(100, 20);
			this.txtFont.TabIndex = 7;
			// 
			// lblFont
			// 
			this.lblFont.Location = new System.Drawing.Point(12, 192);
			this.lblFont.Name = "lblFont";
			this.lblFont.Size = new System.Drawing.Size(100, 17);
			this.lblFont.TabIndex = 6;
			this.lblFont.Text = "*Font";
			// 
			// chkReadOnly
			// 
			this.chkReadOnly.Location = new System.Drawing.Point(118, 270);
			this.chkReadOnly.Name = "chkReadOnly";
			this.chkReadOnly.Size = new System.Drawing.Size(23, 23);
			this.chkReadOnly.TabIndex = 9;
			this.chkReadOnly.UseVisualStyleBackColor = true;
			// 
			// dlgColor
			// 
			this.dlgColor.FullOpen = true;
			// 
			// txtName
			// 
			this.txtName.Location = new System.Drawing.Point(118, 6);
			this.txtName.Name = "txtName";
			this.txtName.Size = new System.Drawing.Size(100, 20);
			this.txtName.TabIndex = 11;
			this.txtName.TextChanged += new System.EventHandler(this.txtName_TextChanged);
			// 
			// lblName
			// 
			this.lblName.Location = new System.Drawing.Point(12, 9);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(100, 17);
			this.lblName.TabIndex = 10;
			this.lblName.Text = "*Name";
			// 
			// lblReadOnly
			// 
			this.lblReadOnly.Location = new System.Drawing.Point(12, 270);
			this.lblReadOnly.Name = "lblReadOnly";
			this.lblReadOnly.Size = new System.Drawing.Size(100, 16);
			this.lblReadOnly.TabIndex = 12;
			this.lblReadOnly.Text = "*Read Only";
			// 
			// txtType
			// 
			this.txtType.Location = new System.Drawing.Point(118, 32);
			this.txtType.Name = "txtType";
			this.txtType.ReadOnly = true;
			this.txtType.Size = new System.Drawing.Size(100, 20);
			this.txtType.TabIndex = 14;
			// 
			// lblType
			// 
			this.lblType.Location = new System.Drawing.Point(12, 35);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(100, 17);
			this.lblType.TabIndex = 13;
			this.lblType.Text = "*Type";
			// 
			// lblVarName
			// 
			this.lblVarName.Location = new System.Drawing.Point(12, 114);
			this.lblVarName.Name = "lblVarName";
			this.lblVarName.Size = new System.Drawing.Size(100, 17);
			this.lblVarName.TabIndex = 15;
			this.lblVarName.Text = "*Var Name";
			// 
			// txtText
			// 
			this.txtText.Location = new System.Drawing.Point(118, 58);
			this.txtText.Name = "txtText";
			this.txtText.Size = new System.Drawing.Size(100, 20);
			this.txtText.TabIndex = 19;
			// 
			// lblText
			// 
			this.lblText.Location = new System.Drawing.Point(12, 61);
			this.lblText.Name = "lblText";
			this.lblText.Size = new System.Drawing.Size(100, 17);
			this.lblText.TabIndex = 18;
			this.lblText.Text = "*Text";
			// 
			// btnImage
			// 
			this.btnImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImage.Location = new System.Drawing.Point(574, 11);
			this.btnImage.Name = "btnImage";
			this.btnImage.Size = new System.Drawing.Size(25, 20);
			this.btnImage.TabIndex = 22;
			this.btnImage.Text = "...";
			this.btnImage.UseVisualStyleBackColor = true;
			this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
			// 
			// lblImage
			// 
			this.lblImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblImage.Location = new System.Drawing.Point(468, 15);
			this.lblImage.Name = "lblImage";
			this.lblImage.Size = new System.Drawing.Size(100, 17);
			this.lblImage.TabIndex = 20;
			this.lblImage.Text = "*Image";
			// 
			// lblTextAlign
			// 
			this.lblTextAlign.Location = new System.Drawing.Point(12, 87);
			this.lblTextAlign.Name = "lblTextAlign";
			this.lblTextAlign.Size = new System.Drawing.Size(100, 17);
			this.lblTextAlign.TabIndex = 23;
			this.lblTextAlign.Text = "*Text Alignment";
			// 
			// cbxTextAlign
			// 
			this.cbxTextAlign.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxTextAlign.FormattingEnabled = true;
			this.cbxTextAlign.Location = new System.Drawing.Point(118, 84);
			this.cbxTextAlign.Name = "cbxTextAlign";
			this.cbxTextAlign.Size = new System.Drawing.Size(100, 21);
			this.cbxTextAlign.TabIndex = 24;
			// 
			// btnOk
			// 
			this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.btnOk.Location = new System.Drawing.Point(711, 527);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 23);
			this.btnOk.TabIndex = 25;
			this.btnOk.Text = "*Ok";
			this.btnOk.UseVisualStyleBackColor = true;
			this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
			// 
			// lblAdvice
			// 
			this.lblAdvice.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
			| System.Windows.Forms.AnchorStyles.Left)
			| System.Windows.Forms.AnchorStyles.Right)));
			this.lblAdvice.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lblAdvice.Location = new System.Drawing.Point(15, 469);
			this.lblAdvice.Name = "lblAdvice";
			this.lblAdvice.Size = new System.Drawing.Size(690, 81);
			this.lblAdvice.TabIndex = 26;
			this.lblAdvice.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// cbxVarName
			// 
			this.cbxVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxVarName.FormattingEnabled = true;
			this.cbxVarName.Location = new System.Drawing.Point(118, 111);
			this.cbxVarName.Name = "cbxVarName";
			this.cbxVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxVarName.TabIndex = 27;
			// 
			// nudSizeWidth
			// 
			this.nudSizeWidth.Location = new System.Drawing.Point(118, 214);
			this.nudSizeWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudSizeWidth.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudSizeWidth.Name = "nudSizeWidth";
			this.nudSizeWidth.Size = new System.Drawing.Size(50, 20);
			this.nudSizeWidth.TabIndex = 28;
			this.nudSizeWidth.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudSizeHeight
			// 
			this.nudSizeHeight.Location = new System.Drawing.Point(118, 243);
			this.nudSizeHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudSizeHeight.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
			this.nudSizeHeight.Name = "nudSizeHeight";
			this.nudSizeHeight.Size = new System.Drawing.Size(50, 20);
			this.nudSizeHeight.TabIndex = 29;
			this.nudSizeHeight.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblSize
			// 
			this.lblSize.Location = new System.Drawing.Point(12, 216);
			this.lblSize.Name = "lblSize";
			this.lblSize.Size = new System.Drawing.Size(42, 16);
			this.lblSize.TabIndex = 30;
			this.lblSize.Text = "*Size";
			// 
			// lblSizeWidth
			// 
			this.lblSizeWidth.Location = new System.Drawing.Point(60, 216);
			this.lblSizeWidth.Name = "lblSizeWidth";
			this.lblSizeWidth.Size = new System.Drawing.Size(52, 16);
			this.lblSizeWidth.TabIndex = 31;
			this.lblSizeWidth.Text = "*Width";
			// 
			// lblSizeHeight
			// 
			this.lblSizeHeight.Location = new System.Drawing.Point(60, 245);
			this.lblSizeHeight.Name = "lblSizeHeight";
			this.lblSizeHeight.Size = new System.Drawing.Size(52, 16);
			this.lblSizeHeight.TabIndex = 32;
			this.lblSizeHeight.Text = "*Height";
			// 
			// btnImageOn
			// 
			this.btnImageOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImageOn.Location = new System.Drawing.Point(574, 116);
			this.btnImageOn.Name = "btnImageOn";
			this.btnImageOn.Size = new System.Drawing.Size(25, 20);
			this.btnImageOn.TabIndex = 35;
			this.btnImageOn.Text = "...";
			this.btnImageOn.UseVisualStyleBackColor = true;
			this.btnImageOn.Click += new System.EventHandler(this.btnImageOn_Click);
			// 
			// lblImageOn
			// 
			this.lblImageOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblImageOn.Location = new System.Drawing.Point(468, 121);
			this.lblImageOn.Name = "lblImageOn";
			this.lblImageOn.Size = new System.Drawing.Size(100, 17);
			this.lblImageOn.TabIndex = 33;
			this.lblImageOn.Text = "*Image On";
			// 
			// btnImageOff
			// 
			this.btnImageOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.btnImageOff.Location = new System.Drawing.Point(574, 217);
			this.btnImageOff.Name = "btnImageOff";
			this.btnImageOff.Size = new System.Drawing.Size(25, 20);
			this.btnImageOff.TabIndex = 38;
			this.btnImageOff.Text = "...";
			this.btnImageOff.UseVisualStyleBackColor = true;
			this.btnImageOff.Click += new System.EventHandler(this.btnImageOff_Click);
			// 
			// lblImageOff
			// 
			this.lblImageOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblImageOff.Location = new System.Drawing.Point(468, 221);
			this.lblImageOff.Name = "lblImageOff";
			this.lblImageOff.Size = new System.Drawing.Size(100, 17);
			this.lblImageOff.TabIndex = 36;
			this.lblImageOff.Text = "*Image Off";
			// 
			// btnBackColorTransparent
			// 
			this.btnBackColorTransparent.Location = new System.Drawing.Point(255, 137);
			this.btnBackColorTransparent.Name = "btnBackColorTransparent";
			this.btnBackColorTransparent.Size = new System.Drawing.Size(25, 20);
			this.btnBackColorTransparent.TabIndex = 39;
			this.btnBackColorTransparent.Text = "T";
			this.btnBackColorTransparent.UseVisualStyleBackColor = true;
			this.btnBackColorTransparent.Click += new System.EventHandler(this.btnBackColorTransparent_Click);
			// 
			// btnForeColorTransparent
			// 
			this.btnForeColorTransparent.Location = new System.Drawing.Point(255, 163);
			this.btnForeColorTransparent.Name = "btnForeColorTransparent";
			this.btnForeColorTransparent.Size = new System.Drawing.Size(25, 20);
			this.btnForeColorTransparent.TabIndex = 40;
			this.btnForeColorTransparent.Text = "T";
			this.btnForeColorTransparent.UseVisualStyleBackColor = true;
			this.btnForeColorTransparent.Click += new System.EventHandler(this.btnForeColorTransparent_Click);
			// 
			// lblBorder
			// 
			this.lblBorder.Location = new System.Drawing.Point(12, 299);
			this.lblBorder.Name = "lblBorder";
			this.lblBorder.Size = new System.Drawing.Size(100, 17);
			this.lblBorder.TabIndex = 41;
			this.lblBorder.Text = "*Border";
			// 
			// chkBorder
			// 
			this.chkBorder.Location = new System.Drawing.Point(118, 295);
			this.chkBorder.Name = "chkBorder";
			this.chkBorder.Size = new System.Drawing.Size(23, 23);
			this.chkBorder.TabIndex = 42;
			this.chkBorder.UseVisualStyleBackColor = true;
			// 
			// picImage
			// 
			this.picImage.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picImage.Location = new System.Drawing.Point(468, 41);
			this.picImage.Name = "picImage";
			this.picImage.Size = new System.Drawing.Size(131, 69);
			this.picImage.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImage.TabIndex = 43;
			this.picImage.TabStop = false;
			// 
			// picImageOn
			// 
			this.picImageOn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picImageOn.Location = new System.Drawing.Point(468, 142);
			this.picImageOn.Name = "picImageOn";
			this.picImageOn.Size = new System.Drawing.Size(131, 69);
			this.picImageOn.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImageOn.TabIndex = 44;
			this.picImageOn.TabStop = false;
			// 
			// picImageOff
			// 
			this.picImageOff.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.picImageOff.Location = new System.Drawing.Point(468, 243);
			this.picImageOff.Name = "picImageOff";
			this.picImageOff.Size = new System.Drawing.Size(131, 69);
			this.picImageOff.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
			this.picImageOff.TabIndex = 45;
			this.picImageOff.TabStop = false;
			// 
			// lblOptions
			// 
			this.lblOptions.Location = new System.Drawing.Point(297, 10);
			this.lblOptions.Name = "lblOptions";
			this.lblOptions.Size = new System.Drawing.Size(165, 22);
			this.lblOptions.TabIndex = 46;
			this.lblOptions.Text = "*Option List";
			this.lblOptions.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// txtOptionsString
			// 
			this.txtOptionsString.Location = new System.Drawing.Point(300, 58);
			this.txtOptionsString.Name = "txtOptionsString";
			this.txtOptionsString.Size = new System.Drawing.Size(117, 20);
			this.txtOptionsString.TabIndex = 48;
			// 
			// nudOptionsKey
			// 
			this.nudOptionsKey.Location = new System.Drawing.Point(300, 35);
			this.nudOptionsKey.Maximum = new decimal(new int[] { 70000, 0, 0, 0 });
			this.nudOptionsKey.Minimum = new decimal(new int[] { 70000, 0, 0, -2147483648 });
			this.nudOptionsKey.Name = "nudOptionsKey";
			this.nudOptionsKey.Size = new System.Drawing.Size(72, 20);
			this.nudOptionsKey.TabIndex = 49;
			this.nudOptionsKey.ValueChanged += new System.EventHandler(this.nudOptionsKey_ValueChanged);
			// 
			// btnOptionAdd
			// 
			this.btnOptionAdd.Enabled = false;
			this.btnOptionAdd.Location = new System.Drawing.Point(423, 35);
			this.btnOptionAdd.Name = "btnOptionAdd";
			this.btnOptionAdd.Size = new System.Drawing.Size(39, 43);
			this.btnOptionAdd.TabIndex = 50;
			this.btnOptionAdd.Text = "*Add";
			this.btnOptionAdd.UseVisualStyleBackColor = true;
			this.btnOptionAdd.Click += new System.EventHandler(this.btnOptionAdd_Click);
			// 
			// btnOptionDel
			// 
			this.btnOptionDel.Enabled = false;
			this.btnOptionDel.Location = new System.Drawing.Point(378, 35);
			this.btnOptionDel.Name = "btnOptionDel";
			this.btnOptionDel.Size = new System.Drawing.Size(39, 20);
			this.btnOptionDel.TabIndex = 51;
			this.btnOptionDel.Text = "*Del";
			this.btnOptionDel.UseVisualStyleBackColor = true;
			this.btnOptionDel.Click += new System.EventHandler(this.btnOptionDel_Click);
			// 
			// lstOptions
			// 
			this.lstOptions.FormattingEnabled = true;
			this.lstOptions.Location = new System.Drawing.Point(300, 84);
			this.lstOptions.Name = "lstOptions";
			this.lstOptions.Size = new System.Drawing.Size(162, 225);
			this.lstOptions.TabIndex = 52;
			this.lstOptions.Click += new System.EventHandler(this.lstOptions_Click);
			// 
			// chkUseDescriptionAsText
			// 
			this.chkUseDescriptionAsText.Location = new System.Drawing.Point(224, 45);
			this.chkUseDescriptionAsText.Name = "chkUseDescriptionAsText";
			this.chkUseDescriptionAsText.Size = new System.Drawing.Size(78, 47);
			this.chkUseDescriptionAsText.TabIndex = 53;
			this.chkUseDescriptionAsText.Text = "Use var description";
			this.chkUseDescriptionAsText.UseVisualStyleBackColor = true;
			this.chkUseDescriptionAsText.Click += new System.EventHandler(this.chkUseDescriptionAsText_Click);
			// 
			// btnColorOnTransparent
			// 
			this.btnColorOnTransparent.Location = new System.Drawing.Point(255, 325);
			this.btnColorOnTransparent.Name = "btnColorOnTransparent";
			this.btnColorOnTransparent.Size = new System.Drawing.Size(25, 20);
			this.btnColorOnTransparent.TabIndex = 57;
			this.btnColorOnTransparent.Text = "T";
			this.btnColorOnTransparent.UseVisualStyleBackColor = true;
			this.btnColorOnTransparent.Click += new System.EventHandler(this.btnColorOnTransparent_Click);
			// 
			// lblColorOn
			// 
			this.lblColorOn.Location = new System.Drawing.Point(12, 328);
			this.lblColorOn.Name = "lblColorOn";
			this.lblColorOn.Size = new System.Drawing.Size(100, 17);
			this.lblColorOn.TabIndex = 56;
			this.lblColorOn.Text = "*Color On";
			// 
			// btnColorOffTransparent
			// 
			this.btnColorOffTransparent.Location = new System.Drawing.Point(255, 351);
			this.btnColorOffTransparent.Name = "btnColorOffTransparent";
			this.btnColorOffTransparent.Size = new System.Drawing.Size(25, 20);
			this.btnColorOffTransparent.TabIndex = 60;
			this.btnColorOffTransparent.Text = "T";
			this.btnColorOffTransparent.UseVisualStyleBackColor = true;
			this.btnColorOffTransparent.Click += new System.EventHandler(this.btnColorOffTransparent_Click);
			// 
			// lblColorOff
			// 
			this.lblColorOff.Location = new System.Drawing.Point(12, 354);
			this.lblColorOff.Name = "lblColorOff";
			this.lblColorOff.Size = new System.Drawing.Size(100, 17);
			this.lblColorOff.TabIndex = 59;
			this.lblColorOff.Text = "*Color Off";
			// 
			// cbxTranslationKey
			// 
			this.cbxTranslationKey.FormattingEnabled = true;
			this.cbxTranslationKey.Items.AddRange(new object[] {
			"!UseVarName!",
			"!UseItemName!"});
			this.cbxTranslationKey.Location = new System.Drawing.Point(404, 375);
			this.cbxTranslationKey.Name = "cbxTranslationKey";
			this.cbxTranslationKey.Size = new System.Drawing.Size(100, 21);
			this.cbxTranslationKey.TabIndex = 63;
			// 
			// lblTranslationKey
			// 
			this.lblTranslationKey.Location = new System.Drawing.Point(298, 378);
			this.lblTranslationKey.Name = "lblTranslationKey";
			this.lblTranslationKey.Size = new System.Drawing.Size(100, 17);
			this.lblTranslationKey.TabIndex = 62;
			this.lblTranslationKey.Text = "*Translation Key";
			// 
			// gbxGraph
			// 
			this.gbxGraph.Controls.Add(this.chkGraphSmooth);
			this.gbxGraph.Controls.Add(this.chkGraphAutoScale);
			this.gbxGraph.Controls.Add(this.btnGraphRemoveVar);
			this.gbxGraph.Controls.Add(this.btnGraphAddVar);
			this.gbxGraph.Controls.Add(this.colGraphVarColor);
			this.gbxGraph.Controls.Add(this.lstGraphVarList);
			this.gbxGraph.Controls.Add(this.lblGraphVarList);
			this.gbxGraph.Controls.Add(this.cbxGraphVarNames);
			this.gbxGraph.Controls.Add(this.txtGraphYLabel);
			this.gbxGraph.Controls.Add(this.lblGraphYLabel);
			this.gbxGraph.Controls.Add(this.txtGraphXLabel);
			this.gbxGraph.Controls.Add(this.lblGraphXLabel);
			this.gbxGraph.Controls.Add(this.lblGraphSamples);
			this.gbxGraph.Controls.Add(this.nudGraphSamples);
			this.gbxGraph.Controls.Add(this.lblGraphMax);
			this.gbxGraph.Controls.Add(this.lblGraphMin);
			this.gbxGraph.Controls.Add(this.nudGraphMax);
			this.gbxGraph.Controls.Add(this.nudGraphMin);
			this.gbxGraph.Location = new System.Drawing.Point(605, 12);
			this.gbxGraph.Name = "gbxGraph";
			this.gbxGraph.Size = new System.Drawing.Size(181, 358);
			this.gbxGraph.TabIndex = 64;
			this.gbxGraph.TabStop = false;
			this.gbxGraph.Text = "Graph";
			// 
			// chkGraphSmooth
			// 
			this.chkGraphSmooth.Location = new System.Drawing.Point(14, 166);
			this.chkGraphSmooth.Name = "chkGraphSmooth";
			this.chkGraphSmooth.Size = new System.Drawing.Size(150, 21);
			this.chkGraphSmooth.TabIndex = 59;
			this.chkGraphSmooth.Text = "Smooth";
			this.chkGraphSmooth.UseVisualStyleBackColor = true;
			// 
			// chkGraphAutoScale
			// 
			this.chkGraphAutoScale.Location = new System.Drawing.Point(14, 150);
			this.chkGraphAutoScale.Name = "chkGraphAutoScale";
			this.chkGraphAutoScale.Size = new System.Drawing.Size(150, 21);
			this.chkGraphAutoScale.TabIndex = 58;
			this.chkGraphAutoScale.Text = "AutoScale";
			this.chkGraphAutoScale.UseVisualStyleBackColor = true;
			// 
			// btnGraphRemoveVar
			// 
			this.btnGraphRemoveVar.Enabled = false;
			this.btnGraphRemoveVar.Location = new System.Drawing.Point(136, 332);
			this.btnGraphRemoveVar.Name = "btnGraphRemoveVar";
			this.btnGraphRemoveVar.Size = new System.Drawing.Size(39, 20);
			this.btnGraphRemoveVar.TabIndex = 57;
			this.btnGraphRemoveVar.Text = "*Del";
			this.btnGraphRemoveVar.UseVisualStyleBackColor = true;
			this.btnGraphRemoveVar.Click += new System.EventHandler(this.btnGraphRemoveVar_Click);
			// 
			// btnGraphAddVar
			// 
			this.btnGraphAddVar.Enabled = false;
			this.btnGraphAddVar.Location = new System.Drawing.Point(136, 210);
			this.btnGraphAddVar.Name = "btnGraphAddVar";
			this.btnGraphAddVar.Size = new System.Drawing.Size(39, 43);
			this.btnGraphAddVar.TabIndex = 56;
			this.btnGraphAddVar.Text = "*Add";
			this.btnGraphAddVar.UseVisualStyleBackColor = true;
			this.btnGraphAddVar.Click += new System.EventHandler(this.btnGraphAddVar_Click);
			// 
			// colGraphVarColor
			// 
			this.colGraphVarColor.BackColor = System.Drawing.SystemColors.Window;
			this.colGraphVarColor.Context = null;
			this.colGraphVarColor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colGraphVarColor.Location = new System.Drawing.Point(14, 233);
			this.colGraphVarColor.Name = "colGraphVarColor";
			this.colGraphVarColor.ReadOnly = false;
			this.colGraphVarColor.Size = new System.Drawing.Size(116, 20);
			this.colGraphVarColor.TabIndex = 55;
			this.colGraphVarColor.Text = "White";
			this.colGraphVarColor.Value = System.Drawing.Color.White;
			// 
			// lstGraphVarList
			// 
			this.lstGraphVarList.FormattingEnabled = true;
			this.lstGraphVarList.Location = new System.Drawing.Point(14, 259);
			this.lstGraphVarList.Name = "lstGraphVarList";
			this.lstGraphVarList.Size = new System.Drawing.Size(162, 69);
			this.lstGraphVarList.TabIndex = 53;
			this.lstGraphVarList.Click += new System.EventHandler(this.lstGraphVarList_Click);
			// 
			// lblGraphVarList
			// 
			this.lblGraphVarList.Location = new System.Drawing.Point(11, 190);
			this.lblGraphVarList.Name = "lblGraphVarList";
			this.lblGraphVarList.Size = new System.Drawing.Size(49, 17);
			this.lblGraphVarList.TabIndex = 44;
			this.lblGraphVarList.Text = "*Var List";
			// 
			// cbxGraphVarNames
			// 
			this.cbxGraphVarNames.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxGraphVarNames.FormattingEnabled = true;
			this.cbxGraphVarNames.Location = new System.Drawing.Point(14, 210);
			this.cbxGraphVarNames.Name = "cbxGraphVarNames";
			this.cbxGraphVarNames.Size = new System.Drawing.Size(116, 21);
			this.cbxGraphVarNames.TabIndex = 43;
			this.cbxGraphVarNames.SelectionChangeCommitted += new System.EventHandler(this.cbxGraphVarNames_SelectionChangeCommitted);
			// 
			// txtGraphYLabel
			// 
			this.txtGraphYLabel.Location = new System.Drawing.Point(64, 124);
			this.txtGraphYLabel.Name = "txtGraphYLabel";
			this.txtGraphYLabel.Size = new System.Drawing.Size(100, 20);
			this.txtGraphYLabel.TabIndex = 42;
			// 
			// lblGraphYLabel
			// 
			this.lblGraphYLabel.Location = new System.Drawing.Point(9, 127);
			this.lblGraphYLabel.Name = "lblGraphYLabel";
			this.lblGraphYLabel.Size = new System.Drawing.Size(49, 17);
			this.lblGraphYLabel.TabIndex = 41;
			this.lblGraphYLabel.Text = "*Label Y";
			// 
			// txtGraphXLabel
			// 
			this.txtGraphXLabel.Location = new System.Drawing.Point(64, 98);
			this.txtGraphXLabel.Name = "txtGraphXLabel";
			this.txtGraphXLabel.Size = new System.Drawing.Size(100, 20);
			this.txtGraphXLabel.TabIndex = 40;
			// 
			// lblGraphXLabel
			// 
			this.lblGraphXLabel.Location = new System.Drawing.Point(9, 101);
			this.lblGraphXLabel.Name = "lblGraphXLabel";
			this.lblGraphXLabel.Size = new System.Drawing.Size(49, 17);
			this.lblGraphXLabel.TabIndex = 39;
			this.lblGraphXLabel.Text = "*Label X";
			// 
			// lblGraphSamples
			// 
			this.lblGraphSamples.Location = new System.Drawing.Point(6, 74);
			this.lblGraphSamples.Name = "lblGraphSamples";
			this.lblGraphSamples.Size = new System.Drawing.Size(52, 16);
			this.lblGraphSamples.TabIndex = 38;
			this.lblGraphSamples.Text = "*Samples";
			// 
			// nudGraphSamples
			// 
			this.nudGraphSamples.Location = new System.Drawing.Point(64, 72);
			this.nudGraphSamples.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudGraphSamples.Name = "nudGraphSamples";
			this.nudGraphSamples.Size = new System.Drawing.Size(50, 20);
			this.nudGraphSamples.TabIndex = 37;
			this.nudGraphSamples.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// lblGraphMax
			// 
			this.lblGraphMax.Location = new System.Drawing.Point(6, 48);
			this.lblGraphMax.Name = "lblGraphMax";
			this.lblGraphMax.Size = new System.Drawing.Size(52, 16);
			this.lblGraphMax.TabIndex = 36;
			this.lblGraphMax.Text = "*Max";
			// 
			// lblGraphMin
			// 
			this.lblGraphMin.Location = new System.Drawing.Point(6, 25);
			this.lblGraphMin.Name = "lblGraphMin";
			this.lblGraphMin.Size = new System.Drawing.Size(52, 16);
			this.lblGraphMin.TabIndex = 35;
			this.lblGraphMin.Text = "*Min";
			// 
			// nudGraphMax
			// 
			this.nudGraphMax.Location = new System.Drawing.Point(64, 46);
			this.nudGraphMax.Maximum = new decimal(new int[] { 30000, 0, 0, 0 });
			this.nudGraphMax.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
			this.nudGraphMax.Name = "nudGraphMax";
			this.nudGraphMax.Size = new System.Drawing.Size(50, 20);
			this.nudGraphMax.TabIndex = 34;
			this.nudGraphMax.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// nudGraphMin
			// 
			this.nudGraphMin.Location = new System.Drawing.Point(64, 23);
			this.nudGraphMin.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
			this.nudGraphMin.Minimum = new decimal(new int[] { 10000, 0, 0, -2147483648 });
			this.nudGraphMin.Name = "nudGraphMin";
			this.nudGraphMin.Size = new System.Drawing.Size(50, 20);
			this.nudGraphMin.TabIndex = 33;
			this.nudGraphMin.Value = new decimal(new int[] { 1, 0, 0, 0 });
			// 
			// colColorOff
			// 
			this.colColorOff.BackColor = System.Drawing.SystemColors.Window;
			this.colColorOff.Context = null;
			this.colColorOff.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colColorOff.Location = new System.Drawing.Point(118, 350);
			this.colColorOff.Name = "colColorOff";
			this.colColorOff.ReadOnly = false;
			this.colColorOff.Size = new System.Drawing.Size(131, 20);
			this.colColorOff.TabIndex = 61;
			this.colColorOff.Text = "White";
			this.colColorOff.Value = System.Drawing.Color.White;
			this.colColorOff.ValueChanged += new System.EventHandler(this.colColorOff_ValueChanged);
			// 
			// colColorOn
			// 
			this.colColorOn.BackColor = System.Drawing.SystemColors.Window;
			this.colColorOn.Context = null;
			this.colColorOn.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colColorOn.Location = new System.Drawing.Point(118, 324);
			this.colColorOn.Name = "colColorOn";
			this.colColorOn.ReadOnly = false;
			this.colColorOn.Size = new System.Drawing.Size(131, 20);
			this.colColorOn.TabIndex = 58;
			this.colColorOn.Text = "White";
			this.colColorOn.Value = System.Drawing.Color.White;
			this.colColorOn.ValueChanged += new System.EventHandler(this.colColorOn_ValueChanged);
			// 
			// colForeColor
			// 
			this.colForeColor.BackColor = System.Drawing.SystemColors.Window;
			this.colForeColor.Context = null;
			this.colForeColor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colForeColor.Location = new System.Drawing.Point(118, 163);
			this.colForeColor.Name = "colForeColor";
			this.colForeColor.ReadOnly = false;
			this.colForeColor.Size = new System.Drawing.Size(131, 20);
			this.colForeColor.TabIndex = 55;
			this.colForeColor.Text = "Black";
			this.colForeColor.Value = System.Drawing.Color.Black;
			this.colForeColor.ValueChanged += new System.EventHandler(this.colForeColor_ValueChanged);
			// 
			// colBackColor
			// 
			this.colBackColor.BackColor = System.Drawing.SystemColors.Window;
			this.colBackColor.Context = null;
			this.colBackColor.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colBackColor.Location = new System.Drawing.Point(118, 136);
			this.colBackColor.Name = "colBackColor";
			this.colBackColor.ReadOnly = false;
			this.colBackColor.Size = new System.Drawing.Size(131, 20);
			this.colBackColor.TabIndex = 54;
			this.colBackColor.Text = "White";
			this.colBackColor.Value = System.Drawing.Color.White;
			this.colBackColor.ValueChanged += new System.EventHandler(this.colBackColor_ValueChanged);
			// 
			// colColorNotSet
			// 
			this.colColorNotSet.BackColor = System.Drawing.SystemColors.Window;
			this.colColorNotSet.Context = null;
			this.colColorNotSet.ForeColor = System.Drawing.SystemColors.WindowText;
			this.colColorNotSet.Location = new System.Drawing.Point(118, 376);
			this.colColorNotSet.Name = "colColorNotSet";
			this.colColorNotSet.ReadOnly = false;
			this.colColorNotSet.Size = new System.Drawing.Size(131, 20);
			this.colColorNotSet.TabIndex = 67;
			this.colColorNotSet.Text = "White";
			this.colColorNotSet.Value = System.Drawing.Color.White;
			this.colColorNotSet.ValueChanged += new System.EventHandler(this.colColorNotSet_ValueChanged);
			// 
			// btnColorNotSetTransparent
			// 
			this.btnColorNotSetTransparent.Location = new System.Drawing.Point(255, 377);
			this.btnColorNotSetTransparent.Name = "btnColorNotSetTransparent";
			this.btnColorNotSetTransparent.Size = new System.Drawing.Size(25, 20);
			this.btnColorNotSetTransparent.TabIndex = 66;
			this.btnColorNotSetTransparent.Text = "T";
			this.btnColorNotSetTransparent.UseVisualStyleBackColor = true;
			this.btnColorNotSetTransparent.Click += new System.EventHandler(this.btnColorNotSetTransparent_Click);
			// 
			// lblColorNotSet
			// 
			this.lblColorNotSet.Location = new System.Drawing.Point(12, 380);
			this.lblColorNotSet.Name = "lblColorNotSet";
			this.lblColorNotSet.Size = new System.Drawing.Size(100, 17);
			this.lblColorNotSet.TabIndex = 65;
			this.lblColorNotSet.Text = "*Color Not Set";
			// 
			// txtDateFormat
			// 
			this.txtDateFormat.Location = new System.Drawing.Point(660, 429);
			this.txtDateFormat.Name = "txtDateFormat";
			this.txtDateFormat.Size = new System.Drawing.Size(100, 20);
			this.txtDateFormat.TabIndex = 69;
			// 
			// lblDateFormat
			// 
			this.lblDateFormat.Location = new System.Drawing.Point(657, 410);
			this.lblDateFormat.Name = "lblDateFormat";
			this.lblDateFormat.Size = new System.Drawing.Size(100, 17);
			this.lblDateFormat.TabIndex = 68;
			this.lblDateFormat.Text = "*Date Format";
			// 
			// cbxYearVarName
			// 
			this.cbxYearVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxYearVarName.FormattingEnabled = true;
			this.cbxYearVarName.Location = new System.Drawing.Point(15, 428);
			this.cbxYearVarName.Name = "cbxYearVarName";
			this.cbxYearVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxYearVarName.TabIndex = 71;
			// 
			// lblYearVar
			// 
			this.lblYearVar.Location = new System.Drawing.Point(12, 408);
			this.lblYearVar.Name = "lblYearVar";
			this.lblYearVar.Size = new System.Drawing.Size(100, 17);
			this.lblYearVar.TabIndex = 70;
			this.lblYearVar.Text = "*Var Year";
			this.lblYearVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbxMonthVarName
			// 
			this.cbxMonthVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMonthVarName.FormattingEnabled = true;
			this.cbxMonthVarName.Location = new System.Drawing.Point(124, 428);
			this.cbxMonthVarName.Name = "cbxMonthVarName";
			this.cbxMonthVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxMonthVarName.TabIndex = 73;
			// 
			// lblMonthVar
			// 
			this.lblMonthVar.Location = new System.Drawing.Point(121, 408);
			this.lblMonthVar.Name = "lblMonthVar";
			this.lblMonthVar.Size = new System.Drawing.Size(100, 17);
			this.lblMonthVar.TabIndex = 72;
			this.lblMonthVar.Text = "*Var Month";
			this.lblMonthVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbxDayVarName
			// 
			this.cbxDayVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxDayVarName.FormattingEnabled = true;
			this.cbxDayVarName.Location = new System.Drawing.Point(233, 428);
			this.cbxDayVarName.Name = "cbxDayVarName";
			this.cbxDayVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxDayVarName.TabIndex = 75;
			// 
			// lblDayVar
			// 
			this.lblDayVar.Location = new System.Drawing.Point(230, 408);
			this.lblDayVar.Name = "lblDayVar";
			this.lblDayVar.Size = new System.Drawing.Size(100, 17);
			this.lblDayVar.TabIndex = 74;
			this.lblDayVar.Text = "*Var Day";
			this.lblDayVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbxHourVarName
			// 
			this.cbxHourVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxHourVarName.FormattingEnabled = true;
			this.cbxHourVarName.Location = new System.Drawing.Point(342, 428);
			this.cbxHourVarName.Name = "cbxHourVarName";
			this.cbxHourVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxHourVarName.TabIndex = 77;
			// 
			// lblHourVar
			// 
			this.lblHourVar.Location = new System.Drawing.Point(339, 408);
			this.lblHourVar.Name = "lblHourVar";
			this.lblHourVar.Size = new System.Drawing.Size(100, 17);
			this.lblHourVar.TabIndex = 76;
			this.lblHourVar.Text = "*Var Hour";
			this.lblHourVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbxMinuteVarName
			// 
			this.cbxMinuteVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxMinuteVarName.FormattingEnabled = true;
			this.cbxMinuteVarName.Location = new System.Drawing.Point(448, 428);
			this.cbxMinuteVarName.Name = "cbxMinuteVarName";
			this.cbxMinuteVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxMinuteVarName.TabIndex = 79;
			// 
			// lblMinuteVar
			// 
			this.lblMinuteVar.Location = new System.Drawing.Point(445, 408);
			this.lblMinuteVar.Name = "lblMinuteVar";
			this.lblMinuteVar.Size = new System.Drawing.Size(100, 17);
			this.lblMinuteVar.TabIndex = 78;
			this.lblMinuteVar.Text = "*Var Minute";
			this.lblMinuteVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// cbxSecondVarName
			// 
			this.cbxSecondVarName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cbxSecondVarName.FormattingEnabled = true;
			this.cbxSecondVarName.Location = new System.Drawing.Point(554, 428);
			this.cbxSecondVarName.Name = "cbxSecondVarName";
			this.cbxSecondVarName.Size = new System.Drawing.Size(100, 21);
			this.cbxSecondVarName.TabIndex = 81;
			// 
			// lblSecondVar
			// 
			this.lblSecondVar.Location = new System.Drawing.Point(551, 408);
			this.lblSecondVar.Name = "lblSecondVar";
			this.lblSecondVar.Size = new System.Drawing.Size(100, 17);
			this.lblSecondVar.TabIndex = 80;
			this.lblSecondVar.Text = "*Var Second";
			this.lblSecondVar.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// PropertiesEditor
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(798, 559);
			this.ControlBox = false;
			this.Controls.Add(this.cbxSecondVarName);
			this.Controls.Add(this.lblSecondVar);
			this.Controls.Add(this.cbxMinuteVarName);
			this.Controls.Add(this.lblMinuteVar);
			this.Controls.Add(this.cbxHourVarName);
			this.Controls.Add(this.lblHourVar);
			this.Controls.Add(this.cbxDayVarName);
			this.Controls.Add(this.lblDayVar);
			this.Controls.Add(this.cbxMonthVarName);
			this.Controls.Add(this.lblMonthVar);
			this.Controls.Add(this.cbxYearVarName);
			this.Controls.Add(this.lblYearVar);
			this.Controls.Add(this.txtDateFormat);
			this.Controls.Add(this.lblDateFormat);
			this.Controls.Add(this.colColorNotSet);
			this.Controls.Add(this.btnColorNotSetTransparent);
			this.Controls.Add(this.lblColorNotSet);
			this.Controls.Add(this.gbxGraph);
			this.Controls.Add(this.cbxTranslationKey);
			this.Controls.Add(this.lblTranslationKey);
			this.Controls.Add(this.colColorOff);
			this.Controls.Add(this.btnColorOffTransparent);
			this.Controls.Add(this.lblColorOff);
			this.Controls.Add(this.colColorOn);
			this.Controls.Add(this.btnColorOnTransparent);
			this.Controls.Add(this.lblColorOn);
			this.Controls.Add(this.colForeColor);
			this.Controls.Add(this.colBackColor);
			this.Controls.Add(this.lstOptions);
			this.Controls.Add(this.btnOptionDel);
			this.Controls.Add(this.btnOptionAdd);
			this.Controls.Add(this.nudOptionsKey);
			this.Controls.Add(this.txtOptionsString);
			this.Controls.Add(this.lblOptions);
			this.Controls.Add(this.picImageOff);
			this.Controls.Add(this.picImageOn);
			this.Controls.Add(this.picImage);
			this.Controls.Add(this.chkBorder);
			this.Controls.Add(this.lblBorder);
			this.Controls.Add(this.btnForeColorTransparent);
			this.Controls.Add(this.btnBackColorTransparent);
			this.Controls.Add(this.btnImageOff);
			this.Controls.Add(this.lblImageOff);
			this.Controls.Add(this.btnImageOn);
			this.Controls.Add(this.lblImageOn);
			this.Controls.Add(this.lblSizeHeight);
			this.Controls.Add(this.lblSizeWidth);
			this.Controls.Add(this.lblSize);
			this.Controls.Add(this.nudSizeHeight);
			this.Controls.Add(this.nudSizeWidth);
			this.Controls.Add(this.cbxVarName);
			this.Controls.Add(this.lblAdvice);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.cbxTextAlign);
			this.Controls.Add(this.lblTextAlign);
			this.Controls.Add(this.btnImage);
			this.Controls.Add(this.lblImage);
			this.Controls.Add(this.txtText);
			this.Controls.Add(this.lblText);
			this.Controls.Add(this.lblVarName);
			this.Controls.Add(this.txtType);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.lblReadOnly);
			this.Controls.Add(this.txtName);
			this.Controls.Add(this.lblName);
			this.Controls.Add(this.chkReadOnly);
			this.Controls.Add(this.btnFont);
			this.Controls.Add(this.txtFont);
			this.Controls.Add(this.lblFont);
			this.Controls.Add(this.lblForeColor);
			this.Controls.Add(this.lblBackColor);
			this.Controls.Add(this.chkUseDescriptionAsText);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "PropertiesEditor";
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "*Properties";
			this.Load += new System.EventHandler(this.PropertiesEditor_Load);
			((System.ComponentModel.ISupportInitialize)(this.nudSizeWidth)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudSizeHeight)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImage)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImageOn)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picImageOff)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudOptionsKey)).EndInit();
			this.gbxGraph.ResumeLayout(false);
			this.gbxGraph.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nudGraphSamples)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGraphMax)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nudGraphMin)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.FontDialog dlgFont;
		private System.Windows.Forms.Label lblBackColor;
		private System.Windows.Forms.Label lblForeColor;
		private System.Windows.Forms.Button btnFont;
		private System.Windows.Forms.TextBox txtFont;
		private System.Windows.Forms.Label lblFont;
		private System.Windows.Forms.CheckBox chkReadOnly;
		private System.Windows.Forms.ColorDialog dlgColor;
		private System.Windows.Forms.TextBox txtName;
		private System.Windows.Forms.Label lblName;
		private System.Windows.Forms.Label lblReadOnly;
		private System.Windows.Forms.TextBox txtType;
		private System.Windows.Forms.Label lblType;
		private System.Windows.Forms.Label lblVarName;
		private System.Windows.Forms.TextBox txtText;
		private System.Windows.Forms.Label lblText;
		private System.Windows.Forms.Button btnImage;
		private System.Windows.Forms.Label lblImage;
		private System.Windows.Forms.Label lblTextAlign;
		private System.Windows.Forms.ComboBox cbxTextAlign;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Label lblAdvice;
		private System.Windows.Forms.ComboBox cbxVarName;
		private System.Windows.Forms.OpenFileDialog dlgOpen;
		private System.Windows.Forms.NumericUpDown nudSizeWidth;
		private System.Windows.Forms.NumericUpDown nudSizeHeight;
		private System.Windows.Forms.Label lblSize;
		private System.Windows.Forms.Label lblSizeWidth;
		private System.Windows.Forms.Label lblSizeHeight;
		private System.Windows.Forms.Button btnImageOn;
		private System.Windows.Forms.Label lblImageOn;
		private System.Windows.Forms.Button btnImageOff;
		private System.Windows.Forms.Label lblImageOff;
		private System.Windows.Forms.Button btnBackColorTransparent;
		private System.Windows.Forms.Button btnForeColorTransparent;
		private System.Windows.Forms.Label lblBorder;
		private System.Windows.Forms.CheckBox chkBorder;
		private System.Windows.Forms.PictureBox picImage;
		private System.Windows.Forms.PictureBox picImageOn;
		private System.Windows.Forms.PictureBox picImageOff;
		private System.Windows.Forms.Label lblOptions;
		private System.Windows.Forms.TextBox txtOptionsString;
		private System.Windows.Forms.NumericUpDown nudOptionsKey;
		private System.Windows.Forms.Button btnOptionAdd;
		private System.Windows.Forms.Button btnOptionDel;
		private System.Windows.Forms.ListBox lstOptions;
		private System.Windows.Forms.CheckBox chkUseDescriptionAsText;
		private ColorSelector colBackColor;
		private ColorSelector colForeColor;
		private ColorSelector colColorOn;
		private System.Windows.Forms.Button btnColorOnTransparent;
		private System.Windows.Forms.Label lblColorOn;
		private ColorSelector colColorOff;
		private System.Windows.Forms.Button btnColorOffTransparent;
		private System.Windows.Forms.Label lblColorOff;
		private System.Windows.Forms.ComboBox cbxTranslationKey;
		private System.Windows.Forms.Label lblTranslationKey;
		private System.Windows.Forms.GroupBox gbxGraph;
		private System.Windows.Forms.Label lblGraphSamples;
		private System.Windows.Forms.NumericUpDown nudGraphSamples;
		private System.Windows.Forms.Label lblGraphMax;
		private System.Windows.Forms.Label lblGraphMin;
		private System.Windows.Forms.NumericUpDown nudGraphMax;
		private System.Windows.Forms.NumericUpDown nudGraphMin;
		private System.Windows.Forms.TextBox txtGraphYLabel;
		private System.Windows.Forms.Label lblGraphYLabel;
		private System.Windows.Forms.TextBox txtGraphXLabel;
		private System.Windows.Forms.Label lblGraphXLabel;
		private System.Windows.Forms.Button btnGraphRemoveVar;
		private System.Windows.Forms.Button btnGraphAddVar;
		private ColorSelector colGraphVarColor;
		private System.Windows.Forms.ListBox lstGraphVarList;
		private System.Windows.Forms.Label lblGraphVarList;
		private System.Windows.Forms.ComboBox cbxGraphVarNames;
		private System.Windows.Forms.CheckBox chkGraphSmooth;
		private System.Windows.Forms.CheckBox chkGraphAutoScale;
		private ColorSelector colColorNotSet;
		private System.Windows.Forms.Button btnColorNotSetTransparent;
		private System.Windows.Forms.Label lblColorNotSet;
		private System.Windows.Forms.TextBox txtDateFormat;
		private System.Windows.Forms.Label lblDateFormat;
		private System.Windows.Forms.ComboBox cbxYearVarName;
		private System.Windows.Forms.Label lblYearVar;
		private System.Windows.Forms.ComboBox cbxMonthVarName;
		private System.Windows.Forms.Label lblMonthVar;
		private System.Windows.Forms.ComboBox cbxDayVarName;
		private System.Windows.Forms.Label lblDayVar;
		private System.Windows.Forms.ComboBox cbxHourVarName;
		private System.Windows.Forms.Label lblHourVar;
		private System.Windows.Forms.ComboBox cbxMinuteVarName;
		private System.Windows.Forms.Label lblMinuteVar;
		private System.Windows.Forms.ComboBox cbxSecondVarName;
		private System.Windows.Forms.Label lblSecondVar;
	}
}
