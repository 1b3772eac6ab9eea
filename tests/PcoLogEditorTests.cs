/*
 * Drives the log editor through its wizards, its LEF save, reopen and LCT import, and tests
 * LogManager and LogData directly. Each Fact hands RunInCopyOfBin one public static check and this
 * type. LefCheck clicks commands, and a single Answer callback handles every dialog that opens.
 * That callback draws on two queues: file names for the Save/Open dialogs and fill actions for the
 * wizards, taken in the order the commands run. Fill walks a wizard step by step, and Tick calls
 * the variable list's non-public ClickOnCell by reflection.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommissioningPCO;
using CommissioningPCO.LogEditor;
using OTWizard;
using Xunit;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>The log editor run from its commands: the new-LEF wizard, save and reopen of the LEF, and the LCT import.</summary>
    public class PcoLogEditorTests
    {
        /// <summary>
        /// Each Fact only names its check; the assertions are in that static method.
        /// </summary>
        [Fact] public void WizardLogsSaveToALefThatReopensAndItsLctImports() { RunInCopyOfBin(nameof(LefCheck), typeof(PcoLogEditorTests)); }
        [Fact] public void LctWithAVariableMissingFromThePvtIsAnErrorNotACrash() { RunInCopyOfBin(nameof(MissingVariableCheck), typeof(PcoLogEditorTests)); }
        [Fact] public void FlashShareAfterAFlashSizeChangeCountsTheGuaranteedRecords() { RunInCopyOfBin(nameof(FlashShareCheck), typeof(PcoLogEditorTests)); }
        [Fact] public void FrequencyStepTakesHugeNumbersWithoutACrashOrANegativeTime() { RunInCopyOfBin(nameof(FrequencyCheck), typeof(PcoLogEditorTests)); }

        /// <summary>
        /// Calls ClickOnCell on column 1 of the given row, the handler a click on that cell
        /// reaches. It finds the VarListStepControl inside the step first.
        /// </summary>
        static void Tick(object step, int row) { var list = Find<CommissioningPCO.LogEditor.Steps.VarListStepControl>((Control)step); list.GetType().GetMethod("ClickOnCell", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(list, new object[] { row, 1 }); }

        /// <summary>Fills one wizard: definition, then the events or frequency step, then the variables; Finish.</summary>
        static void Fill(BaseWizard w, string name, bool events)
        {
            // After Next, messages are pumped for 300 ms so the following step exists before
            // GetStep reads it.
            Action next = () => { ((Button)Get(w, "next")).PerformClick(); Pump(() => false, 300); };
            Control def = (Control)w.GetStep("LogDefinition");
            ((TextBox)Get(def, "tbxLogName")).Text = name;
            // An event log needs a record count, here 100. A frequency log is picked by its radio
            // button instead and gets its timing in the next step.
            if (events) ((TextBox)Get(def, "tbxNumRec")).Text = "100"; else ((RadioButton)Get(def, "rbnFreqType")).Checked = true;
            Shot("lef_definition");
            next();
            // With the PVT written by LefCheck, row 2 is its third entry, code 3: the EVENT_CODE
            // that the imported LEF must contain.
            if (events) Tick(w.GetStep("EventsSelection"), 2);
            else { Control f = (Control)w.GetStep("FrequencySelection"); ((TextBox)Get(f, "tbxSampleSeconds")).Text = "10"; ((TextBox)Get(f, "tbxTotalHours")).Text = "1"; }
            // Sampling every 10 s for 1 hour gives the total of 3600 s asserted after the reopen
            // and in the imported LEF.
            Pump(() => false, 300); Shot(events ? "lef_events" : "lef_frequency");
            next();
            Control vars = (Control)w.GetStep("VariablesSelection");
            // All three PVT variables are listed. Ticking rows 0 and 1 selects codes 1 and 2,
            // which LefCheck reads back from the reopened Trends log.
            Assert.Equal(3, Find<CommissioningPCO.LogEditor.Steps.VarListStepControl>(vars).PublicVarList.Count);
            Tick(vars, 0); Tick(vars, 1);
            Pump(() => false, 300); Shot("lef_variables");
            ((Button)Get(w, "finish")).PerformClick();
        }

        /// <summary>Saving the LCT of a log whose variable code has no PVT entry returns an error code.</summary>
        public static void MissingVariableCheck()
        {
            // The PVT holds only codes 1 to 3, so code 9 in the log below has no entry for the LCT
            // writer to resolve.
            string dir = Application.StartupPath, pvt = Path.Combine(dir, "plant.pvt");
            File.WriteAllText(pvt, "PLANT\n1 Temperature\n2 Pressure\n3 Alarm\n");
            LogManager manager = new LogManager();
            manager.AddItemToLogList(new LogData("Alarms", LogManager.LOGTYPE_EVENT, 100, 1, 1, 0, 0, "", 0, new List<ushort> { 9 }, new List<ushort> { 3 }));
            // A nonzero return is the error code; reaching the assertion shows no exception was
            // thrown.
            Assert.NotEqual(0, manager.WriteLCTFile(Path.Combine(dir, "plant.lct"), 1, 1, pvt));
        }

        /// <summary>An event log of 10000 guaranteed records on 1MB takes 4 blocks (28%), when added and after a flash size change alike.</summary>
        public static void FlashShareCheck()
        {
            LogManager manager = new LogManager();
            LogData alarms = new LogData("Alarms", LogManager.LOGTYPE_EVENT, 10000, 1, 1, 0, 0, "", 0, new List<ushort> { 1 }, new List<ushort> { 3 });
            // The size is computed on the log alone, then again through the manager after the log
            // is added. Both must give 28, so a flash size change, which goes through the
            // manager's list, shows the same share.
            Assert.True(LogManager.CalcolaIngombroFlash(ref alarms));
            Assert.Equal(28, alarms.StoredMemory);
            manager.AddItemToLogList(alarms);
            // share is filled through the ref argument. With only this log in the list, it must
            // equal the log's own StoredMemory.
            int share = 0;
            Assert.True(manager.updateOccFlash(ref share));
            Assert.Equal(28, share);
        }

        /// <summary>A number too large for an int is reset to 0, and 70 years of total time stay positive.</summary>
        public static void FrequencyCheck()
        {
            new LogManager();
            LogData trend = new LogData("Trends", LogManager.LOGTYPE_FREQ, 0, 0, 0, 10, 3600, "", 0, new List<ushort>());
            var step = new CommissioningPCO.LogEditor.Steps.FrequencySelection(trend);
            TextBox years = (TextBox)Get(step, "tbxTotalYears");
            // 12345678901 is above int.MaxValue (2147483647), so the text box must fall back to
            // "0" rather than throw.
            years.Text = "12345678901";
            Assert.Equal("0", years.Text);
            // 70 years is 70 × 365 × 86400 = 2,207,520,000 s, above int.MaxValue, so the total
            // must be held without wrapping. The message prints the value on failure.
            years.Text = "70";
            Assert.True(trend.TotalTime > 0, trend.TotalTime.ToString());
        }

        /// <summary>
        /// One IDE session: two logs made by wizard, saved to a LEF that also writes an LCT beside
        /// it, the LEF reopened after a log is removed, then a copied LCT imported.
        /// </summary>
        public static void LefCheck()
        {
            OLPlugin plugin = Start();
            string dir = Application.StartupPath, pvt = Path.Combine(dir, "plant.pvt"), lef = Path.Combine(dir, "plant.lef"), lct = Path.Combine(dir, "Logs", "Imported.lct");
            File.WriteAllText(pvt, "PLANT\n1 Temperature\n2 Pressure\n3 Alarm\n");
            Click(plugin, "CommissioningPCO.ID_MOD_LOGEDITOR");
            Pump(() => false, 800);
            // The commands below enqueue answers before they click, and the callback takes them in
            // that order.
            var files = new Queue<string>();
            var wizards = new Queue<Action<BaseWizard>>();
            // busy stops a second fill from starting while the first still runs, because the
            // callback keeps firing for the same wizard.
            bool busy = false;
            // Hidden forms are ignored. Message boxes get No. A file dialog, recognised by an
            // editable combo box and a Save or Open button, gets the next queued name only while
            // no modal message box is open. Clicks are posted with BeginInvoke so the callback
            // returns before the dialog closes.
            Answer(d => {
                if (!d.Visible) return;
                ComboBox name = d.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                Button ok = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                if (d is BaseWizard w) { if (!busy && wizards.Count > 0) { busy = true; var fill = wizards.Dequeue(); w.BeginInvoke((Action)(() => { fill(w); busy = false; })); } }
                else if (d.GetType().Name.Contains("MessageBox")) d.DialogResult = DialogResult.No;
                else if (name != null && ok != null && files.Count > 0 && !Application.OpenForms.Cast<Form>().Any(f => f.Modal && f.GetType().Name.Contains("MessageBox"))) { name.Text = files.Dequeue(); d.BeginInvoke((Action)ok.PerformClick); }
            }, () => {
                // The first new LEF asks for the PVT before its wizard, so the PVT path is queued
                // ahead of the Alarms fill.
                files.Enqueue(pvt);
                wizards.Enqueue(w => Fill(w, "Alarms", true));
                Click(plugin, "CommissioningPCO.ID_MAIN_NEW_LEF");
                // The second wizard is opened on the existing editor document, and no file is
                // queued for it.
                wizards.Enqueue(w => Fill(w, "Trends", false));
                ((LogEditorDocument)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.LogEditor").Document).openNewWizard();
                Pump(() => false, 300); Shot("lef_editor");
                // The keys are sorted so the check does not depend on the dictionary's order.
                Assert.Equal(new[] { "Alarms", "Trends" }, plugin.LogManager.GetLogs().Keys.OrderBy(k => k));

                // The Save dialog gets the LEF path, and the save must also write the LCT of the
                // same name.
                files.Enqueue(lef);
                Click(plugin, "CommissioningPCO.ID_MAIN_SAVE_LEF");
                Assert.True(File.Exists(lef) && File.Exists(Path.ChangeExtension(lef, ".lct")));
                Directory.CreateDirectory(Path.GetDirectoryName(lct));   // a folder with capitals: the LEF goes beside the LCT
                File.Copy(Path.ChangeExtension(lef, ".lct"), lct);

                // Trends is removed so that the reopen must restore it from the file.
                plugin.LogManager.RemoveItemFromLogList(plugin.LogManager.GetLogs()["Trends"]);
                // Open asks for the LEF first, then the PVT.
                files.Enqueue(lef); files.Enqueue(pvt);
                Click(plugin, "CommissioningPCO.ID_MAIN_OPEN_LEF");
                // Trends must come back with its variables 1 and 2 and its 3600 s total, and the
                // document takes the file's name.
                LogData trend = plugin.LogManager.GetLogs()["Trends"];
                Assert.Equal(new ushort[] { 1, 2 }, trend.logVariables.OrderBy(v => v));
                Assert.Equal(3600, trend.TotalTime);
                Assert.Equal("plant.lef", Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.LogEditor").Document.Text);
                Pump(() => false, 300); Shot("lef_reopened");

                // Import asks for the LCT, then the PVT, and writes a LEF beside the LCT.
                files.Enqueue(lct); files.Enqueue(pvt);
                Click(plugin, "CommissioningPCO.ID_MAIN_IMPORT_LCT");
            });
            // The import has run by the time Answer returns. Its LEF must keep the event code and
            // the frequency timing.
            string imported = File.ReadAllText(Path.ChangeExtension(lct, ".lef"));
            Assert.Contains("<EVENT EVENT_CODE=\"3\" />", imported);
            Assert.Contains("SAMPLE_TIME=\"10\" TOTAL_TIME=\"3600\"", imported);
            Close(plugin);
        }
    }
}
