/*
 * Round trips of the controller variables through DEV and CSV files in the running IDE. Before the
 * run, the project file is rewritten so that Fan_Speed's VAR_ADDRESS is 2404356 instead of 4098.
 * For each format, the check sets a write value of 234, exports, changes it to 100 and imports. It
 * then asserts that the import restored 234 only in the write value, and that the controller holds
 * 234 only after ID_VAR_WRITE. Dialogs are answered by FileCommand's handler.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommissioningCommon;
using CommissioningPCO;
using Xunit;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;
using static Tests.PcoVariablesTests;

namespace Tests
{
    /// <summary>Export/import of DEV and CSV files driven in the running IDE on the sample project and the controller stand-in.</summary>
    public class PcoExportImportTests
    {
        /// <summary>Runs a command whose file dialog gets path (any message box after it is answered OK).</summary>
        static void FileCommand(OLPlugin plugin, string command, string path)
        {
            // A form with a Save or Open button is taken as the file dialog, and any other form
            // gets OK.
            Answer(d => {
                Button ok = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                if (ok == null) { d.DialogResult = DialogResult.OK; return; }
                // The file-name box may be empty or already hold a .csv name, so either case is
                // accepted before the path is typed.
                d.Controls.OfType<ComboBox>().First(c => c.Text == "" || c.Text.EndsWith(".csv")).Text = path;
                ok.PerformClick();
            }, () => Click(plugin, "CommissioningPCO." + command));
        }

        /// <summary>
        /// Reads the controller word at address through the driver into v, returning 0 if nothing
        /// is written to it.
        /// </summary>
        static uint Controller(OLPlugin plugin, int address) { uint v = 0; plugin.Driver.Get_Variable(address, 16, 0, false, ref v); return v; }

        // DEV files hold the controller's database memory: Fan_Speed moves to its first words.
        [Fact] public void ExportedDevAndCsvImportBackAndWriteToTheController() { RunInCopyOfBin(nameof(ExportImportCheck), typeof(PcoExportImportTests), null, dir => { string f = Path.Combine(dir, "sample", "sample.2cf"); File.WriteAllText(f, File.ReadAllText(f).Replace("VAR_ADDRESS=\"4098\"", "VAR_ADDRESS=\"2404356\"")); }); }

        public static void ExportImportCheck()
        {
            OLPlugin plugin = StartConnected();
            Item(plugin, 5);
            // Both files share one random base name; the CSV export uses a .txt extension.
            string dev = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".dev"), csv = Path.ChangeExtension(dev, ".txt");
            // Each tuple holds the export and import commands, the variable to round-trip, and the
            // controller address to read back.
            foreach (var (export, import, name, address) in new[] { ("ID_MAIN_EXPORTDEV", "ID_MAIN_IMPORTDEV", "Fan_Speed", 2404356), ("ID_MAIN_EXPORTCSV", "ID_MAIN_IMPORTCSV", "Temp_Setpoint", 4100) }) {
                string file = export.EndsWith("DEV") ? dev : csv;
                LogicPCO.VarManager vars = (LogicPCO.VarManager)plugin.VarManager;
                // 234 is the value the export must capture.
                vars.SetVarWriteValue(name, 234);
                FileCommand(plugin, export, file);
                Assert.True(File.Exists(file));
                // Changed to 100 so that a working import is seen as the return to 234.
                vars.SetVarWriteValue(name, 100);
                FileCommand(plugin, import, file);
                Assert.Equal(234, plugin.VarManager.GetVarData(name).WriteValue);
                // An import changes only the write value and does not reach the controller.
                Assert.NotEqual(234u, Controller(plugin, address));
                Choose(plugin, "ID_VAR_WRITE", 1);
                // After ID_VAR_WRITE the controller word at that address holds the imported value.
                Assert.Equal(234u, Controller(plugin, address));
            }
            // Lets the UI repaint before the screenshot.
            Pump(() => false, 500);
            Shot("pco_export_import");
            Close(plugin);
        }
    }
}
