/*
 * Exercises the File2CFHelper readers and writers for the project formats (.2cf configuration,
 * .2cd and .2cw workspace, .2ct translations, .lef log description and .var export) against the
 * "sample" folder in the test assembly's base directory. Most tests load a sample file, save it
 * into a per-test temporary folder, load that copy back and assert the same values on both
 * objects, so a field that Save drops fails on the reloaded one. LoadCF and Var are shared
 * helpers: the first fails the test when loading fails, the second finds a variable by name across
 * the Default configuration.
 */
using System;
using System.IO;
using System.Linq;
using File2CFHelper.HighLevel;
using File2CFHelper.HighLevel.CF;
using File2CFHelper.LowLevel.FileLEF;
using Xunit;

namespace Tests
{
    /// <summary>Project files of  File2CFHelper, on the sample project of stubs/sample.</summary>
    public class File2CFTests : IDisposable
    {
        /// <summary>
        /// Read-only input: tests never write here, they copy or save into dir instead.
        /// </summary>
        private static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
        /// <summary>
        /// xUnit builds a new instance of the class for each test, so every test gets its own
        /// randomly named empty folder.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public File2CFTests() { Directory.CreateDirectory(dir); }
        /// <summary>
        /// Recursive delete also removes side files that loading writes, such as the ".ex" report
        /// of the failed load.
        /// </summary>
        public void Dispose() { Directory.Delete(dir, true); }

        /// <summary>
        /// Loads a .2cf and fails the calling test with the path in the message if Load returns
        /// false, so the callers can use the result without checking it.
        /// </summary>
        private static File2CF LoadCF(string path)
        {
            File2CF cf = new File2CF();
            Assert.True(cf.Load(path), "load " + path);
            return cf;
        }

        /// <summary>
        /// Flattens every category of the "Default" configuration into one sequence of variables;
        /// Single throws if the name is absent or if two categories hold a variable of that name.
        /// </summary>
        private static Variable Var(File2CF cf, string name)
        {
            return cf.Configurations["Default"].Categories.Values.SelectMany(c => c.Variables.Values).Single(v => v.Name == name);
        }

        [Fact]
        public void CfSampleLoadsAndRoundTrips()
        {
            File2CF cf = LoadCF(Path.Combine(Sample, "sample.2cf"));
            string saved = Path.Combine(dir, "copy.2cf");
            Assert.True(cf.Save(saved));
            // The same assertions run on the object that was saved and on the one read back from
            // the saved file, so a value lost by Save or misread by Load fails here.
            foreach (File2CF f in new[] { cf, LoadCF(saved) })
            {
                Assert.Equal("1", f.Device.HWType);
                Assert.Equal("4080", f.DeviceInformation.GetInfo(DeviceInformation.Info.WatchdogPosition)); // 0x0FF0
                Assert.Equal(new DateTime(2024, 1, 1, 12, 0, 0), f.Header.GeneratorDate);
                // Assert.Equal on arrays compares element by element, so the categories must also
                // come back in this order.
                Assert.Equal(new[] { "Inputs", "Settings" }, f.Configurations["Default"].Categories.Keys.ToArray());
                Variable probe = Var(f, "Temp_Probe"), alarm = Var(f, "Alarm_HighTemp"), pump = Var(f, "Pump_On");
                Assert.Equal(VarRW.None, probe.RW);
                Assert.Equal(VarIO.Input, probe.IO);
                Assert.Equal(4102, probe.Address);
                Assert.Equal(-500, probe.Min);
                Assert.Equal(VarType.Digital, alarm.Type);
                Assert.True(alarm.Alarm && alarm.AlarmResetable);
                // Packs address and bit position into one comparison: the alarm is bit 1 of word
                // 4096.
                Assert.Equal(new[] { 4096, 1 }, new[] { alarm.Address, alarm.BitPosition });
                Assert.Equal(VarIO.Output, pump.IO);
                Assert.Equal(new[] { 1 }, pump.ItemsDimensions);
                Assert.Equal(215, Var(f, "Temp_Setpoint").Default);
                Assert.Equal(VarType.Integer, Var(f, "Fan_Speed").Type);
                // Counts the SV view of the project, not the categories: five named variables.
                Assert.Equal(5, f.SV.Variables.Count);
                Assert.Equal(SVVarType.Alarm, f.SV.Variables["Alarm_HighTemp"].Type);
            }
        }

        [Fact]
        public void CfThatDoesNotLoadIsReported()
        {
            string bad = Path.Combine(dir, "bad.2cf");
            File.Copy(Path.Combine(Sample, "sample.2ct"), bad); // a translation file picked by mistake
            File2CF cf = new File2CF();
            // Load reports failure through its return value instead of throwing; the exception it
            // caught is kept in ThrownEx.
            Assert.False(cf.Load(bad));
            Assert.IsType<InvalidOperationException>(cf.ThrownEx);
            // A failed load leaves a report file named after the input with ".ex" appended.
            Assert.True(File.Exists(bad + ".ex"));
        }

        [Fact]
        public void CdSavesAsWorkspaceAndLoadsBack()
        {
            File2CD cd = new File2CD();
            Assert.True(cd.Load(Path.Combine(Sample, "sample.2cd")));
            string cw = Path.Combine(dir, "sample.2cw");
            // The workspace is saved under a .2cw extension and must load back through the same
            // File2CD class.
            Assert.True(cd.Save(cw));
            File2CD back = new File2CD();
            Assert.True(back.Load(cw));
            Assert.Equal("sample.2cf", back.Header.Filename2CF);
            Assert.Equal(1, back.Header.Version2CF);
            // Passwords are kept encrypted; decrypting the stored value of "Service" must give
            // back its plain text.
            Assert.Equal("1234", back.AccessLevels["Service"].DESDecrypt(back.AccessLevels["Service"].Password));
            // Key order matters: the variables of a category come back in this order.
            Assert.Equal(new[] { "Temp_Probe", "Temp_Setpoint" }, back.Categories["Temperatures"].Variables.Keys.ToArray());
            Assert.Equal(2, back.Variables["Fan_Speed"].AccessLevel);
            var wv = back.WatchGroups["Main"].Variables["Alarm_HighTemp"];
            Assert.True(wv.Watched && wv.EventWatched && !wv.Logged && !wv.Graphed);
            Assert.Equal(24, back.Setups["Summer"].Variables["Temp_Setpoint"].Value);
            Assert.Equal("Temp_Setpoint", back.Conditions["TooHot"].Var2a);
            Assert.Equal("Watch", back.Customs["Commissioning.LastView"].Value);
        }

        [Fact]
        public void CtLooksUpAndRoundTrips()
        {
            File2CT ct = new File2CT();
            Assert.True(ct.Load(Path.Combine(Sample, "sample.2ct")));
            string saved = Path.Combine(dir, "copy.2ct");
            // Saving and reloading must keep translations, item indexes and the fallback behaviour
            // checked in the loop below.
            Assert.True(ct.Save(saved));
            File2CT back = new File2CT();
            Assert.True(back.Load(saved));
            foreach (File2CT t in new[] { ct, back })
            {
                Assert.Equal("Velocità ventilatore", t.GetTranslation("IT", "Fan_Speed"));
                Assert.Equal("Fan speed (rpm)", t.GetTranslation("FR", "Fan_Speed", File2CT.TranslationItem.LongDescription)); // falls back to EN
                Assert.Equal(new[] { 0, 1 }, t.GetTranslationItemsIndexes("IT", "Pump_On"));
                // Enumerated items are addressed with the index in brackets after the variable
                // name.
                Assert.Equal("Accesa", t.GetTranslationItem("IT", "Pump_On[1]", File2CT.TranslationItem.Description));
                // An unknown key gives an empty string, not null or an exception.
                Assert.Equal("", t.GetTranslation("EN", "Missing_Key"));
            }
        }

        [Fact]
        public void LefRoundTrips()
        {
            FileLEF lef = new FileLEF
            {
                HEADER = new File2CFHelper.LowLevel.FileLEF.Header { SCHEMA_VERSION = "1" },
                LOG_DESCRIPTION = new Log_Description
                {
                    LOG_SIZE = "64",
                    LOGS = new[] { new LOG { LOG_NAME = "Temps", LOG_TYPE = "1", NUM_GUARANTEED_RECORD = 100,
                        VARIABLES = new[] { new VARIABLE { VAR_NAME = "Temp_Probe", VAR_CODE = 7 } },
                        EVENTS = new[] { new EVENT { EVENT_NAME = "Alarm_HighTemp", EVENT_CODE = 2 } },
                        FREQUENCY = new FREQ { SAMPLE_TIME = 60, TOTAL_TIME = 3600, STOP_EVENT_NAME = "" } } }
                }
            };
            string path = Path.Combine(dir, "logs.lef");
            // Writes the in-memory tree to disk and reads it into a fresh object through the ref
            // argument.
            fileLEFIO.WriteFile(path, lef);
            FileLEF back = null;
            fileLEFIO.ReadFile(path, ref back);
            LOG log = back.LOG_DESCRIPTION.LOGS.Single();
            // Assert.Equal on object arrays compares boxed values with their types, so the numeric
            // fields must be cast to the types the reader returns: a boxed int 100 does not equal
            // a boxed ushort 100.
            Assert.Equal(new object[] { "Temps", (ushort)100, "Temp_Probe", (ushort)7, "Alarm_HighTemp", 60 },
                new object[] { log.LOG_NAME, log.NUM_GUARANTEED_RECORD, log.VARIABLES[0].VAR_NAME, log.VARIABLES[0].VAR_CODE, log.EVENTS[0].EVENT_NAME, log.FREQUENCY.SAMPLE_TIME });
        }

        [Fact]
        public void VarExportThenImport()
        {
            File2CF cf = LoadCF(Path.Combine(Sample, "sample.2cf"));
            File2CT ct = new File2CT();
            Assert.True(ct.Load(Path.Combine(Sample, "sample.2ct")));
            string var = Path.Combine(dir, "sample.var");
            // Exporting with a translation table puts its texts in the .var, which the import
            // below must restore.
            Assert.True(cf.Export2VAR(var, ct));

            File2CF imported = new File2CF();
            File2CT importedCT = null;
            // importedCT starts null and is filled by ImportVAR from the texts in the file.
            Assert.True(imported.ImportVAR(var, ref importedCT));
            Assert.Equal("1", imported.Device.HWType);
            // Same keys in the same order.
            Assert.Equal(cf.SV.Variables.Keys, imported.SV.Variables.Keys);
            foreach (SVVariable a in cf.SV.Variables.Values)
            {
                SVVariable b = imported.SV.Variables[a.Name];
                // Each variable must match on every one of these fields after the export and
                // import.
                Assert.Equal(new object[] { a.Type, a.RW, a.Index, a.Min, a.Max, a.Default, a.History }, new object[] { b.Type, b.RW, b.Index, b.Min, b.Max, b.Default, b.History });
            }
            Assert.Equal(55, imported.SV.Variables["Alarm_HighTemp"].Category);
            Assert.Equal(300, imported.SV.Variables["Temp_Probe"].HistoryFrequency);
            // History depth must come through unchanged from the source project.
            Assert.Equal(cf.SV.Variables["Temp_Probe"].HistoryDepth, imported.SV.Variables["Temp_Probe"].HistoryDepth);
            Assert.Equal("Velocità ventilatore", importedCT.GetTranslation("IT", "Fan_Speed"));
        }

        [Fact]
        public void VarImportTakesUnquotedNamesAndTrailingSemicolons()
        {
            File2CF cf = LoadCF(Path.Combine(Sample, "sample.2cf"));
            string var = Path.Combine(dir, "sample.var");
            // Exported without translations, so only the variable list matters to this test.
            Assert.True(cf.Export2VAR(var, null));
            string[] lines = File.ReadAllLines(var);
            bool inList = false;
            // Rewrites only the lines inside the [VarList] section: any line starting with "["
            // turns inList on or off.
            for (int i = 0; i < lines.Length; i++)
            {
                if (lines[i].StartsWith("[")) inList = lines[i] == "[VarList]";
                else if (inList && lines[i].StartsWith("\""))   // "Temp_Probe";2;... becomes Temp_Probe;2;...;
                    lines[i] = lines[i].Substring(1).Remove(lines[i].IndexOf('"', 1) - 1, 1) + ";";
            }
            File.WriteAllLines(var, lines);

            File2CF imported = new File2CF();
            File2CT importedCT = null;
            // The rewritten file must import to the same variable names as the untouched export.
            Assert.True(imported.ImportVAR(var, ref importedCT));
            Assert.Equal(cf.SV.Variables.Keys, imported.SV.Variables.Keys);
        }
    }
}
