/*
 * Runs the plug-in's command-file test mode in a separate mono process and checks the XML it
 * saves. It also checks that both help paths open the shipped page. The command-file checks copy
 * Starter.exe and its config under the PcoManager name. They write a commands file in the
 * urn:commands-schema namespace, wait up to 120 s for the exit, then read the entries of tests and
 * final_result from result.xml. The help checks run in the IDE and take the single
 * HelpContainingForm among the open forms.
 */
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml.Linq;
using Xunit;
using static Tests.CommissioningPcoTests;

namespace Tests
{
    /// <summary>Test mode and help of the running plug-in.</summary>
    public class PcoTestModeTests
    {
        [Fact]
        public void TestModeRunsACommandFileOnTheController() { RunInCopyOfBin(nameof(TestModeCheck), typeof(PcoTestModeTests)); }

        // The plug-in runs its tests when the process is named pcomanager and has arguments.
        public static void TestModeCheck()
        {
            string dir = Application.StartupPath, cmd = Path.Combine(dir, "cmd.xml"), result = Path.Combine(dir, "result.xml");
            // The config is copied along so that PcoManager.exe starts with the same settings as
            // Starter.exe.
            File.Copy(Path.Combine(dir, "Starter.exe"), Path.Combine(dir, "PcoManager.exe"));
            File.Copy(Path.Combine(dir, "Starter.exe.config"), Path.Combine(dir, "PcoManager.exe.config"));
            // Each command is an id and its entries: the first value names the command, the rest
            // are its arguments.
            File.WriteAllText(cmd, "<commands xmlns='urn:commands-schema'><command id='1'><entry value='connectusb'/><entry value='COM1'/><entry value='10'/><entry value='0'/></command>" +
                "<command id='2'><entry value='biosrel'/></command><command id='3'><entry value='biosdate'/></command><command id='4'><entry value='disconnect'/></command></commands>");
            // commandfile gives the input, and savepath gives where the result XML is written. A
            // false from WaitForExit means the run did not end within 120 s.
            using (Process p = Process.Start(new ProcessStartInfo("mono", "PcoManager.exe commandfile " + cmd + " savepath " + result) { UseShellExecute = false, WorkingDirectory = dir }))
                Assert.True(p.WaitForExit(120000));
            XElement session = XElement.Load(result);
            // One entry per command, in command order, each with key and value read as
            // "name:result".
            Assert.Equal(new[] { "connectusb:OK", "biosrel:OK", "biosdate:OK", "disconnect:OK" },
                System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(session.Element("tests").Elements("entry"), e => (string)e.Attribute("key") + ":" + (string)e.Attribute("value"))));
            // The controller's BIOS date, not its boot date.
            Assert.Contains(session.Element("tests").Elements("entry"), e => (string)e.Attribute("key") == "biosdate" && (string)e.Attribute("value2") == "2010/01/01");
            // final_result holds the overall verdict of the run.
            Assert.Contains(session.Element("final_result").Elements("entry"), e => (string)e.Attribute("key") == "tests result" && (string)e.Attribute("value") == "OK");
        }

        [Fact]
        public void TestModeFailsAWriteOfANonNumericValueInsteadOfWritingZero() { RunInCopyOfBin(nameof(NonNumericWriteCheck), typeof(PcoTestModeTests)); }

        // Fan_Speed is an integer variable of the sample project; "abc" is no integer.
        public static void NonNumericWriteCheck()
        {
            string dir = Application.StartupPath, cmd = Path.Combine(dir, "cmd.xml"), result = Path.Combine(dir, "result.xml");
            File.Copy(Path.Combine(dir, "Starter.exe"), Path.Combine(dir, "PcoManager.exe"));
            File.Copy(Path.Combine(dir, "Starter.exe.config"), Path.Combine(dir, "PcoManager.exe.config"));
            // load2cf loads the sample project first, so that writecommand can find Fan_Speed by
            // name.
            File.WriteAllText(cmd, "<commands xmlns='urn:commands-schema'><command id='1'><entry value='load2cf'/><entry value='sample'/></command>" +
                "<command id='2'><entry value='connectusb'/><entry value='COM1'/><entry value='10'/><entry value='0'/></command>" +
                "<command id='3'><entry value='writecommand'/><entry value='Fan_Speed'/><entry value='abc'/></command><command id='4'><entry value='disconnect'/></command></commands>");
            using (Process p = Process.Start(new ProcessStartInfo("mono", "PcoManager.exe commandfile " + cmd + " savepath " + result) { UseShellExecute = false, WorkingDirectory = dir }))
                Assert.True(p.WaitForExit(120000));
            XElement session = XElement.Load(result);
            // The write must report NO, and so must the overall result.
            Assert.Contains(session.Element("tests").Elements("entry"), e => (string)e.Attribute("key") == "writecommand" && (string)e.Attribute("value") == "NO");
            Assert.Contains(session.Element("final_result").Elements("entry"), e => (string)e.Attribute("key") == "tests result" && (string)e.Attribute("value") == "NO");
        }

        [Fact]
        public void F1OpensTheHelpPageThatShipsWithThePlugin() { RunInCopyOfBin(nameof(HelpCheck), typeof(PcoTestModeTests)); }

        public static void HelpCheck()
        {
            var plugin = Start();
            Form main = (Form)plugin.PluginManager.ApplicationForm.WindowForm;
            // The pointer is placed over the middle of the main form before the key press.
            Cursor.Position = main.PointToScreen(new System.Drawing.Point(main.ClientSize.Width / 2, main.ClientSize.Height / 2));
            // F1 pressed on the Home view as a user does (Mono's SendKeys needs an active window, which Xvfb without a window manager never has).
            Process.Start("xdotool", "key F1").WaitForExit();
            // Messages are pumped for 1 s so the help form can open.
            Pump(() => false, 1000);
            // Single fails if no help form is open, or more than one.
            var page = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<CommissioningCommon.HelpContainingForm>(Application.OpenForms));
            // UrlString must be an existing local file; its path is printed on failure.
            Assert.True(File.Exists(page.UrlString), page.UrlString);
            page.Close();
            Close(plugin);
        }

        [Fact]
        public void HelpMenuShowsTheTextOfTheShippedPage() { RunInCopyOfBin(nameof(HelpPageCheck), typeof(PcoTestModeTests)); }

        // Mono's web browser has no engine here, so the window shows the page's text.
        public static void HelpPageCheck()
        {
            var plugin = Start();
            Click(plugin, "CommissioningPCO.ID_MAIN_GUIDAINLINEA");
            Pump(() => false, 1000);
            var page = System.Linq.Enumerable.Single(System.Linq.Enumerable.OfType<CommissioningCommon.HelpContainingForm>(Application.OpenForms));
            // The help form holds exactly one control. Its text must contain the product name and
            // no "<", so the markup is stripped.
            Control shown = System.Linq.Enumerable.Single(System.Linq.Enumerable.Cast<Control>(page.Controls));
            Assert.True(shown.Visible);
            Assert.Contains("pCO Manager", shown.Text);
            Assert.DoesNotContain("<", shown.Text);
            page.Close();
            Close(plugin);
        }
    }
}
