/*
 * Runs LogicPCO's VarManager, settings Store and ConnectionPco against the sample project and the
 * simulated controller driver. The constructor points the shared ConfigStore at the sample .2cf
 * and .2cd, connects the driver and builds a VarManager that logs to a CSV in a per-test folder;
 * Dispose stops any watch before deleting that folder. Tests set raw values with
 * Driver.Set_Variable, read or write through the manager, and check values, scaling and files.
 * ConfigStore and the driver are shared process-wide, so the class runs in a collection with
 * parallelization disabled, and tests that change ConfigStore reset what they change.
 */
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization.Formatters.Soap;
using System.Threading;
using CommissioningCommon;
using CommissioningPCO;
using driver_pco_middlelevel;
using File2CFHelper.HighLevel;
using LogicPCO;
using Xunit;
using static LogicPCO.Config;

namespace Tests
{
    // The simulated controller of stubs/native is one per process: these run alone, after the others.
    [CollectionDefinition("Controller", DisableParallelization = true)]
    public class ControllerCollection { }

    /// <summary> LogicPCO: the variable manager, settings store and connection on the sample project and the controller stand-in.</summary>
    [Collection("Controller")]
    public class LogicPcoTests : IDisposable
    {
        /// <summary>
        /// Read-only sample folder in the test assembly's base directory.
        /// </summary>
        static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");
        /// <summary>
        /// Created at field initialisation, so it exists before the constructor hands its log path
        /// to VarManager.
        /// </summary>
        readonly string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "logicpco_" + Guid.NewGuid().ToString("N"))).FullName;
        /// <summary>
        /// One driver per test instance; the constructor connects it and every VarManager here uses
        /// it.
        /// </summary>
        readonly Driver driver = new Driver();
        /// <summary>
        /// Built in the constructor from the project that ConfigStore loads from the paths set
        /// there.
        /// </summary>
        readonly VarManager vm;

        public LogicPcoTests()
        {
            // Setting these paths makes ConfigStore load the files; they must be set before
            // File2CF and File2CD are read for the VarManager below.
            ConfigStore.File2CFPath = Path.Combine(Sample, "sample.2cf");
            ConfigStore.File2CDPath = Path.Combine(Sample, "sample.2cd");
            // Connects to the simulated device; 0 means success.
            Assert.Equal(0, driver.Connect_Device("SIM", "0", 2, 1, 1, 0, 0));
            vm = new VarManager(ConfigStore.File2CF, ConfigStore.File2CD, ConfigStore.File2CT, "EN", Path.Combine(dir, "log.csv"), driver);
        }

        public void Dispose()
        {
            // The watch must be stopped before the folder is deleted, because it writes log.csv
            // there.
            vm.WatchStop(true);
            Directory.Delete(dir, true);
        }

        static void WaitFor(Func<bool> done)
        {
            // Polls up to 100 times every 50 ms, about five seconds, then asserts once more so a
            // timeout fails the test.
            for (int i = 0; i < 100 && !done(); i++) Thread.Sleep(50);
            Assert.True(done());
        }

        [Fact]
        public void OpensTheSampleProject()
        {
            // Another test may have loaded the same path into the shared store first, so either
            // status is accepted.
            Assert.Contains(ConfigStore.File2CFStatus, new[] { Store.file2xxStatus.Valid, Store.file2xxStatus.AlreadyLoaded });
            Assert.Equal(7, vm.GetVarCount());
            // Keys are sorted before comparing, so only membership matters; "Temperatures" comes
            // from the workspace, not the .2cf.
            Assert.Equal(new[] { "Inputs", "Settings", "Temperatures" }, vm.GetCategories().Keys.OrderBy(k => k));
            Assert.Equal(Origin.TWORKSPACE, vm.GetCategories()["Temperatures"].Origin);
            Assert.Equal(2, vm.GetAccessLevelFromName("Service"));
            // The raw default 215 of Temp_Setpoint reads back as 21.5 when scaled by one decimal
            // place.
            Assert.Equal(21.5, vm.GetVarData("Temp_Setpoint").GetDoubleValue(vm.GetVarData("Temp_Setpoint").WriteValue));
            Assert.Equal(new[] { "Temp_Probe", "Pump_On" }, vm.CurrentWatch.GetGroup("I/O").VarList); // inputs first, then by order
            Assert.Contains(Path.Combine(Sample, "sample.2cf"), ConfigStore.Recent2CF.GetList());
        }

        [Fact]
        public void ReadsAndWritesAVariable()
        {
            // Raw values are 16-bit; -123 is passed as its two's-complement uint and must read
            // back signed.
            driver.Set_Variable(4100, 16, 0, true, unchecked((uint)-123));
            Assert.True(vm.ReadVariableValue("Temp_Setpoint", true, false));
            VariableData v = vm.GetVarData("Temp_Setpoint");
            Assert.Equal(-123, v.ReadValueG.GetValue(v));
            // Raw -123 with one decimal is shown as -12.3; commas are turned into dots so the
            // current culture's decimal separator does not matter.
            Assert.Equal("-12.3", vm.VarToShow(v, true, v.ReadValueG.GetValue(v)).Replace(",", "."));

            // Editing input "30,5" becomes raw 305, which the controller must hold after the
            // write.
            v.WriteValue = vm.VarFromEdit(v, "30,5");
            Assert.True(vm.WriteVariableValue("Temp_Setpoint"));
            uint raw = 0;
            driver.Get_Variable(4100, 16, 0, true, ref raw);
            Assert.Equal(305u, raw);
            Assert.Equal(VariableData.WriteStatusOption.Written, v.WriteStatus);
        }

        [Fact]
        public void AReadThatResetsTheWriteValueLeavesItApartFromLaterReads()
        {
            VariableData v = vm.GetVarData("Temp_Setpoint");
            driver.Set_Variable(4100, 16, 0, true, 250);
            // This read is expected to reset the write value to the controller's 250.
            Assert.True(vm.ReadVariableValue("Temp_Setpoint", true, false));
            driver.Set_Variable(4100, 16, 0, true, 260);
            // A later read with the other flags must not copy 260 into the write value; it returns
            // false because the two now differ.
            Assert.False(vm.ReadVariableValue("Temp_Setpoint", false, true)); // the controller's value moved away from the write value
            Assert.Equal(250, v.WriteValueG.GetValue(v));
            Assert.Equal(250, v.WriteValue);
        }

        [Fact]
        public void WatchRunsPausesStepsAndStopsWithTheSamplingCallback_WritingTheCsvLog()
        {
            int samples = 0;
            // Counts sampling callbacks; only Temp_Probe is marked for the CSV log.
            vm.OnNewSampleArrived += ms => samples++;
            vm.GetVarData("Temp_Probe").Logged = true;
            driver.Set_Variable(4102, 16, 0, true, 215);
            // Samples every 50 ms.
            Assert.True(vm.WatchRun(50));
            Assert.Equal(WatchStatus.Running, vm.WatchGetStatus());
            WaitFor(() => samples >= 3);
            Assert.Equal(215, vm.GetVarData("Temp_Probe").ReadValueG.GetValue(vm.GetVarData("Temp_Probe")));
            // Pause, then run again, then single step: each call must succeed in this order.
            Assert.True(vm.WatchPause());
            Assert.True(vm.WatchRun(50));
            Assert.True(vm.WatchStep());
            Assert.Equal(WatchStatus.Stepping, vm.WatchGetStatus());
            Assert.False(vm.WatchStop()); // a stepping watch goes back to running first
            // Running again first lets the following stop succeed.
            Assert.True(vm.WatchRun(50));
            Assert.True(vm.WatchStop());
            string[] log = File.ReadAllLines(Path.Combine(dir, "log.csv"));
            Assert.NotEmpty(log);
            // Every log line holds a 14-digit timestamp, the variable name and the scaled value:
            // raw 215 is 21.5.
            Assert.All(log, l => Assert.Matches(@"^\d{14},Temp_Probe,21\.5$", l));
        }

        [Fact]
        public void AnEventConditionFires()
        {
            int events = 0;
            vm.OnNewEventSampleArrived += () => events++;
            // Raw 200 is 20.0 after scaling, below the threshold of 30, so no event should fire
            // yet.
            driver.Set_Variable(4102, 16, 0, true, 200);
            vm.GetVarData("Temp_Probe").EventWatched = true;
            // The condition compares the scaled value of Temp_Probe with the constant 30.
            vm.SetCondition(new Condition("Hot", vm) { VarName1 = "Temp_Probe", Op = ConditionOpType.Greater, Const2a = 30 });
            Assert.True(vm.WatchRun(50));
            Thread.Sleep(300);
            // 300 ms is several 50 ms watch cycles with no event.
            Assert.Equal(0, events);
            // Raw 301 is 30.1, above 30, so exactly one event is expected.
            driver.Set_Variable(4102, 16, 0, true, 301);
            WaitFor(() => events == 1);
            Assert.Equal(301, vm.GetVarData("Temp_Probe").ReadValueG.GetValue(vm.GetVarData("Temp_Probe")));
        }

        [Fact]
        public void ExportsAndImportsDevAndCsv()
        {
            File2CF cf = new File2CF();
            Assert.True(cf.Load(Path.Combine(Sample, "sample.2cf")));
            var vars = cf.Configurations["Default"].Categories["Settings"].Variables;
            // Both settings are moved to addresses that a .DEV export covers, two apart.
            vars["Temp_Setpoint"].Address = 2404354 + 16; // in the permanent memory a .DEV holds
            vars["Fan_Speed"].Address = 2404354 + 18;
            VarManager m = new VarManager(cf, ConfigStore.File2CD, ConfigStore.File2CT, "EN", "", driver);
            VariableData sp = m.GetVarData("Temp_Setpoint"), fan = m.GetVarData("Fan_Speed");
            // Values set before export must come back after import once they have been reset to 0.
            sp.WriteValue = -150;
            fan.WriteValue = 2500;
            string dev = Path.Combine(dir, "x.dev"), csv = Path.Combine(dir, "x.csv");
            Assert.True(m.ExportDEV(dev, cf));
            Assert.True(m.ExportCSV(csv, cf));
            sp.WriteValue = 0;
            fan.WriteValue = 0;
            Assert.True(m.ImportDEV(dev, cf));
            Assert.Equal(new[] { -150, 2500 }, new[] { sp.WriteValue, fan.WriteValue });

            sp.WriteValue = 0;
            sp.Description = "";
            // CSV import restores the description as well as the value.
            Assert.True(m.ImportCSV(csv, cf));
            Assert.Equal(-150, sp.WriteValue);
            Assert.Equal("Temperature set point", sp.Description);
            Assert.DoesNotContain(File.ReadAllLines(csv), l => l.StartsWith("Temp_Probe")); // volatile
        }

        [Fact]
        public void ExportsTwoBitFieldsOfOneWordToADevAndReadsBothBack()
        {
            File2CF cf = new File2CF();
            Assert.True(cf.Load(Path.Combine(Sample, "sample.2cf")));
            var vars = cf.Configurations["Default"].Categories["Settings"].Variables;
            foreach (string name in new[] { "Temp_Setpoint", "Fan_Speed" })
            {
                // Both variables get the same address and a 4-bit length, so they share one word.
                vars[name].Address = 2404354 + 16;
                vars[name].Length = 4;
            }
            vars["Fan_Speed"].BitPosition = 12; // Temp_Setpoint the top 4 bits of the word, Fan_Speed the bottom 4
            VarManager m = new VarManager(cf, ConfigStore.File2CD, ConfigStore.File2CT, "EN", "", driver);
            VariableData sp = m.GetVarData("Temp_Setpoint"), fan = m.GetVarData("Fan_Speed");
            // 3 and 5 both fit in 4 bits (0 to 15); a wider value could not round-trip through a
            // 4-bit field.
            sp.WriteValue = 3;
            fan.WriteValue = 5;
            string dev = Path.Combine(dir, "bits.dev");
            Assert.True(m.ExportDEV(dev, cf));
            sp.WriteValue = 0;
            fan.WriteValue = 0;
            // Import must split the word back into both fields without one overwriting the other.
            Assert.True(m.ImportDEV(dev, cf));
            Assert.Equal(new[] { 3, 5 }, new[] { sp.WriteValue, fan.WriteValue });
        }

        [Fact]
        public void AddsRenamesAndRemovesAnAccessLevelWithItsPassword()
        {
            // Level 5 with the password "42" stored encrypted.
            vm.AccessLevelAdd("Tech", Util.DESEncrypt("42"), 5);
            vm.AccessLevelRename("Tech", "Tech2");
            // Renaming keeps the password.
            Assert.Equal("42", Util.DESDecrypt(vm.GetAccessLevels()["Tech2"].Password));
            Assert.Equal("Tech2", vm.GetAccessLevelFromValue(5));
            vm.AccessLevelRemove("Tech2");
            // A level that comes from the project is kept even when removal is asked.
            vm.AccessLevelRemove("Service"); // from the project: not erasable
            Assert.Equal(new[] { "Service" }, vm.GetAccessLevels().Keys);
            // The project's level keeps its own password.
            Assert.Equal("1234", Util.DESDecrypt(vm.GetAccessLevels()["Service"].Password));
        }

        [Fact]
        public void AddsACategoryAndMovesAVariableIntoIt()
        {
            vm.CategoryAdd("Mine");
            // Adding to a new category and then removing from the old one moves the variable.
            vm.SetVarToCategory("Fan_Speed", "Mine");
            vm.RemoveVarFromCategory("Fan_Speed", "Settings");
            Assert.Equal(new[] { "Fan_Speed" }, vm.GetCategories()["Mine"].Variables);
            Assert.DoesNotContain("Fan_Speed", vm.GetCategories()["Settings"].Variables);
            // After the move, "Mine" is the only category holding Fan_Speed.
            Assert.True(vm.CategoryContainsTheOnlyCopyOfVar("Mine", "Fan_Speed"));
        }

        [Fact]
        public void FillsAWorkspaceAndAppliesItToAnotherManager()
        {
            vm.CategoryAdd("Mine");
            vm.SetVarToCategory("Pump_On", "Mine");
            vm.AccessLevelAdd("Tech", Util.DESEncrypt("42"), 5);
            vm.SetAccessLevel("Fan_Speed", "Tech");
            // Added straight to ConditionList, so it reaches the workspace without going through
            // SetCondition.
            vm.ConditionList.Add("Hot", new Condition("Hot", vm) { VarName1 = "Temp_Probe", Op = ConditionOpType.Greater, Const2a = 30 });
            string cw = Path.Combine(dir, "x.2cw");
            // FillWorkspace copies categories, access levels, variable levels and conditions into
            // the given workspace object, which is then saved.
            Assert.True(vm.FillWorkspace(ConfigStore.File2CD).Save(cw));

            // Setting the path makes ConfigStore load the saved workspace.
            ConfigStore.File2CWPath = cw;
            Assert.Equal(Store.file2xxStatus.Valid, ConfigStore.File2CWStatus);
            // A second manager on the same project starts without these changes until the
            // workspace is applied.
            VarManager other = new VarManager(ConfigStore.File2CF, ConfigStore.File2CD, ConfigStore.File2CT, "EN", "", driver);
            other.ApplyWorkspace(ConfigStore.File2CW);
            Assert.Equal(new[] { "Pump_On" }, other.GetCategories()["Mine"].Variables);
            Assert.Equal(5, other.GetVarData("Fan_Speed").AccessLevel);
            Assert.Equal("42", Util.DESDecrypt(other.GetAccessLevels()["Tech"].Password));
            Assert.Equal(ConditionOpType.Greater, other.ConditionList["Hot"].Op);
            // The first watch group is still "I/O" after applying the workspace.
            Assert.Equal("I/O", other.CurrentWatch.GetGroupList("").First());
            // The shared store is reset so later tests do not load this workspace.
            ConfigStore.File2CWPath = "";
        }

        [Fact]
        public void ConnectsAndDisconnects_AndReportsAWrongPassword()
        {
            // Direct connection on the simulated port at a manually set address.
            ConfigStore.ConnectionDirect = true;
            ConfigStore.CommunicationPort = "SIM";
            ConfigStore.ConnectionDirectAddress = 1;
            ConfigStore.ConnectionDirectAddressMode = Store.ConnectionMode.MANUAL;
            bool? online = null;
            int error = 0;
            // Only the online/offline callback is recorded; the other two are ignored.
            ConnectionPco c = new ConnectionPco((t, n) => { }, p => { }, on => online = on, driver);
            c.OnErrorConnecting += e => error = e;
            ConfigStore.ConnectionDirectPassword = "1234";
            // With password "1234" the connection is refused and the error handler fires.
            c.Connect(Connection.ConnectionType.COMMISSIONING);
            Assert.Equal(4, error); // the plug-in's bad-password code (OLPlugin.localConnection_OnErrorConnecting)
            Assert.False(c.IsConnected());

            ConfigStore.ConnectionDirectPassword = "";
            // With an empty password the same connection succeeds and reports online.
            c.Connect(Connection.ConnectionType.COMMISSIONING);
            Assert.True(c.IsConnected());
            Assert.True(online);
            c.Disconnect(true);
            // Disconnect(true) must also leave no retry pending.
            Assert.False(c.IsConnected() || c.retry);
            Assert.False(online);
        }

        [Fact]
        public void RecentFilesKeepTheNewestFirstOnce_AndAreSavedWithTheSettings()
        {
            Store store = new Store();
            // Adds f0 to f11, then F5; the newest must come first.
            for (int i = 0; i < 12; i++) store.Recent2CF.Add("f" + i);
            store.Recent2CF.Add("F5");
            Assert.Equal(new[] { "F5", "f11", "f10", "f9" }, store.Recent2CF.GetList().Take(4));
            // The list is capped at RecentFiles.MAX entries.
            Assert.Equal(RecentFiles.MAX, store.Recent2CF.GetList().Length);

            SoapFormatter soap = new SoapFormatter(); // as CommissioningPCO saves its settings
            MemoryStream saved = new MemoryStream();
            // SoapFormatter serialises the whole Store; the recent list must come back in the same
            // order.
            soap.Serialize(saved, store);
            saved.Position = 0;
            Assert.Equal(store.Recent2CF.GetList(), ((Store)soap.Deserialize(saved)).Recent2CF.GetList());
        }

        [Fact]
        public void AProjectWithoutATextTableDropsThePreviousProjectsTable()
        {
            Store store = new Store();
            // Loading the sample project gives a translation table from the sample folder.
            store.File2CFPath = Path.Combine(Sample, "sample.2cf");
            Assert.NotNull(store.File2CT);
            string cf = Path.Combine(dir, "notexts.2cf");
            // The copy lies in the temporary folder, where no translation file sits beside it.
            File.Copy(Path.Combine(Sample, "sample.2cf"), cf);
            store.File2CFPath = cf;
            Assert.Equal(Store.file2xxStatus.Valid, store.File2CFStatus);
            // Switching to that project must clear the previous table instead of keeping it.
            Assert.Null(store.File2CT);
        }
    }
}
