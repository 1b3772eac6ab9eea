/*
 * The IDE's main window, written from its callers (ApplicationLoader, CustomExceptionHandler, the
 * plug-in manager and the plug-ins). Main copies the exe's appSettings into OTEnvironment, runs the
 * product support's start checks, shows the splash and builds the window: the workbench on a
 * ToolStripContainer, the GLOBAL menu bar, status strip and plug-in image list of the .config's
 * GLOBAL section, the manifests found beside the exe, the executor and the plug-in manager. The
 * GLOBAL menu opens the IDE's own dialogs. Closing asks the plug-ins first, then saves the shown
 * context's layout, which the next start restores.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Windows.Forms;
using Crownwood.DotNetMagic.Common;
using Executor;
using GUIEngine;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using GUIEngine.WorkBench.MenuContainer;
using ObjectStore.configuration;
using ObjectStore.dictionary;
using ObjectStore.events;
using ObjectStore.factory;
using ObjectStore.log;
using ObjectStore.pluginbase;
using ObjectStore.ui;
using ObjectStore.xml;
using Plugin;
using PluginTypes;
using Starter.Helpers;
using Starter.Options;
using Starter.Splash;
using Starter.UI;
using SupportFactory;

namespace Starter
{
	public class FrmIDE : Form, IClosableApplication, IWindowForm
	{
		/// <summary>A plug-in or engine DLL's manifest is the file of this extension beside it.</summary>
		public const string MANIFEST_EXT = ".manifest";
		/// <summary>
		/// Shared by the document, docking and menu managers and passed to the manifest window.
		/// </summary>
		private const VisualStyle STYLE = VisualStyle.IDE2005;
		/// <summary>
		/// Placeholder logger until Main replaces it with one read from the exe's .config.
		/// </summary>
		private static LogWrapper log = new LogWrapper();

		private readonly ISupport support;
		private readonly ClGUIEngine gui;
		private readonly LocalizedDictionary dictionary;
		private readonly CollectionManifestFile manifests;
		private readonly ExecutorEngine executor;
		private readonly IPluginManager pluginManager;

		/// <summary>Builds the main window; null when a start check of the support fails.</summary>
		public static Form Main(string[] args)
		{
			// The logger and the thread exception handler are set up before any other step, so
			// failures during start are logged.
			log = new LogWrapper(Application.ExecutablePath + ".config", GlobalConfiguration.MAIN_LOGGER);
			CustomExceptionHandler handler = new CustomExceptionHandler();
			handler.SetLogObject(log);
			Application.ThreadException += handler.OnThreadException;

			// Every appSettings key is copied before Complete is called, and the startup path is
			// added last.
			foreach (string key in ConfigurationManager.AppSettings)
				OTEnvironment.Set(key, ConfigurationManager.AppSettings[key]);
			OTEnvironment.Set(OTEnvironment.APP_STARTUPPATH, Application.StartupPath);
			OTEnvironment.Complete();
			if (OTEnvironment.ContainsKey(OTEnvironment.IDE_LOGEVENTS))
				EventLogger.Load(EventFile);
			ManifestFile.ApplicationStartup = Application.StartupPath;
			string language = OTEnvironment.Get(OTEnvironment.APP_LANGUAGE, "en");

			// Falls back to AbstracrSupport when no support class is created.
			ISupport support = SupportCreator.CreateSupportClass() ?? new AbstracrSupport();
			string licenseMsg;
			// Checks run in order: arguments, then the hardware key (only when the support
			// requires one), then the license. Any failure returns null before the splash appears.
			if (!support.FirstArgumentChecking(args))
				return null;
			bool hwKey = support.VerifyHWKeyRequired();
			if (hwKey && support.HWKeyCheckStartup(language) != HWKeyCheckResult.Success)
				return null;
			if (!support.LicenseCheck(language, out licenseMsg, hwKey))
				return null;

			MessageBoxManager.Register();
			SplashScreen splash = new SplashScreen(AppDomain.CurrentDomain, OTEnvironment.Get(OTEnvironment.APP_VERSIONLABEL),
				OTEnvironment.Get(OTEnvironment.APP_SPLASHIMAGE), OTEnvironment.Get(OTEnvironment.APP_ICON), licenseMsg);
			splash.Show();
			// The finally stops the splash even when the constructor throws.
			splash.Start();
			try {
				FrmIDE frm = new FrmIDE(support, language);
				return frm.IsDisposed ? null : frm; // a plug-in may close the IDE while it starts (test mode)
			} finally {
				splash.Stop();
			}
		}

		private FrmIDE(ISupport support, string language)
		{
			this.support = support;
			Text = OTEnvironment.Get(OTEnvironment.APP_TITLE, "IDE");
			Size = new System.Drawing.Size(1024, 720);
			ToolStripContainer container = new ToolStripContainer { Dock = DockStyle.Fill };
			Controls.Add(container);
			Controls.Add(new Panel { Name = "HiddenToolStripContainer", Visible = false });
			OTEnvironment.MainForm = this;

			gui = new ClGUIEngine(this);
			// The document manager is set up before docking, because docking takes its
			// MDIManagerControl.
			gui.WorkBench.DocumentContainer.InitializeTabbedMDIManagement(container.ContentPanel, (int)STYLE);
			gui.WorkBench.ControlContainer.InitializeDockingManagement(container.ContentPanel, gui.WorkBench.DocumentContainer.MDIManagerControl, (int)STYLE);
			gui.WorkBench.MenuContainer.InitializeMainFrameBarManagement(container.TopToolStripPanel, (int)STYLE);
			// The support configures the engine only after all three managers exist.
			support.ConfigureGuiEngine(gui);
			support.SetUndoRedoLimits();

			IXMLNodeFactory factory = (IXMLNodeFactory)ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY);
			// Reads Dictionary\Starter.xml beside the exe, in the language chosen in Main.
			dictionary = new LocalizedDictionary(factory.parseFromFile(Path.Combine(ApplicationDictionaryPath, "Starter.xml"), false), language, true);
			// The GLOBAL section's linker gets the engine and dictionary before linkToIDE, which
			// builds the GLOBAL menu bar and status strip searched for below.
			IDELinker linker = (IDELinker)ConfigurationManager.GetSection(IDELinker.SECTION_GLOBAL_IDE);
			linker.GuiEngine = gui;
			linker.Dictionary = dictionary;
			linker.linkToIDE(language);
			Controls.Add((Control)((GUIEngine.WorkBench.ControlContainer.IControlItem_StatusStrip)gui.WorkBench.ControlContainer.Search(IGUIEngineConstants.GLOBAL_STATUSSTRIP_1)).StatusStripControl);
			IMenuItem_MenuBar mainBar = (IMenuItem_MenuBar)gui.WorkBench.MenuContainer.Search(IGUIEngineConstants.GLOBAL_MAINBAR);
			mainBar.MenuItem_Click += GlobalMenu_Click;

			// Looks beside the exe for .dll files with .manifest files, checking them against the
			// schema file named in the settings.
			manifests = SearchTypeManifest.Search(Application.StartupPath, ".dll", MANIFEST_EXT,
				Path.Combine(Application.StartupPath, OTEnvironment.Get(OTEnvironment.APP_SCHEMAMANIFEST)), OTEnvironment.Get(OTEnvironment.APP_INITCTX), log).ListManifest;
			// Each answer writes its result back into the event's EventData for the publisher to
			// read.
			Subscribe("GETIDELANGUAGEINFO", a => a.EventData["LANGUAGE"] = language);
			// pluginManager is read when the event arrives, so this answers only once the manager
			// is assigned below.
			Subscribe("ISPLUGINLOADED", a => a.EventData["GENERALOBJECT"] = pluginManager.AvailablePlugins.Find(a.EventData["GENERALOBJECT"] as string) != null);
			Subscribe("EXIST_MANIFEST", a => a.EventData["MANIFEST_EXIST"] = manifests.Find(a.EventData["MANIFEST_NAME"] as string) != null);
			// Hands the message box to Invoker.Instance.MainInvoke instead of showing it inside
			// the handler.
			Subscribe("SYSTEM_SHOW_MSGBOX", a => Invoker.Instance.MainInvoke(new Action(() =>
				MessageBox.Show(this, a.EventData["MESSAGE"] as string, a.EventData["CAPTION"] as string))));

			executor = new ExecutorEngine(manifests, StarterPLBE.LogicalTypeAssembly.BE.ToString(),
				Convert.ToBoolean(OTEnvironment.Get(OTEnvironment.APP_UNDOREDO_BEHAVIOUR, "false")));
			// The manager is initialized before StarterPLBE gets it and before the support sees
			// each main bar item.
			pluginManager = new PluginManager.PlugMan(this, gui, executor, manifests, language);
			pluginManager.Initialize();
			StarterPLBE.Inizializer(executor, pluginManager, manifests);
			foreach (string id in mainBar.GetItemsIDs())
				support.ManageGlobalMenuItems(id, mainBar, this, gui, pluginManager, dictionary);

			string context = OTEnvironment.Get(OTEnvironment.APP_INITCTX);
			// With no initial context and exactly one plug-in, that plug-in's key is shown; with
			// no setting and two plug-ins, the GLOBAL context is shown.
			if (context == string.Empty && pluginManager.AvailablePlugins.Count == 1)
				context = new List<string>(pluginManager.AvailablePlugins.Keys)[0];
			gui.WorkBench.Show(context == string.Empty ? IGUIEngineConstants.GLOBAL_CONTEXT : context);
			// The status strip is shown after the context, in addition to whatever Show brought
			// up.
			gui.WorkBench.ControlContainer.ShowControl(IGUIEngineConstants.GLOBAL_STATUSSTRIP_1);
			support.ManageAppTitleInfo(this);
		}

		/// <summary>
		/// Wraps the answer in an OTHandler registered under the event's name.
		/// </summary>
		private static void Subscribe(string eventName, Action<OTAppEventArgs> answer)
		{
			SubscriptionManager.Instance.AddDelegateSubscription(eventName, new OTHandler(answer));
		}

		private static string EventFile
		{
			// Startup path, then the manifests' log folder, then the event logger's file name.
			get { return Path.Combine(Path.Combine(Application.StartupPath, ManifestFile.LOG_PATH), EventLogger.FILENAME); }
		}

		/// <summary>Writes the usage counts of the events when the logevents setting is on.</summary>
		public static void DumpEventFile()
		{
			if (OTEnvironment.ContainsKey(OTEnvironment.IDE_LOGEVENTS)) {
				// Creates the log folder first, because Save writes into it.
				Directory.CreateDirectory(Path.GetDirectoryName(EventFile));
				EventLogger.Save(EventFile);
			}
		}

		internal static void writeFile(string path, string text)
		{
			// Creates the file or overwrites it whole.
			File.WriteAllText(path, text);
		}

		private void GlobalMenu_Click(object sender, IEventArgs e, IEventElementParams p)
		{
			// Ids other than the cases below are ignored.
			switch (p["ITEM"] as string) {
				case "GLOBAL.ID_ABOUT":
					AboutDlg about = new AboutDlg { Product = Text, Version = OTEnvironment.Get(OTEnvironment.APP_VERSIONLABEL) };
					// The support customizes the dialog only when it does not use the framework's
					// own about dialog.
					if (!support.UsesFrameworkAboutDlg)
						support.ManageAboutDialog(about, this);
					about.ShowDialog(this);
					break;
				case "GLOBAL.ID_OPTION":
					BackupOptionsPage backup = new BackupOptionsPage(ConfigurationManager.AppSettings, ApplicationDictionaryPath, dictionary, gui);
					// The IDE's backup page comes first, then one page for each plug-in that
					// returns an option window.
					List<ObjectStore.pluginbase.IOptionsPage> pages = new List<ObjectStore.pluginbase.IOptionsPage> { backup };
					foreach (AvailablePlugin plugin in pluginManager.AvailablePlugins.Values)
						if (pluginManager.GetOptionWindow(plugin.Instance) != null)
							pages.Add(pluginManager.GetOptionWindow(plugin.Instance));
					OptionsForm options = new OptionsForm(dictionary, pages);
					// Here OK is wired to the backup page's ApplyChanges.
					options.OptionApply += backup.ApplyChanges;
					options.ShowDialog(this);
					break;
				case "GLOBAL.ID_EXPORTLAYOUT":
				case "GLOBAL.ID_IMPORTLAYOUT":
					// One dialog serves both ids; the mode is picked from the id.
					new ConfigFilesHandling(p["ITEM"].Equals("GLOBAL.ID_EXPORTLAYOUT") ? FunctionMode.save : FunctionMode.load, dictionary, gui).ShowDialog(this);
					break;
				case "GLOBAL.ID_MANIFEST":
					new ManifestFileWindow(pluginManager.AvailablePlugins, executor.AvailableBusinessEngine, pluginManager, STYLE, dictionary).ShowDialog(this);
					break;
				case "GLOBAL.ID_EXIT":
					// Goes through OnFormClosing, so the plug-ins are asked first.
					Close();
					break;
			}
		}

		/// <summary>The plug-in manager asks the plug-ins, then disposes them and the executor; the shown context's layout is saved.</summary>
		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The base raises FormClosing first, so handlers can cancel before the plug-ins are
			// asked.
			base.OnFormClosing(e);
			if (!e.Cancel)
				e.Cancel = !pluginManager.CloseApplication(this, e.CloseReason == CloseReason.UserClosing);
			if (!e.Cancel)
				gui.WorkBench.ControlContainer.Serialize(gui.WorkBench.ForegroundContext);
		}

		#region IWindowForm, IClosableApplication
		public object WindowForm { get { return this; } }
		/// <summary>
		/// Ignores the passed manager and goes through Close, so the usual closing checks run.
		/// </summary>
		public void CloseApplication(IPluginManager pluginManager) { Close(); }
		public void ShowErrorMessageBox(string text, string caption) { MessageBox.Show(this, text, caption, MessageBoxButtons.OK, MessageBoxIcon.Error); }
		public string ApplicationStartupPath { get { return Application.StartupPath; } }
		/// <summary>
		/// The same folder supplies Starter.xml in the constructor and the Options dialog's backup
		/// page.
		/// </summary>
		public string ApplicationDictionaryPath { get { return Path.Combine(Application.StartupPath, "Dictionary"); } }
		public string ApplicationExecutablePath { get { return Application.ExecutablePath; } }
		public LogWrapper Logger { get { return log; } }
		// Nothing in the IDE keeps icon or menu associations; the plug-ins' calls change nothing.
		public void AddIconAssociation(string toolbarItem, string context) { }
		public void AddMenuItemAssociation(string menu, string item) { }
		public void VerifyMenuItemAssociation(string itemName) { }
		public void RemoveMenuItemAssociation(string menu) { }
		public void AddItemMenuAssociation(string item, string menu) { }
		public void RemoveItemMenuAssociation(string item) { }
		#endregion
	}
}
