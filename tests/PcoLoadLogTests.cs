/*
 * Tests of the commissioning plug-in's WinLoad page, driven from its commands. Each check connects
 * on COM1, opens WinLoad and presses private buttons read by reflection. It asserts on files that
 * appear under the pcosim folder beside the application and on the texts of the message boxes
 * shown. The local Answer timer handles file dialogs, message boxes and folder dialogs while the
 * check runs, and it collects each message box's text so that waits and asserts can read it in
 * order. The log-erase check uses its own timer, which records only result boxes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommissioningPCO;
using Xunit;
using static LogicPCO.Config;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>WinLoad of the commissioning plug-in, run from its commands.</summary>
    public class PcoLoadLogTests
    {

        /// <summary>
        /// Reads a private instance field by name. A wrong name makes GetField return null, and the
        /// call then fails.
        /// </summary>
        static T Field<T>(object o, string name) { return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(o); }
        /// <summary>
        /// Presses a private button of a control as if the user had clicked it.
        /// </summary>
        static void Press(object o, string button) { Field<Button>(o, button).PerformClick(); }
        /// <summary>Answers modal dialogs: file dialogs get <paramref name="file"/>, folder dialogs are cancelled, message boxes are noted and answered Yes or OK.</summary>
        static Timer Answer(Func<string> file, System.Collections.Generic.List<string> boxes)
        {
            // A Windows Forms timer ticks on the UI thread, also while a modal dialog runs its own
            // message loop, so it can answer that dialog.
            Timer t = new Timer { Interval = 300 };
            t.Tick += delegate {
                // Message boxes are recognised by their type name, and their text is read from the
                // private msgbox_text field.
                Func<Form, bool> isBox = f => f.GetType().Name.Contains("MessageBox");
                // The modal forms are copied to a list because answering them closes forms during
                // the loop.
                var open = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
                // A message box over a file dialog, such as its replace prompt, is answered first.
                if (open.Any(isBox)) open = open.Where(isBox).ToList();
                foreach (Form f in open) {
                    // The file dialog's name box is its drop-down-style combo box.
                    ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
                    Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text == "Save" || b.Text == "Open");
                    // Save is pressed after the tick, so that a replace prompt it opens is answered by the next one.
                    if (name != null && ok != null) { name.Text = file(); f.BeginInvoke((Action)ok.PerformClick); }
                    else if (isBox(f)) {
                        boxes.Add(Field<string>(f, "msgbox_text"));
                        // Mnemonic ampersands are stripped before the button text is compared with
                        // Yes.
                        Button yes = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                        if (yes != null) yes.PerformClick(); else { f.DialogResult = DialogResult.OK; f.Close(); }
                    }
                    else f.DialogResult = DialogResult.Cancel;
                }
            };
            t.Start();
            // Returned so the caller can stop the timer before closing the plug-in.
            return t;
        }


        [Fact] public void WinLoadUploadsDownloadsAndWorksTheNandWithoutTheSignatureKey() { RunInCopyOfBin(nameof(WinLoadCheck), typeof(PcoLoadLogTests)); }

        public static void WinLoadCheck()
        {
            OLPlugin plugin = Start();
            // work holds the package and the downloads; sim is the folder where the controller's
            // files are expected to appear.
            string work = Path.Combine(Application.StartupPath, "winload"), package = Path.Combine(work, "package"), sim = Path.Combine(Application.StartupPath, "pcosim");
            Directory.CreateDirectory(package);
            File.WriteAllText(Path.Combine(package, "plant.iup"), "iup");
            ConfigStore.CommunicationPort = "COM1";
            Click(plugin, "CommissioningPCO.ID_CON_CONNECT");
            // Waits up to 10000 for the connection before opening WinLoad.
            Pump(() => plugin.ConnectionIsEstablished(), 10000);
            Click(plugin, "CommissioningPCO.ID_MOD_OTLOAD");
            Pump(() => false, 1000);
            CommissioningPCODocument doc = (CommissioningPCODocument)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.WinLoad").Document;
            // The signature key is not shown in this setup.
            Assert.False(doc.SignatureVisible);
            var boxes = new System.Collections.Generic.List<string>();
            string file = null;
            // file is null until the download step sets it, and the upload never asks for a file.
            Timer answer = Answer(() => file, boxes);

            // Upload: the package's file goes to the controller's app folder.
            var upload = Field<CommissioningPCO.UserControls.UploadControl>(doc, "uploadControl");
            upload.loadPackageFiles(package);
            Pump(() => false, 500);
            Shot("upload");
            Press(upload, "btnUpload");
            // Waits for the upload's result box, which is the first box collected.
            Pump(() => boxes.Count > 0, 5000);
            Assert.Contains("Executed successfully", boxes.Last());
            Assert.True(File.Exists(Path.Combine(sim, "app", "plant.iup")));
            // A signed package is refused without the key.
            File.WriteAllText(Path.Combine(package, "plant.sgn"), "sgn");
            Press(upload, "btnUpload");
            Pump(() => boxes.Count > 1, 3000);
            Assert.Contains("signature key", boxes.Last());

            // Download of the default parameters into a .dev file.
            Item(plugin, 12);
            Pump(() => false, 500);
            var download = Field<CommissioningPCO.UserControls.DownloadControl>(doc, "downloadControl");
            // Set before the press so the answering timer types this path into the save dialog.
            file = Path.Combine(work, "plant.dev");
            Field<RadioButton>(download, "rbnDefault").Checked = true;
            Press(download, "btnDownload");
            Pump(() => File.Exists(file), 5000);
            Shot("download");
            Assert.True(File.Exists(file));
            // A second download over the same file replaces it and leaves no driver-named file behind.
            Pump(() => boxes.Count > 2, 5000);
            int shown = boxes.Count;
            Press(download, "btnDownload");
            // Only a newer box that mentions Download counts as the second run's result.
            Pump(() => boxes.Count > shown && boxes.Last().Contains("Download"), 5000);
            Assert.Contains("success", boxes.Last());
            // The replaced file must keep the chosen name, with no FILE_DEV.dev left in the
            // folder.
            Assert.False(File.Exists(Path.Combine(work, "FILE_DEV.dev")));

            // NAND: upload a file, list it, download it into a dated folder, erase the NAND.
            Item(plugin, 13);
            Pump(() => false, 500);
            var nand = Field<CommissioningPCO.UserControls.NANDControl>(doc, "nandControl");
            // The saved folders make the two search buttons list package on the PC side and work
            // as the download target.
            ConfigStore.LastSavedUploadNandDir = package;
            ConfigStore.LastSavedDownloadNandDir = work;
            Press(nand, "btnSearchUpload");
            Press(nand, "btnSearchDownload");
            CheckedListBox pc = Field<CheckedListBox>(nand, "clbPCFiles"), pco = Field<CheckedListBox>(nand, "clbPCOFiles");
            // A name that the device's ASCII names cannot hold asks for a new one.
            Assert.False(nand.isAscii("caffè.iup".ToCharArray()));
            pc.SelectedIndex = pc.Items.IndexOf("plant.iup");
            pc.SetItemChecked(pc.SelectedIndex, true);
            Press(nand, "btnUploadNAND");
            Pump(() => File.Exists(Path.Combine(sim, "nand", "plant.iup")) && pco.Items.Count > 0, 5000);
            // Names read from the device are padded with NUL characters, which are trimmed before
            // comparing.
            Assert.Equal("plant.iup", pco.Items[0].ToString().TrimEnd('\0'));
            pco.SetItemChecked(0, true);
            // A download folder typed by hand that cannot be made is reported, and the program goes on.
            TextBox folder = Field<TextBox>(nand, "tbxDownloadDir");
            string chosen = folder.Text;
            // The path of an existing file is used as the folder, so the folder cannot be created.
            folder.Text = Path.Combine(package, "plant.iup");
            Press(nand, "btnDownloadNAND");
            ListView notify = (ListView)((GUIEngine.WorkBench.ControlContainer.ClControlItem)PcoWatchTests.Get(plugin, "listNotify")).Control;
            // Also waits for the button to be enabled again, so the next press is not lost.
            Pump(() => notify.Items.Cast<ListViewItem>().Any(i => i.Text == "Invalid directory") && Field<Button>(nand, "btnDownloadNAND").Enabled, 5000);
            Assert.Contains(notify.Items.Cast<ListViewItem>(), i => i.Text == "Invalid directory");
            folder.Text = chosen;
            Press(nand, "btnDownloadNAND");
            // The dated folder's name is not known here, so all subfolders of work are searched.
            Pump(() => Directory.GetFiles(work, "plant.iup", SearchOption.AllDirectories).Length > 0, 5000);
            Shot("nand");
            Assert.NotEmpty(Directory.GetFiles(work, "plant.iup", SearchOption.AllDirectories));
            // Erase is pressed only once the button is enabled after the download.
            Pump(() => Field<Button>(nand, "btnEraseFlash").Enabled, 5000);
            Press(nand, "btnEraseFlash");
            Pump(() => Directory.GetFiles(Path.Combine(sim, "nand")).Length == 0, 5000);
            Assert.Empty(Directory.GetFiles(Path.Combine(sim, "nand")));
            // Stops answering dialogs before the plug-in is closed.
            answer.Stop();
            Close(plugin);
        }

        [Fact] public void LogEraseTheControllerDoesAtOnceIsReportedAsSuccess() { RunInCopyOfBin(nameof(EraseLogsCheck), typeof(PcoLoadLogTests)); }

        public static void EraseLogsCheck()
        {
            OLPlugin plugin = Start();
            ConfigStore.CommunicationPort = "COM1";
            Click(plugin, "CommissioningPCO.ID_CON_CONNECT");
            Pump(() => plugin.ConnectionIsEstablished(), 10000);
            Click(plugin, "CommissioningPCO.ID_MOD_OTLOAD");
            Pump(() => false, 1000);
            CommissioningPCODocument doc = (CommissioningPCODocument)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO.WinLoad").Document;
            Item(plugin, 12);
            Pump(() => false, 500);
            var download = Field<CommissioningPCO.UserControls.DownloadControl>(doc, "downloadControl");
            // Selecting the logs option is what enables the erase button, which is waited for
            // below.
            Field<RadioButton>(download, "rbnLogs").Checked = true;
            Pump(() => Field<Button>(download, "btnEraseLogs").Enabled, 3000);
            // The stand-in erases at once: the confirmation is answered Yes, the result box is noted.
            var boxes = new System.Collections.Generic.List<string>();
            // The confirmation box has a Yes button and is pressed; any box without one is the
            // result, which is recorded and closed.
            Timer yes = new Timer { Interval = 300 };
            yes.Tick += delegate {
                foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.GetType().Name.Contains("MessageBox")).ToList()) {
                    Button ok = f.Controls.OfType<Button>().FirstOrDefault(b => b.Text.Replace("&", "") == "Yes");
                    if (ok != null) ok.PerformClick();
                    else { boxes.Add(Field<string>(f, "msgbox_text")); f.DialogResult = DialogResult.OK; f.Close(); }
                }
            };
            yes.Start();
            Press(download, "btnEraseLogs");
            Pump(() => boxes.Count > 0, 5000);
            yes.Stop();
            // Exactly one result box is recorded, since the confirmation is answered and never
            // added to the list.
            Assert.Equal("Download completed with success", Assert.Single(boxes));
            Close(plugin);
        }
    }
}
