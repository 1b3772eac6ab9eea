/*
 * Drives the commissioning plug-in inside a started IDE, through reflection and simulated clicks,
 * to check that a variable can be watched, graphed, stepped and logged to CSV on a connected
 * controller. StartConnected opens the sample project and connects. AllVariables and WatchLogged
 * put Fan_Speed into the I/O watch group. Item switches pages by invoking the side bar's own click
 * handler. Answer keeps a timer answering modal dialogs while a menu command runs. The UI checks
 * are static methods started through RunInCopyOfBin, and each ends with Close.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommissioningCommon;
using CommissioningPCO;
using CommissioningPCO.Watch;
using Xunit;
using static LogicPCO.Config;
using static Tests.CommissioningPcoTests;

namespace Tests
{
    /// <summary>Watch, event watch, export/import and the CSV log, driven in the running IDE on the sample project and the controller stand-in.</summary>
    public class PcoWatchTests
    {
        /// <summary>
        /// These flags reach both private and public instance members, and every reflective lookup
        /// in this file uses them.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>Starts the IDE, opens the sample project and connects to the stand-in.</summary>
        internal static OLPlugin StartConnected()
        {
            OLPlugin plugin = Start();
            OpenSample(plugin);
            // The port goes into the config store before the connect command runs, so the
            // connection is made on COM1.
            ConfigStore.CommunicationPort = "COM1";
            Click(plugin, "CommissioningPCO.ID_CON_CONNECT");
            // Waits until the connection flag is set and the online services object exists. The
            // cast to object makes the null check a reference comparison, unaffected by any
            // overloaded operator.
            Pump(() => plugin.ConnectionIsEstablished() && (object)plugin.OnLineServices != null, 10000);
            // If the wait timed out without a connection, the test fails here rather than later on
            // a null service.
            Assert.True(plugin.ConnectionIsEstablished());
            return plugin;
        }

        /// <summary>Opens the sample project from the File menu, answering the 2CF dialog and cancelling the 2CW one.</summary>
        internal static void OpenSample(OLPlugin plugin)
        {
            // The sample project is resolved against the application's startup folder, so the test
            // depends on the copied bin layout.
            string sample = Path.Combine(Application.StartupPath, "sample", "sample.2cf");
            Answer(d => {
                // Only the 2CF dialog gets the path, written into its empty combo box (the
                // file-name field); First throws if no such box exists.
                if (!d.Text.Contains("2CW")) d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = sample;
                // Opens the 2CF file and cancels the 2CW prompt, so the project loads without a
                // workspace file.
                d.Controls.OfType<Button>().First(b => b.Text == (d.Text.Contains("2CW") ? "Cancel" : "Open")).PerformClick();
            }, () => Click(plugin, "CommissioningPCO.ID_MAIN_OPEN_2CF"));
        }

        /// <summary>Runs action while a timer answers each modal dialog with answer.</summary>
        internal static void Answer(Action<Form> answer, Action action)
        {
            // This is a Windows Forms timer, so it ticks on the UI message loop and only fires
            // while the action is pumping messages, such as inside a modal dialog's loop.
            Timer t = new Timer { Interval = 300 };
            // The open forms are copied with ToList before answering, because answering may close
            // forms and change the collection. A dialog still open is answered again 300 later.
            t.Tick += delegate { foreach (Form d in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) answer(d); };
            t.Start();
            // Stopping in finally keeps the timer from answering dialogs of later steps when the
            // action throws.
            try { action(); } finally { t.Stop(); }
        }

        /// <summary>A click on a group-bar item, as the side bar passes it to the plug-in.</summary>
        internal static void Item(OLPlugin plugin, int item)
        {
            object bar = Gui(plugin).WorkBench.ControlContainer.Search("CommissioningPCO.GroupBar1");
            // The ToolBox is reached through the bar's non-public GroupBar property.
            GUIEngine.Toolbox.ToolBox box = (GUIEngine.Toolbox.ToolBox)bar.GetType().GetProperty("GroupBar", Any).GetValue(bar);
            // Scans tab indexes 0 to 9, skips null tabs, and takes the first item whose Object
            // prints as the number. For example, Item(plugin, 3) matches the item whose Object is
            // "3". First throws if no item matches.
            GUIEngine.Toolbox.ToolBoxItem it = Enumerable.Range(0, 10).Select(i => box[i]).Where(t => t != null).SelectMany(t => t.Items).First(i => i.Object.ToString() == item.ToString());
            // Calls the bar's private handler directly, so the page opens exactly as a real item
            // click would open it.
            bar.GetType().GetMethod("GroupBar_ItemClick", Any).Invoke(bar, new object[] { it, EventArgs.Empty });
            // A condition that is never true makes Pump just run the message loop for the full
            // time, letting the page build.
            Pump(() => false, 1500);
        }
        /// <summary>Opens All variables from the side bar and returns its list with the given variables selected.</summary>
        internal static Control AllVariables(OLPlugin plugin, params string[] selected)
        {
            // Side-bar item 2 opens the All variables page.
            Item(plugin, 2);
            Control list = Find<CommissioningPCO.AllVariables.VarListAllVariablesControl>((Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.AllVariables").Document);
            // Writing the private selectedVarNames list makes the context-menu handlers act on
            // these names without selecting grid rows.
            list.GetType().GetField("selectedVarNames", Any).SetValue(list, selected.ToList());
            return list;
        }
        /// <summary>
        /// Depth-first search: returns root itself if it is a T, otherwise the first match in child
        /// order, or null if there is none.
        /// </summary>
        internal static T Find<T>(Control root) where T : Control { return root is T t ? t : root.Controls.Cast<Control>().Select(Find<T>).FirstOrDefault(c => c != null); }
        /// <summary>
        /// Looks for the field on the object's own class and falls back only one level up, to its
        /// direct base class.
        /// </summary>
        internal static object Get(object o, string field) { return o.GetType().GetField(field, Any) != null ? o.GetType().GetField(field, Any).GetValue(o) : o.GetType().BaseType.GetField(field, Any).GetValue(o); }
        /// <summary>
        /// Captures the top-left 1280×900 of the screen into the temp folder as name.png, replacing
        /// any earlier file.
        /// </summary>
        internal static void Shot(string name) { using (Bitmap b = new Bitmap(1280, 900)) { using (Graphics g = Graphics.FromImage(b)) g.CopyFromScreen(0, 0, 0, 0, b.Size); b.Save(Path.Combine(Path.GetTempPath(), name + ".png"), ImageFormat.Png); } }

        [Fact]
        public void OnTimeOverADayShowsAllItsHours()
        {
            // GetUninitializedObject creates the control without running a constructor, so no
            // window is created for a method that only formats.
            object view = System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(VarViewWatchControl));
            // One day, 2 h, 3 min and 4 s gives 24 + 2 = 26 hours, so hours are not wrapped at a
            // day: "[26:03:04]".
            Assert.Equal("[26:03:04]", typeof(VarViewWatchControl).GetMethod("FormatTimeSpan", Any).Invoke(view, new object[] { new TimeSpan(1, 2, 3, 4) }));
        }

        /// <summary>
        /// The body runs through RunInCopyOfBin, which is given the method name and the declaring
        /// type.
        /// </summary>
        [Fact] public void WatchAddsVariablesRunsStopsAndGraphs() { RunInCopyOfBin(nameof(WatchCheck), typeof(PcoWatchTests)); }

        public static void WatchCheck()
        {
            OLPlugin plugin = StartConnected();
            // Adds Fan_Speed to the I/O watch group from the All variables list's context menu.
            Control list = AllVariables(plugin, "Fan_Speed");
            // The sender is a new menu item carrying the translated I/O group name, standing in
            // for the context-menu entry the handler would receive.
            list.GetType().GetMethod("itemGroupWatchGraph_Click", Any).Invoke(list, new object[] { new ToolStripMenuItem(CommissioningCommon.T.Get("%COMMON.IO%", "I/O")), EventArgs.Empty });
            Assert.True(plugin.VarManager.GetVarData("Fan_Speed").Watched);

            // Item 3 opens the Watch page.
            Item(plugin, 3);
            WatchDocument watch = (WatchDocument)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.Watch").Document;
            VarRunWatch run = Find<VarRunWatch>(watch);
            ((RadioButton)Get(run, "radGraphics")).Checked = true;
            Control graph = Find<CommissioningCommon.Controls.MultipleFullVarGraph>(watch);
            ((ComboBox)Get(graph, "cbxVar")).SelectedItem = "Fan_Speed";
            ((Button)Get(graph, "btnAdd")).PerformClick();
            // Adding Fan_Speed to the graph creates exactly one graph store.
            Assert.Single(plugin.GraphStoreList);

            // The logger and step warnings are answered as the user would (by the Yes button's text: Mono's buttons carry no DialogResult).
            Answer(d => { Button yes = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes"); if (yes != null) yes.PerformClick(); else d.DialogResult = DialogResult.OK; }, () => {
                Assert.True(run.ForceRun());
                // Waits up to 8000 for any graph store's Counter to pass 1 before checking points
                // and status.
                Pump(() => plugin.GraphStoreList.Values.Any(s => s.Counter > 1), 8000);
                Assert.Equal(WatchStatus.Running, plugin.VarManager.WatchGetStatus());
                Assert.Contains(plugin.GraphStoreList.Values, s => s.VarName == "Fan_Speed" && s.PointList.Count > 0);
                Shot("pco_watch_graph");
                Assert.True(run.ForcePause());
                Assert.Equal(WatchStatus.Paused, plugin.VarManager.WatchGetStatus());
                // Stepping must be enabled from the menu first; the next assert checks that the
                // step box became usable.
                Click(plugin, "CommissioningPCO.ID_ENABLE_STEP");
                Assert.True(((CheckBox)Get(run, "chkStep")).Enabled);
                Assert.True(run.ForceStep());
                Assert.Equal(WatchStatus.Stepping, plugin.VarManager.WatchGetStatus());
                Shot("pco_watch_step");
                // Run is forced again after stepping, and the stop is then issued from the running
                // state.
                Assert.True(run.ForceRun());
                Assert.True(run.ForceStop());
            });
            // Checked after Answer returns, once the warning timer has stopped.
            Assert.Equal(WatchStatus.Stopped, plugin.VarManager.WatchGetStatus());
            Close(plugin);
        }

        /// <summary>Adds Fan_Speed to the I/O group as watched and logged, from All variables' context menu, and opens Watch.</summary>
        static VarRunWatch WatchLogged(OLPlugin plugin)
        {
            Control list = AllVariables(plugin, "Fan_Speed");
            // Same as the graph case, but through the watch-and-log handler, so the variable is
            // also flagged for the logger.
            list.GetType().GetMethod("itemGroupWatchLog_Click", Any).Invoke(list, new object[] { new ToolStripMenuItem(CommissioningCommon.T.Get("%COMMON.IO%", "I/O")), EventArgs.Empty });
            Item(plugin, 3);
            return Find<VarRunWatch>((Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.Watch").Document);
        }

        [Fact] public void WatchRunGoesOnWhenThePageIsLeftAndShownAgain() { RunInCopyOfBin(nameof(RunAcrossPagesCheck), typeof(PcoWatchTests)); }

        public static void RunAcrossPagesCheck()
        {
            OLPlugin plugin = StartConnected();
            VarRunWatch run = WatchLogged(plugin);
            Assert.True(run.ForceRun());
            Item(plugin, 4);   // Event watch, then back to Watch: the open line stays as it is
            Item(plugin, 3);
            // Leaving the page and returning must not reset the run check box, and the status must
            // stay Running.
            Assert.True(((CheckBox)Get(run, "chkRun")).Checked);
            Assert.Equal(WatchStatus.Running, plugin.VarManager.WatchGetStatus());
            Assert.True(run.ForceStop());
            Close(plugin);
        }

        [Fact] public void ChangedLogFileNameGetsTheWatchedVariablesCsvRows() { RunInCopyOfBin(nameof(LogCheck), typeof(PcoWatchTests)); }

        public static void LogCheck()
        {
            OLPlugin plugin = StartConnected();
            // The new log file lives in the startup folder of the copied bin.
            string log = Path.Combine(Application.StartupPath, "watch_log.csv");
            Answer(d => {
                // The file dialog is recognised by its default name ending in Log.csv, and that
                // text is replaced with the new path.
                d.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith("Log.csv")).Text = log;
                d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
            }, () => Click(plugin, "CommissioningPCO.ID_CHANGE_LOG_FILENAME"));
            Assert.Equal(log, ConfigStore.LogFilename);
            // Changing the file name does not start the logger; it only starts with a watch run.
            Assert.Equal(LoggerStatus.Stopped, plugin.VarManager.GetLoggerStatus());

            // Watch and log Fan_Speed, then run the watch: the logger writes its CSV rows to the new file.
            VarRunWatch run = WatchLogged(plugin);
            Assert.True(run.ForceRun());
            // Forcing the watch to run also starts the logger.
            Assert.Equal(LoggerStatus.Running, plugin.VarManager.GetLoggerStatus());
            // Gives the logger 3000 of running time to write rows.
            Pump(() => false, 3000);
            Shot("pco_watch_log");
            Assert.True(run.ForceStop());
            // The file is read only after the stop, and at least one line must name Fan_Speed.
            Assert.Contains(File.ReadAllLines(log), l => l.Contains("Fan_Speed"));
            Close(plugin);
        }
    }
}
