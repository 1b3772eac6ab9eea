using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Tests.CommissioningPcoTests;

namespace Tests
{
    /// <summary>Test mode and help of the running plug-in (issue 10: 12, 13).</summary>
    public class PcoTestModeTests
    {
        [Fact]
        public void TestModeRunsACommandFileOnTheController() { RunInCopyOfBin(nameof(TestModeCheck), typeof(PcoTestModeTests)); }

        // The plug-in runs its tests when the process is named pcomanager and has arguments.
        public static void TestModeCheck()
        {
            string dir = Application.StartupPath, cmd = Path.Combine(dir, "cmd.xml"), result = Path.Combine(dir, "result.xml");
            File.Copy(Path.Combine(dir, "Starter.exe"), Path.Combine(dir, "PcoManager.exe"));
            File.Copy(Path.Combine(dir, "Starter.exe.config"), Path.Combine(dir, "PcoManager.exe.config"));
            File.WriteAllText(cmd, "<commands xmlns='urn:commands-schema'><command id='1'><entry value='connectusb'/><entry value='COM1'/><entry value='10'/><entry value='0'/></command>" +
                "<command id='2'><entry value='biosrel'/></command><command id='3'><entry value='disconnect'/></command></commands>");
            using (Process p = Process.Start(new ProcessStartInfo("mono", "PcoManager.exe commandfile " + cmd + " savepath " + result) { UseShellExecute = false, WorkingDirectory = dir }))
                Assert.True(p.WaitForExit(120000));
            XElement session = XElement.Load(result);
            Assert.Equal(new[] { "connectusb:OK", "biosrel:OK", "disconnect:OK" },
                System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(session.Element("tests").Elements("entry"), e => (string)e.Attribute("key") + ":" + (string)e.Attribute("value"))));
            Assert.Contains(session.Element("final_result").Elements("entry"), e => (string)e.Attribute("key") == "tests result" && (string)e.Attribute("value") == "OK");
        }

        [Fact]
        public void F1OpensTheHelpPageThatShipsWithThePlugin() { RunInCopyOfBin(nameof(HelpCheck), typeof(PcoTestModeTests)); }

        public static void HelpCheck()
        {
            var plugin = Start();
            Form main = (Form)plugin.PluginManager.ApplicationForm.WindowForm;
            Cursor.Position = main.PointToScreen(new System.Drawing.Point(main.ClientSize.Width / 2, main.ClientSize.Height / 2));
            typeof(Control).GetMethod("OnHelpRequested", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(main, new object[] { new HelpEventArgs(Cursor.Position) });
            Pump(() => false, 1000);
            var page = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<CommissioningCommon.HelpContainingForm>(Application.OpenForms));
            Assert.True(File.Exists(page.UrlString), page.UrlString);
            page.Close();
            // The online guide (Help menu) opens the same shipped page.
            Click(plugin, "CommissioningPCO.ID_MAIN_GUIDAINLINEA");
            page = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<CommissioningCommon.HelpContainingForm>(Application.OpenForms));
            Assert.True(File.Exists(page.UrlString), page.UrlString);
            page.Close();
            Close(plugin);
        }
    }
}
