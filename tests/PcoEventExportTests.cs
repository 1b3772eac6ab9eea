/*
 * UI tests of the commissioning plug-in's Event watch page. Each [Fact] hands the name of a public
 * static check method to RunInCopyOfBin, and that method drives the running IDE. A check starts
 * the plug-in connected, marks Fan_Speed for event watching, creates and enables a condition
 * through the condition editor, and starts or stops the watch run. It then asserts on the stored
 * events, the exported CSV, or the event list after leaving the page and coming back. Private
 * click handlers are invoked through reflection, and the dialogs they open are answered by handler
 * lambdas.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommissioningCommon;
using CommissioningPCO;
using CommissioningPCO.EventWatch;
using Xunit;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>Event watch and export/import, driven in the running IDE on the sample project and the controller stand-in.</summary>
    public class PcoEventExportTests
    {
        /// <summary>
        /// Includes NonPublic so that GetMethod finds the controls' private click handlers.
        /// </summary>
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        /// <summary>
        /// Invokes a handler by name, passing the control as sender and EventArgs.Empty, so the
        /// handler must take exactly two parameters.
        /// </summary>
        static void Call(object o, string method) { o.GetType().GetMethod(method, Any).Invoke(o, new object[] { o, EventArgs.Empty }); }

        /// <summary>
        /// nameof keeps the string passed to RunInCopyOfBin in step with the method name.
        /// </summary>
        [Fact] public void EventWatchConditionFiresAndSavesCsv() { RunInCopyOfBin(nameof(EventWatchCheck), typeof(PcoEventExportTests)); }

        public static void EventWatchCheck()
        {
            OLPlugin plugin = StartConnected();
            Control list = AllVariables(plugin, "Fan_Speed");
            // The private handler behind the list's add-event action marks the current variable as
            // event-watched.
            Call(list, "addEvent_Click");
            Assert.True(plugin.VarManager.GetVarData("Fan_Speed").EventWatched);

            // With "<>" against the constant 12345, the condition holds for any other Fan_Speed
            // value, so an event is expected soon after the run starts.
            Control doc = EventWatchOn(plugin, "<>");
            VarRunControl run = Find<VarRunControl>(doc);
            // Every dialog raised while the run starts or stops is answered OK.
            Answer(d => d.DialogResult = DialogResult.OK, () => {
                Assert.True(run.ForceRun());
                // Waits up to 8000 for a Fan_Speed entry, checking each stored entry for null
                // before reading its Name.
                Pump(() => Static.EventWatch.GetStorage().Any(e => e != null && e.Name == "Fan_Speed"), 8000);
                Shot("pco_event_watch");
                run.ForceStop();
            });
            // Asserted again outside the handler so that a timed-out wait fails the test here.
            Assert.Contains(Static.EventWatch.GetStorage(), e => e != null && e.Name == "Fan_Speed");

            string csv = Path.Combine(Path.GetTempPath(), "pco_events.csv");
            // Removes any earlier export so the checks below read only this run's file.
            File.Delete(csv);
            Answer(d => {
                // A form with a Save or Open button is taken as the file dialog; any other form is
                // closed with OK.
                Button save = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                if (save == null) { d.DialogResult = DialogResult.OK; return; }
                // The file-name box is found as the combo box that is still empty.
                d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = csv;
                save.PerformClick();
            }, () => Click(plugin, "CommissioningPCO.ID_SAVE_EVENT_TO_CSV"));
            // The export starts with a semicolon-separated header, and each event row carries the
            // variable name between semicolons.
            Assert.StartsWith("Time;VarName;Value", File.ReadAllText(csv));
            Assert.Contains(";Fan_Speed;", File.ReadAllText(csv));
            Close(plugin);
        }

        /// <summary>Opens Event watch and enables the condition C1, Fan_Speed op 12345, made in the condition editor.</summary>
        static Control EventWatchOn(OLPlugin plugin, string op)
        {
            // Page 4 is the page whose document is then looked up as CommissioningPCO.EventWatch.
            Item(plugin, 4);
            Control doc = (Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.EventWatch").Document;
            ConditionControlPanel panel = Find<ConditionControlPanel>(doc);
            // New raises two dialogs: the condition editor gets Fan_Speed, the operator, constant
            // mode and 12345; any other dialog is the name prompt and gets C1.
            Answer(d => {
                if (d is ConditionEditor) {
                    ((ComboBox)Get(d, "cbxVar1")).SelectedItem = "Fan_Speed";
                    ((ComboBox)Get(d, "cbxOperator")).SelectedItem = op;
                    ((RadioButton)Get(d, "radConstant")).Checked = true;
                    ((NumericUpDown)Get(d, "nudConst2a")).Value = 12345;
                    ((Button)Get(d, "btnOk")).PerformClick();
                } else { ((SimpleTextEditor)d).Value = "C1"; d.DialogResult = DialogResult.OK; }
            }, () => Call(panel, "btnNew_Click"));
            // Checks that the new condition is the selected one before enabling it.
            Assert.Equal("C1", panel.SelectedCondition.Name);
            Call(panel, "btnEnable_Click");
            return doc;
        }

        [Fact] public void ConditionInVariableModeKeepsItsSecondVariable() { RunInCopyOfBin(nameof(VariableConditionCheck), typeof(PcoEventExportTests)); }

        /// <summary>
        /// Unlike EventWatchOn, the editor is left out of constant mode, so OK takes the second
        /// operand from a variable.
        /// </summary>
        public static void VariableConditionCheck()
        {
            OLPlugin plugin = StartConnected();
            Item(plugin, 4);
            ConditionControlPanel panel = Find<ConditionControlPanel>((Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.EventWatch").Document);
            // Picking the first variable refills the second-operand lists; OK in variable mode keeps one of them.
            Answer(d => {
                if (d is ConditionEditor) {
                    ((ComboBox)Get(d, "cbxVar1")).SelectedItem = "Fan_Speed";
                    ((ComboBox)Get(d, "cbxOperator")).SelectedItem = ">";
                    ((Button)Get(d, "btnOk")).PerformClick();
                } else { ((SimpleTextEditor)d).Value = "C2"; d.DialogResult = DialogResult.OK; }
            }, () => Call(panel, "btnNew_Click"));
            // An empty VarName2a would mean the refill dropped the second variable.
            Assert.NotEqual("", panel.SelectedCondition.VarName2a);
            Close(plugin);
        }

        [Fact] public void EventsOfTheRunWhileThePageIsLeftAreListedOnReturn() { RunInCopyOfBin(nameof(EventsWhileAwayCheck), typeof(PcoEventExportTests)); }

        public static void EventsWhileAwayCheck()
        {
            OLPlugin plugin = StartConnected();
            Call(AllVariables(plugin, "Fan_Speed"), "addEvent_Click");
            // Uses "=" so only the value written below matches the condition.
            VarRunControl run = Find<VarRunControl>(EventWatchOn(plugin, "="));
            Answer(d => d.DialogResult = DialogResult.OK, () => Assert.True(run.ForceRun()));
            // Leaving the page must not stop the run, so events come in while the page is hidden.
            Item(plugin, 3);   // the Watch page; the run goes on
            // Writes 12345 straight through the driver, then resets it to 0 after the wait.
            plugin.Driver.Set_Variable(4098, 16, 0, false, 12345);
            // A condition that never holds makes Pump run the message loop for the whole time,
            // giving the watch time to sample the value.
            Pump(() => false, 2500);
            plugin.Driver.Set_Variable(4098, 16, 0, false, 0);
            Pump(() => false, 1500);

            Item(plugin, 4);
            Control doc = (Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.EventWatch").Document;
            ListView list = Find<ListView>(Find<EventWatchList>(doc));
            // The event must hold the exact value 12345 that was written while the page was away.
            Assert.Contains(Static.EventWatch.GetStorage(), e => e != null && e.Name == "Fan_Speed" && e.Val == 12345);
            // Coming back to the page must show the stored events in its list.
            Assert.NotEmpty(list.Items);
            // Stops the run and answers OK to any dialog this raises.
            Answer(d => d.DialogResult = DialogResult.OK, () => Find<VarRunControl>(doc).ForceStop());
            Close(plugin);
        }
    }
}
