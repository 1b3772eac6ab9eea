/*
 * Checks the Starter application end to end. Each fact passes the name of one public static check
 * to RunInCopyOfBin. RunInCopyOfBin also supplies a callback that writes a manifest and a plug-in
 * XML for StarterTestPlugin into the folder where that check runs. The plug-in stores itself in a
 * static field when it is constructed and sets a flag once its events are subscribed, so checks
 * reach the plug-in manager, GUI engine and workbench through it. ModalsOpenedBy records and
 * closes the dialogs that menu clicks or entry points open. Dictionary loads the Starter's English
 * dictionary for the option and layout dialogs.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GUIEngine;
using GUIEngine.WorkBench.DocumentContainer;
using ObjectStore.dictionary;
using ObjectStore.pluginbase;
using ObjectStore.xml;
using Plugin;
using Starter;
using Starter.Helpers;
using Starter.Options;
using Starter.UI;
using Xunit;

namespace Tests
{
    /// <summary>The manifest marker of the plug-in below; its manifest is Tests.manifest beside Tests.dll.</summary>
    public class StarterTestManifest : AbstractManifest
    {
    }

    /// <summary>The plug-in the Starter tests install beside their copy of Starter.exe.</summary>
    public class StarterTestPlugin : AbstractPlugin
    {
        /// <summary>
        /// Set by every constructor call, so it holds the last instance built; checks that run
        /// after the Starter has started read the loaded plug-in from here.
        /// </summary>
        public static StarterTestPlugin Loaded;
        /// <summary>
        /// Stays false until EventSubscription runs; MainWindowCheck asserts that it was set.
        /// </summary>
        public bool Subscribed;

        /// <summary>
        /// The name TestPlugin matches the manifest's Name, the root element of TestPlugin.xml and
        /// the menu context that MainWindowCheck searches under.
        /// </summary>
        public StarterTestPlugin() { myName = "TestPlugin"; Loaded = this; }
        public override void Refresh(object oData, string sAction) { }
        public override IDocumentView getNewDocument(string sDocType, IXMLNode oDocumentDefinition) { return null; }
        public override void EventSubscription() { Subscribed = true; }
    }

    /// <summary>A plug-in document that the plug-in does not manage.</summary>
    public class StarterTestView : Panel, IDocumentView
    {
        public IGUIEngine SetGUIEngine { set { } }
        /// <summary>
        /// Returns the panel itself, as the view has no separate form.
        /// </summary>
        public object InnerForm { get { return this; } }
    }

    /// <summary>A managed document with unsaved changes whose user cancels the close.</summary>
    public class StarterTestDocument : StarterTestView, ObjectStore.state.IManagedDocument
    {
        public int DocType { get { return 0; } }
        public string DocName { get { return "Unsaved"; } }
        public bool Modified { get; set; }
        public string FileName { get; set; }
        public ObjectStore.state.GenericItemReference ItemReference { get; set; }
        /// <summary>
        /// Always refuses, which makes ClosePluginContext in MainWindowCheck return false while
        /// Modified is true.
        /// </summary>
        public bool ApplicativeClose(bool onClose) { return false; }
        public bool IsOnClose { get { return false; } }
        public bool IsOnCancelClose { get { return false; } }
        public void ResetClosingStatus() { }
    }

    /// <summary>
    /// The Starter reads and writes beside Application.StartupPath, the folder of the exe the process
    /// started with. So each fact copies bin/ and the test plug-in to a temp folder and runs its check
    /// there in StarterTestRunner.exe (with Starter.exe.config as its config).
    /// </summary>
    public class StarterTests
    {
        /// <summary>
        /// Describes Tests.StarterTestPlugin in Tests.dll with logical type PL and LoadOnStartUp
        /// true; PL is the type MainWindowCheck expects in the manifest window's row.
        /// </summary>
        private const string MANIFEST = "<Manifest><Name>TestPlugin</Name><CompleteName>Tests.StarterTestPlugin</CompleteName>" +
            "<LogicalType>PL</LogicalType><Version>1.0.0.0</Version><Author>tests</Author><LoadOnStartUp>true</LoadOnStartUp>" +
            "<NeverShow>false</NeverShow><AlwaysShow>true</AlwaysShow><HasIcon>false</HasIcon><NameFileAssembly>Tests.dll</NameFileAssembly><References/></Manifest>";
        /// <summary>
        /// Declares the Tools toolbar under context TestPlugin with items ID_A and ID_B whose
        /// parent context is GLOBAL, which MainWindowCheck reads back with texts A and B.
        /// </summary>
        private const string PLUGIN_XML = "<TestPlugin><ApplicationData/><IDEComponents><Components><Menus><item Name=\"Tools\" Context=\"TestPlugin\" Type=\"2\" Text=\"Tools\"><configuration>" +
            "<item name=\"ID_A\" parentcontext=\"GLOBAL\" text=\"A\"/><item name=\"ID_B\" parentcontext=\"GLOBAL\" text=\"B\"/></configuration></item></Menus></Components><Events/><Logic/></IDEComponents>" +
            "<dictionary type=\"EXTERNAL\" file=\"none.xml\" name=\"TESTPLUGIN\"/></TestPlugin>";

        private static void RunInCopyOfBin(string check)
        {
            // The callback writes the manifest as Tests plus the Starter's manifest extension, and
            // the plug-in XML as TestPlugin.xml, into the folder it is given.
            CommissioningPcoTests.RunInCopyOfBin(check, typeof(StarterTests), "CommissioningPCOManifest.", dir => {
                File.WriteAllText(Path.Combine(dir, "Tests" + FrmIDE.MANIFEST_EXT), MANIFEST);
                File.WriteAllText(Path.Combine(dir, "TestPlugin.xml"), PLUGIN_XML);
            });
        }

        /// <summary>Runs open and closes each modal window it opens; returns those windows.</summary>
        private static List<Form> ModalsOpenedBy(Action open)
        {
            List<Form> seen = new List<Form>();
            // A Windows Forms timer ticks on the UI thread, and a modal dialog's own message loop
            // keeps those ticks coming while open blocks; every 300 ms each open modal form is
            // recorded and closed.
            Timer timer = new Timer { Interval = 300 };
            timer.Tick += delegate {
                // Copies the matches to a list first, since closing a form can change
                // Application.OpenForms while it is being walked.
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
                    seen.Add(f);
                    f.Close();
                }
            };
            timer.Start();
            open();
            // If open shows no modal window, it returns by itself and the list stays empty, which
            // Assert.Single in the callers then rejects.
            timer.Stop();
            return seen;
        }

        private static LocalizedDictionary Dictionary()
        {
            // Parses Dictionary/Starter.xml beside the startup folder on each call, so every page
            // or dialog gets its own dictionary object for language en.
            return new LocalizedDictionary(new XMLNodeFactory().parseFromFile(Path.Combine(Application.StartupPath, "Dictionary", "Starter.xml"), false), "en", true);
        }

        /// <summary>
        /// Each fact passes only a method name; StarterTestRunner finds it with GetMethod and
        /// invokes it with no target and no arguments, so every check must be public, static and
        /// parameterless.
        /// </summary>
        [Fact] public void MainReturnsTheWindowWithGlobalMenusAndDialogs() { RunInCopyOfBin(nameof(MainWindowCheck)); }
        [Fact] public void DiagnosticWritesItsReport() { RunInCopyOfBin(nameof(DiagnosticCheck)); }
        [Fact] public void OptionIsAppliedAndReadBack() { RunInCopyOfBin(nameof(OptionCheck)); }
        [Fact] public void LayoutIsExportedThenImported() { RunInCopyOfBin(nameof(LayoutCheck)); }
        [Fact] public void TimedBackupLetsTheIntervalBeSet() { RunInCopyOfBin(nameof(TimedBackupCheck)); }

        public static void MainWindowCheck()
        {
            Form main = FrmIDE.Main(new string[0]);
            main.Show();
            Assert.Equal(IGUIEngineConstants.GLOBAL_MAINBAR, main.MainMenuStrip.Name);
            // Looks only one level deep, in the drop-downs of the top-level menus, and Single
            // fails if no item or more than one item has the name.
            Func<string, ToolStripItem> menu = id => main.MainMenuStrip.Items.Cast<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == id);

            // The plug-in manager loaded the manifest's plug-in, linked it and subscribed its events.
            StarterTestPlugin plugin = StarterTestPlugin.Loaded;
            Assert.True(plugin.Subscribed);
            Assert.Same(main, plugin.PluginManager.ApplicationForm.WindowForm);
            Assert.NotNull(plugin.PluginManager.GUIEngine.WorkBench.ControlContainer.Search(IGUIEngineConstants.GLOBAL_STATUSSTRIP_1));
            Assert.NotNull(plugin.PluginManager.GUIEngine.WorkBench.ControlContainer.Search(IGUIEngineConstants.GLOBAL_PLUGINIMAGELIST));
            // Each toolbar item that names a parent context keeps its own name under it.
            GUIEngine.WorkBench.MenuContainer.IMenuItem_ToolBar tools = (GUIEngine.WorkBench.MenuContainer.IMenuItem_ToolBar)plugin.PluginManager.GUIEngine.WorkBench.MenuContainer.Search("TestPlugin.Tools");
            // Traced on PLUGIN_XML: the item named ID_A with parentcontext GLOBAL is read under
            // the key GLOBAL.ID_A and must give the text A.
            Assert.Equal(new[] { "A", "B" }, new[] { tools.GetItemText("GLOBAL.ID_A"), tools.GetItemText("GLOBAL.ID_B") });

            // Each menu click must open exactly one modal dialog of the given type; ModalsOpenedBy
            // closes it so that PerformClick returns.
            Assert.IsType<AboutDlg>(Assert.Single(ModalsOpenedBy(() => menu("GLOBAL.ID_ABOUT").PerformClick())));
            Assert.IsType<OptionsForm>(Assert.Single(ModalsOpenedBy(() => menu("GLOBAL.ID_OPTION").PerformClick())));
            ManifestFileWindow list = Assert.IsType<ManifestFileWindow>(Assert.Single(ModalsOpenedBy(() => menu("GLOBAL.ID_MANIFEST").PerformClick())));
            // Assert.Single requires exactly one row in the plug-in list; its columns are expected
            // to be the plug-in name, the manifest's LogicalType and the plug-in's state.
            ListViewItem row = Assert.Single(((ListView)list.Controls.Find("_listViewPL", true)[0]).Items.Cast<ListViewItem>());
            Assert.Equal(new[] { "TestPlugin", "PL", "Initialized" }, row.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

            // Closing the plug-in asks each modified document, also one after a document that it does not manage.
            IDocumentContainer documents = plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer;
            StarterTestDocument unsaved = new StarterTestDocument { Modified = true };
            // The unmanaged view is added first, so the closing walk passes a document without
            // IManagedDocument before it reaches the modified one.
            documents.Add("TestPlugin.Plain", "Plain", "TestPlugin", new StarterTestView());
            documents.Add("TestPlugin.Unsaved", "Unsaved", "TestPlugin", unsaved);
            // StarterTestDocument.ApplicativeClose refuses, so the plug-in context must report
            // that it did not close.
            Assert.False(plugin.ClosePluginContext(plugin.PluginManager));
            // Clears the flag so the unsaved document no longer counts as modified when the exit
            // below runs.
            unsaved.Modified = false;

            menu("GLOBAL.ID_EXIT").PerformClick();
            // Either outcome passes, since the exit may dispose the window or only hide it.
            Assert.True(main.IsDisposed || !main.Visible);
        }

        public static void DiagnosticCheck()
        {
            // The /DIAGNOSTIC switch must show one modal window titled Diagnostic; closing that
            // window lets Main return before the report file is read.
            Assert.Equal("Diagnostic", Assert.Single(ModalsOpenedBy(() => ApplicationLoader.Main(new[] { "/DIAGNOSTIC" }))).Text);
            string report = File.ReadAllText(Path.Combine(Application.StartupPath, "diagnostic.info"));
            Assert.Contains("- Application -", report);
            // The entry uses the platform's directory separator, so on Windows it reads " -
            // .\Starter.exe".
            Assert.Contains(" - ." + Path.DirectorySeparatorChar + "Starter.exe", report);
        }

        public static void OptionCheck()
        {
            // Builds a new page from the current app settings on each call, so the later call
            // shows what the apply saved.
            Func<BackupOptionsPage> page = () => new BackupOptionsPage(ConfigurationManager.AppSettings, string.Empty, Dictionary(), null);
            Func<BackupOptionsPage, CheckBox> autosave = p => (CheckBox)p.Controls.Find("cbEnableAutosave", true)[0];
            BackupOptionsPage backup = page();
            OptionsForm options = new OptionsForm(Dictionary(), new IOptionsPage[] { backup });
            // Connects the form's apply event to the page, so that accepting the form applies the
            // backup settings.
            options.OptionApply += backup.ApplyChanges;
            options.Show();
            // Autosave starts enabled in the copied config.
            Assert.True(autosave(backup).Checked);
            autosave(backup).Checked = false;
            // The restart notice is the only window the apply opens.
            Assert.IsType<OTForms.OTMessageBox>(Assert.Single(ModalsOpenedBy(() => ((Button)options.AcceptButton).PerformClick())));
            Assert.False(autosave(page()).Checked);
            // The setting is written to the config of the running exe, and turning autosave off
            // stores TimerBackupMinutes as 0.
            Assert.Contains("<add key=\"TimerBackupMinutes\" value=\"0\"", File.ReadAllText(Application.ExecutablePath + ".config"));
        }

        public static void TimedBackupCheck()
        {
            BackupOptionsPage backup = new BackupOptionsPage(ConfigurationManager.AppSettings, string.Empty, Dictionary(), null);
            ((RadioButton)backup.Controls.Find("rbConfiguredBackup", true)[0]).Checked = true;
            // Checking the configured-backup option is enough to enable the hour and minute
            // fields, even though the page is never shown.
            Assert.True(backup.Controls.Find("numHours", true)[0].Enabled);
            Assert.True(backup.Controls.Find("numMinutes", true)[0].Enabled);
        }

        public static void LayoutCheck()
        {
            Form main = FrmIDE.Main(new string[0]);
            IGUIEngine gui = StarterTestPlugin.Loaded.PluginManager.GUIEngine;
            // The layout folder lies under the startup folder at the manifest's application config
            // path; CreateDirectory does nothing if the folder already exists.
            string layouts = Path.Combine(Application.StartupPath, ManifestFile.APPLICATION_CFG_PATH);
            string olb = Path.Combine(Application.StartupPath, "layout.olb");
            Directory.CreateDirectory(layouts);
            // A known menu file whose content must survive the export and import round trip.
            File.WriteAllText(Path.Combine(layouts, "Saved.mbn"), "menus");
            Action<FunctionMode> run = mode => {
                ConfigFilesHandling dialog = new ConfigFilesHandling(mode, Dictionary(), gui);
                dialog.Controls.Find("textBoxFilename", true)[0].Text = olb;
                // DoAction is non-public, so it is called by reflection without showing the
                // dialog; if the method is renamed, GetMethod returns null and the Invoke throws.
                typeof(ConfigFilesHandling).GetMethod("DoAction", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog, null);
            };
            run(FunctionMode.save);
            Assert.True(File.Exists(olb));
            // Deleting the file first proves that the load recreates it, rather than the file
            // being left over from before.
            File.Delete(Path.Combine(layouts, "Saved.mbn"));
            run(FunctionMode.load);
            Assert.Equal("menus", File.ReadAllText(Path.Combine(layouts, "Saved.mbn")));
            // Closes the window that FrmIDE.Main returned, which this check never showed.
            main.Close();
        }
    }
}
