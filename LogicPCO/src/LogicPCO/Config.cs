/*
 * Keeps one shared, serializable Store of the commissioning tool's settings and loaded project
 * files. Setting a project path property (File2CFPath, File2CDPath, File2CWPath) runs the matching
 * Load method. That method checks the file and parses it, then sets the file's status and, on
 * success, adds the path to its RecentFiles list. IsNewFile tracks write times so that setting the
 * same 2CF or 2CD path again skips the reload unless the file changed on disk. Fields marked
 * [NonSerialized] are not written out with the Store, which also leaves the parsed file objects
 * unsaved.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;
using System.IO;
using System.Text;
using CommissioningCommon;
using IDriver;
using ComPortUtility;
using File2CFHelper;
using File2CFHelper.LowLevel;
using File2CFHelper.LowLevel.FileLEF;
using File2CFHelper.HighLevel;

namespace LogicPCO
{
    /// <summary>
    /// Static holder, so every caller shares the one Store in ConfigStore rather than creating its
    /// own.
    /// </summary>
    public static class Config
    {
        /// <summary>
        /// Replacing this reference, for example with a deserialized Store, swaps the settings for
        /// every reader at once.
        /// </summary>
        public static Store ConfigStore = new Store();

        /// <summary>
        /// Marked [Serializable] so a formatter can save and restore it. Under formatter
        /// deserialization, field initializers do not run, so [NonSerialized] fields come back as
        /// null, false or 0 instead of the values written here.
        /// </summary>
        [Serializable]
        public class Store
        {
            /// <summary>
            /// The aliases share values with the first four names, so MANUAL is 0, PLAN and
            /// AUTO_PLAN are 1, SV is 2 and COMM_USB is 3. Code comparing or casting these sees the
            /// aliases as identical.
            /// </summary>
            public enum ConnectionMode
            {
                MANUAL,
                PLAN,
                SV,
                COMM_USB,
                AUTO_PLAN = PLAN, AUTO_SILENTVALIDATION = SV, USB = COMM_USB, DIRECT_CON_PLAN = PLAN, DIRECT_CON_SUPERVISORY = SV, DIRECT_CON_USB_COMM = COMM_USB
            }

            /// <summary>
            /// pCO and PCO are 0, pRack and PRACK are 1. None follows PRACK and so is 2, then
            /// Chiller 3, Lifel 4 and LocalHome 5.
            /// </summary>
            public enum CustomApps
            {
                pCO = 0,
                pRack = 1,
                PCO = pCO, PRACK = pRack, None, Chiller, Lifel, LocalHome
            }

            /// <summary>
            /// Explicit values fix the numbers, so a stored number maps back to the same option
            /// even if the names are reordered.
            /// </summary>
            public enum DialogOption
            {
                Shown   = 0,
                NotShown   = 1,
                NeverShown = 2,
            }

            /// <summary>
            /// The upper-case names and OK, OK_2CW and Error are aliases. OK_2CW equals Valid and
            /// Error equals Invalid, so a switch cannot tell them apart.
            /// </summary>
            public enum file2xxStatus
            {
                Valid,
                Invalid,
                NotFound,
                AlreadyLoaded,
                VALIDATED = Valid, OK = Valid, OK_2CW = Valid, INVALID = Invalid, Error = Invalid, NOTFOUND = NotFound, LOADED = AlreadyLoaded
            }

            /// <summary>
            /// The statuses are saved with the Store while the parsed objects below are not. After
            /// a restore a status can read Valid while its object is null.
            /// </summary>
            file2xxStatus file2CFStatus = file2xxStatus.NotFound;
            file2xxStatus file2CDStatus = file2xxStatus.NotFound;
            file2xxStatus file2CWStatus = file2xxStatus.NotFound;

            /// <summary>
            /// The parsed file objects are rebuilt from their paths and never saved.
            /// </summary>
            [NonSerialized]
            File2CFHelper.HighLevel.File2CF file2CF = null;

            [NonSerialized]
            File2CFHelper.HighLevel.File2CD file2CD = null;

            /// <summary>
            /// The workspace (2CW) is parsed with the same File2CD type used for the 2CD file.
            /// </summary>
            [NonSerialized]
            File2CFHelper.HighLevel.File2CD file2CW = null;

            [NonSerialized]
            File2CFHelper.LowLevel.FileLEF.FileLEF fileLEF = null;

            [NonSerialized]
            File2CFHelper.HighLevel.File2CT file2CT = null;


            /// <summary>
            /// -1 with the flag false means no level has been set. The UserAccessLevel getter
            /// returns -1 until the setter runs.
            /// </summary>
            [NonSerialized]
            int userAccessLevel = -1;
            [NonSerialized]
            bool userAccessLevelInitialized = false;

            bool valid = false;

            /// <summary>
            /// Sets File2CFStatus from the outcome: NotFound if the file is absent or lacks a .2cf
            /// extension (any case), Invalid if parsing fails, Valid otherwise. A new File2CF
            /// object replaces the old one before parsing, even when parsing then fails.
            /// </summary>
            private void LoadFile2CF(string filename)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "Store.LoadFile2CF Filename:{0}", filename);

                if (File.Exists(filename) && filename.ToLowerInvariant().EndsWith(".2cf"))
                {
                    DateTime start = DateTime.Now;
                    // The current cursor is saved to be restored after parsing. DoEvents lets the
                    // wait cursor show before the UI thread blocks in Load.
                    Cursor CursorSaved = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();

                    file2CF = new File2CF();

                    bool ok = file2CF.Load(filename);

                    Cursor.Current = CursorSaved;

                    if (ok)
                    {
                        File2CFStatus = file2xxStatus.Valid;

                        // The companion 2CT file is looked for beside the 2CF under the
                        // lower-cased name. For example, "C:\P\App.2CF" becomes "c:\p\app.2ct". It
                        // is loaded only after a valid 2CF.
                        this.LoadFile2CT(filename.ToLowerInvariant().Replace(".2cf", ".2ct"));

                        // Only successfully parsed files enter the recent list, which moves a
                        // repeated name to the front.
                        Recent2CF.Add(filename);
                    }
                    else
                    {
                        File2CFStatus = file2xxStatus.Invalid;
                    }

                }
                else
                {
                    File2CFStatus = file2xxStatus.NotFound;
                }
            }
         
            /// <summary>
            /// Same steps as LoadFile2CF for .2cd files, setting File2CDStatus and Recent2CD. No
            /// companion file is loaded.
            /// </summary>
            private void LoadFile2CD(string filename)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "Store.LoadFile2CD Filename:{0}", filename);

                if (File.Exists(filename) && filename.ToLowerInvariant().EndsWith(".2cd"))
               {
                   DateTime start = DateTime.Now;
                   Cursor CursorSaved = Cursor.Current;
                   Cursor.Current = Cursors.WaitCursor;
                   Application.DoEvents();

                   file2CD = new File2CD();

                   bool ok = file2CD.Load(filename);

                   Cursor.Current = CursorSaved;

                   if (ok)
                   {
                       File2CDStatus = file2xxStatus.Valid;

                       Recent2CD.Add(filename);
                   }
                   else
                   {
                       File2CDStatus = file2xxStatus.Invalid;
                   }
               }
               else
               {
                   File2CDStatus = file2xxStatus.NotFound;
               }
            }

            /// <summary>
            /// Same steps for .2cw workspace files, setting File2CWStatus and Recent2CW.
            /// </summary>
            private void LoadFile2CW(string filename)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "Store.LoadFile2CW Filename:{0}", filename);

                if (File.Exists(filename) && filename.ToLowerInvariant().EndsWith(".2cw"))
                {
                    DateTime start = DateTime.Now;
                    Cursor CursorSaved = Cursor.Current;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();

                    file2CW = new File2CD();

                    bool ok = file2CW.Load(filename);

                    Cursor.Current = CursorSaved;

                    if (ok)
                    {
                        File2CWStatus = file2xxStatus.Valid;

                        Recent2CW.Add(filename);
                    }
                    else
                    {
                        File2CWStatus = file2xxStatus.Invalid;
                    }
                }
                else
                {
                    File2CWStatus = file2xxStatus.NotFound;
                }
            }

            /// <summary>
            /// Clears file2CT first, so a missing or misnamed 2CT leaves no companion from an
            /// earlier project. The result of Load is not checked, and the cursor is set to Default
            /// instead of a saved one.
            /// </summary>
            private void LoadFile2CT(string filename)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "Store.LoadFile2CT Filename:{0}", filename);

                file2CT = null;

                if (File.Exists(filename) && filename.ToLowerInvariant().EndsWith(".2ct"))
                {
                    DateTime start = DateTime.Now;
                    Cursor.Current = Cursors.WaitCursor;
                    Application.DoEvents();

                    file2CT = new File2CT();

                    file2CT.Load(filename);

                    Cursor.Current = Cursors.Default;
                }
            }

            /// <summary>
            /// Leaves fileLEF as it was when the path is missing or lacks a .lef extension, so the
            /// previous LEF stays available.
            /// </summary>
            private void LoadFileLEF(string filename)
            {
                Util.LogIt(Util.LogLevel.DEBUG, "Store.LoadFileLEF Filename:{0}", filename);

                if (File.Exists(filename) && filename.ToLowerInvariant().EndsWith(".lef"))
                {
                    Cursor.Current = Cursors.WaitCursor;

                    fileLEF = new FileLEF();

                    fileLEFIO.ReadFile(filename, ref fileLEF);

                    Cursor.Current = Cursors.Default;
                }
            }
            /// <summary>
            /// The two flags are kept opposite by the ConnectionDirect and ConnectionRemote
            /// setters. Both are [NonSerialized], so under formatter deserialization both come back
            /// false.
            /// </summary>
            [NonSerialized]
            bool connectionRemote = false;
            [NonSerialized]
            bool connectionDirect = true;

            /// <summary>
            /// Setting either property writes both flags; for example, ConnectionDirect = false
            /// makes ConnectionRemote true.
            /// </summary>
            public bool ConnectionDirect
            {
                get
                {
                    return connectionDirect;
                }
                set
                {
                    connectionDirect = value;
                    connectionRemote = !value;
                }
            }

            public bool ConnectionRemote
            {
                get
                {
                    return connectionRemote;
                }
                set
                {
                    connectionRemote = value;
                    connectionDirect = !value;
                }
            }


            /// <summary>
            /// Passwords, addresses and port names are saved with the Store. The baud rate and the
            /// modem list are not.
            /// </summary>
            public string ConnectionDirectPassword = "";
            [NonSerialized]
            public string ConnectionDirectBaudRate = "0";
            public int ConnectionDirectAddress = 0;
            public ConnectionMode ConnectionDirectAddressMode;
            
            public string ConnectionRemotePassword = "";
            public string ConnectionRemotePhoneNr = "";
            /// <summary>
            /// Rebuilt from the driver by each GetModems call.
            /// </summary>
            [NonSerialized]
            public List<string> ModemList = null;
            public int ConnectionRemoteAddress = 0;

            public string CommunicationPort = "";
            public string CommunicationSmartKeyPort = "";
            public string CommunicationModem = "";

            [NonSerialized]
            public string DLLVer = "-";

            string biosDefaultPath = "";
            string bootDefaultPath = "";
            string file2CFPath = "";
            string file2CDPath = "";
            /// <summary>
            /// The 2CW, LEF, PVT, LCT and temporary OTP paths are [NonSerialized], so they are not
            /// kept with the Store. The 2CF and 2CD paths are saved.
            /// </summary>
            [NonSerialized]
            string file2CWPath = "";
            [NonSerialized]
            string fileLEFPath = "";
            [NonSerialized]
            string filePVTPath = "";
            [NonSerialized]
            string fileLCTPath = "";
            string fileOTPPath = "";
            [NonSerialized]
            string applicationOTPath = "";
            [NonSerialized]
            string tmpFileOTPPath = "";

            public string LogFilename = "";
            /// <summary>
            /// Each list keeps at most RecentFiles.MAX names, newest first, and is saved with the
            /// Store.
            /// </summary>
            public RecentFiles Recent2CF = new RecentFiles();
            public RecentFiles Recent2CD = new RecentFiles();
            public RecentFiles Recent2CW = new RecentFiles();

            public string File2CFDefaultDir = "";
            public string UploadDefaultDir = "";
            public string DownloadDefaultDir = "";
            public string SignatureUploadDefDir = "";


            public string LastSavedUploadDir = "";
            public string LastSavedSignatureDir = "";
            public string LastSavedDownloadDir = "";
            public string LastSavedUploadNandDir = "";
            public string LastSavedDownloadNandDir = "";

            /// <summary>
            /// One flag per grid column, sized 8, 9, 6, 6, 10 and 6. Code indexing them must stay
            /// within those counts.
            /// </summary>
            [NonSerialized]
            public bool[] ColsHiddenCommissioning = new bool[8];
            [NonSerialized]
            public bool[] ColsHiddenAllVariables = new bool[9];
            [NonSerialized]
            public bool[] ColsHiddenWatch = new bool[6];
            [NonSerialized]
            public bool[] ColsHiddenAlarms = new bool[6];
            [NonSerialized]
            public bool[] ColsHiddenConfCategory = new bool[10];
            [NonSerialized]
            public bool[] ColsHiddenConfAccessLevels = new bool[6];
            [NonSerialized]
            public int SampleRateSelectedIndex = -1;

            /// <summary>
            /// Returns the port names sorted as strings, capped at 40, plus a final "Wizard" entry.
            /// With COM1 and COM3 present it gives {"COM1","COM3","Wizard"}; with no ports it gives
            /// {"Wizard"}.
            /// </summary>
            public string[] GetCOMPorts()
            {
                Util.LogIt(Util.LogLevel.DEBUG, "Store.GetCOMPorts");
                
                ArrayList al = new ArrayList();
                COM_Port_Utility cpu = new COM_Port_Utility();
                int ret = cpu.Get_Available_VCP(40, out al);

                string[] a = new string[al.Count + 1];
                int i = 0;
                foreach(COM_Port_Utility.VCP_info v in al)
                {
                    a[i] = v.VCP_name;
                    i++;
                }
                // "Wizard" is always the last element, after every real port name.
                a[al.Count] = "Wizard";
                return a;
            }

            /// <summary>
            /// Pages through the driver's modem list and rebuilds ModemList from scratch, returning
            /// it as an array.
            /// </summary>
            public string[] GetModems(IDriver.IDriver driver)
            {
                ushort status = 0;
                ushort partNumber = 1;
                ushort moreDataToFollow = 0;
                int i;
                byte[] modemName = null;

                ModemList = new List<string>();

                // The loop stops when the driver returns moreDataToFollow equal to 1 or reports
                // NotConnected. The part returned by that final call is not added.
                while ((moreDataToFollow != 1) && (status != DriverConstants.iDriverAPI_Err_NotConnected))
                {
                    status = driver.GetListModem(partNumber, ref moreDataToFollow, ref modemName);
                    // Only the first request passes 1 as the part number; every later request
                    // passes 0.
                    partNumber = 0;

                    if ((moreDataToFollow != 1) && (status != DriverConstants.iDriverAPI_Err_NotConnected))
                    {
                        StringBuilder str = new StringBuilder(256);
                        // Each name is read up to the first zero byte or the end of the buffer,
                        // turning every byte into the char with the same code.
                        for (i = 0; (i < modemName.Length) && (modemName[i] != 0); i++)
                        {
                            str.Append( (char)modemName[i]);
                        }
                        ModemList.Add(str.ToString());

                    }
                }
                return ModemList.ToArray();
            }



            [NonSerialized]
            bool stepIsEnabled = false;

            
            /// <summary>
            /// Not set explicitly, so it starts as pCO, the enum's zero value.
            /// </summary>
            [NonSerialized]
            CustomApps customApp;

            /// <summary>
            /// Maps lower-cased paths to the last write time seen by IsNewFile. It is created
            /// lazily, which also covers the null it has after deserialization.
            /// </summary>
            [NonSerialized]
            Dictionary<string, DateTime> files = null;
            
            public File2CF File2CF
            {
                get
                {
                    return file2CF;
                }
            }

            public File2CD File2CD
            {
                get
                {
                    return file2CD;
                }
            }

            public File2CD File2CW
            {
                get
                {
                    return file2CW;
                }
            }

            public File2CT File2CT
            {
                get
                {
                    return file2CT;
                }
            }

            /// <summary>
            /// Reads the LEF file again on every get from FileLEFPath. Callers that read it
            /// repeatedly pay for a reparse each time.
            /// </summary>
            public FileLEF FileLEF
            {
                get
                {
                    LoadFileLEF(FileLEFPath);

                    return fileLEF;
                }
            }

            /// <summary>
            /// Returns -1 until a level has been assigned, whatever value the field holds.
            /// </summary>
            public int UserAccessLevel
            {
                get
                {
                    if (userAccessLevelInitialized)
                    {
                        return userAccessLevel;
                    }
                    else
                    {
                        return -1;
                    }
                }
                set
                {
                    userAccessLevelInitialized = true;
                    userAccessLevel = value;
                }
            }

            /// <summary>
            /// On a failed load the path keeps its previous value while file2CF is set to null.
            /// </summary>
            public string File2CFPath
            {
                get
                {
                    return file2CFPath;
                }
                set
                {
                    // IsNewFile is asked about the current path, not the new one, and records its
                    // write time. The first query for a path returns true, so re-setting the same
                    // path reloads once. For example, setting A, then A, then A loads, reloads,
                    // and on the third set reports AlreadyLoaded if the file is unchanged.
                    bool isNewFile = this.IsNewFile(file2CFPath);

                    // Skips reloading only when the name matches ignoring case, an object is
                    // loaded, and the file on disk has not been rewritten. The file2CF check
                    // forces a reload after the Store is restored, since the object is never
                    // saved.
                    if (file2CFPath != null && value.ToLowerInvariant() == file2CFPath.ToLowerInvariant() && file2CF != null && isNewFile == false)
                    {
                        File2CFStatus = file2xxStatus.AlreadyLoaded;
                    }
                    else
                    {
                        LoadFile2CF(value);

                        if (File2CFStatus == file2xxStatus.Valid)
                        {
                            file2CFPath = value;

                        }
                        else
                        {
                            file2CF = null;
                        }
                    }
                }
            }

            /// <summary>
            /// Same rules as File2CFPath, applied to the 2CD file and file2CD.
            /// </summary>
            public string File2CDPath
            {
                get
                {
                    return file2CDPath;
                }
                set
                {
                    bool isNewFile = this.IsNewFile(file2CDPath);

                    if (file2CDPath != null && value.ToLowerInvariant() == file2CDPath.ToLowerInvariant() && file2CD != null && isNewFile == false)
                    {
                        File2CDStatus = file2xxStatus.AlreadyLoaded;
                    }
                    else
                    {
                        LoadFile2CD(value);

                        if (File2CDStatus == file2xxStatus.Valid)
                        {
                            file2CDPath = value;
                        }
                        else
                        {
                            file2CD = null;
                        }
                    }
                }
            }


            /// <summary>
            /// Unlike the 2CF and 2CD paths, this setter has no already-loaded check, so every
            /// non-empty set parses the file.
            /// </summary>
            public string File2CWPath
            {
                get
                {
                    return file2CWPath;
                }
                set
                {                    
                    // An empty string clears the workspace and sets the status to NotFound without
                    // touching the disk.
                    if (value == "")
                    {
                        file2CWPath = "";

                        file2CW = null;

                        File2CWStatus = file2xxStatus.NotFound;
                    }
                    else
                    {
                        LoadFile2CW(value);

                        if (File2CWStatus == file2xxStatus.Valid)
                        {
                            file2CWPath = value;
                        }
                        else
                        {
                            // On failure the previous path is loaded again, so the status comes
                            // from that path; it is NotFound when there was no previous file.
                            LoadFile2CW(file2CWPath);
                        }
                    }
                }
            }

            /// <summary>
            /// Plain setters: assigning a status does not load or clear any file.
            /// </summary>
            public file2xxStatus File2CFStatus
            {
                get
                {
                    return file2CFStatus;
                }
                set
                {
                    file2CFStatus = value;
                }
            }

            public file2xxStatus File2CDStatus
            {
                get
                {
                    return file2CDStatus;
                }
                set
                {
                    file2CDStatus = value;
                }
            }

            public file2xxStatus File2CWStatus
            {
                get
                {
                    return file2CWStatus;
                }
                set
                {
                    file2CWStatus = value;
                }
            }

            /// <summary>
            /// A stored flag that is saved with the Store. Nothing in this class reads or changes
            /// it.
            /// </summary>
            public bool Valid
            {
                get
                {
                    return valid;
                }
                set
                {
                    valid = value;
                }
            }

            public string BiosDefaultPath
            {
                get
                {
                    return biosDefaultPath;
                }
                set
                {
                    biosDefaultPath = value;
                }
            }

            public string BootDefaultPath
            {
                get
                {
                    return bootDefaultPath;
                }
                set
                {
                    bootDefaultPath = value;
                }
            }

            /// <summary>
            /// Only stores the path. Loading happens when the FileLEF property is read.
            /// </summary>
            public string FileLEFPath
            {
                get
                {
                    return fileLEFPath;
                }
                set
                {
                    fileLEFPath = value;
                }
            }

            public string FilePVTPath
            {
                get
                {
                    return filePVTPath;
                }
                set
                {
                    filePVTPath = value;
                }
            }

            public string FileLCTPath
            {
                get
                {
                    return fileLCTPath;
                }
                set
                {
                    fileLCTPath = value;
                }
            }

            public string FileOTPPath
            {
                get
                {
                    return fileOTPPath;
                }
                set
                {

                    fileOTPPath = value;
                }
            }

            public string TmpFileOTPPath
            {
                get
                {
                    return tmpFileOTPPath;
                }
                set
                {
                    tmpFileOTPPath = value;
                }
            }

            public string ApplicationOTPath
            {
                get
                {
                    return applicationOTPath;
                }
                set
                {
                    applicationOTPath = value;
                }
            }

            public bool StepIsEnabled
            {
                get
                {
                    return stepIsEnabled;
                }
                set
                {
                    stepIsEnabled = value;
                }
            }

            public CustomApps CustomApp
            {
                get
                {
                    return customApp;
                }
                set
                {
                    customApp = value;
                }
            }

            /// <summary>
            /// Returns false for a path that does not exist. It returns true the first time a path
            /// is seen, or when its write time is later than the one recorded, and updates the
            /// record in that case.
            /// </summary>
            private bool IsNewFile(string path)
            {
                if (File.Exists(path) == true)
                {
                    if (files == null)
                    {
                        files = new Dictionary<string, DateTime>();
                    }

                    // The last write time is used, so an edit that rewrites the file counts as
                    // new.
                    DateTime creation = File.GetLastWriteTime(path);
                    string fileKey = path.ToLowerInvariant();

                    if (files.ContainsKey(fileKey))
                    {
                        // Only a strictly later time counts as new, so a file restored with an
                        // older time stays "not new".
                        if ((creation) > files[fileKey])
                        {
                            files[fileKey] = creation;
                            return true;
                        }
                        else
                            return false;
                    }
                    else
                    {
                        files.Add(fileKey, creation);
                        return true;
                    }

                }

                return false;
            }
        }
    }
}
