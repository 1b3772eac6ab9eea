/*
 * Main window of the SmartKey programmer, and its Main, which drive the forms and helpers below.
 * Menu.xml enables the menu items of each state,
 * Types.xml gives the tab pages of the key type (RWSTATE "RW" enables their writing buttons), the
 * language file gives the texts, Initialize keeps the settings in Config.XML, ManageSmartKey runs
 * the key jobs (long ones polled through DLL_GetResult) and ManageKit writes and reads kit files.
 * A key error is raised through ErrorHandler as DLL_ERROR_<code> of SmartKeyErrors.xml.
 */
using System;
using System.Collections;
using System.Configuration;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode;
using BrariTra.Projects.CommonLibraries.MessageHandlingUnicode;
using SmartKey_UI.UserControls;

namespace SmartKey_UI
{
	/// <summary>
	/// Main window of the programmer. Menus and the two tab pages are built in code, each text is
	/// looked up by ID through T, and State decides which menu items are enabled and which pages
	/// appear.
	/// </summary>
	public class SmartKeyMain : Form
	{
		/// <summary>
		/// Resolved against the application's base folder, not the working folder. ErrorFile also
		/// holds the interface texts T reads, the baud-rate names, the language list and the kit
		/// parameter codes.
		/// </summary>
		public static readonly string ErrorFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartKeyErrors.xml");
		public static readonly string MessageFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SmartKeyMessages.xml");
		public static readonly string PcoTypesFile = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Input-Output.xml");
		/// <summary>
		/// The states of Menu.xml. Without a key the tab pages are those of key type 0 in Types.xml.
		/// </summary>
		public const ushort OFF_LINE = 0, ON_LINE = 1, CONNECTED = 2;
		/// <summary>
		/// Used both to name saved kits and to filter the upload dialog, so the two always agree.
		/// </summary>
		public const string KIT_EXTENSION = ".kit";
		/// <summary>
		/// Page IDs as listed in Types.xml; they key the pages table, and SetState compares an ID
		/// with KIT_PAGE to decide which button the RW flag drives.
		/// </summary>
		const string KIT_PAGE = "1", FILES_PAGE = "2";
		/// <summary>
		/// FILE_TYPE of a file in the key: a kit, a log, or another file.
		/// </summary>
		const short KIT_FILE = 1, LOG_FILE = 3;

		/// <summary>
		/// Settings and key are shared instances, so values saved here, such as SerialPort, are the
		/// ones the other dialogs read.
		/// </summary>
		Initialize cfg = Initialize.getInitializeIstance();
		ManageSmartKey key = ManageSmartKey.getInstance();
		ErrorHandler errors = new ErrorHandler(ErrorFile);
		MessageHandler messages = new MessageHandler(MessageFile);
		/// <summary>
		/// Menu items and controls, each with the ID of its text in the language file.
		/// </summary>
		Hashtable texts = new Hashtable(), pages = new Hashtable();
		TabControl tabs = new TabControl();
		Label status = new Label(), lblAddresses = new Label();
		ProgressBar progress = new ProgressBar();
		BrowseFolder sourceFolder = new BrowseFolder();
		ListSelect kitFiles = new ListSelect();
		TextBox kitName = new TextBox();
		ComboBox pcoType = new ComboBox(), pcoModel = new ComboBox();
		ListBox keyFiles = new ListBox();
		Button btnUploadKit, btnErase;
		/// <summary>
		/// Comma-separated pLAN addresses, kept between openings of the address dialog and written
		/// into each saved kit.
		/// </summary>
		string pLanAddresses = "";
		/// <summary>
		/// Changed only through SetState; OnClosed, SetSerialPort and RefreshKeyFiles read it to
		/// decide whether the key is open.
		/// </summary>
		public ushort State;

		/// <summary>
		/// Windows Forms and its common dialogs need a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main()
		{
			// Set before any form exists, so every error raised later carries the name and the
			// release from the application config.
			ErrorHandler.ApplicationName = CONSTANTS.APP_NAME;
			ErrorHandler.ApplicationVersion = ConfigurationSettings.AppSettings.Get("release");
			Application.Run(new SmartKeyMain());
		}

		public SmartKeyMain()
		{
			ClientSize = new System.Drawing.Size(700, 430);
			StartPosition = FormStartPosition.CenterScreen;
			Menu = new MainMenu();
			// The four top-level items have no handler; SetState never disables them, because it
			// skips items whose parent is the main menu.
			MenuItem file = Item(Menu, "mnuFile", null), settings = Item(Menu, "mnuSettings", null);
			MenuItem smartKey = Item(Menu, "mnuKey", null), help = Item(Menu, "mnuHelp", null);
			Item(file, "mnuOperatingMode", OnOperatingMode);
			Item(file, "mnuExit", delegate { Close(); });
			Item(settings, "mnuSerialPort", delegate { ChooseSerialPort(false); });
			Item(settings, "mnuLanguage", OnLanguage);
			Item(settings, "mnuLogDir", delegate { ChooseDir(true); });
			Item(settings, "mnuKitDir", delegate { ChooseDir(false); });
			Item(smartKey, "mnuConnect", delegate { Connect(); });
			Item(smartKey, "mnuPassword", OnPassword);
			Item(smartKey, "mnuFwInfo", OnFwInfo);
			Item(smartKey, "mnuFwUpgrade", OnFwUpgrade);
			Item(smartKey, "mnuMemInfo", OnMemInfo);
			Item(smartKey, "mnuMemErase", OnMemErase);
			Item(smartKey, "mnuFatInfo", OnFatInfo);
			Item(help, "mnuAbout", delegate { new SmartKeyUI_About().ShowDialog(this); });

			// The pages are only registered here; SetState adds the ones Types.xml lists for the
			// key type.
			TabPage kit = Page(KIT_PAGE, "pageKit"), files = Page(FILES_PAGE, "pageFiles");
			sourceFolder.SetBounds(8, 4, 288, 56);
			// Every change of source folder relists its files and clears the selection.
			sourceFolder.PathChanged += delegate { ListSourceFolder(); };
			kitFiles.SetBounds(8, 64, 680, 264);
			kitFiles.FileAdded += delegate { };
			kitFiles.setLanguage(MessageFile);
			kitName.SetBounds(310, 36, 120, 20);
			pcoType.SetBounds(440, 36, 120, 21);
			pcoModel.SetBounds(570, 36, 110, 21);
			// Drop-down lists allow only listed names, which SaveKit later turns into codes.
			pcoType.DropDownStyle = pcoModel.DropDownStyle = ComboBoxStyle.DropDownList;
			pcoType.Items.AddRange(ReadXml.readPcoTypes(PcoTypesFile).ToArray());
			// Models are refilled on each type change, and the first one is preselected so a kit
			// always has a model name when one exists.
			pcoType.SelectedIndexChanged += delegate
			{
				pcoModel.Items.Clear();
				pcoModel.Items.AddRange(ReadXml.readPcoModels(PcoTypesFile, pcoType.Text).ToArray());
				if (pcoModel.Items.Count > 0) pcoModel.SelectedIndex = 0;
			};
			lblAddresses.SetBounds(136, 340, 300, 20);
			// btnUploadKit is assigned inside the array so that SetState can enable it from the RW
			// flag.
			kit.Controls.AddRange(new Control[] { sourceFolder, kitFiles, kitName, pcoType, pcoModel, lblAddresses,
				Labelled(new Label(), "lblKitName", 310, 12, 120), Labelled(new Label(), "lblPcoType", 440, 12, 120), Labelled(new Label(), "lblPcoModel", 570, 12, 110),
				Labelled(new Button(), "btnAddresses", 8, 336, 120, OnAddresses), Labelled(new Button(), "btnSaveKit", 450, 336, 110, OnSaveKit),
				btnUploadKit = Labelled(new Button(), "btnUploadKit", 570, 336, 110, OnUploadKit) });
			keyFiles.SetBounds(8, 8, 400, 320);
			files.Controls.AddRange(new Control[] { keyFiles, Labelled(new Button(), "btnRefresh", 420, 8, 120, delegate { RefreshKeyFiles(); }),
				Labelled(new Button(), "btnDownload", 420, 40, 120, OnDownload), btnErase = Labelled(new Button(), "btnErase", 420, 72, 120, OnErase) });

			tabs.Dock = DockStyle.Fill;
			Panel bottom = new Panel();
			bottom.Dock = DockStyle.Bottom;
			bottom.Height = 24;
			status.Dock = DockStyle.Fill;
			status.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// The status label fills whatever width the 200-pixel progress bar leaves on the
			// bottom strip.
			progress.Dock = DockStyle.Right;
			progress.Width = 200;
			bottom.Controls.AddRange(new Control[] { status, progress });
			Controls.AddRange(new Control[] { tabs, bottom });
			// Must come last: it ends in SetState, which needs btnUploadKit, btnErase and the
			// registered pages. State is still 0 here, so the window opens OFF_LINE.
			ApplyTexts();
		}

		protected override void OnClosed(EventArgs e)
		{
			// An open key is stopped before the window goes away.
			if (State == CONNECTED)
				key.KeyStop(1);
			base.OnClosed(e);
		}

		/// <summary>
		/// Runs once the window is visible, so the dialogs have a shown owner. On a first run a
		/// language is asked; with no saved mode the mode is asked; a saved ONLINE mode connects at
		/// once.
		/// </summary>
		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			if (cfg.LanguageFileName == "")
				OnLanguage(this, e);
			if (string.IsNullOrEmpty(cfg.UInterfaceMode))
				OnOperatingMode(this, e);
			else if (cfg.UInterfaceMode == "ONLINE")
				Connect();
		}

		MenuItem Item(Menu parent, string id, EventHandler onClick)
		{
			// The ID doubles as the item's first text, and the texts table lets ApplyTexts relabel
			// it and SetState match it against Menu.xml.
			MenuItem item = new MenuItem(id, onClick);
			texts[item] = id;
			parent.MenuItems.Add(item);
			return item;
		}

		/// <summary>
		/// A page goes into both tables: texts for its caption, pages for its Types.xml ID.
		/// </summary>
		TabPage Page(string id, string textId)
		{
			TabPage page = new TabPage();
			texts[page] = textId;
			pages[id] = page;
			return page;
		}

		/// <summary>
		/// Every labelled control is 24 pixels high. The generic return gives back the caller's own
		/// type, so the result can be stored straight into a Button field.
		/// </summary>
		C Labelled<C>(C control, string id, int x, int y, int width, EventHandler onClick = null) where C : Control
		{
			control.SetBounds(x, y, width, 24);
			if (onClick != null) control.Click += onClick;
			texts[control] = id;
			return control;
		}

		/// <summary>
		/// A text of the language file; before a language is chosen, the ID itself.
		/// </summary>
		public string T(string id)
		{
			// Before a language file is set, menus and buttons simply show their IDs, for example
			// "mnuFile".
			return cfg.LanguageFileName == "" ? id : ReadXml.readDescription(ErrorFile, cfg.LanguageFileName, "MAINFORM", "TEXT", id);
		}

		/// <summary>
		/// Called again after each language change. Ending in SetState rebuilds the status text,
		/// which is composed there and not in the texts table.
		/// </summary>
		void ApplyTexts()
		{
			Text = T("Title");
			foreach (DictionaryEntry e in texts)
			{
				if (e.Key is MenuItem) ((MenuItem)e.Key).Text = T((string)e.Value);
				else ((Control)e.Key).Text = T((string)e.Value);
			}
			sourceFolder.lblText = T("lblSourceFolder");
			kitFiles.lblFileListText = T("lblFileList");
			kitFiles.lblFileSelectedText = T("lblFileSelected");
			kitFiles.cbxAllFilesText = T("cbxAllFiles");
			SetState(State);
		}

		void ShowMessage(string id, params string[] args)
		{
			// RaiseMessage fills MessageDescription with the text for the ID and its arguments, so
			// it must run before the box reads it.
			messages.RaiseMessage(id, args);
			MessageBox.Show(this, messages.MessageDescription, Text);
		}

		static string Release(ushort release)
		{
			// The key stores a release times ten: 23 gives "2.3", 105 gives "10.5", 7 gives "0.7".
			return release / 10 + "." + release % 10;
		}

		/// <summary>
		/// Enables the menu items Menu.xml lists for the state and shows the tab pages of the key.
		/// </summary>
		public void SetState(ushort state)
		{
			State = state;
			ArrayList enabled = ReadXml.readMenuEnabled(state);
			// Every item under a top menu is enabled only when its ID is in the list for the
			// state; the top menus themselves are left alone.
			foreach (DictionaryEntry e in texts)
				if (e.Key is MenuItem && ((MenuItem)e.Key).Parent != Menu)
					((MenuItem)e.Key).Enabled = enabled.Contains(e.Value);
			// The real key type is used only when connected; otherwise the pages are those of type
			// 0.
			ushort type = state == CONNECTED ? key.SmKeyType : (ushort)0;
			ActiveControl = tabs; // else removing the active page control enters the tabs on a page index that is gone
			tabs.TabPages.Clear();
			// Pages appear in the order Types.xml gives, and unlisted ones stay out. Any page ID
			// other than KIT_PAGE drives btnErase.
			foreach (string id in ReadXml.readTypes(type))
			{
				tabs.TabPages.Add((TabPage)pages[id]);
				bool rw = ReadXml.readRWState(type, Convert.ToUInt16(id)) == "RW";
				if (id == KIT_PAGE) btnUploadKit.Enabled = rw;
				else btnErase.Enabled = rw;
			}
			// For example, ON_LINE on COM3 shows the "NotConnected" text followed by " COM3";
			// OFF_LINE shows no port.
			status.Text = T(state == OFF_LINE ? "OffLine" : state == ON_LINE ? "NotConnected" : "Connected") + " " + (state == OFF_LINE ? "" : cfg.SerialPort);
		}

		/// <summary>
		/// Waits for a started job, showing its progress; gives 0 or the key's error code.
		/// </summary>
		public ushort Result(ushort r)
		{
			ushort code = 0, percent = 0, action = 0;
			// A start call that already returned OK needs no polling. Any other start value, not
			// only busy, leads into the polling loop.
			if (r == ManageSmartKey.CSKDLL_OK)
				return 0;
			while ((r = key.DLLGetResult(ref code, ref percent, ref action)) == ManageSmartKey.CSKDLL_BUSY)
			{
				// Clamped because setting a ProgressBar value above its Maximum, 100 by default,
				// throws ArgumentOutOfRangeException.
				progress.Value = Math.Min((int)percent, 100);
				// DoEvents keeps the window repainting during the 50 ms polls.
				Application.DoEvents();
				Thread.Sleep(50);
			}
			progress.Value = 0;
			// On a final non-OK result, the code filled by DLLGetResult is returned.
			return r == ManageSmartKey.CSKDLL_OK ? (ushort)0 : code;
		}

		bool Check(ushort code)
		{
			if (code != 0)
				errors.RaiseError("DLL_ERROR_" + code.ToString("X4"));
			return code == 0;
		}

		/// <summary>
		/// Starts, waits and reports in one call: true only when the job ends with code 0.
		/// </summary>
		bool Done(ushort r)
		{
			return Check(Result(r));
		}

		void OnOperatingMode(object sender, EventArgs e)
		{
			OperatingMode f = new OperatingMode();
			f.Text = T("mnuOperatingMode");
			// The dialog's buttons call back into SetOperatingMode while it is still open.
			f.btnOnLineSelected += delegate { SetOperatingMode(true); };
			f.btnOffLineSelected += delegate { SetOperatingMode(false); };
			f.ShowDialog(this);
		}

		public bool SetOperatingMode(bool online)
		{
			// Saved under "UInterfacemode", which OnShown reads on the next start; going offline
			// always gives true.
			cfg.UInterfaceMode = online ? "ONLINE" : "OFFLINE";
			cfg.Save(Initialize.INIFileName, "UInterfacemode", cfg.UInterfaceMode);
			SetState(online ? ON_LINE : OFF_LINE);
			return !online || Connect();
		}

		/// <summary>
		/// Opens the key on the configured port, asks its password when it has one, and reads its
		/// configuration.
		/// </summary>
		public bool Connect()
		{
			// Setting ON_LINE first means that any failure below leaves the window ON_LINE, not
			// CONNECTED.
			SetState(ON_LINE);
			key.SerialPort = cfg.SerialPort;
			ushort code = Result(key.KEYInit());
			if (code == ManageSmartKey.CSKDLL_SERIAL_PORT_NOT_AVAILABLE)
				return ChooseSerialPort(true);
			// Short-circuit order: communication info, then the password only when the key has one
			// enabled, then the configuration. The first failure stops the chain.
			if (!Check(code) || !Done(key.GetComInfo()) || (key.SmkeyPwdEnable == 1 && !AskPassword()) || !Done(key.GetCfgData()))
				return false;
			SetState(CONNECTED);
			RefreshKeyFiles();
			string last = ReadXml.readFwLastVersion();
			// With release 23 in the key and "25" as the last release, the status gets the
			// NewFirmware text built from "2.3" and "2.5".
			if (last != "" && key.KeyRelease < Convert.ToUInt16(last))
			{
				messages.RaiseMessage("NewFirmware", new string[] { Release(key.KeyRelease), Release(Convert.ToUInt16(last)) });
				status.Text += " - " + messages.MessageDescription;
			}
			return true;
		}

		public bool ChooseSerialPort(bool wrongPort)
		{
			// The other constructor also shows the wrong-port warning.
			SerialPortConfig f = wrongPort ? new SerialPortConfig(true) : new SerialPortConfig();
			f.FormName = T("mnuSerialPort");
			if (f.ShowDialog(this) != DialogResult.OK)
				return false;
			// With Force COM checked, the fixed COM list wins over the detected ports.
			return SetSerialPort(f.Forced ? f.ForcedSerialPortValue : f.SerialPortValue);
		}

		public bool SetSerialPort(string port)
		{
			cfg.SerialPort = port;
			cfg.Save(Initialize.INIFileName, "SerialPort", port);
			// Offline the port is only stored; otherwise the key is reopened on it.
			return State == OFF_LINE || Connect();
		}

		bool AskPassword()
		{
			// The first dialog is plain; each later one shows the wrong-password warning. The loop
			// ends on cancel, on an empty entry, or on a password the key accepts.
			for (bool wrong = false; ; wrong = true)
			{
				bool cancelled = false;
				PwdEnquiry f = new PwdEnquiry(wrong);
				f.FormName = T("Password");
				f.BtnExitSelected += delegate { cancelled = true; };
				f.ShowDialog(this);
				if (cancelled || f.PasswordValue == "")
					return false;
				if (CheckPassword(f.PasswordValue))
					return true;
			}
		}

		/// <summary>
		/// False for a password the key refuses; other key errors are raised.
		/// </summary>
		public bool CheckPassword(string password)
		{
			// A password the format check refuses gives false without contacting the key.
			if (!new ValidateData().ctrPwassword(password))
				return false;
			ushort code = Result(key.CheckPwd(Convert.ToUInt16(password)));
			// A refused password gives false without raising an error; any other non-zero code is
			// raised by Check and also gives false.
			return code != ManageSmartKey.CSKDLL_BAD_KEY_PASSWORD && Check(code);
		}

		void OnPassword(object sender, EventArgs e)
		{
			bool cancelled = false;
			PwdEnquiry f = new PwdEnquiry();
			f.FormName = T("NewPassword");
			f.BtnExitSelected += delegate { cancelled = true; };
			f.ShowDialog(this);
			if (!cancelled && f.PasswordValue != "" && SetPassword(f.PasswordValue))
				status.Text = T("JobDone");
		}

		/// <summary>
		/// Sets and enables the key's password.
		/// </summary>
		public bool SetPassword(string password)
		{
			if (!new ValidateData().ctrPwassword(password))
			{
				ShowMessage("InvalidPassword");
				return false;
			}
			// The configuration is read first, so SetCfgData sends back every other field just as
			// it was read, changing only the two set below.
			if (!Done(key.GetCfgData()))
				return false;
			key.SmkeyPassword = Convert.ToUInt16(password);
			key.SmkeyPwdEnable = 1;
			return Done(key.SetCfgData());
		}

		void OnLanguage(object sender, EventArgs e)
		{
			bool cancelled = false;
			LanguageConfig f = new LanguageConfig(ErrorFile);
			f.FormName = T("mnuLanguage");
			f.BtnExitSelected += delegate { cancelled = true; };
			f.ShowDialog(this);
			if (!cancelled)
				SetLanguage(f.LanguageValue);
		}

		public void SetLanguage(string language)
		{
			cfg.Language = language;
			// For example, language "ENG" gives LANGUAGE_FILE_NAME followed by "ENG.XML", which T
			// then reads.
			cfg.LanguageFileName = LanguageConfig.LANGUAGE_FILE_NAME + language + ".XML";
			cfg.Save(Initialize.INIFileName, "Language", language);
			ApplyTexts();
		}

		public string ChooseDir(bool log)
		{
			// A null setting is shown as an empty folder.
			DefaultDirSelect f = new DefaultDirSelect((log ? cfg.LogDefaultDir : cfg.KitDefaultDir) ?? "");
			f.NomeForm = T(log ? "mnuLogDir" : "mnuKitDir");
			f.ShowDialog(this);
			// An empty selection leaves the setting unchanged, so the returned value may still be
			// empty or null.
			if (f.TbxSelectedDirText != "")
				SetDefaultDir(log, f.TbxSelectedDirText);
			return log ? cfg.LogDefaultDir : cfg.KitDefaultDir;
		}

		public void SetDefaultDir(bool log, string dir)
		{
			if (log) cfg.LogDefaultDir = dir;
			else cfg.KitDefaultDir = dir;
			cfg.Save(Initialize.INIFileName, log ? "LogDefaultDir" : "KitDefaultDir", dir);
		}

		string KitDir()
		{
			// The folder is asked only when none is set; callers treat an empty result as a
			// cancel.
			return string.IsNullOrEmpty(cfg.KitDefaultDir) ? ChooseDir(false) : cfg.KitDefaultDir;
		}

		string LogDir()
		{
			return string.IsNullOrEmpty(cfg.LogDefaultDir) ? ChooseDir(true) : cfg.LogDefaultDir;
		}

		void OnFwInfo(object sender, EventArgs e)
		{
			// The information is reread before it is shown, so the dialog gives the key's current
			// values.
			if (!Done(key.GetComInfo()))
				return;
			FirmwareInfoForm f = new FirmwareInfoForm(true);
			f.FormName = T("mnuFwInfo");
			f.FwReleaseText = Release(key.KeyRelease);
			f.BuildDateText = key.BuildDate;
			f.BaudRateText = ReadXml.readBaudRate(ErrorFile, key.BaudRate.ToString());
			f.BtnUpgradeClick += delegate(object o, FwFileSelectedEventArgs a)
			{
				// An upgrade started from this dialog refreshes the release it shows once the key
				// has been reopened.
				if (UpgradeFirmware(a.FileName))
					f.FwReleaseText = Release(key.KeyRelease);
			};
			f.ShowDialog(this);
		}

		void OnFwUpgrade(object sender, EventArgs e)
		{
			UpgradeFw f = new UpgradeFw(MessageFile);
			f.FormName = T("mnuFwUpgrade");
			f.BtnUpgradeClick += delegate(object o, FwFileSelectedEventArgs a) { UpgradeFirmware(a.FileName); };
			f.ShowDialog(this);
		}

		/// <summary>
		/// Writes the .hex file into the key through its boot loader, then opens the key again.
		/// </summary>
		public bool UpgradeFirmware(string hexFile)
		{
			// The port is set here because the upgrade may run before any Connect has set it. The
			// closing Connect reopens the key and resets the state.
			key.SerialPort = cfg.SerialPort;
			return Done(key.FirmwareInit()) && Done(key.FirmwareUpgrade(hexFile)) && Connect();
		}

		void OnMemInfo(object sender, EventArgs e)
		{
			if (!Done(key.GetMemInfo(ErrorFile)))
				return;
			MemInfoForm f = new MemInfoForm();
			f.FormName = T("mnuMemInfo");
			f.NandMakerText = key.NandMaker;
			f.NandTypeText = key.NandType;
			f.FactoryBadBlocksText = key.FactoryBadBlocks.ToString();
			f.TotalBadBlocksText = key.TotalBadBlocks.ToString();
			f.NumEmptyBlocksText = key.NumEmptyBlocks.ToString();
			f.ShowDialog(this);
		}

		void OnMemErase(object sender, EventArgs e)
		{
			MemoryErase f = new MemoryErase(MessageFile);
			f.FormName = T("mnuMemErase");
			f.BtnEraseClick += delegate { EraseMemory(); };
			f.ShowDialog(this);
		}

		public bool EraseMemory()
		{
			bool done = Done(key.KeyErase(0));
			// The file list is refreshed even when the erase fails.
			RefreshKeyFiles();
			return done;
		}

		void OnFatInfo(object sender, EventArgs e)
		{
			if (!Done(key.GetFatInfo()))
				return;
			FatInfoForm f = new FatInfoForm();
			f.FormName = T("mnuFatInfo");
			f.FatReleaseText = key.FatRelease;
			f.NumValidFilesText = key.NumValidFiles.ToString();
			f.NumInvalidFilesText = key.NumInvalidFiles.ToString();
			f.NumErasedFilesText = key.NumErasedFiles.ToString();
			f.ShowDialog(this);
		}

		void ListSourceFolder()
		{
			kitFiles.listBox1_Reset();
			kitFiles.listBox2_Reset();
			// A folder that does not exist leaves both lists empty.
			if (Directory.Exists(sourceFolder.tbxText))
				kitFiles.listBox1_Add(Directory.GetFiles(sourceFolder.tbxText));
		}

		void OnAddresses(object sender, EventArgs e)
		{
			// The current list is passed in for editing, and the result is both shown and kept for
			// SaveKit.
			PLanAddressSelect f = new PLanAddressSelect(pLanAddresses);
			f.FormName = T("btnAddresses");
			f.ShowDialog(this);
			lblAddresses.Text = pLanAddresses = f.pLanAddressList;
		}

		void OnSaveKit(object sender, EventArgs e)
		{
			string dir = KitDir();
			if (string.IsNullOrEmpty(dir))
				return;
			if (!new ValidateData().isAscii(kitName.Text.ToCharArray()))
			{
				ShowMessage("InvalidKitName");
				return;
			}
			string[] names = kitFiles.FileSelected;
			// Selected names are relative to the source folder, so they are made full paths before
			// writing.
			for (int i = 0; i < names.Length; i++)
				names[i] = Path.Combine(sourceFolder.tbxText, names[i]);
			ushort type = ReadXml.readCodePcoType(PcoTypesFile, ErrorFile, pcoType.Text);
			ushort model = ReadXml.readCodePcoModel(PcoTypesFile, ErrorFile, pcoType.Text, pcoModel.Text);
			ShowMessage("KitSaved", SaveKit(dir, kitName.Text, type, model, pLanAddresses, names));
		}

		/// <summary>
		/// Writes the kit file name.kit in dir: its parameters, pLAN addresses ("1,5,12") and files.
		/// </summary>
		public string SaveKit(string dir, string name, ushort pcoTypeCode, ushort pcoModelCode, string addresses, string[] files)
		{
			ManageKit kitFile = new ManageKit();
			ManageKit.kit_struct kit = new ManageKit.kit_struct();
			// An empty string gives no addresses, restrict 0 and length 0; "1,5,12" gives restrict
			// 1, length 3 and the list 1, 5, 12.
			string[] list = addresses == "" ? new string[0] : addresses.Split(',');
			kit.kitVersion = "1";
			kit.pCoType = pcoTypeCode;
			kit.pCoModel = pcoModelCode;
			kit.pLanAddressRestrict = (byte)(list.Length > 0 ? 1 : 0);
			kit.pLanAddressLength = (ushort)list.Length;
			kit.pLanAddressList = Array.ConvertAll(list, a => Convert.ToUInt16(a));
			string fileName = name + KIT_EXTENSION;
			// Any existing kit of that name is removed first so the writes start from an empty
			// file; File.Delete does not throw when the file is absent.
			File.Delete(Path.Combine(dir, fileName));
			kitFile.writeKitParams(dir, fileName, kit);
			foreach (string file in files)
				kitFile.writeKitFile(dir, fileName, file);
			kitFile.Close();
			// The full path is returned, and OnSaveKit shows it in the KitSaved message.
			return Path.Combine(dir, fileName);
		}

		void OnUploadKit(object sender, EventArgs e)
		{
			OpenFileDialog f = new OpenFileDialog();
			f.InitialDirectory = KitDir();
			f.Filter = "Kit (*" + KIT_EXTENSION + ")|*" + KIT_EXTENSION;
			if (f.ShowDialog(this) == DialogResult.OK && UploadKit(f.FileName))
				status.Text = T("JobDone");
		}

		/// <summary>
		/// Builds in the key the kit a kit file describes, under the kit file's name.
		/// </summary>
		public bool UploadKit(string kitPath)
		{
			ManageKit kitFile = new ManageKit();
			ManageKit.kit_struct kit = new ManageKit.kit_struct();
			ArrayList files = null;
			kitFile.readKitParams(kitPath, ref kit);
			kitFile.readKitFile(kitPath, ref files);
			key.PcoType = kit.pCoType;
			key.PcoModel = kit.pCoModel;
			key.AutoKit = kit.autoFlag;
			key.PLanAddressRestrict = kit.pLanAddressRestrict;
			if (!Done(key.KitSetProperties(Path.GetFileNameWithoutExtension(kitPath), kit.pLanAddressLength, kit.pLanAddressList)))
				return false;
			foreach (string file in files)
				if (!Done(key.KitAddFile(file)))
					return false;
			bool done = Done(key.KitUpload());
			RefreshKeyFiles();
			return done;
		}

		public ArrayList RefreshKeyFiles()
		{
			ArrayList files = new ArrayList();
			keyFiles.Items.Clear();
			// The list is always cleared, but it is filled only while connected and when GetFiles
			// succeeds.
			if (State == CONNECTED && Done(key.GetFiles(ref files)))
				keyFiles.Items.AddRange(files.ToArray());
			return files;
		}

		short FileType(string name)
		{
			// The name's position in the list box indexes key.FileTypes, so the two must stay in
			// the same order.
			return (short)key.FileTypes[keyFiles.Items.IndexOf(name)];
		}

		void OnDownload(object sender, EventArgs e)
		{
			if (keyFiles.SelectedItem != null && DownloadFile(keyFiles.SelectedItem.ToString()))
				status.Text = T("JobDone");
		}

		/// <summary>
		/// Copies a file of the key: a log into the default log folder, a kit into a folder name in the
		/// default kit folder, another file into the default kit folder.
		/// </summary>
		public bool DownloadFile(string name)
		{
			short type = FileType(name);
			// Logs go to the log folder; kits and other files go to the kit folder. An empty
			// folder means the choice was cancelled.
			string dir = type == LOG_FILE ? LogDir() : KitDir();
			return !string.IsNullOrEmpty(dir) && Done(type == KIT_FILE ? key.KitDownload(name, dir) : type == LOG_FILE ? key.LgsDownload(name, dir) : key.FileDownload(name, dir));
		}

		void OnErase(object sender, EventArgs e)
		{
			messages.RaiseMessage("ConfirmErase");
			// The confirmation appears only when a file is selected.
			if (keyFiles.SelectedItem != null && MessageBox.Show(this, messages.MessageDescription, Text, MessageBoxButtons.YesNo) == DialogResult.Yes)
				EraseFile(keyFiles.SelectedItem.ToString());
		}

		public bool EraseFile(string name)
		{
			// Kits are removed through KitErase and every other file through FileErase; the list
			// is refreshed whatever the outcome.
			bool done = Done(FileType(name) == KIT_FILE ? key.KitErase(name) : key.FileErase(0, name));
			RefreshKeyFiles();
			return done;
		}
	}
}
