/*
 * Exercises the driver wrapper against a simulated controller reached through the "SIM"
 * connection: variable reads and writes at 8, 16 and 32 bits and at one bit, a refused password,
 * the sampling callback, alarm status, and a file upload and download. The remaining tests check
 * that no key is found, that a log configuration file built through the log-editor wrapper reads
 * back with its settings, that a missing flash size is reported on open, and that a
 * public-variable file is listed. Every file is written under one temporary folder per run.
 */
using System;
using System.IO;
using System.Threading;
using driver_pco_middlelevel;
using EutronKeyManager;
using IDriver;
using logEditor_middlelevel;
using Xunit;

namespace Tests
{
    // The driver, log-editor and key wrappers over the native stand-ins of stubs/native
    // (one class, so the tests that share the simulated controller run one after the other).
    public class DriverTests
    {
        /// <summary>
        /// Created once when the class is first used, and named with a GUID so separate runs never
        /// share files.
        /// </summary>
        static readonly string Tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "drivertests_" + Guid.NewGuid().ToString("N"))).FullName;

        /// <summary>
        /// Connects with password "0" and asserts a result of 0, so a test built on it fails at
        /// connection rather than at some later call.
        /// </summary>
        static Driver Connected()
        {
            Driver d = new Driver();
            Assert.Equal(0, d.Connect_Device("SIM", "0", 2, 1, 1, 0, 0));
            return d;
        }

        [Fact]
        public void Driver_SetsThenGetsEachLengthAndABit()
        {
            Driver d = Connected();
            // Each value fills its whole width (0xAB in 8 bits, 0xBEEF in 16, 0xDEADBEEF in 32),
            // so a read equals the write only if no bits were dropped.
            foreach (var (len, value) in new[] { ((byte)8, 0xABu), ((byte)16, 0xBEEFu), ((byte)32, 0xDEADBEEFu) })
            {
                uint read = 0;
                Assert.Equal(0, d.Set_Variable(0x100, len, 0, false, value));
                Assert.Equal(0, d.Get_Variable(0x100, len, 0, false, ref read));
                Assert.Equal(value, read);
            }
            // The two reads start from the opposite of the expected result, so each assertion
            // passes only if its Get_Variable actually wrote the value.
            uint bit = 0, neighbour = 1;
            // Zeroes the 8-bit value at 0x200 before bit 11 is set, then bit 10 is read to show
            // that the one-bit write left its neighbour at 0.
            d.Set_Variable(0x200, 8, 0, false, 0);
            d.Set_Variable(0x200, 1, 11, false, 1);
            d.Get_Variable(0x200, 1, 11, false, ref bit);
            d.Get_Variable(0x200, 1, 10, false, ref neighbour);
            Assert.Equal(1u, bit);
            Assert.Equal(0u, neighbour);
        }

        [Fact]
        public void Driver_RefusesAWrongPasswordAndReportsIt()
        {
            // A fresh driver is used because password "1234" is expected to be refused with code
            // 3. The refusal is checked twice: as the service status result and as the OnCheckFail
            // message naming Connect_Device.
            Driver d = new Driver();
            string failure = null;
            d.OnCheckFail += msg => failure = msg;
            ushort result = 0, progress = 0, service = 0;
            Assert.Equal(3, d.Connect_Device("SIM", "1234", 2, 1, 1, 0, 0));
            d.Get_ServiceStatus(ref result, ref progress, ref service);
            Assert.Equal((ushort)IDriver.IDriver.DLL_RET_VALUES.WRONGPCOPASSWORD, result);
            Assert.Contains("Connect_Device", failure);
        }

        [Fact]
        public void Driver_FiresTheSamplingCallback()
        {
            Driver d = Connected();
            ManualResetEventSlim fired = new ManualResetEventSlim();
            // Held in a local and kept alive at the end, so the delegate handed to the driver
            // cannot be collected while sampling may still call it.
            delegateMethod callback = () => fired.Set();
            d.Set_Variable(0x300, 16, 0, false, 1234);
            // The 50 ms sample time and the callback are set up before the variable is registered
            // and control code 1 is sent.
            Assert.Equal(0, d.Set_SampleTime(50));
            d.Sampled_Variable_Callback(callback);
            Assert.Equal(0, d.Set_Sampled_Variable(0x300, 16, 0, true));
            Assert.Equal(0, d.Sampled_Variable_Control(1));
            Assert.True(fired.Wait(5000));
            d.Sampled_Variable_Control(3);
            // Control code 3 has been sent by this point. The sampled value must equal the 1234
            // written at 0x300 before sampling was set up.
            Assert.Equal(0, d.Get_Sampled_Variable(0x300, 16, 0, out uint sampled));
            Assert.Equal(1234u, sampled);
            GC.KeepAlive(callback);
        }

        [Fact]
        public void Driver_RoundTripsAlarmStatus()
        {
            Driver d = Connected();
            // Setting the alarm and then clearing it at the same address shows a status stuck at
            // either 1 or 0.
            Assert.Equal(0, d.Set_Alarm_Status(0x40, 1, 2, 1));
            Assert.Equal(0, d.Get_Alarm_Status(0x40, 1, 2, out uint alarm));
            Assert.Equal(1u, alarm);
            d.Set_Alarm_Status(0x40, 1, 2, 0);
            d.Get_Alarm_Status(0x40, 1, 2, out alarm);
            Assert.Equal(0u, alarm);
        }

        [Fact]
        public void Driver_UploadsThenDownloadsAFile()
        {
            Driver d = Connected();
            // The GUID name keeps uploads from different runs apart. All downloads share the
            // "download" folder and are looked up there by this file name.
            string name = "app_" + Guid.NewGuid().ToString("N") + ".blb", src = Path.Combine(Tmp, name), dst = Path.Combine(Tmp, "download");
            File.WriteAllText(src, "application");
            Assert.Equal(0, d.AddFile(1, src, 0));
            Assert.Equal(0, d.Upload());
            Assert.Equal(0, d.Download(dst, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.APPLICATION));
            Assert.Equal("application", File.ReadAllText(Path.Combine(dst, name)));
        }

        [Fact]
        public void KeyManager_FindsNoKey()
        {
            // With no key attached, LocateKeyPort returns false and leaves NOT_PRESENT in
            // last_error.
            ClKeyManager km = new ClKeyManager();
            Assert.False(km.LocateKeyPort(new short[] { (short)PRODUCT_KEYLIST.DS_KEY }));
            Assert.Equal((short)KEY_ERROR.NOT_PRESENT, km.last_error);
        }

        [Fact]
        public void LogEditor_WritesAnLctAndReadsItBack()
        {
            string lct = Path.Combine(Tmp, "logs.lct");
            // Flash size 2 and application name "APP". LogEditNew opens the log before its record
            // count, event and variables are set, and LogEditSave commits it before LCTSave writes
            // the file. LCTClose is called before the reopen.
            Assert.Equal(LogEditorDllWrapper.ERROR_FREE, LogEditorDllWrapper.LCTNew(lct, 2, "APP"));
            LogEditorDllWrapper.LogEditNew("EVENTS", 1);
            LogEditorDllWrapper.LogEditNumRecord(100);
            LogEditorDllWrapper.LogEditEvent(1, 7);
            LogEditorDllWrapper.LogEditVariable(1, 3);
            LogEditorDllWrapper.LogEditVariable(1, 4);
            Assert.Equal(LogEditorDllWrapper.ERROR_FREE, LogEditorDllWrapper.LogEditSave());
            Assert.Equal(LogEditorDllWrapper.ERROR_FREE, LogEditorDllWrapper.LCTSave(1, lct));
            LogEditorDllWrapper.LCTClose();

            Assert.Equal(LogEditorDllWrapper.ERROR_FREE, LogEditorDllWrapper.LCTOpen(lct, "APP"));
            ushort flash = 0, events = 0, freqs = 0, used = 0, last = 0, code = 0;
            string app = "";
            LogEditorDllWrapper.LCTGetInfo(ref flash, ref events, ref freqs, ref used, ref app);
            // "2 1 0 APP": the flash size given, one event log, no frequencies and the application
            // name.
            Assert.Equal("2 1 0 APP", $"{flash} {events} {freqs} {app}");
            LogEditorDllWrapper.log_info_struct info = new LogEditorDllWrapper.log_info_struct();
            // A first argument of 1 starts a walk and 0 continues it, while last becomes 1 at the
            // final item. With one log, the first call already returns last 1. The variables come
            // back as 3 (last 0), then 4 (last 1).
            LogEditorDllWrapper.LogGetLog(1, ref last, ref info);
            Assert.Equal("1 100 1", $"{info.LOG_TIPO} {info.EVENTLOG_NUM_RECORD} {last}");
            LogEditorDllWrapper.LogGetVariable("EVENTS", 1, ref last, ref code);
            Assert.Equal("3 0", $"{code} {last}");
            LogEditorDllWrapper.LogGetVariable("EVENTS", 0, ref last, ref code);
            Assert.Equal("4 1", $"{code} {last}");
            LogEditorDllWrapper.LCTClose();
        }

        [Fact]
        public void LogEditor_AsksForTheFlashSizeWhenTheLctHasNone()
        {
            string lct = Path.Combine(Tmp, "nosize.lct");
            // A flash size of 0 is saved, so the reopen fails and GetResult reports
            // FLASH_SIZE_REQUIRED. LCTSetProp(1) then succeeds on that file.
            LogEditorDllWrapper.LCTNew(lct, 0, "APP");
            LogEditorDllWrapper.LCTSave(1, lct);
            LogEditorDllWrapper.LCTClose();
            ushort result = 0;
            Assert.NotEqual(LogEditorDllWrapper.ERROR_FREE, LogEditorDllWrapper.LCTOpen(lct, "APP"));
            LogEditorDllWrapper.GetResult(ref result);
            Assert.Equal(LogEditorDllWrapper.FLASH_SIZE_REQUIRED, result);
            Assert.Equal(LogEditorDllWrapper.ERROR_FREE, LogEditorDllWrapper.LCTSetProp(1));
            LogEditorDllWrapper.LCTClose();
        }

        [Fact]
        public void ReadPVT_ListsThePublicVariables()
        {
            string pvt = Path.Combine(Tmp, "app.pvt");
            // The first line holds the application name and each following line an index and a
            // name. Two entries give a count of 2.
            File.WriteAllText(pvt, "MYAPP\n1 TEMP_IN\n2 TEMP_OUT\n");
            uint count = 0;
            string app = "";
            ushort last = 0, code = 0;
            byte[] name = null;
            Assert.Equal(0, ReadPVTDllWrapper.OpenFilePVT(pvt, ref count, ref app));
            Assert.Equal("2 MYAPP", $"{count} {app}");
            // Same 1-then-0 walk as the logs. The name comes back as a NUL-padded byte array, so
            // it is decoded and cut at the first '\0'.
            ReadPVTDllWrapper.GetListLog(1, ref last, ref name, ref code);
            Assert.Equal("1 0 TEMP_IN", $"{code} {last} {System.Text.Encoding.ASCII.GetString(name).Split('\0')[0]}");
            ReadPVTDllWrapper.GetListLog(0, ref last, ref name, ref code);
            Assert.Equal("2 1 TEMP_OUT", $"{code} {last} {System.Text.Encoding.ASCII.GetString(name).Split('\0')[0]}");
            // Releases the list once both entries have been read.
            ReadPVTDllWrapper.Free_List();
        }
    }
}
