/*
 * Prints the All variables list of a connected session and checks that a PDF comes out. The list's
 * non-public ShowMenu builds the context menu, its last item opens the print dialog, and Answer
 * accepts that dialog. pdf returns the first file written after start (set one second back) whose
 * text ends in %%EOF, so a half-written file is not taken. That file must hold at least one /Type
 * /Page object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using CommissioningPCO;
using Xunit;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>The All variables list printed from its context menu to the default printer (the cups-pdf queue that .ci/run sets up, writing to /tmp/cups-pdf).</summary>
    public class PcoPrintTests
    {
        const System.Reflection.BindingFlags Any = System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic;
        [Fact] public void AllVariablesListPrintsToPdf() { RunInCopyOfBin(nameof(PrintCheck), typeof(PcoPrintTests)); }

        public static void PrintCheck()
        {
            DateTime start = DateTime.Now.AddSeconds(-1);
            OLPlugin plugin = StartConnected();
            Control list = AllVariables(plugin, "Fan_Speed");
            // Printing waits until all 7 rows of Fan_Speed's list are loaded, for up to 10 s.
            Pump(() => ((GUIEngine.WorkBench.ControlContainer.ListTable.Models.Table)Get(list, "table")).RowCount == 7, 10000);
            ContextMenuStrip menu = (ContextMenuStrip)list.GetType().GetMethod("ShowMenu", Any).Invoke(list, null);
            Answer(d => { Shot("pco_print_dialog"); d.AcceptButton.PerformClick(); }, () => menu.Items.OfType<ToolStripMenuItem>().Last().PerformClick());
            Func<string> pdf = () => Directory.Exists("/tmp/cups-pdf") ? Directory.GetFiles("/tmp/cups-pdf", "*.pdf").FirstOrDefault(f => File.GetLastWriteTime(f) > start && File.ReadAllText(f).TrimEnd().EndsWith("%%EOF")) : null;
            // The print queue writes asynchronously, so the check polls for up to 60 s.
            Pump(() => pdf() != null, 60000);
            Assert.NotNull(pdf());
            Assert.NotEmpty(Regex.Matches(File.ReadAllText(pdf()), @"/Type\s*/Page\b"));
            Close(plugin);
        }
    }
}
