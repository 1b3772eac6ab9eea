using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using CommissioningPCO;
using GUIEngine;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.MenuContainer;
using NewsReader;
using Plugin;
using Starter;
using Xunit;
using static LogicPCO.Config;

namespace Tests
{
    /// <summary>
    /// The commissioning plug-in as the IDE loads it: Starter.exe reads its files beside the exe, so
    /// each fact copies bin/ (with the plug-in, its manifest and configuration) to a temp folder and
    /// runs its check there in StarterTestRunner.exe, like StarterTests.
    /// </summary>
    public class CommissioningPcoTests
    {
        internal static void RunInCopyOfBin(string check, Type owner = null, string leaveOut = null, Action<string> prepare = null)
        {
            string tests = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar);
            string bin = Path.GetDirectoryName(tests);
            string dir = Path.Combine(Path.GetTempPath(), "pco_" + Path.GetRandomFileName());
            foreach (string file in Directory.GetFiles(bin, "*", SearchOption.AllDirectories).Where(f => !f.StartsWith(tests + Path.DirectorySeparatorChar) && (leaveOut == null || !Path.GetFileName(f).StartsWith(leaveOut))))
                File.Copy(file, Directory.CreateDirectory(Path.GetDirectoryName(dir + file.Substring(bin.Length))).FullName + Path.DirectorySeparatorChar + Path.GetFileName(file));
            foreach (string file in new[] { "Tests.dll", "xunit.assert.dll", "StarterTestRunner.exe" })
                File.Copy(Path.Combine(tests, file), Path.Combine(dir, file));
            File.Copy(Path.Combine(bin, "Starter.exe.config"), Path.Combine(dir, "StarterTestRunner.exe.config"));
            foreach (string file in Directory.GetFiles(Path.Combine(tests, "sample")))
                File.Copy(file, Path.Combine(Directory.CreateDirectory(Path.Combine(dir, "sample")).FullName, Path.GetFileName(file)));
            Directory.CreateDirectory(Path.Combine(dir, "Application"));
            prepare?.Invoke(dir);
            Directory.CreateDirectory(Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory)); // Mono's file dialogs open there and refuse a missing folder

            ProcessStartInfo start = new ProcessStartInfo("mono", string.Join(" ", Path.Combine(dir, "StarterTestRunner.exe"), Path.Combine(dir, "Tests.dll"), (owner ?? typeof(CommissioningPcoTests)).FullName, check))
            { UseShellExecute = false, RedirectStandardError = true, WorkingDirectory = dir };
            using (Process p = Process.Start(start)) {
                var err = p.StandardError.ReadToEndAsync();
                if (!p.WaitForExit(300000)) { p.Kill(); Assert.Fail("timed out (a modal window left open?)\n" + err.Result); }
                Assert.True(p.ExitCode == 0, err.Result);
            }
            Directory.Delete(dir, true);
        }

        /// <summary>Starts the IDE and returns the plug-in once its context shows the Home page.</summary>
        internal static OLPlugin Start()
        {
            Form main = FrmIDE.Main(new string[0]);
            main.Show();
            IPluginManager manager = (IPluginManager)typeof(FrmIDE).GetField("pluginManager", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(main);
            OLPlugin plugin = (OLPlugin)manager.GetPlugin("CommissioningPCO");
            Pump(() => false, 2000);
            return plugin;
        }

        /// <summary>Closes the IDE, answering No to the plug-in's save questions.</summary>
        internal static void Close(OLPlugin plugin)
        {
            Form main = (Form)plugin.PluginManager.ApplicationForm.WindowForm;
            System.Windows.Forms.Timer no = new System.Windows.Forms.Timer { Interval = 300 };
            no.Tick += delegate {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
                    box.DialogResult = System.Windows.Forms.DialogResult.No;
            };
            no.Start();
            main.Close();
            Pump(() => main.IsDisposed, 5000);
            no.Stop();
        }

        internal static void Pump(Func<bool> done, int ms)
        {
            for (DateTime end = DateTime.Now.AddMilliseconds(ms); !done() && DateTime.Now < end; Thread.Sleep(20))
                Application.DoEvents();
        }

        /// <summary>A click on a menu or toolbar item, as the IDE passes it to the plug-in.</summary>
        internal static void Click(OLPlugin plugin, string item)
        {
            EventElementParams p = new EventElementParams { { "ITEM", item } };
            typeof(OLPlugin).GetMethod("Menu_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plugin, new object[] { null, null, p });
        }

        internal static IGUIEngine Gui(OLPlugin plugin) { return plugin.PluginManager.GUIEngine; }

        [Fact] public void PluginLoadsWithItsHomeMenusToolbarsAndGroupBar() { RunInCopyOfBin(nameof(LoadCheck)); }
        [Fact] public void SampleProjectOpensFromTheMenu() { RunInCopyOfBin(nameof(OpenCheck)); }
        [Fact] public void ConnectsToTheControllerAndDisconnects() { RunInCopyOfBin(nameof(ConnectCheck)); }
        [Fact] public void ConnectionPaneShowsEveryRowThePluginAdds() { RunInCopyOfBin(nameof(ConnectionPaneCheck)); }
        [Fact] public void WrongPasswordIsRefusedWithTheBadPasswordText() { RunInCopyOfBin(nameof(WrongPasswordCheck)); }
        [Fact] public void PasswordChangedOnLineConnectsAgainWithIt() { RunInCopyOfBin(nameof(PasswordOnLineCheck)); }

        public static void LoadCheck()
        {
            OLPlugin plugin = Start();
            IWorkBench workBench = Gui(plugin).WorkBench;
            Assert.Equal("CommissioningPCO", workBench.ForegroundContext);
            Assert.IsType<HomePageDocument>(workBench.DocumentContainer.Search("CommissioningPCO.Home").Document);

            Form main = (Form)plugin.PluginManager.ApplicationForm.WindowForm;
            ToolStripMenuItem file = main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().Single(i => i.Name == "CommissioningPCO.ID_MENU_FILE");
            Assert.Equal("Open 2CF project...", file.DropDownItems["CommissioningPCO.ID_MAIN_OPEN_2CF"].Text);
            IMenuItem_ToolBar toolbar = (IMenuItem_ToolBar)workBench.MenuContainer.Search("CommissioningPCO.MainToolbar");
            Assert.True(((ToolStripItem)toolbar.FindItem("CommissioningPCO.ID_CON_CONNECT")).Enabled);

            IControlItem_GroupBar groupBar = (IControlItem_GroupBar)workBench.ControlContainer.Search("CommissioningPCO.GroupBar1");
            Assert.True(groupBar.IsItemEnable(0, 1) && groupBar.IsItemEnable(10, 13) && groupBar.IsItemEnable(30, 31));
            Assert.NotNull(workBench.ControlContainer.Search("CommissioningPCO.PropertyConnection"));
            Assert.Equal("Controller type", T.Get("%PROPERTYSYSTEM.PCOTYPE%"));
            Close(plugin);
        }

        public static void OpenCheck()
        {
            OLPlugin plugin = Start();
            string sample = Path.Combine(Application.StartupPath, "sample", "sample.2cf");
            // Answers the file dialogs: the 2CF asked for, then no workspace.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 300 };
            answer.Tick += delegate {
                foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) {
                    if (!dialog.Text.Contains("2CW"))
                        dialog.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = sample;
                    dialog.Controls.OfType<Button>().First(b => b.Text == (dialog.Text.Contains("2CW") ? "Cancel" : "Open")).PerformClick();
                }
            };
            answer.Start();
            Click(plugin, "CommissioningPCO.ID_MAIN_OPEN_2CF");
            answer.Stop();

            Assert.Equal(sample, ConfigStore.File2CFPath);
            Assert.NotNull(ConfigStore.File2CF);
            Assert.NotNull(plugin.VarManager);
            Close(plugin);
        }

        public static void ConnectCheck()
        {
            OLPlugin plugin = Start();
            IMenuItem_ToolBar toolbar = (IMenuItem_ToolBar)Gui(plugin).WorkBench.MenuContainer.Search("CommissioningPCO.MainToolbar");
            Func<string, bool> enabled = id => ((ToolStripItem)toolbar.FindItem("CommissioningPCO." + id)).Enabled;
            ConfigStore.CommunicationPort = "COM1";

            Click(plugin, "CommissioningPCO.ID_CON_CONNECT");
            Pump(() => plugin.ConnectionIsEstablished() && (object)plugin.OnLineServices != null && plugin.OnLineServices.CommissioningVariableInterfaceGet, 10000);
            Assert.True(plugin.ConnectionIsEstablished());
            Assert.True(plugin.OnLineServices.CommissioningVariableInterfaceGet);
            Pump(() => !enabled("ID_CON_CONNECT") && enabled("ID_CON_DISCONNECT"), 10000);
            Assert.True(enabled("ID_CON_DISCONNECT") && !enabled("ID_CON_CONNECT"));
            StatusStrip status = (StatusStrip)((IControlItem_StatusStrip)Gui(plugin).WorkBench.ControlContainer.Search("GLOBAL.StatusStrip1")).StatusStripControl;
            Assert.Equal("", status.Items["CommissioningPCO." + OLPlugin.STATUSBAR_TEXT].Text);

            Click(plugin, "CommissioningPCO.ID_CON_DISCONNECT");
            Pump(() => enabled("ID_CON_CONNECT") && !enabled("ID_CON_DISCONNECT"), 10000);
            Assert.False(plugin.ConnectionIsEstablished());
            Assert.True(enabled("ID_CON_CONNECT") && !enabled("ID_CON_DISCONNECT"));
            Close(plugin);
        }

        public static void ConnectionPaneCheck()
        {
            OLPlugin plugin = Start();
            ClControlItem_PropertyGrid pane = (ClControlItem_PropertyGrid)Gui(plugin).WorkBench.ControlContainer.Search("CommissioningPCO.PropertyConnection");
            // Every row of every category, with the value the plug-in gave it.
            Assert.Equal(pane.CProperties.Cast<GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid.CustomProperty>().Select(p => p.Name + "=" + p.Value).OrderBy(r => r),
                Rows(pane).Select(r => r.PropertyDescriptor.Name + "=" + r.Value).OrderBy(r => r));
            Assert.Equal(10, pane.CProperties.Count);
            Close(plugin);
        }

        /// <summary>The rows of every category of the pane's grid.</summary>
        static System.Collections.Generic.IEnumerable<GridItem> Rows(ClControlItem_PropertyGrid pane)
        {
            GridItem root = ((PropertyGrid)pane.Control).SelectedGridItem;
            while (root.Parent != null) root = root.Parent;
            return root.GridItems.Cast<GridItem>().SelectMany(c => c.GridItems.Cast<GridItem>());
        }

        /// <summary>Whether the Notifications list shows the bad-password text.</summary>
        static bool Refused(OLPlugin plugin)
        {
            ListView notify = (ListView)((ClControlItem)PcoWatchTests.Get(plugin, "listNotify")).Control;
            return notify.Items.Cast<ListViewItem>().Any(i => i.Text == T.Get("%DLLRESULT.BADPCOPASSWORD%", "DLLRESULT_BADPCOPASSWORD"));
        }

        public static void WrongPasswordCheck()
        {
            OLPlugin plugin = Start();
            ConfigStore.CommunicationPort = "COM1";
            ConfigStore.ConnectionDirectPassword = "7"; // the stand-in's password is 0
            Click(plugin, "CommissioningPCO.ID_CON_CONNECT");
            Pump(() => Refused(plugin), 10000);
            Assert.True(Refused(plugin));
            Assert.False(plugin.ConnectionIsEstablished());
            Close(plugin);
        }

        public static void PasswordOnLineCheck()
        {
            OLPlugin plugin = PcoWatchTests.StartConnected();
            ClControlItem_PropertyGrid pane = (ClControlItem_PropertyGrid)Gui(plugin).WorkBench.ControlContainer.Search("CommissioningPCO.PropertyConnection");
            // The password typed in the Connection pane, and the grid's change event as the pane hands it to the plug-in.
            Action<string> type = password => {
                pane.SetPropertyValue("DirectPassword", password);
                GridItem row = Rows(pane).First(r => r.PropertyDescriptor.Name == "DirectPassword");
                pane.GetType().GetMethod("Property_Changed", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(pane, new object[] { pane.Control, new PropertyValueChangedEventArgs(row, "") });
            };
            type("7"); // the stand-in's password is 0
            Pump(() => Refused(plugin) && !plugin.ConnectionIsEstablished(), 10000);
            Assert.True(Refused(plugin));
            Assert.False(plugin.ConnectionIsEstablished());
            type("0");
            Pump(plugin.ConnectionIsEstablished, 10000);
            Assert.True(plugin.ConnectionIsEstablished());
            Close(plugin);
        }

        [Fact]
        public void NewsReaderListsTheFeedAndHandsItBackForTheCache()
        {
            string feed = Path.Combine(Path.GetTempPath(), "pco_news_" + Path.GetRandomFileName() + ".xml");
            File.WriteAllText(feed, "<rss><channel><item><title>First</title><link>l</link><description>d</description></item></channel></rss>");
            PriberoNewsReader reader = new PriberoNewsReader { URLString = new Uri(feed).AbsoluteUri, MessageNoConnection = "offline" };
            string xml = null;
            Assert.True(reader.LoadFeeds(ref xml));
            Assert.Contains("<title>First</title>", xml);
            Assert.Equal("First", reader.Controls[0].Text);

            File.Delete(feed);
            Assert.False(reader.LoadFeeds(ref xml));
            Assert.Null(xml);
            Assert.Equal("offline", Assert.Single(reader.Controls.Cast<Control>()).Text);
        }
    }
}
