/*
 * Runs the plugin's file commands: each handler shows a Windows Forms file or folder dialog,
 * stores the chosen path in ConfigStore, and leaves the actual reading or writing to varManager,
 * logManager or fileLEFIO. The DEV and CSV handlers act only while a CommissioningDocument is
 * active and call InitVarManager before touching varManager, and the two imports refresh the
 * document view afterwards. The LEF, PVT, LCT and OTP openers return a bool telling whether a file
 * was taken. SaveLEF writes the LEF file and then its LCT companion and reports the result on the
 * status bar. The remaining methods maintain the notification list and the system property grid.
 */
#region             Using directives

using System;
using System.IO;
using System.Configuration;
using System.Runtime.Serialization.Formatters.Soap;

using System.Windows.Forms;
using DialogResult = System.Windows.Forms.DialogResult;
using System.Xml.Serialization;

using CommissioningCommon;
using CommissioningPCO.Commissioning;

using File2CFHelper;
using File2CFHelper.LowLevel.FileLEF;

using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.DocumentContainer;

using LogicPCO;
using static LogicPCO.Config;

using Plugin;
using PluginManager;

#endregion

namespace CommissioningPCO {
    public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, ICommissioningPlugin {

        #region DEV

        // Called when user wants to export File4CF DEV
        private void ExportDEV() {
            // The handler runs only while a CommissioningDocument is the current document; with
            // any other document, or none, it does nothing and shows no dialog.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.Export");

            // Verify that commissioning document is active
            if (GetCurrentDoc() is CommissioningDocument) {
                // Select directory and file name
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                // The dialog offers only .dev files, and the title text comes from the translation
                // table, with the English text as fallback.
                saveFileDialog.DefaultExt = ".dev";
                saveFileDialog.Filter = "File dev (*.dev)|*.dev";
                saveFileDialog.Title = T.Get("%PLUGIN.EXPORTDEV%", "Export to DEV file");

                // Cancelling the dialog skips the export and shows no message.
                DialogResult dialogResult = saveFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    string fileName = saveFileDialog.FileName;

                    // InitVarManager runs before varManager is used; every handler in this file
                    // that touches varManager keeps this order.
                    InitVarManager();

                    // Export file
                    if (!varManager.ExportDEV(fileName, ConfigStore.File2CF))
                        MessageBox.Show(string.Format(T.Get("%COMMON.EXPORTDEV_error%", "Error writing {0}"), saveFileDialog.FileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        // Called when user wants to import File4CF DEV
        private void ImportDEV() {
            // Follows the same flow as ExportDEV, but keeps the document reference so its view can
            // be refreshed after the import.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.Import");

            // Verify that commissioning document is active
            CommissioningDocument document = GetCurrentDoc() as CommissioningDocument;
            if (document != null) {
                // Select directory and file name
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = ".dev";
                openFileDialog.Filter = "File dev (*.dev)|*.dev";
                openFileDialog.Title = T.Get("%PLUGIN.IMPORTDEV%", "Import from DEV file");

                DialogResult dialogResult = openFileDialog.ShowDialog();
                // When the dialog returns OK, the view is refreshed even if ImportDEV reports
                // failure, so it shows whatever the var manager holds afterwards.
                if (dialogResult == DialogResult.OK) {
                    string fileName = openFileDialog.FileName;

                    // The var manager must exist before ImportDEV reads the file with the File2CF
                    // settings from ConfigStore.
                    InitVarManager();

                    // Import file
                    if (!varManager.ImportDEV(fileName, ConfigStore.File2CF))
                        MessageBox.Show(string.Format(T.Get("%COMMON.IMPORTDEV_error%", "Error reading {0}"), openFileDialog.FileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Update model
                    document.UpdateView();
                }
            }
        }
        #endregion

        #region CSV

        // Called when user wants to export to a CSV file
        private void ExportCSV() {
            // Like the DEV export, this passes ConfigStore.File2CF to the var manager with the
            // target path, but the dialog offers .txt files, not .csv.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.ExportCSV");

            // Verify that commissioning document is active
            if (GetCurrentDoc() is CommissioningDocument) {
                // Select directory and file name
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = ".txt";
                saveFileDialog.Filter = "File txt (*.txt)|*.txt";
                saveFileDialog.Title = T.Get("%PLUGIN.EXPORTCSV%", "Export to TXT file");

                // On cancel nothing is written; a false result from ExportCSV shows an error box
                // naming the chosen file.
                DialogResult dialogResult = saveFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    string fileName = saveFileDialog.FileName;

                    InitVarManager();

                    // Export file
                    if (!varManager.ExportCSV(fileName, ConfigStore.File2CF))
                        MessageBox.Show(string.Format(T.Get("%COMMON.EXPORTCSV_error%", "Error writing {0}"), saveFileDialog.FileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        // Called when user wants to import from a CSV file
        private void ImportCSV() {
            // This is the CSV counterpart of ImportDEV: .txt files are chosen, the data goes
            // through varManager.ImportCSV, and the view is refreshed afterwards.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.ImportCSV");

            // Verify that commissioning document is active
            CommissioningDocument document = GetCurrentDoc() as CommissioningDocument;
            if (document != null) {
                // Select directory and file name
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DefaultExt = ".txt";
                openFileDialog.Filter = "File txt (*.txt)|*.txt";
                openFileDialog.Title = T.Get("%PLUGIN.IMPORTCSV%", "Import from TXT file");

                DialogResult dialogResult = openFileDialog.ShowDialog();
                // A failed import shows an error box, and the view is refreshed as well once the
                // dialog returned OK.
                if (dialogResult == DialogResult.OK) {
                    string fileName = openFileDialog.FileName;

                    InitVarManager();

                    // Import file
                    if (!varManager.ImportCSV(fileName, ConfigStore.File2CF))
                        MessageBox.Show(string.Format(T.Get("%COMMON.IMPORTCSV_error%", "Error reading {0}"), openFileDialog.FileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // Update document view
                    document.UpdateView();
                }
            }
        }
        #endregion

        #region LEF
        // Called when user wants to open a LEF file
        private bool OpenLEF() {
            // fileName starts empty, so on cancel the title below is set from
            // Path.GetFileName(""), which gives an empty string.
            string fileName = "";
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.OpenLEF");

            // Any exception from the dialog, the log manager constructor or the title update makes
            // the method return false, and the exception is not passed on.
            try {
                // Select directory and file name
                OpenFileDialog openFileDialog = new OpenFileDialog();
                // CheckFileExists makes the dialog reject names of files that do not exist, and
                // Multiselect is off, so exactly one path comes back on OK.
                openFileDialog.CheckFileExists = true;
                openFileDialog.DefaultExt = ".lef";
                openFileDialog.Filter = T.Get("%PLUGIN.FILELEF%", "File lef") + " (*.lef)|*.lef";
                openFileDialog.Multiselect = false;
                openFileDialog.Title = T.Get("%PLUGIN.OPENLEF%", "Open LEF file (Log Editor File)");

                DialogResult dialogResult = openFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    fileName = openFileDialog.FileName;
                    // The path is stored first because the new log manager is built from
                    // ConfigStore.FileLEF, not from the path variable.
                    ConfigStore.FileLEFPath = fileName;

                    // Init Log manager
                    LogManager = new CommissioningPCO.LogEditor.LogManager(ConfigStore.FileLEF);
                }

                // The result depends on ConfigStore.FileLEF, not on the dialog, so a cancel still
                // returns true when a LEF file was loaded before, and returns false when none was.
                if (ConfigStore.FileLEF != null) {
                    // Set document title
                    IDocumentItem doc = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Search("CommissioningPCO.LogEditor");
                    // The log editor document is found by its name; if it is not open, the title
                    // update is skipped and the method still returns true.
                    if (doc != null)
                        doc.Document.Text = Path.GetFileName(fileName);

                    return true;
                }

                return false;
            }
            catch (Exception) {
                return false;
            }
        }
        #endregion

        #region PVT
        // Called when user wants to open a PVT file
        private bool OpenPVT() {
            // The method only records the chosen path in ConfigStore.FilePVTPath and does not read
            // the file; SaveLEF later passes that path to WriteLCTFile.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.OpenPVT");

            // Select directory and file name
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = ".pvt";
            openFileDialog.Filter = T.Get("%PLUGIN.FILEPVT%", "File pvt") + " (*.pvt)|*.pvt";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = T.Get("%PLUGIN.OPENPVT%", "Open PVT file (Public Variables File)");

            // True means a file was chosen; false means the dialog was cancelled or it threw.
            try {
                DialogResult dialogResult = openFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    string fileName = openFileDialog.FileName;
                    ConfigStore.FilePVTPath = fileName;

                    return true;
                }
                return false;
            }
            catch (Exception) {
                return false;
            }
        }
        #endregion

        #region LCT
        // Called when user wants to open a LCT file
        private bool OpenLCT() {
            // Like OpenPVT, this only stores the path in ConfigStore.FileLCTPath; the file's
            // contents are not read here.
            string fileName = "";
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.OpenLCT");

            try {
                // Select directory and file name
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.CheckFileExists = true;
                openFileDialog.DefaultExt = ".lct";
                openFileDialog.Filter = T.Get("%PLUGIN.FILELCT%", "File lct") + " (*.lct)|*.lct";
                openFileDialog.Multiselect = false;
                openFileDialog.Title = T.Get("%PLUGIN.OPENLCT%", "Open LCT file (Log Configuration Table)");

                DialogResult dialogResult = openFileDialog.ShowDialog();
                if (dialogResult == DialogResult.OK) {
                    fileName = openFileDialog.FileName;
                    ConfigStore.FileLCTPath = fileName;
                    return true;
                }
                return false;
            }
            catch (Exception) {
                return false;
            }
        }
        #endregion

        #region OTP

        // Called when user wants to import a OTP file
        private bool OpenOTP() {
            // Unlike the other openers, this one shows the dialog outside the try block, so only
            // the path derivation and the document update below are guarded.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.OpenOTP");

            // Select directory and file name
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.DefaultExt = ".otp";
            openFileDialog.Filter = T.Get("%PLUGIN.FILEOTP%", "File otp") + " (*.otp)|*.otp";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = T.Get("%PLUGIN.OPENOTP%", "Open OTP file (ObvaZo Package)");

            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK) {
                string filename = openFileDialog.FileName;
                // The OTP path is stored before the derived path is computed, so it stays set even
                // when the steps below fail and the method returns false.
                ConfigStore.FileOTPPath = filename;

                try {
                    string fnameWithoutExt = Path.GetFileNameWithoutExtension(filename);

                    // The code climbs two levels above the file's folder. For
                    // D:\Proj\Out\Pkg\app.otp the folder is D:\Proj\Out\Pkg, its parent is
                    // D:\Proj\Out and that one's parent is D:\Proj. For D:\Pkg\app.otp the parent
                    // is D:\, whose Parent is null, so the access throws and the catch returns
                    // false.
                    String parent_of_parent_of_dir = Directory.GetParent(Path.GetDirectoryName(filename)).Parent.FullName;
                    string tmpFilename = Path.Combine(parent_of_parent_of_dir, "Bin", "Target");
                    // Continuing the example, the result is D:\Proj\Bin\Target\app: the file name
                    // without its extension, under Bin\Target.
                    tmpFilename = Path.Combine(tmpFilename, fnameWithoutExt);

                    ConfigStore.TmpFileOTPPath = tmpFilename;

                    // Only documents implementing IDocCommissioningPCO are told to reload their
                    // files; otherwise the new paths simply stay in ConfigStore.
                    IDocCommissioningPCO doc = GetCurrentDoc() as IDocCommissioningPCO;
                    if (doc != null)
                        doc.UpdateFiles();
                }
                catch (Exception) {
                    return false;
                }

                return true;
            }
            return false;
        }

        #endregion

        #region Save LEF
        // Save LEF
        private void SaveLEF(bool saveAs) {
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.SaveLEF SaveAs:{0}", saveAs);

            string fileName = "";
            string statusMsg = "";
            // Both bounds are fixed at 1 and passed unchanged to WriteLCTFile, and itemCount
            // receives its return value.
            ushort fromLV = 1;
            ushort toLV = 1;
            ushort itemCount = 0;

            // Select directory and file name
            if (saveAs || ConfigStore.FileLEFPath == null) {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.DefaultExt = ".lef";
                saveFileDialog.Filter = T.Get("%PLUGIN.FILELEF%", "File LEF") + " (*.lef)|*.lef";
                saveFileDialog.Title = T.Get("%PLUGIN.SAVELEF%", "Save LEF (Log Editor File) file");

                DialogResult dialogResult = saveFileDialog.ShowDialog();
                // On cancel, fileName stays empty and the check below skips the whole save,
                // including the title update.
                if (dialogResult == DialogResult.OK) {
                    fileName = saveFileDialog.FileName;
                    ConfigStore.FileLEFPath = fileName;
                }
            } else {
                fileName = ConfigStore.FileLEFPath;
            }

            if (fileName != "") {
                // Set document title
                IDocumentItem doc = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Search("CommissioningPCO.LogEditor");
                if (doc != null)
                    doc.Document.Text = Path.GetFileName(fileName);

                // The LEF content is built from the log manager's current state. A write exception
                // shows an error box and returns before the LCT step, so no LCT file is written.
                FileLEF fileLEF = logManager.FillFileLEF();
                try {
                    fileLEFIO.WriteFile(fileName, fileLEF);
                } catch (Exception) {
                    MessageBox.Show(string.Format(T.Get("%COMMON.EXPORTCSV_error%", "Error writing {0}"), fileName), "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }

                // The LCT file goes next to the LEF file: ".lef" in the path is replaced by
                // ".lct", so D:\plant\log.lef becomes D:\plant\log.lct. The PVT path chosen in
                // OpenPVT is passed along.
                itemCount = logManager.WriteLCTFile(ConfigStore.FileLEFPath.Replace(".lef", ".lct"), fromLV, toLV, ConfigStore.FilePVTPath);

                // A return of zero from WriteLCTFile counts as success and any other value as
                // failure. The message is then posted through Control.Invoke on the status strip,
                // so Notification runs on that control's thread, with the id "Connection".
                if (itemCount == 0) {
                    statusMsg = T.Get("%PLUGIN.FILESAVED%", "LCT File saved successfully");
                } else {
                    statusMsg = T.Get("%PLUGIN.FILENOTSAVED%", "An error occured. Impossible to save LCT file");
                }

                // Show notify status bar
                if (statusbar != null)
                    ((Control)statusbar.StatusStripControl).Invoke(new OnNotificationDelegate(Notification), new object[] { statusMsg, "Connection" });
            }
        }
        #endregion

        #region CSV Export
        private void SaveEventList2CSV(EventWatch.EventWatchStore eventWatchStore) {

            // A null store or an empty one only shows an information box; no file dialog appears.
            if (eventWatchStore == null || eventWatchStore.GetStorage().Count == 0) {
                MessageBox.Show(T.Get("%PLUGIN.MSGNOEVENTINLIST%", "No event in list"), T.Get("%PLUGIN.NOEVENTINLIST%", "No event in list"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            // file selection
            string file = CommissioningCommon.Util.ChooseFile(false, T.Get("%PLUGIN.MSGSELECTCSVFILE%", "Select destination file"), "csv", false);

            // Open the file to write to
            // Expected format:Time;VarName;Value
            using (StreamWriter sw = File.CreateText(file)) {
                // The header row names the three columns, and every following row joins the
                // ToString() text of Time, Name and Val with semicolons.
                sw.WriteLine("Time;VarName;Value");
                // The loop runs over the array from ToArray; null entries are skipped and write no
                // line.
                EventWatch.EventVar[] list = eventWatchStore.GetStorage().ToArray();
                foreach (EventWatch.EventVar item in list) {
                    if (item != null)
                        sw.WriteLine(string.Join(";", new string[] { item.Time.ToString(), item.Name, item.Val.ToString() }));
                }
            }

            // The confirmation is shown after the using block has closed the writer.
            MessageBox.Show(T.Get("%PLUGIN.MSGFILESAVED%", "file saved"), T.Get("%PLUGIN.FILESAVED%", "file saved"), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
        }
        #endregion

        #region Set 2CF directory
        // Called when user wants to set the default 2CF directory
        private void Set2CFDir() {
            // Only the setting is changed here; files already chosen elsewhere are not affected.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.Set2CFDir");

            // Select directory
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.Description = T.Get("%PLUGIN.SELECTDEFAULT2CFDIR%", "Select default 2CF file directory");
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

            // The dialog starts at the current default directory only if that directory still
            // exists on disk.
            if (Directory.Exists(ConfigStore.File2CFDefaultDir)) {
                folderBrowserDialog.SelectedPath = ConfigStore.File2CFDefaultDir;
            }

            folderBrowserDialog.ShowNewFolderButton = true;

            // The dialog result is ignored. On cancel, SelectedPath keeps its preset value, so the
            // setting stays as it was, and an empty path never overwrites it.
            folderBrowserDialog.ShowDialog();

            string directory = folderBrowserDialog.SelectedPath;
            if (directory != "") {
                ConfigStore.File2CFDefaultDir = directory;
            }
        }
        #endregion

        #region Set Upload & Download Directory
        // Set the upload default directory
        private void SetUploadDir() {
            // This works like Set2CFDir, but for ConfigStore.UploadDefaultDir.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.SetUploadDir");

            // Select directory
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.Description = T.Get("%PLUGIN.SELECTDEFAULTUPLOADDIR%", "Select default upload directory");
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

            if (Directory.Exists(ConfigStore.UploadDefaultDir)) {
                folderBrowserDialog.SelectedPath = ConfigStore.UploadDefaultDir;
            }

            folderBrowserDialog.ShowNewFolderButton = true;

            folderBrowserDialog.ShowDialog();

            // An empty selection, possible when the stored directory no longer exists and the
            // dialog is cancelled, leaves the setting unchanged.
            string directory = folderBrowserDialog.SelectedPath;
            if (directory != "") {
                ConfigStore.UploadDefaultDir = directory;
            }

            // Reset returns the local dialog's properties to their defaults; the chosen path has
            // already been saved by then.
            folderBrowserDialog.Reset();
        }

        // Set the download default directory
        private void SetDownloadDir() {
            // The same flow as SetUploadDir, applied to ConfigStore.DownloadDefaultDir.
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.SetDownloadDir");

            // Select directory
            FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();

            folderBrowserDialog.Description = T.Get("%PLUGIN.SELECTDEFAULTDOWNLOADDIR%", "Select default download directory");
            folderBrowserDialog.RootFolder = Environment.SpecialFolder.MyComputer;

            if (Directory.Exists(ConfigStore.DownloadDefaultDir)) {
                folderBrowserDialog.SelectedPath = ConfigStore.DownloadDefaultDir;
            }

            folderBrowserDialog.ShowNewFolderButton = true;

            folderBrowserDialog.ShowDialog();

            // As in the other directory setters, the selection is saved only when it is not empty,
            // whatever button closed the dialog.
            string directory = folderBrowserDialog.SelectedPath;
            if (directory != "") {
                ConfigStore.DownloadDefaultDir = directory;
            }
        }
        #endregion

        #region Internal Functions
        /// <summary>
        /// The log file name is changed and the logger is restarted on it.
        /// </summary>
        private void ChangeLogFilename() {
            Util.LogIt(Util.LogLevel.TRACE, "OLPlugin.ChangeLogFilename");

            // Select directory and file name
            OpenFileDialog openFileDialog = new OpenFileDialog();
            // CheckFileExists is off, so the user can type the name of a new log file; the dialog
            // opens on the current log file name.
            openFileDialog.CheckFileExists = false;
            openFileDialog.DefaultExt = ".csv";
            openFileDialog.Filter = T.Get("%PLUGIN.LOGFILE%", "Log File") + " (*.csv)|*.csv";
            openFileDialog.Multiselect = false;
            openFileDialog.Title = T.Get("%PLUGIN.LOGFILENAME%", "Log filename");
            openFileDialog.FileName = ConfigStore.LogFilename;

            DialogResult dialogResult = openFileDialog.ShowDialog();
            if (dialogResult == DialogResult.OK) {
                string fileName = openFileDialog.FileName;

                ConfigStore.LogFilename = fileName;

                // The var manager is initialized first, and then its logger is pointed at the new
                // file.
                InitVarManager();
                varManager.InitLogger(ConfigStore.LogFilename);
            }
        }

        /// <summary>
        /// The event handler to process all notifications.
        /// </summary>
        /// <param name="text">Message to display</param>
        /// <param name="id">Id. Used to know where the message should appear</param>
        public void Notification(string text, string id) {
            // Each call is logged at INFO level with its text and id before the list is changed.
            Util.LogIt(Util.LogLevel.INFO, "OLPlugin.Notification text:{0} id:{1}", text, id);

            // Remove all item of this type
            foreach (IControlItem_ListViewItem item in listNotify.Items) {
                // Items with the same id in their Tag, and items with empty text, are removed
                // first, so repeated calls with one id replace the earlier message instead of
                // stacking.
                if (item.Tag.ToString() == id || item.Text == "")
                    listNotify.Items.Remove(item);
            }

            // Each message becomes a new list item from the workbench factory; the text is
            // displayed, and the id goes into Tag for the removal check above.
            IControlItem_ListViewItem ifilelist = PluginManager.GUIEngine.WorkBench.ControlContainer.GetListViewItemFactory().NewItem();
            ifilelist.Text = text;
            ifilelist.Tag = id;

            // Add to control
            listNotify.Items.Add(ifilelist);

            // The notification panel is brought forward only when the CommissioningPCO context is
            // in the foreground; otherwise the item is added without being shown.
            if (listNotify != null && myPluginManager.GUIEngine.WorkBench.ForegroundContext == "CommissioningPCO")
                myPluginManager.GUIEngine.WorkBench.ControlContainer.ShowControlWithoutRefresh(((IControlItem)listNotify).Name, true);
        }

        /// <summary>
        /// Every item is removed, whatever its id.
        /// </summary>
        public void NotificationClear() {
            Util.LogIt(Util.LogLevel.INFO, "OLPlugin.NotificationClear");

            // Remove all item 
            listNotify.Items.Clear();
        }

        /// <summary>
        /// Unlike Notification, nothing is removed first, so several items with the same id can
        /// build up in the list.
        /// </summary>
        public void NotificationAdd(string text, string id) {
            Util.LogIt(Util.LogLevel.INFO, "OLPlugin.Notification text:{0} id:{1}", text, id);

            IControlItem_ListViewItem ifilelist = PluginManager.GUIEngine.WorkBench.ControlContainer.GetListViewItemFactory().NewItem();
            ifilelist.Text = text;
            ifilelist.Tag = id;

            listNotify.Items.Add(ifilelist);

            if (listNotify != null && myPluginManager.GUIEngine.WorkBench.ForegroundContext == "CommissioningPCO")
                myPluginManager.GUIEngine.WorkBench.ControlContainer.ShowControlWithoutRefresh(((IControlItem)listNotify).Name, true);
        }
        #endregion

        /// <summary>
        /// SystemInfo fields are copied into the system property grid, and byte counts are
        /// converted to KB by integer division.
        /// </summary>
        public void FillSystemInfo(SystemInfo info) {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.FillSystemInfo PcoType:{0} BiosVer:{1} BioDate:{2} BootVer:{3} BootDate:{4}",
                info.pcoType, info.biosVer, info.biosDate, info.bootVer, info.bootDate);

            propertySystem.SetPropertyValue("PCOTYPE", info.pcoType);
            propertySystem.SetPropertyValue("BIOSVERS", info.biosVer);
            propertySystem.SetPropertyValue("BIOSDATE", info.biosDate);
            propertySystem.SetPropertyValue("BOOTVERS", info.bootVer);
            propertySystem.SetPropertyValue("BOOTDATE", info.bootDate);
            propertySystem.SetPropertyValue("BOOTDEV", info.hwPicoBootFrom);
            propertySystem.SetPropertyValue("PCOMODEL", info.hwPicoModel);

            // The internal flash is shown either as one figure or as two equal halves, depending
            // on pcoType. Types not listed fall into default and get the single figure, the same
            // as pCO1, pCOC and uPC/CPP.
            switch (info.pcoType) {
                case "pCO1":
                case "pCOC":
                case "uPC/CPP":
                default:
                    // For example, 524288 bytes gives 524288 / 1024 = "512 KB".
                    propertySystem.SetPropertyValue("FLASHINTERNAL", (info.hwPicoFlashOnBoard / 1024u) + " KB");
                    break;

                case "pCO1_OEM":
                case "pCO1_XS":
                    // These two types are split into halves only when RAM is exactly 512 * 1024 =
                    // 524288 bytes; any other RAM size gives the single figure.
                    if (info.hwPicoRAM == 512u * 1024u)
                        propertySystem.SetPropertyValue("FLASHINTERNAL", (info.hwPicoFlashOnBoard / 2048u) + " + " + (info.hwPicoFlashOnBoard / 2048u) + " KB");
                    else
                        propertySystem.SetPropertyValue("FLASHINTERNAL", (info.hwPicoFlashOnBoard / 1024u) + " KB");
                    break;

                // 512k + 512k
                case "pCO2":
                case "pCO1_mchiller3":
                case "pCO3":
                case "SuperNode":
                case "pCO_Compact":
                case "pCO5":
                    // Each half is flash / 2048 KB: 1048576 bytes gives "512 + 512 KB". The
                    // integer division drops remainders, so 1000000 bytes gives "488 + 488 KB".
                    propertySystem.SetPropertyValue("FLASHINTERNAL", (info.hwPicoFlashOnBoard / 2048u) + " + " + (info.hwPicoFlashOnBoard / 2048u) + " KB");
                    break;
            }

            // External flash and RAM are always shown as single KB figures, and a zero field gives
            // "0 KB".
            propertySystem.SetPropertyValue("FLASHEXTERNAL", (info.hwPicoFlashExternal / 1024u) + " KB");
            propertySystem.SetPropertyValue("RAM", (info.hwPicoRAM / 1024u) + " KB");
        }

        public void AddPropertySystemItem(string value) {
            // KeyData is added only once; later calls with another value leave the first value in
            // place.
            if (!propertySystem.IsCustomPropertyExist("KeyData")) {
                propertySystem.AddCustomProperty(T.Get("%PROPERTYSYSTEM.SIGNATUREKEY%"), "KeyData", T.Get("%PROPERTYSYSTEM.SGNKEYDATA%"), value, "", true, true);
            }
        }

        public void AddPropertySystemProgKeyItem(string keyMemorySize, string bootDevice) {
            // The same guard applies to KeyMemorySize: the first keyMemorySize added stays, and
            // later calls change nothing.
            if (!propertySystem.IsCustomPropertyExist("KeyMemorySize")) {
                propertySystem.AddCustomProperty(T.Get("%PROPERTYSYSTEM.PROGKEY%"), "KeyMemorySize", T.Get("%PROPERTYSYSTEM.PROGKEYSIZE%"), keyMemorySize, "", true, true);
            }
        }

    }
}
