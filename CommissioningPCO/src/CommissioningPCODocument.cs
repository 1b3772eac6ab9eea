/*
 * Hosts a workbench document page that stacks three docked panels with the upload, download and
 * NAND user controls, and routes their events and the host's page events through the plugin. The
 * constructor gives the controls the plugin's driver and plugin object, subscribes to the
 * application-close message and page events, and sets download section visibility from an optional
 * XML file. Page events are matched by the name plugin.Name + "." + DocName before acting, and a
 * service set chosen by connection state drives every enabled flag on the UI thread. Closing goes
 * through ApplicativeClose or a page close request into ExitDoc, which tears down the connection,
 * the temp folder, the subscriptions and the page.
 */
#region Using directives

using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;

using System.IO;
using ObjectStore.events;

using GUIEngine.WorkBench;
using Plugin;
using EutronKeyManager;

using CommissioningCommon;
using DocumentContainer = GUIEngine.WorkBench.DocumentContainer;
using CommissioningPCO;
using CommissioningPCO.UserControls;
using static LogicPCO.Config;

using ObjectStore.state;
using ObjectStore.ui;
using System.Collections.Generic;
#endregion


namespace CommissioningPCO
{
	/// <summary>
	/// Delegate types whose signatures let the matching methods be marshalled onto the UI thread
	/// through Control.Invoke or Invoker.Instance.MainInvoke.
	/// </summary>
	public delegate void LoadPackageFilesDelegate(string dir);
	public delegate void VerifyBlbFilesDelegate();
	public delegate void LoadOnBoardFilesDelegate();
	public delegate void EnableFunctionsDelegate(string type, bool b);
	public delegate void DisableFunctionalityDelegate(CommissioningCommon.Services services);

	//
	// Direct manipulation delegates
	//
	public delegate void SetStatusBarProgressDelegate(int value);
	/// <summary>
	/// Signatures shared by the user controls' events and this document's own events, so both can
	/// be routed to the same Controls_ handlers.
	/// </summary>
	public delegate void SetStatusBarTextDelegate(string text, string name);
	public delegate void OnNotificationDelegate(string message, string id);
	public delegate void OnNotificationClearDelegate();
	public delegate void OnNotificationAddDelegate(string message, string id);
	public delegate void FillSystemInfoDelegate(OLPlugin.SystemInfo info);
	public delegate void EnableNANDDelegate(bool enable);

	//
	// New property delegates
	//
	public delegate void AddPropertySystemItemDelegate(string value);
	public delegate void AddPropertySystemProgKeyItemDelegate(string keyPresent, string bootDevice);

	/// <summary>
	/// Acts both as the visible panel and as the host-facing document, module and PCO document
	/// interfaces; most interface members forward to the three user controls.
	/// </summary>
	public class CommissioningPCODocument : Panel, DocumentContainer.IDocumentView, IManagedDocument, IModule, IDocCommissioningPCO
	{
		/// <summary>
		/// Relative file name, so File.Exists and the reader resolve it against the process working
		/// directory.
		/// </summary>
		public const string INIFileName         = "OTLoad_Config.XML";
		public const string CONFIGURATION_SECTION = "Configuration-Params";

		#region Fields

		/// <summary>
		/// Maps each function key string to a numeric id for the driver query; rebuilt on every
		/// enableFunctionsAvailable call.
		/// </summary>
		Hashtable availableFunctions;

		OLPlugin plugin;

		CommissioningCommon.Help help;

		/// <summary>
		/// True from the moment ApplicativeClose shows its save prompt until the user cancels, and
		/// exposed through IsOnClose.
		/// </summary>
		bool isOnClose;
		/// <summary>
		/// Checked by ApplicativeClose to refuse exit and returned by IsWorking.
		/// </summary>
		bool working;

		System.ComponentModel.IContainer components;
		System.Windows.Forms.Panel panel1;
		System.Windows.Forms.Panel panel2;
		System.Windows.Forms.Panel panel3;

		/// <summary>
		/// These instances are replaced by InitializeComponent, so anything set on them before that
		/// call is lost.
		/// </summary>
		UserControls.UploadControl uploadControl = new UserControls.UploadControl();
		UserControls.DownloadControl downloadControl = new UserControls.DownloadControl();
		UserControls.NANDControl nandControl = new UserControls.NANDControl();

		/// <summary>
		/// Set from the APPLICATIONCLOSE message; ExitDoc only disconnects the device when this is
		/// true.
		/// </summary>
		bool    applicativeClose;

		public event OnNotificationDelegate OnNotification;
		public event OnNotificationClearDelegate OnNotificationClear;
		public event OnNotificationAddDelegate OnNotificationAdd;
		public event SetStatusBarProgressDelegate OnSetStatusBarProgress;
		public event SetStatusBarTextDelegate OnSetStatusBarText;
		public event FillSystemInfoDelegate OnFillSystemInfoDelegate;
		public event EnableNANDDelegate OnEnableNAND;

		public event AddPropertySystemItemDelegate OnAddPropertySystemItem;
		public event AddPropertySystemProgKeyItemDelegate OnAddPropertySystemProgKeyItem;

		/// <summary>
		/// Read from the configuration file; only the value 1 makes the matching download section
		/// visible.
		/// </summary>
		int downloadBOOTEnable;
		int downloadBIOSEnable;
		int downloadAPPLICATIONEnable;

		#endregion

		/// <summary>
		/// Builds the page around a plugin that must be an OLPlugin, since the cast throws
		/// InvalidCastException for any other IPluginInterface.
		/// </summary>
		public CommissioningPCODocument(Plugin.IPluginInterface oPlugin)
		{
			Util.LogIt(Util.LogLevel.ENTER, "CommissioningPCODocument Created");

			// In design mode nothing is wired and plugin stays null.
			if (this.DesignMode) {

			} else {

				plugin = (OLPlugin)oPlugin;

				InitializeComponent();

				// Runs after InitializeComponent so the driver and plugin reach the control
				// instances actually placed in the panels.
				nandControl.Driver = plugin.Driver;
				uploadControl.Driver = plugin.Driver;
				downloadControl.Driver = plugin.Driver;

				uploadControl.Plugin = plugin;
				downloadControl.Plugin =  plugin;

				// Overrides some designer defaults: BIOS, PVT and LCT upload on, boot upload off.
				InitializeControls();

				// The close message only records the USEREXIT flag; the actual teardown happens
				// later in ExitDoc.
				SubscriptionManager.Instance.AddDelegateSubscription("APPLICATIONCLOSE",
																	 new OTHandler(ApplicationCloseReceiveEvent));

				plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += DocumentContainer_PageChanged;
				plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += DocumentContainer_PageCloseRequest;
				plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += DocumentContainer_PageLoaded;

				// Without the file all three download sections are hidden; with it, an entry of 1
				// shows a section and 0, 2 or any other value hides it.
				if ( File.Exists(INIFileName) )
				{
                    LoadConfigFile(INIFileName);
                    downloadControl.BOOTVisible = (downloadBOOTEnable == 1);
                    downloadControl.BIOSVisible = (downloadBIOSEnable == 1);
                    downloadControl.APPLICATIONVisible = (downloadAPPLICATIONEnable == 1);
				}
				else 
				{
					downloadControl.BOOTVisible = false;
					downloadControl.BIOSVisible = false;
					downloadControl.APPLICATIONVisible = false;
				}
			}
		}

		/// <summary>
		/// Parameterless constructor leaves everything unset, including plugin, so the page-event
		/// handlers and close logic cannot be used on such an instance.
		/// </summary>
		public CommissioningPCODocument()
		{
		}

		#region DocumentContainer event handlers

		/// <summary>
		/// The value stored under USEREXIT must be a boxed bool or the cast throws; a null message
		/// or a missing key leaves applicativeClose unchanged.
		/// </summary>
		private void ApplicationCloseReceiveEvent(OTAppEventArgs message)
		{
			if( message != null)
			{
				if( message.EventData.ContainsKey("USEREXIT") )
				{
					applicativeClose = (bool)message.EventData["USEREXIT"];
				}
			}
		}

		/// <summary>
		/// The host raises this for every page, so the NAME parameter is compared with plugin.Name
		/// + "." + DocName; with a plugin named "P" only "P.WinLoad" matches.
		/// </summary>
		void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
		{
			string si = (string)otherElements["NAME"];

			if (plugin.Name + '.' + this.DocName == si)
			{
				// Activation errors are logged and swallowed so a failing service update cannot
				// break the host's page switch.
				try
				{
					CommissioningPCODocument_Activated(sender);
				}
				catch (System.Exception ex)
				{
					Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.DocumentContainer_PageChanged: " + ex.ToString());
				}
			}
		}

		/// <summary>
		/// The cancel arguments are passed on but never set, so a matching close request always
		/// proceeds into ExitDoc.
		/// </summary>
		void DocumentContainer_PageCloseRequest(object sender, GUIEngine.WorkBench.ControlEventArgs.ITabControlCancelEventArgs e, IEventElementParams otherElements)
		{
			string si = (string)otherElements["NAME"];
			if (plugin.Name + '.' + DocName == si) {
				CommissioningPCODocument_FormClosing(sender, e);
			}
		}

		/// <summary>
		/// Load work, including event subscriptions and key detection, runs when the host reports
		/// this page loaded, not in the constructor.
		/// </summary>
		void DocumentContainer_PageLoaded(IEventElementParams otherElements)
		{
			string si = (string)otherElements["NAME"];
			if (plugin.Name + '.' + DocName == si) {
				CommissioningPCODocument_Load();
			}
		}

		#endregion

		#region IDocumentView interface implementation

		public GUIEngine.IGUIEngine SetGUIEngine
		{
			set {
				// Assigning this property always throws.
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		public object MdiParent
		{
			get {
				return null;
			}
			set {}
		}

		public object InnerForm
		{
			get {
				return this;
			}
		}

		/// <summary>
		/// Explicit implementation so the host's Visible maps straight onto the control's own
		/// Visible.
		/// </summary>
		bool DocumentContainer.IDocumentView.Visible
		{
			get {
				return this.Visible;
			}
			set {
				this.Visible = value;
			}
		}

		/// <summary>
		/// All three panels dock Fill in the same parent, so the host chooses which control is seen
		/// by toggling these flags.
		/// </summary>
		public bool Panel1Visible
		{
			get {
				return panel1.Visible;
			}
			set {
				panel1.Visible = value;
			}
		}

		public bool Panel2Visible
		{
			get {
				return panel2.Visible;
			}
			set {
				panel2.Visible = value;
			}
		}

		public bool Panel3Visible
		{
			get {
				return panel3.Visible;
			}
			set {
				panel3.Visible = value;
			}
		}

		/// <summary>
		/// From here the properties are pass-throughs to the user controls and hold no state of
		/// their own; setting one changes the control at once and so must happen on the UI thread.
		/// </summary>
		public bool BootVisible
		{
			get {
				return uploadControl.Boot_Visible;
			}
			set {
				uploadControl.Boot_Visible = value;
			}
		}

		public bool UploadEnabled
		{
			get {
				return uploadControl.BtnUpload_Enabled;
			}
			set {
				uploadControl.BtnUpload_Enabled = value;
			}
		}

		public bool MultipleUploadEnabled
		{
			get {
				return uploadControl.BtnMultipleUpload_Enabled;
			}
			set {
				uploadControl.BtnMultipleUpload_Enabled = value;
			}
		}

		public bool DownloadEnabled
		{
			get {
				return downloadControl.BtnDownload_Enabled;
			}
			set {
				downloadControl.BtnDownload_Enabled = value;
			}
		}

		public bool DownloadDefaultEnabled
		{
			get {
				return downloadControl.DevEnable;
			}
			set {
				downloadControl.DevEnable = value;
			}
		}

		public bool DownloadPMemoryEnabled
		{
			get {
				return downloadControl.PMemoryEnable;
			}
			set {
				downloadControl.PMemoryEnable = value;
			}
		}

		public bool DownloadLogsEnabled
		{
			get {
				return downloadControl.LogsEnable;
			}
			set {
				downloadControl.LogsEnable = value;
			}
		}

		public bool DownloadApplicationEnabled
		{
			get {
				return downloadControl.ApplicationEnable;
			}
			set {
				downloadControl.ApplicationEnable = value;
			}
		}

		public bool DownloadBiosEnabled
		{
			get {
				return downloadControl.BiosEnable;
			}
			set {
				downloadControl.BiosEnable = value;
			}
		}

		public bool DownloadBootEnabled
		{
			get {
				return downloadControl.BootEnable;
			}
			set {
				downloadControl.BootEnable = value;
			}
		}

		public bool UploadBootEnabled
		{
			get {
				return uploadControl.Boot_Enabled;
			}
			set {
				uploadControl.Boot_Enabled = value;
			}
		}

		public bool UploadBiosEnabled
		{
			get {
				return uploadControl.Bios_Enabled;
			}
			set {
				uploadControl.Bios_Enabled = value;
			}
		}

		public bool UploadBLBEnabled
		{
			get {
				return uploadControl.BLB_Enabled;
			}
			set {
				uploadControl.BLB_Enabled = value;
			}
		}

		public bool UploadIUPEnabled
		{
			get {
				return uploadControl.IUP_Enabled;
			}
			set {
				uploadControl.IUP_Enabled = value;
			}
		}

		public bool UploadDEVEnabled
		{
			get {
				return uploadControl.DEV_Enabled;
			}
			set {
				uploadControl.DEV_Enabled = value;
			}
		}

		public bool UploadLCTEnabled
		{
			get {
				return uploadControl.LCT_Enabled;
			}
			set {
				uploadControl.LCT_Enabled = value;
			}
		}

		public bool UploadPVTEnabled
		{
			get {
				return uploadControl.PVT_Enabled;
			}
			set {
				uploadControl.PVT_Enabled = value;
			}
		}

		public bool UploadZipEnabled
		{
			get {
				return uploadControl.ZIP_Enabled;
			}
			set {
				uploadControl.ZIP_Enabled = value;
			}
		}

		public bool UploadZipChecked
		{
			get {
				return uploadControl.ZIP_Checked;
			}
			set {
				uploadControl.ZIP_Checked = value;
			}
		}

		public bool SignatureEnabled
		{
			get {
				return uploadControl.SignaturePath_Enable;
			}
			set {
				uploadControl.SignaturePath_Enable = value;
			}
		}

		public bool SGNEnabled
		{
			get {
				return uploadControl.SGN_Enabled;
			}
			set {
				uploadControl.SGN_Enabled = value;
			}
		}

		public bool OEDEnabled
		{
			get {
				return uploadControl.OED_Enabled;
			}
			set {
				uploadControl.OED_Enabled = value;
			}
		}

		public bool SignatureVisible
		{
			get {
				return uploadControl.Signature_Visible;
			}
			set {
				uploadControl.Signature_Visible = value;
			}
		}

		public bool NandUploadEnabled
		{
			get {
				return nandControl.UploadNandEnable;
			}
			set {
				nandControl.UploadNandEnable = value;
			}
		}

		public bool NandDownloadEnabled
		{
			get {
				return nandControl.DownloadNandEnable;
			}
			set {
				nandControl.DownloadNandEnable = value;
			}
		}

		public bool NandDeleteEnabled
		{
			get {
				return nandControl.DeleteFilesNandEnable;
			}
			set {
				nandControl.DeleteFilesNandEnable = value;
			}
		}

		public bool FlashEraseEnabled
		{
			get {
				return nandControl.EraseFlashEnable;
			}
			set {
				nandControl.EraseFlashEnable = value;
			}
		}

		#region Unused properties

		public int DocType
		{
			get {
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		/// <summary>
		/// This name is part of the page key matched in the page-event handlers, and ExitDoc
		/// removes the page using the same ".WinLoad" suffix, so both must change together.
		/// </summary>
		public string DocName
		{
			get {
				return "WinLoad";
			}
		}

		public bool Modified
		{
			get {
				// Always reports modified and ignores assignment.
				return true;
			}
			set {}
		}

		public string FileName
		{
			get {
				throw new System.Exception("The method or operation is not implemented.");
			}
			set {
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		public GenericItemReference ItemReference
		{
			get {
				throw new System.Exception("The method or operation is not implemented.");
			}
			set {
				throw new System.Exception("The method or operation is not implemented.");
			}
		}

		#endregion

		/// <summary>
		/// Returns true when the host may exit and false to keep it open. While working it refuses
		/// at once; otherwise every allowed path stops the variable watch if present, disconnects,
		/// disposes the shared event watch if present and then calls ExitDoc.
		/// </summary>
		public bool ApplicativeClose(bool onClose)
		{
			if (working) {
				// Application exit not permitted while working
				return false;
			}

			// In the Is1tool mode there is no save prompt; teardown runs straight away.
			if (plugin.Is1tool()) {
				if (plugin.VarManager != null)
					plugin.VarManager.WatchStop();
				plugin.Connection.Disconnect(true);
				if (CommissioningPCO.EventWatch.Static.EventWatch != null)
					CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
				ExitDoc();

				// Application exit permitted
				return true;
			}

			// Set before the modal prompt so IsOnClose reads true while the user decides; reset on
			// every path that aborts.
			isOnClose = true;

			DialogResult result = MessageBox.Show(
				T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"),
				T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"),
				MessageBoxButtons.YesNoCancel,
				MessageBoxIcon.Question);

			switch (result)
			{
				case DialogResult.Yes:
					// Saves before the same teardown the No branch performs.
					plugin.Save2CW(false);
					if (plugin.VarManager != null)
						plugin.VarManager.WatchStop();
					plugin.Connection.Disconnect(true);
					if (CommissioningPCO.EventWatch.Static.EventWatch != null)
						CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
					ExitDoc();

					// Application exit permitted
					return true;

				case DialogResult.No:
					if (plugin.VarManager != null)
						plugin.VarManager.WatchStop();
					plugin.Connection.Disconnect(true);
					if (CommissioningPCO.EventWatch.Static.EventWatch != null)
						CommissioningPCO.EventWatch.Static.EventWatch.Dispose();
					ExitDoc();

					// Application exit permitted
					return true;

				case DialogResult.Cancel:
					isOnClose = false;

					// Application exit aborted
					return false;

				// Any other dialog result, such as from closing the box, is treated like Cancel.
				default:
					isOnClose = false;

					// Application exit aborted
					return false;
			}
		}

		public bool IsOnClose
		{
			get {
				return isOnClose;
			}
		}

		public bool IsOnCancelClose
		{
			get {
				return false;
			}
		}

		public void ResetClosingStatus()
		{
		}

		/// <summary>
		/// Subscribes the document's own events to the forwarding handlers, sets the upload and
		/// download buttons from the connection state, and shows the signature section only when a
		/// key is found.
		/// </summary>
		private void CommissioningPCODocument_Load()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.CommissioningPCODocument_Load");

			OnNotification			+= new OnNotificationDelegate(Controls_OnNotification);
			OnNotificationClear		+= new OnNotificationClearDelegate(Controls_OnNotificationClear);
			OnNotificationAdd		+= new OnNotificationAddDelegate(Controls_OnNotificationAdd);
			OnSetStatusBarProgress	+= new SetStatusBarProgressDelegate(Controls_OnSetStatusBarProgress);
			OnSetStatusBarText		+= new SetStatusBarTextDelegate(Controls_OnSetStatusBarText);

			OnFillSystemInfoDelegate += new FillSystemInfoDelegate(Controls_OnFillSystemInfo);
			OnEnableNAND += new EnableNANDDelegate(Controls_OnEnableNAND);

			//New property delegates
			OnAddPropertySystemItem += new AddPropertySystemItemDelegate(Controls_OnAddPropertySystemItem);
			// Subscribing here is what makes OnAddPropertySystemItem non-null when it is raised a
			// few lines below; raising it before this point would throw NullReferenceException.
			OnAddPropertySystemProgKeyItem += new AddPropertySystemProgKeyItemDelegate(Controls_OnAddPropertySystemProgKeyItem);

			// Multiple upload stays enabled whether or not a connection exists; single upload and
			// download need one.
			uploadControl.BtnMultipleUpload_Enabled = true;
			if (plugin.Connection.IsConnected()) {
				uploadControl.BtnUpload_Enabled = true;
				downloadControl.BtnDownload_Enabled = true;
			}
			else {
				uploadControl.BtnUpload_Enabled = false;
				downloadControl.BtnDownload_Enabled = false;
			}

			string keyData = "";
			// A located key whose code is not accepted still returns true, so the signature
			// section shows and the "Wrong Key" text is added as the property item.
			bool keyPresent = Test_Sgn_Key(ref keyData);
			if (keyPresent) 
			{
				SignatureVisible = true;

				this.OnAddPropertySystemItem(keyData);
			}
			else {
				SignatureVisible = false;
			}

			InitLang();
		}

		/// <summary>
		/// Switches the plugin menu to this page and applies the online or offline service set
		/// depending on whether the connection is established.
		/// </summary>
		private void CommissioningPCODocument_Activated(object sender)
		{
			plugin.SetMenu(OLPlugin.Win.pCOLoad);

			if (plugin.ConnectionIsEstablished())
				DisableFunctionality(plugin.OnLineServices);
			else
				DisableFunctionality(plugin.OffLineServices);
        }

		void CommissioningPCODocument_FormClosing(object sender, GUIEngine.WorkBench.ControlEventArgs.ITabControlCancelEventArgs e)
		{
			ExitDoc();
		}

		/// <summary>
		/// Turns the plugin's NAND view off on the UI thread: Control.Invoke needs a window handle,
		/// so before one exists the call goes through the main invoker instead.
		/// </summary>
		private void Connection_OnConnected()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Connection_OnConnected");

			if (this.IsHandleCreated) {

				this.Invoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { false });
			}
			else {
				Invoker.Instance.MainInvoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { false });
			}
		}

		#region Controls event handlers

		/// <summary>
		/// These handlers only log and forward to the plugin; they receive both the user controls'
		/// events wired in InitializeComponent and this document's own events wired in the Load
		/// handler.
		/// </summary>
		void Controls_OnNotification(string message, string id)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnNotification");
			plugin.Notification(message, id);
		}

		void Controls_OnNotificationClear()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnNotificationClear");
			plugin.NotificationClear();
		}

		void Controls_OnNotificationAdd(string message, string id)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnNotificationAdd");
			plugin.NotificationAdd(message, id);
		}

		void Controls_OnFillSystemInfo(OLPlugin.SystemInfo info)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnFillSystemInfo");
			plugin.FillSystemInfo(info);
		}

		void Controls_OnEnableNAND(bool enable)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnEnableNAND");
			plugin.EnableNAND(enable);
		}

		void Controls_OnAddPropertySystemItem(string value)
		{
			plugin.AddPropertySystemItem(value);
		}

		void Controls_OnAddPropertySystemProgKeyItem(string keyPresent, string bootDevice)
		{
			plugin.AddPropertySystemProgKeyItem(keyPresent, bootDevice);
		}

		void Controls_OnSetStatusBarProgress(int value)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnSetStatusBarProgress");
			plugin.SetStatusBarProgress(value);
		}

		void Controls_OnSetStatusBarText(string text, string name)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.Controls_OnSetStatusBarText");
			plugin.SetStatusBarText(text, name);
	
		}

		#endregion

		#region OnKeyUp manager

		/// <summary>
		/// F1 shows help for the control under the mouse only after EnableHelp has stored a help
		/// object.
		/// </summary>
		private void CommissioningPCODocument_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F1)
			{
				if (help != null)
					help.ShowHelpControlUnderMouse(MousePosition);
			}
		}

		#endregion

		#region Language translations

		private void InitLang()
		{
            Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.InitLang");

			this.Text = T.Get("%OTLOADDOCUMENT.WINLOAD%", "Winload");
		}

		#endregion

		#endregion

		#region Constructors

		private void InitializeControls()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.InitializeControls");

			uploadControl.Bios_Enabled = true;
			uploadControl.Boot_Enabled = false;

			uploadControl.PVT_Enabled = true;
			uploadControl.LCT_Enabled = true;
		}

		#endregion

		#region Disabled implementation (Zoom user control)

		/// <summary>
		/// Queries the driver for each function key and enables or disables the matching controls
		/// on the UI thread. Hashtable order is undefined, so the keys are handled in no fixed
		/// order.
		/// </summary>
		private void enableFunctionsAvailable()
		{
			bool isAvailable = false;
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.enableFunctionsAvailable");

			initialize_hashtable();

			foreach (string key in availableFunctions.Keys)
			{
				// The stored int is converted to UInt16 and passed with the argument 1; the
				// boolean result picks the enable or disable branch.
				isAvailable = plugin.Driver.Is_Function_Available(Convert.ToUInt16(availableFunctions[key]), 1);

				if (isAvailable == true)
				{
					if (this.IsHandleCreated)
					{
						this.Invoke(new EnableFunctionsDelegate(enableFunctions), new object[] { key.ToString(), true });
					}
					else
					{
						Invoker.Instance.MainInvoke(new EnableFunctionsDelegate(enableFunctions), new object[] { key.ToString(), true });
					}

					#region Special functions

					//Special functions
					if (key == "AV_DOWNLOAD_NAND")
					{
						// When NAND download is available the on-board file list is loaded as
						// well.
						if (this.IsHandleCreated)
						{
							this.Invoke(new LoadOnBoardFilesDelegate(nandControl.load_onboard_files));
						}
						else
						{
							Invoker.Instance.MainInvoke(new LoadOnBoardFilesDelegate(nandControl.load_onboard_files));
						}
					}

					// Either NAND key being available turns NAND on in the plugin; unavailable
					// keys never turn it off here.
					if ((key == "AV_DOWNLOAD_NAND") || (key == "AV_UPLOAD_NAND"))
					{
						if (this.IsHandleCreated)
						{
							this.Invoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { true });
						}
						else
						{
							Invoker.Instance.MainInvoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { true });
						}
					}

					#endregion
				}
				else
				{
					if (this.IsHandleCreated)
					{
						this.Invoke(new EnableFunctionsDelegate(enableFunctions), new object[] { key.ToString(), false });
					}
					else
					{
						Invoker.Instance.MainInvoke(new EnableFunctionsDelegate(enableFunctions), new object[] { key.ToString(), false });
					}
				}
			}
		}

		/// <summary>
		/// Maps a function key to the control flags it governs; AV_PCO_SIGNED and any unknown key,
		/// such as AV_DOWNLOAD_FLASH, change nothing.
		/// </summary>
		private void enableFunctions(string type, bool enable)
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.enableFunctions");

			switch (type)
			{
                case "AV_PCO_SIGNED":
					break;

                case "AV_UPLOAD_BOOT":
					UploadBootEnabled = enable;
					break;

                case "AV_UPLOAD_BIOS":
					UploadBiosEnabled = enable;
					break;

                case "AV_UPLOAD_APPLIC":
					UploadBLBEnabled = enable;
					UploadIUPEnabled = enable;
					break;

                case "AV_UPLOAD_APPLIC_ZIP":
					UploadZipEnabled = enable;
					UploadZipChecked = enable;
					break;

                case "AV_UPLOAD_DEV":
					UploadDEVEnabled = enable;
					break;

                case "AV_UPLOAD_LOGS":
					UploadPVTEnabled = enable;
					UploadLCTEnabled = enable;
					break;

                case "AV_UPLOAD_NAND":
					nandControl.UploadEnabled = enable;
					NandUploadEnabled = enable;
					break;

				case "AV_DOWNLOAD_DEV":
					DownloadDefaultEnabled = enable;
					break;

				case "AV_DOWNLOAD_MEMP":
					DownloadPMemoryEnabled = enable;
					break;

				// Unlike DisableFunctions, which only ever clears the erase-logs button, this path
				// also sets it on when logs download is available.
				case "AV_DOWNLOAD_LOGS":
					DownloadLogsEnabled = enable;
					downloadControl.BtnEraseLogs_Enabled = enable;
					break;

				case "AV_DOWNLOAD_APPLIC":
					DownloadApplicationEnabled = enable;
					break;

				case "AV_DOWNLOAD_BIOS":
					DownloadBiosEnabled = enable;
					break;

				case "AV_DOWNLOAD_BOOT":
					DownloadBootEnabled = enable;
					break;

				case "AV_DOWNLOAD_NAND":
					nandControl.DownloadEnabled = enable;
					NandDownloadEnabled = enable;
					NandDeleteEnabled = enable;
					FlashEraseEnabled = enable;
					break;
			
                default:
					break;
			}
		}

		/// <summary>
		/// Creates a fresh table each time, so Hashtable.Add, which throws ArgumentException on a
		/// duplicate key, does not fail when this runs again.
		/// </summary>
		private void initialize_hashtable()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.initialize_hashtable");

			availableFunctions = new Hashtable();

			//upload
			availableFunctions.Add("AV_PCO_SIGNED", 601);
			availableFunctions.Add("AV_UPLOAD_BOOT", 610);
			availableFunctions.Add("AV_UPLOAD_BIOS", 611);
			availableFunctions.Add("AV_UPLOAD_APPLIC", 612);
			availableFunctions.Add("AV_UPLOAD_APPLIC_ZIP", 613);
			availableFunctions.Add("AV_UPLOAD_DEV", 614);
			availableFunctions.Add("AV_UPLOAD_LOGS", 615);
			availableFunctions.Add("AV_UPLOAD_NAND", 616);

			//download
			availableFunctions.Add("AV_DOWNLOAD_BOOT", 620);
			availableFunctions.Add("AV_DOWNLOAD_BIOS", 621);
			availableFunctions.Add("AV_DOWNLOAD_APPLIC", 622);
			availableFunctions.Add("AV_DOWNLOAD_DEV", 623);
			availableFunctions.Add("AV_DOWNLOAD_MEMP", 624);
			availableFunctions.Add("AV_DOWNLOAD_LOGS", 625);
			availableFunctions.Add("AV_DOWNLOAD_NAND", 626);
			availableFunctions.Add("AV_DOWNLOAD_FLASH", 627);
		}

		#endregion

		/// <summary>
		/// Reports whether a key port was located and fills keyData with the key's data buffer, or
		/// with "Wrong Key " plus the code when the code is not 3; keycode 5 gives "Wrong Key 5"
		/// and still returns true. Nothing located returns false and leaves keyData as passed in.
		/// </summary>
		private bool Test_Sgn_Key(ref string keyData)
		{
			ClKeyManager KM = new ClKeyManager();
			short[] t = new short[1];
			t[0] = 3;

			if (KM.LocateKeyPort(t))
			{
				if (KM.keycode == 3)
				{
					string buf = KM.GetKeyDataBuffer((short)3);
					keyData = buf;
				}
				else
				{
					keyData = "Wrong Key " + KM.keycode.ToString();
				}

				return true;
			}

			return false;
		}

		/// <summary>
		/// Tears the page down. It can run more than once, through ApplicativeClose, a close
		/// request or Close, so each step is written to tolerate a repeat.
		/// </summary>
		private void ExitDoc()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.CommissioningPCODocument_FormClosing");

			// The device is disconnected only when the close message flagged a user exit and a
			// connection is established.
			if (applicativeClose)
				if (plugin.ConnectionIsEstablished())
				{
					bool disconnectLL = true;

					plugin.Driver.Disconnect_Device(Convert.ToUInt32(ConfigStore.ConnectionDirectAddress), disconnectLL);
				}

			// The temporary folder is deleted recursively and the path cleared to "", so a second
			// call skips it; Directory.Delete throws DirectoryNotFoundException if the folder is
			// already gone.
			if (ConfigStore.TmpFileOTPPath != null)
				if (ConfigStore.TmpFileOTPPath != "")
				{
					Directory.Delete(ConfigStore.TmpFileOTPPath, true);
					ConfigStore.TmpFileOTPPath = "";
				}

			// Removing with new delegate instances works because delegates compare equal by target
			// and method; removing a handler that is no longer attached does nothing.
			plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);

			// The page key uses plugin.Context, not plugin.Name as in the matching handlers.
			plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".WinLoad");
		}

		/// <summary>
		/// Fills the three visibility fields from the configuration section; calling it after
		/// construction changes only the fields, not the visibility already applied.
		/// </summary>
		public void LoadConfigFile(string FileName)
		{
            XMLConfigFile.XMLConfigFile ini = new XMLConfigFile.XMLConfigFile(FileName, false);
            Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.LoadConfigFile");
            ini.ReadEntry(CONFIGURATION_SECTION, "DownloadBOOT", ref downloadBOOTEnable);
            ini.ReadEntry(CONFIGURATION_SECTION, "DownloadBIOS", ref downloadBIOSEnable);
            ini.ReadEntry(CONFIGURATION_SECTION, "DownloadApplication", ref downloadAPPLICATIONEnable);
            ini.Close();
		}

		#region IModule Members

		#region MY INTERFACE

		/// <summary>
		/// Closing is allowed only when both the upload and the download controls allow it; the
		/// NAND control is not consulted.
		/// </summary>
		public bool CanClose()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.CanClose");

			if (uploadControl.CanClose && downloadControl.CanClose) return true;
			return false;
		}

		/// <summary>
		/// Runs the full teardown and then disposes this panel and its designer components.
		/// </summary>
		public void Close()
		{
			ExitDoc();
			Dispose(true);
		}

		public void UpdateWorkspace()
		{
		}

		public void UpdateUserRight()
		{
		}

		/// <summary>
		/// Stores the help object for the F1 handler and registers this panel with it; a null
		/// argument throws on the second line.
		/// </summary>
		public void EnableHelp(CommissioningCommon.Help help)
		{
			this.help = help;
			help.EnablePanelHelp(this);
		}

		public void UpdateView()
		{
		}

		/// <summary>
		/// Applies the service set to the controls on the UI thread, then runs extra actions.
		/// Control.Invoke blocks until the delegate finishes, so the flags are already set before
		/// BLB files are verified or on-board NAND files are loaded.
		/// </summary>
		public void DisableFunctionality(CommissioningCommon.Services services)
		{
			if (this.IsHandleCreated)
			{
				this.Invoke(new DisableFunctionalityDelegate(DisableFunctions), new object[] { services });
			}
			else
			{
				Invoker.Instance.MainInvoke(new DisableFunctionalityDelegate(DisableFunctions), new object[] { services });
			}

			// Special functions
			if (services.PcoUploadAppFlashNOR)
			{
				if (this.IsHandleCreated)
				{
					this.Invoke(new VerifyBlbFilesDelegate(uploadControl.verify_blb_files));
				}
				else
				{
					Invoker.Instance.MainInvoke(new VerifyBlbFilesDelegate(uploadControl.verify_blb_files));
				}
			}

			if (services.PcoReadDataFlashNAND)
			{
				if (this.IsHandleCreated)
				{
					this.Invoke(new LoadOnBoardFilesDelegate(nandControl.load_onboard_files));
				}
				else
				{
					Invoker.Instance.MainInvoke(new LoadOnBoardFilesDelegate(nandControl.load_onboard_files));
				}
			}

			// NAND stays on in the plugin when either reading or writing NAND is allowed; only
			// when both are denied is it turned off.
			if (services.PcoReadDataFlashNAND || services.PcoWriteDataFlashNAND)
			{
				if (this.IsHandleCreated)
				{
					this.Invoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { true });
				}
				else
				{
					Invoker.Instance.MainInvoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { true });
				}
			}
			else
			{
				if (this.IsHandleCreated)
				{
					this.Invoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { false });
				}
				else
				{
					Invoker.Instance.MainInvoke(new EnableNANDDelegate(plugin.EnableNAND), new object[] { false });
				}
			}
		}

		/// <summary>
		/// Despite its name this both enables and disables: each service flag sets its control
		/// flags to true or false. For example PcoUploadAppFlashNOR true turns on both BLB and IUP
		/// upload, and PcoReadDataFlashNAND false turns off NAND download, delete and flash erase
		/// together.
		/// </summary>
		public void DisableFunctions(CommissioningCommon.Services services)
		{
            #region upload
			if (services.PcoUploadBootFlashNOR) {
				UploadBootEnabled = true;
			} else {
				UploadBootEnabled = false;
			}

			if (services.PcoUploadBiosFlashNOR) {
				UploadBiosEnabled = true;
			} else {
				UploadBiosEnabled = false;
			}

			if (services.PcoUploadAppFlashNOR) {
				UploadBLBEnabled = true;
				UploadIUPEnabled = true;
			}
			else {
				UploadBLBEnabled = false;
				UploadIUPEnabled = false;
			}

			if (services.PcoUploadAppZippedFlashNOR) {
				UploadZipEnabled = true;
				UploadZipChecked = true;
			}
			else {
				UploadZipEnabled = false;
				UploadZipChecked = false;
			}

			if (services.PcoUploadParametrics) {
				UploadDEVEnabled = true;
			}
			else {
				UploadDEVEnabled = false;
			}


			if (services.PcoUploadLogsFlashNOR) {
				UploadPVTEnabled = true;
				UploadLCTEnabled = true;
			}
			else {
				UploadPVTEnabled = false;
				UploadLCTEnabled = false;
			}

			if (services.PcoWriteDataFlashNAND) {
				nandControl.UploadEnabled = true;
				NandUploadEnabled = true;
			}
			else {
				nandControl.UploadEnabled = false;
				NandUploadEnabled = false;
			}
            #endregion

            #region download
			if (services.PcoDownloadBootFlashNOR) {
				DownloadBootEnabled = true;
			}
			else {
				DownloadBootEnabled = false;
			}

			if (services.PcoDownloadBiosFlashNOR) {
				DownloadBiosEnabled = true;
			}
			else {
				DownloadBiosEnabled = false;
			}

			if (services.PcoDownloadAppFlashNOR) {
				DownloadApplicationEnabled = true;
			}
			else {
				DownloadApplicationEnabled = false;
			}

			if (services.PcoDownloadParametrics) {
				DownloadDefaultEnabled = true;
			}
			else {
				DownloadDefaultEnabled = false;
			}

			if (services.PcoDownloadMemP) {
				DownloadPMemoryEnabled = true;
			}
			else {
				DownloadPMemoryEnabled = false;
			}

			// When logs download is allowed the erase-logs button keeps whatever state it had; it
			// is only cleared here.
			if (services.PcoDownloadLogsFlashNOR) {
				DownloadLogsEnabled = true;
			}
			else {
				DownloadLogsEnabled = false;
				downloadControl.BtnEraseLogs_Enabled = false;
			}

			if (services.PcoReadDataFlashNAND) {
				nandControl.DownloadEnabled = true;
				NandDownloadEnabled = true;
				NandDeleteEnabled = true;
				FlashEraseEnabled = true;
			}
			else {
				nandControl.DownloadEnabled = false;
				NandDownloadEnabled = false;
				NandDeleteEnabled = false;
				FlashEraseEnabled = false;
			}
			#endregion

			// Multiple upload is always re-enabled, the upload control recomputes its own upload
			// button, and the download button follows the live connection state.
			uploadControl.BtnMultipleUpload_Enabled = true;
			uploadControl.UpdateUploadButton();

			if (plugin.Connection.IsConnected()) {
				downloadControl.BtnDownload_Enabled = true;
			}
			else {
				downloadControl.BtnDownload_Enabled = false;
			}
		}

		#region pointer work

		public bool IsWorking()
		{
			return working;
		}

		#endregion
		#endregion
		#endregion

		#region IDocCommissioningPCO Members

		#region Unused members

		/// <summary>
		/// Returns null and ignores any assignment.
		/// </summary>
		public bool[] ColsHidden
		{
			
			get {
				return null;
			}
			set {
			}

		}

		#endregion

		/// <summary>
		/// Reloads package files from the application path on the upload control's UI thread;
		/// Control.Invoke throws InvalidOperationException if that control has no handle yet.
		/// </summary>
		public void UpdateFromOT()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.UpdateFromOT dir:" + ConfigStore.ApplicationOTPath);
			uploadControl.Invoke(new LoadPackageFilesDelegate(uploadControl.loadPackageFiles), new object[] { ConfigStore.ApplicationOTPath });
		}

		/// <summary>
		/// Unlike UpdateFromOT this runs on the calling thread and reads from the temporary folder
		/// path that ExitDoc later deletes.
		/// </summary>
		public void UpdateFiles()
		{
			Util.LogIt(Util.LogLevel.INFO, "CommissioningPCODocument.UpdateFiles");
			uploadControl.loadPackageFiles(ConfigStore.TmpFileOTPPath);
		}

		#endregion

		#region Component Designer generated code

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// Disposes designer components only for an explicit dispose; child controls are
			// released by the base Control.Dispose.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer defaults enable almost every upload and download option; the constructor, the
		/// Load handler and DisableFunctions override them afterwards. The NAND control starts with
		/// upload and download off, and each control's notification and status events are wired to
		/// the same forwarding handlers as the document's events.
		/// </summary>
		void InitializeComponent()
		{
			this.panel1 = new System.Windows.Forms.Panel();
			this.uploadControl = new CommissioningPCO.UserControls.UploadControl();
			this.panel2 = new System.Windows.Forms.Panel();
			this.downloadControl = new CommissioningPCO.UserControls.DownloadControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.nandControl = new CommissioningPCO.UserControls.NANDControl();
			this.panel1.SuspendLayout();
			this.panel2.SuspendLayout();
			this.panel3.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.uploadControl);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(0, 0);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(894, 535);
			this.panel1.TabIndex = 1;
			// 
			// uploadControl
			// 
			this.uploadControl.AutoScroll = true;
			this.uploadControl.Bios_Enabled = true;
			this.uploadControl.BLB_Enabled = true;
			this.uploadControl.Boot_Enabled = true;
			this.uploadControl.Boot_Visible = true;
			this.uploadControl.BtnMultipleUpload_Enabled = true;
			this.uploadControl.BtnUpload_Enabled = true;
			this.uploadControl.CanClose = true;
			this.uploadControl.DEV_Enabled = true;
			this.uploadControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.uploadControl.IUP_Enabled = true;
			this.uploadControl.LCT_Enabled = true;
			this.uploadControl.Location = new System.Drawing.Point(0, 0);
			this.uploadControl.Margin = new System.Windows.Forms.Padding(4);
			this.uploadControl.Name = "uploadControl";
			this.uploadControl.OED_Enabled = true;
			this.uploadControl.PVT_Enabled = true;
			this.uploadControl.SGN_Enabled = true;
			this.uploadControl.Signature_Visible = true;
			this.uploadControl.SignaturePath_Enable = true;
			this.uploadControl.Size = new System.Drawing.Size(894, 535);
			this.uploadControl.TabIndex = 0;
			this.uploadControl.ZIP_Checked = false;
			this.uploadControl.ZIP_Enabled = true;
			this.uploadControl.OnFillSystemInfo += new CommissioningPCO.FillSystemInfoDelegate(this.Controls_OnFillSystemInfo);
			this.uploadControl.OnSetStatusBarProgress += new CommissioningPCO.SetStatusBarProgressDelegate(this.Controls_OnSetStatusBarProgress);
			this.uploadControl.OnSetStatusBarText += new CommissioningPCO.SetStatusBarTextDelegate(this.Controls_OnSetStatusBarText);
			this.uploadControl.OnNotification += new CommissioningPCO.OnNotificationDelegate(this.Controls_OnNotification);
			this.uploadControl.OnNotificationClear += new CommissioningPCO.OnNotificationClearDelegate(this.Controls_OnNotificationClear);
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.downloadControl);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel2.Location = new System.Drawing.Point(0, 0);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(894, 535);
			this.panel2.TabIndex = 1;
			// 
			// downloadControl
			// 
			this.downloadControl.ApplicationEnable = true;
			this.downloadControl.APPLICATIONVisible = true;
			this.downloadControl.AutoScroll = true;
			this.downloadControl.BiosEnable = true;
			this.downloadControl.BIOSVisible = true;
			this.downloadControl.BootEnable = true;
			this.downloadControl.BOOTVisible = true;
			this.downloadControl.BtnDownload_Enabled = true;
			this.downloadControl.BtnEraseLogs_Enabled = false;
			this.downloadControl.CanClose = true;
			this.downloadControl.DevEnable = true;
			this.downloadControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.downloadControl.Location = new System.Drawing.Point(0, 0);
			this.downloadControl.LogsEnable = true;
			this.downloadControl.Margin = new System.Windows.Forms.Padding(4);
			this.downloadControl.Name = "downloadControl";
			this.downloadControl.PMemoryEnable = true;
			this.downloadControl.Size = new System.Drawing.Size(894, 535);
			this.downloadControl.TabIndex = 0;
			this.downloadControl.OnNotificationClear += new CommissioningPCO.OnNotificationClearDelegate(this.Controls_OnNotificationClear);
			this.downloadControl.OnSetStatusBarText += new CommissioningPCO.SetStatusBarTextDelegate(this.Controls_OnSetStatusBarText);
			this.downloadControl.OnSetStatusBarProgress += new CommissioningPCO.SetStatusBarProgressDelegate(this.Controls_OnSetStatusBarProgress);
			this.downloadControl.OnNotification += new CommissioningPCO.OnNotificationDelegate(this.Controls_OnNotification);
			// 
			// panel3
			// 
			this.panel3.Controls.Add(this.nandControl);
			this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel3.Location = new System.Drawing.Point(0, 0);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(894, 535);
			this.panel3.TabIndex = 1;
			// 
			// nandControl
			// 
			this.nandControl.AutoScroll = true;
			this.nandControl.CanClose = true;
			this.nandControl.DeleteFilesNandEnable = true;
			this.nandControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.nandControl.DownloadEnabled = false;
			this.nandControl.DownloadNandEnable = true;
			this.nandControl.EraseFlashEnable = true;
			this.nandControl.Location = new System.Drawing.Point(0, 0);
			this.nandControl.Margin = new System.Windows.Forms.Padding(4);
			this.nandControl.Name = "nandControl";
			this.nandControl.Size = new System.Drawing.Size(894, 535);
			this.nandControl.TabIndex = 0;
			this.nandControl.UploadEnabled = false;
			this.nandControl.UploadNandEnable = true;
			this.nandControl.OnNotificationClear += new CommissioningPCO.OnNotificationClearDelegate(this.Controls_OnNotificationClear);
			this.nandControl.OnSetStatusBarText += new CommissioningPCO.SetStatusBarTextDelegate(this.Controls_OnSetStatusBarText);
			this.nandControl.OnSetStatusBarProgress += new CommissioningPCO.SetStatusBarProgressDelegate(this.Controls_OnSetStatusBarProgress);
			this.nandControl.OnNotification += new CommissioningPCO.OnNotificationDelegate(this.Controls_OnNotification);
			// 
			// CommissioningPCODocument
			// 
			this.AutoScroll = true;
			this.AutoSize = true;
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.panel3);
			this.Name = "CommissioningPCODocument";
			this.Size = new System.Drawing.Size(894, 535);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CommissioningPCODocument_KeyUp);
			this.panel1.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel3.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

	}
}
