/*
 * Exercises SmartKey_UI through SmartKeyMain, its dialogs and the ManageSmartKey singleton. Each
 * test instance sets SMARTKEY_STANDIN_DIR to a key folder inside its own temporary folder before
 * creating and connecting the main window. The tests call main's jobs and then read the
 * singleton's properties, after a Get… call through main.Result, to check the key's state.
 * ErrorDialogs collects the error windows a job raises, and Files writes source files whose
 * content names them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode;
using SmartKey_UI;
using Xunit;

namespace Tests
{
    // SmartKey_UI's jobs through its main window and helpers, on the SMARTKEY_DLL stand-in
    // (stubs/native/smartkey); each test gets an empty key in its own folder.
    public class SmartKeyTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so every test gets a new folder.
        /// </summary>
        readonly string tmp = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "smartkey_" + Guid.NewGuid().ToString("N"))).FullName;
        readonly SmartKeyMain main;
        readonly ManageSmartKey key = ManageSmartKey.getInstance();

        public SmartKeyTests()
        {
            // Set before SmartKeyMain is created, so Connect in the next lines uses this folder.
            Environment.SetEnvironmentVariable("SMARTKEY_STANDIN_DIR", Path.Combine(tmp, "key"));
            main = new SmartKeyMain();
            Assert.True(main.Connect());
        }

        // Runs a job, closing each error dialog it raises; gives the dialogs' title and text.
        static string ErrorDialogs(Action job)
        {
            var shown = new List<string>();
            var timer = new Timer { Interval = 100 };
            // The timer ticks on the UI loop, so it only fires while the job pumps messages, as a
            // modal error window does.
            timer.Tick += delegate
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "frmErrorHandler").ToList())
                {
                    // Records the window's title and its first text box, then closes the window so
                    // the job can go on.
                    shown.Add(f.Text + ": " + f.Controls.OfType<TextBox>().First().Text);
                    f.Close();
                }
            };
            timer.Start();
            job();
            timer.Stop();
            // One line per dialog; an empty string when none was raised.
            return string.Join("\n", shown);
        }

        string[] Files(params string[] names)
        {
            Directory.CreateDirectory(Path.Combine(tmp, "src"));
            // Each file holds "data of " plus its name, which the download checks compare against.
            return names.Select(n => { string p = Path.Combine(tmp, "src", n); File.WriteAllText(p, "data of " + n); return p; }).ToArray();
        }

        [Fact]
        public void Kit_BuiltUploadedDownloadedAndErased()
        {
            // The address text "1,5" is stored as the list 1, 5, and 2 becomes pCoModel, as read
            // back below.
            string kit = main.SaveKit(tmp, "K1", 1, 2, "1,5", Files("a.bin", "b.bin"));
            var read = new ManageKit.kit_struct();
            new ManageKit().readKitParams(kit, ref read);
            Assert.Equal(new ushort[] { 1, 5 }, read.pLanAddressList);
            Assert.Equal(2, read.pCoModel);

            Assert.True(main.UploadKit(kit));
            // After the upload the key lists one entry, named after the kit.
            Assert.Equal(new[] { "K1" }, main.RefreshKeyFiles().Cast<string>());
            Assert.Equal(0, main.Result(key.GetFatInfo()));
            Assert.Equal(1, key.NumValidFiles);

            // false picks the files folder; true, used later, picks the logs folder.
            main.SetDefaultDir(false, tmp);
            Assert.True(main.DownloadFile("K1"));
            // Kit files come down into a folder named after the kit.
            Assert.Equal("data of b.bin", File.ReadAllText(Path.Combine(tmp, "K1", "b.bin")));

            Assert.True(main.EraseFile("K1"));
            Assert.Empty(main.RefreshKeyFiles());
            Assert.Equal(0, main.Result(key.GetFatInfo()));
            // Erasing the kit leaves no listed files and counts two erased files.
            Assert.Equal(2, key.NumErasedFiles);
        }

        [Fact]
        public void Kit_UploadOfAMissingFile_RaisesTheKeysError()
        {
            // The kit lists a file that does not exist, so the upload fails on it.
            string kit = main.SaveKit(tmp, "K2", 1, 0, "", new[] { Path.Combine(tmp, "missing.bin") });
            // Starts true so that the assert shows UploadKit really returned false.
            bool done = true;
            string dialogs = ErrorDialogs(() => done = main.UploadKit(kit));
            Assert.False(done);
            // The text must match exactly, including its \r\n line break.
            Assert.Equal("Error: Error code: 0x0010\r\nFile not open.", dialogs);
        }

        [Fact]
        public void Kit_SavedAgainOverAnExistingKitFile_HoldsOnlyTheNewParametersAndFiles()
        {
            var kit = new ManageKit.kit_struct { kitVersion = "1", pCoType = 1, pCoModel = 2, pLanAddressList = new ushort[0] };
            var writer = new ManageKit();
            writer.writeKitParams(tmp, "K4.kit", kit);
            writer.writeKitFile(tmp, "K4.kit", "old.bin");
            kit.pCoType = 3;
            kit.pCoModel = 4;
            // A new writer on the same file name must replace the earlier content, not add to it.
            writer = new ManageKit();
            writer.writeKitParams(tmp, "K4.kit", kit);
            writer.writeKitFile(tmp, "K4.kit", "new.bin");
            var read = new ManageKit.kit_struct();
            new ManageKit().readKitParams(Path.Combine(tmp, "K4.kit"), ref read);
            ArrayList files = null;
            new ManageKit().readKitFile(Path.Combine(tmp, "K4.kit"), ref files);
            Assert.Equal(3, read.pCoType);
            Assert.Equal(4, read.pCoModel);
            // Only the file written after the second parameter write remains.
            Assert.Equal(new[] { "new.bin" }, files.Cast<string>());
        }

        [Fact]
        public void SerialPortDialog_WithNoPortFound_ForceComUncheckedAgain_DisablesOk()
        {
            var dialog = new SerialPortConfig();
            var ok = (Button)dialog.Controls.Find("btnOk", true).Single();
            var force = (CheckBox)dialog.Controls.Find("cbxForceCOM", true).Single();
            var fixedList = (ComboBox)dialog.Controls.Find("cbxCOM", true).Single();
            dialog.Show();
            Assert.False(ok.Enabled); // no virtual COM port in this registry
            // Forcing a port enables OK and shows the fixed port list; clearing it undoes both.
            force.Checked = true;
            Assert.True(ok.Enabled);
            Assert.True(fixedList.Visible);
            force.Checked = false;
            Assert.False(ok.Enabled);
            Assert.False(fixedList.Visible);
            dialog.Close();
        }

        [Fact]
        public void PLanAddresses_ParsedAndListedByTheDialog()
        {
            var dialog = new PLanAddressSelect("1,5,12");
            dialog.Show();
            // Accepting the dialog gives back the same list text it was given.
            dialog.AcceptButton.PerformClick();
            Assert.Equal("1,5,12", dialog.pLanAddressList);
        }

        [Fact]
        public void Password_WrongOneRefusedAndKeyLockedUntilTheRightOne()
        {
            Assert.True(main.SetPassword("1234"));
            // Reinitialising the key makes the password check take effect.
            Assert.Equal(0, main.Result(key.KEYInit()));
            Assert.False(main.CheckPassword("4321"));
            // A longer string that starts with the right digits is refused as well.
            Assert.False(main.CheckPassword("12345"));
            // After the refusals, reading configuration reports the locked code.
            Assert.Equal(ManageSmartKey.CSKDLL_KEY_LOCKED, main.Result(key.GetCfgData()));
            Assert.True(main.CheckPassword("1234"));
            Assert.Equal(0, main.Result(key.GetCfgData()));
            // The key stores the password as the number 1234.
            Assert.Equal(1234, key.SmkeyPassword);
        }

        [Fact]
        public void Firmware_InfoAndUpgrade()
        {
            Assert.Equal(0, main.Result(key.GetComInfo()));
            Assert.Equal(13, key.KeyRelease);
            // The baud rate code is turned into its text through the error file's XML.
            Assert.Equal("115200", ReadXml.readBaudRate(SmartKeyMain.ErrorFile, key.BaudRate.ToString()));
            // Upgrading with the shipped release 14 file raises the key release from 13 to 14.
            Assert.True(main.UpgradeFirmware(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "keyfirmware", "SmartKey_fw_14.hex")));
            Assert.Equal(14, key.KeyRelease);
            string notHex = Files("fw_15.hex")[0];
            // A file that is named .hex but holds plain text fails with code 0x0011, and the
            // release stays 14.
            Assert.Contains("0x0011", ErrorDialogs(() => Assert.False(main.UpgradeFirmware(notHex))));
            Assert.Equal(14, key.KeyRelease);
        }

        [Fact]
        public void Memory_InfoAndErase()
        {
            Assert.True(main.UploadKit(main.SaveKit(tmp, "K3", 1, 0, "", Files("c.bin"))));
            Assert.Equal(0, main.Result(key.GetMemInfo(SmartKeyMain.ErrorFile)));
            Assert.Equal("Samsung", key.NandMaker);
            // With one kit uploaded, 2045 blocks are empty; erasing the memory frees one more.
            Assert.Equal(2045, key.NumEmptyBlocks);
            Assert.True(main.EraseMemory());
            Assert.Equal(0, main.Result(key.GetMemInfo(SmartKeyMain.ErrorFile)));
            Assert.Equal(2046, key.NumEmptyBlocks);
        }

        [Fact]
        public void Settings_OperatingModeSerialPortLanguageAndFoldersSaved()
        {
            Assert.True(main.SetOperatingMode(false));
            // false takes the window offline; true reconnects it.
            Assert.Equal(SmartKeyMain.OFF_LINE, main.State);
            Assert.True(main.SetSerialPort("COM3"));
            Assert.True(main.SetOperatingMode(true));
            Assert.Equal(SmartKeyMain.CONNECTED, main.State);
            main.SetDefaultDir(false, tmp);
            // Applies the language the config dialog reads from the error file.
            main.SetLanguage(new LanguageConfig(SmartKeyMain.ErrorFile).LanguageValue);
            // Return in the language list confirms the choice, as Ok does.
            LanguageConfig dialog = new LanguageConfig(SmartKeyMain.ErrorFile);
            bool cancelled = false;
            dialog.BtnExitSelected += delegate { cancelled = true; };
            // Return is sent to the language box once the dialog is shown, through Control's
            // protected OnKeyDown.
            dialog.Shown += delegate { typeof(Control).GetMethod("OnKeyDown", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(dialog.Controls.Find("cbxLanguage", true)[0], new object[] { new KeyEventArgs(Keys.Return) }); };
            Assert.Equal(DialogResult.OK, dialog.ShowDialog());
            // The exit event must not fire when Return confirms.
            Assert.False(cancelled);
            Assert.Equal("About...", main.T("mnuAbout"));
            // The INI file in the bin folder must hold the mode, port, folder and language, each
            // in quotes.
            string config = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Initialize.INIFileName));
            foreach (string entry in new[] { "\"ONLINE\"", "\"COM3\"", "\"" + tmp + "\"", "\"EN\"" })
                Assert.Contains(entry, config);
        }

        [Fact]
        public void LogAndFile_DownloadedToTheDefaultFoldersAndErased()
        {
            // Files placed straight in the key folder are listed by the key.
            File.WriteAllText(Path.Combine(tmp, "key", "L1.log"), "log of the key");
            File.WriteAllText(Path.Combine(tmp, "key", "data.bin"), "file of the key");
            main.SetDefaultDir(true, Directory.CreateDirectory(Path.Combine(tmp, "logs")).FullName);
            main.SetDefaultDir(false, tmp);
            Assert.Equal(new[] { "L1.log", "data.bin" }, main.RefreshKeyFiles().Cast<string>());
            Assert.True(main.DownloadFile("L1.log"));
            Assert.True(main.DownloadFile("data.bin"));
            // The log goes to the logs folder, and the other file goes to the files folder.
            Assert.Equal("log of the key", File.ReadAllText(Path.Combine(tmp, "logs", "L1.log")));
            Assert.Equal("file of the key", File.ReadAllText(Path.Combine(tmp, "data.bin")));
            Assert.True(main.EraseFile("L1.log"));
            Assert.True(main.EraseFile("data.bin"));
            Assert.Empty(main.RefreshKeyFiles());
        }

        [Fact]
        public void Connect_WithTheFocusOnTheFilesPage_KeepsTheWindow()
        {
            main.Show();
            TabControl tabs = main.Controls.OfType<TabControl>().Single();
            tabs.SelectedIndex = 1;
            // Focus is put on the last button of the files page before connecting.
            tabs.TabPages[1].Controls.OfType<Button>().Last().Select();
            // Showing and closing another form moves activation away from the main window.
            using (Form box = new Form()) { box.Show(); Application.DoEvents(); } // as Erase's confirmation leaves it
            Assert.True(main.Connect());
            // Connect must keep both tab pages.
            Assert.Equal(2, tabs.TabPages.Count);
            main.Close();
        }

        [Fact]
        public void ErrorHandler_ShowsTheCatalogueEntryWithItsConstantsAndArguments()
        {
            var message = new ErrorMessage(SmartKeyMain.ErrorFile, "PcoTypeNotFound", new[] { "pCO9" });
            // The argument fills the catalogue entry's placeholder, and the entry's type is
            // Warning.
            Assert.Equal("pCO type pCO9 not found.", message.SHORTDESCRIPTION);
            Assert.Equal(ErrorType.Warning, message.ErrorType);
            // Raising a DLL code shows the catalogue text for that code in an error window.
            Assert.Equal("Error: Error code: 0x0004\r\nWrong SmartKey password.",
                ErrorDialogs(() => new ErrorHandler(SmartKeyMain.ErrorFile).RaiseError("DLL_ERROR_0004")));
        }
    }
}
