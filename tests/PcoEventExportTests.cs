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
        const BindingFlags Any = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;
        static void Call(object o, string method) { o.GetType().GetMethod(method, Any).Invoke(o, new object[] { o, EventArgs.Empty }); }

        [Fact] public void EventWatchConditionFiresAndSavesCsv() { RunInCopyOfBin(nameof(EventWatchCheck), typeof(PcoEventExportTests)); }

        public static void EventWatchCheck()
        {
            OLPlugin plugin = StartConnected();
            Control list = AllVariables(plugin, "Fan_Speed");
            Call(list, "addEvent_Click");
            Assert.True(plugin.VarManager.GetVarData("Fan_Speed").EventWatched);

            Item(plugin, 4);
            Control doc = (Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.EventWatch").Document;
            ConditionControlPanel panel = Find<ConditionControlPanel>(doc);
            // The name dialog gets C1; the condition editor gets Fan_Speed <> 12345.
            Answer(d => {
                if (d is ConditionEditor) {
                    ((ComboBox)Get(d, "cbxVar1")).SelectedItem = "Fan_Speed";
                    ((ComboBox)Get(d, "cbxOperator")).SelectedItem = "<>";
                    ((RadioButton)Get(d, "radConstant")).Checked = true;
                    ((NumericUpDown)Get(d, "nudConst2a")).Value = 12345;
                    ((Button)Get(d, "btnOk")).PerformClick();
                } else { ((SimpleTextEditor)d).Value = "C1"; d.DialogResult = DialogResult.OK; }
            }, () => Call(panel, "btnNew_Click"));
            Assert.Equal("C1", panel.SelectedCondition.Name);
            Call(panel, "btnEnable_Click");

            VarRunControl run = Find<VarRunControl>(doc);
            Answer(d => d.DialogResult = DialogResult.OK, () => {
                Assert.True(run.ForceRun());
                Pump(() => Static.EventWatch.GetStorage().Any(e => e != null && e.Name == "Fan_Speed"), 8000);
                Shot("pco_event_watch");
                run.ForceStop();
            });
            Assert.Contains(Static.EventWatch.GetStorage(), e => e != null && e.Name == "Fan_Speed");

            string csv = Path.Combine(Path.GetTempPath(), "pco_events.csv");
            File.Delete(csv);
            Answer(d => {
                Button save = d.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                if (save == null) { d.DialogResult = DialogResult.OK; return; }
                d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = csv;
                save.PerformClick();
            }, () => Click(plugin, "CommissioningPCO.ID_SAVE_EVENT_TO_CSV"));
            Assert.StartsWith("Time;VarName;Value", File.ReadAllText(csv));
            Assert.Contains(";Fan_Speed;", File.ReadAllText(csv));
            Close(plugin);
        }
    }
}
