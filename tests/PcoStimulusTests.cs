/*
 * Tests the wave builders directly and the stimulus editor in the IDE. StimulusCheck opens the
 * editor, picks the wave type that loads custom.xls, and records the plotted values and the rate
 * before saving custom.stm. It then loads that file through Temp_Probe's Virtual cell in the Watch
 * and polls the controller for the played values. Each phase has its own Answer callback. The
 * shared opened flag keeps each editor from being filled twice while the callback keeps firing.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CommissioningCommon;
using CommissioningPCO;
using CommissioningPCO.Watch;
using Xunit;
using static Tests.CommissioningPcoTests;
using static Tests.PcoVariablesTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>The stimulus editor, opened from its menu command in the running IDE on the sample project and the controller stand-in.</summary>
    public class PcoStimulusTests
    {
        [Fact] public void StimulusEditorSavesAnXlsWaveThatTheWatchPlaysOnTheController()
        {
            // prepare copies the sample xls into the copy's folder before the check runs.
            RunInCopyOfBin(nameof(StimulusCheck), typeof(PcoStimulusTests), prepare: d => File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "stimulus", "custom.xls"), Path.Combine(d, "custom.xls")));
        }
        [Fact] public void SineFromZeroToOneSwingsBetweenThemInsteadOfStayingFlat() { RunInCopyOfBin(nameof(SineCheck), typeof(PcoStimulusTests)); }
        [Fact] public void WaveFromALogKeepsItsOrderAndSampleRateWhenTheVariableIsSetAgain() { RunInCopyOfBin(nameof(LogWaveCheck), typeof(PcoStimulusTests)); }

        /// <summary>Min 0 and max 1 (an odd span) give amplitude and level 0.5, not 0.</summary>
        public static void SineCheck()
        {
            WaveSin sine = new WaveSin { Min = 0, Max = 1, Period = 4 };
            // Min 0 and max 1 give a centre and an amplitude of 0.5. Quarter-period samples are
            // therefore 0.5, 1, 0.5 and 0, and rounding to 6 places removes the sine's floating
            // error.
            Assert.Equal(new double[] { 0.5, 1, 0.5, 0 }, sine.Build().Select(v => Math.Round(v, 6)).ToArray());
        }

        /// <summary>A log of three samples 5 s apart, newest first: each SetVariable gives the samples oldest first and a rate of 5 s.</summary>
        public static void LogWaveCheck()
        {
            string log = Path.Combine(Application.StartupPath, "wave.csv");
            // The rows run newest first, 5 s apart, with values 3, 2 and 1.
            File.WriteAllLines(log, new[] { "EVENT,EVENT INITIAL VALUE,EVENT FINAL VALUE,TIME,Fan_Speed", ",,,2024/01/01 00:00:10,3", ",,,2024/01/01 00:00:05,2", ",,,2024/01/01 00:00:00,1" });
            WaveFromLog wave = new WaveFromLog { Filename = log };
            Assert.True(wave.LoadFile());
            // The second pass checks that setting the variable again neither reverses the samples
            // once more nor changes the rate.
            for (int i = 0; i < 2; i++)
            {
                Assert.True(wave.SetVariable("Fan_Speed"));
                Assert.Equal(5, wave.SampleRate);
                Assert.Equal(new double[] { 1, 2, 3 }, wave.Build());
            }
        }

        public static void StimulusCheck()
        {
            OLPlugin plugin = StartConnected();
            string xls = Path.Combine(Application.StartupPath, "custom.xls"), stm = Path.Combine(Application.StartupPath, "custom.stm");
            double[] shown = null;
            decimal rate = 0;
            bool opened = false;
            // The editor's own steps run from its message loop, so the timer goes on answering the file dialogs and message boxes they open.
            Answer(d => {
                if (d is CreateStimulus s) {
                    // The form is filled only once, from its own message loop through BeginInvoke.
                    if (opened) return;
                    opened = true;
                    s.BeginInvoke(new Action(() => {
                        ((ComboBox)Get(s, "cbxWaveType")).SelectedIndex = 3;
                        ZedGraph.IPointList points = ((ZedGraph.ZedGraphControl)Get(s, "zed")).GraphPane.CurveList[0].Points;
                        // Takes the Y of every point in the graph's first curve, which is what the
                        // editor shows.
                        shown = Enumerable.Range(0, points.Count).Select(i => points[i].Y).ToArray();
                        rate = ((NumericUpDown)Get(s, "nudSampleRate")).Value;
                        Pump(() => false, 500);
                        Shot("pco_stimulus");
                        ((Button)Get(s, "btnSave")).PerformClick();
                        ((Button)Get(s, "btnClose")).PerformClick();
                    }));
                } else if (d.Controls.OfType<ComboBox>().Any()) {
                    // The dialog title tells Save from Open, and the empty combo box takes the
                    // path.
                    bool save = d.Text.Contains("Save");
                    d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = save ? stm : xls;
                    d.Controls.OfType<Button>().First(b => b.Text == (save ? "Save" : "Open")).PerformClick();
                } else d.DialogResult = DialogResult.OK;
            }, () => Click(plugin, "CommissioningPCO.ID_CREATESTIMULUS"));
            // The curve and rate come from custom.xls: five values and a sample rate of 2.
            Assert.Equal(new double[] { 10, 20, 30, 20, 10 }, shown);
            Assert.Equal(2, rate);
            // The .stm file holds a header line, a blank line, then one value per line with one
            // decimal.
            Assert.Equal(new[] { "FILE TYPE=ST0;VAR NAME=;SAMPLE RATE=2;CYCLIC FLAG=0;NUM VAL=5;VAR TYPE=Analog", "", "10.0", "20.0", "30.0", "20.0", "10.0" }, File.ReadAllLines(stm));

            // The file on Temp_Probe (analog, in tenths) from the Watch's Virtual cell: the running watch has the controller play it, a value every 2 s.
            Item(plugin, 3);
            Control watch = (Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.Watch").Document;
            object list = Find<VarListControl>(watch);
            int probe = Enumerable.Range(0, Rows(list).Rows.Count).First(r => Rows(list).Rows[r].Cells[1].Text == "Temp_Probe");
            // Reset so the second callback also fills its form once.
            opened = false;
            Answer(d => {
                if (d is VarEditVitualization v) {
                    if (opened) return;
                    opened = true;
                    // Load opens a file dialog, answered with the .stm path, before OK confirms.
                    v.BeginInvoke(new Action(() => { ((RadioButton)Get(v, "radLoad")).Checked = true; ((Button)Get(v, "btnLoad")).PerformClick(); ((Button)Get(v, "btnOK")).PerformClick(); }));
                } else if (d.Controls.OfType<ComboBox>().Any()) {
                    d.Controls.OfType<ComboBox>().First(c => c.Text == "").Text = stm;
                    d.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick();
                }
            }, () => OnCell(list, "ClickOnCell", probe, 7));
            Assert.Equal(VariableData.RunMode.Load, plugin.VarManager.GetVarData("Temp_Probe").Mode);
            Assert.True(Find<VarRunWatch>(watch).ForceRun());
            var seen = new System.Collections.Generic.List<uint>();
            // Each distinct value the controller reports is recorded. In tenths, the file's 10.0,
            // 20.0 and 30.0 arrive as 100, 200 and 300, and polling stops at 300.
            Pump(() => { uint v = 0; plugin.Driver.Get_Variable(4102, 16, 0, false, ref v); if (seen.LastOrDefault() != v) seen.Add(v); return v == 300; }, 10000);
            Shot("pco_stimulus_watch");
            Assert.Equal(new uint[] { 100, 200, 300 }, seen);
            Close(plugin);
        }
    }
}
