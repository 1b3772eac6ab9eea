/*
 * Keeps a catalogue of .2cf files in one base folder, keyed by device type and version. FWInfo
 * loads one file through File2CF and derives an integer ID from the hardware type and from either
 * the firmware or the database version. FWManagement scans the folder into a SortedDictionary, so
 * every listing follows key order. It then answers lookups by version and device, by file path, or
 * for versions from a given one onward, and Import2CF moves new files into the folder and rescans
 * it. The mode chosen in the constructor decides whether IDs and lists use firmware or database
 * versions.
 */
using System;
using System.Collections.Generic;
using File2CFHelper.HighLevel;
using ObjectStore;
using System.IO;

namespace CommissioningCommon
{
    /// <summary>
    /// Stays invalid, with ID 0, if the file fails to load, the hardware type is not an integer, or
    /// the version needed for the chosen mode is not an integer.
    /// </summary>
    public class FWInfo
    {
        private int id;
        private int deviceID;
        private int fwHigh;
        private int fwLow;
        private int fwRaw;
        private int dbVer;
        /// <summary>
        /// The default texts are what callers see when a version field fails to parse.
        /// </summary>
        private string fwText = "0.0";
        private string dbText = "0";
        private string filePath = "";
        private bool valid;

        public FWInfo(string filename)
            : this(filename, false)
        {
        }
        public FWInfo(string filename, bool useDB)
        {
            File2CF file = new File2CF();
            if (file.Load(filename))
            {
                filePath = filename;

                int tmpFw;
                int tmpDb;
                int tmpHw;
                if (int.TryParse(file.Device.HWType, out tmpHw))
                {
                    deviceID = tmpHw;
                    if (int.TryParse(file.Device.FWVer, out tmpFw))
                    {
                        fwRaw = tmpFw;
                        // The last decimal digit is the minor version: raw 123 gives high 12, low
                        // 3 and text "12.3".
                        fwHigh = tmpFw / 10;
                        fwLow = tmpFw - (fwHigh * 10);
                        fwText = fwHigh.ToString() + "." + fwLow.ToString();

                        if (!useDB)
                        {
                            // For device 7 and firmware 123 the ID is 700123, so keys sort first
                            // by device and then by version, as long as the version stays below
                            // 100000.
                            id = (deviceID * 100000) + fwRaw;
                            valid = true;
                        }
                    }
                    if (int.TryParse(file.Device.DBVer, out tmpDb))
                    {
                        dbVer = tmpDb;
                        dbText = tmpDb.ToString();
                        if (useDB)
                        {
                            id = (deviceID*100000) + dbVer;
                            valid = true;
                        }
                    }
                }
            }
        }

        public int ID
        {
            get { return id; }
        }

        public int DeviceID
        {
            get { return deviceID; }
        }

        public int FWHigh
        {
            get { return fwHigh; }
        }

        public int FWLow
        {
            get { return fwLow; }
        }

        public int FWRaw
        {
            get { return fwRaw; }
        }

        public string FWText
        {
            get { return fwText; }
        }

        public int DBVer
        {
            get { return dbVer; }
        }

        public string DBText
        {
            get { return dbText; }
        }

        public string FWIDText
        {
            get { return fwText + " ("+ deviceID + ")"; }
        }

        public string DBIDText
        {
            get { return dbText + " (" + deviceID + ")"; }
        }
        public string Filepath
        {
            get { return filePath; }
        }

        public bool Valid
        {
            get { return valid; }
        }
    }

    /// <summary>
    /// The catalogue is rebuilt whenever Update runs, so FWInfo objects from an earlier scan are
    /// not kept.
    /// </summary>
    public class FWManagement
    {
        private SortedDictionary<int, FWInfo> availableFWs;

        private string latestDB;
        private string latestFW;
        private string latestHW;
        private string basePath;
        private Boolean useDB = false;
        private Boolean useFW = true;

        public string LatestFW
        {
            get { return latestFW; }
            set { latestFW = value; }
        }

        public string LatestHW
        {
            get { return latestHW; }
            set { latestHW = value; }
        }

        public string LatestDB
        {
            get { return latestDB; }
            set { latestDB = value; }
        }

        public string BasePath
        {
            get { return basePath; }
        }

        public FWManagement(string basePath)
            : this(basePath, false)
        {
        }

        /// <summary>
        /// The two flags are always opposite. The latest values are set once here and are not
        /// refreshed by later imports.
        /// </summary>
        public FWManagement(string basePath, bool useDBMode)
        {
            if (useDBMode)
            {
                useDB = true;
                useFW = false;
            }
            else
            {
                useFW = true;
                useDB = false;
            }


            this.basePath = basePath;
            Update();
            GetLatest(ref latestFW, ref latestHW, ref latestDB);
        }

        /// <summary>
        /// Removes one leading "0" and then all dots: "12.3" becomes 123 and "01.5" becomes 15.
        /// Returns "" if either value is not an integer or no file matches.
        /// </summary>
        public string Get2CF(string fwORdb, string hw)
        {
            // fw is sent as string "XX.Y"
            if (fwORdb.StartsWith("0"))
            {
                fwORdb = fwORdb.Substring(1);
            }
            fwORdb = fwORdb.Replace(".", "");

            int tmpFwDb;
            int tmpHw;
            if (int.TryParse(fwORdb, out tmpFwDb)
                && int.TryParse(hw, out tmpHw))
            {
                return Get2CF(tmpFwDb, tmpHw);
            }
            return "";
        }

        public string Get2CF(int fwORdb, int hw)
        {
            // Uses the same key formula as FWInfo, so hw 7 and version 123 look up 700123.
            int key = (hw * 100000) + fwORdb;
            if (availableFWs.ContainsKey(key))
            {
                return availableFWs[key].Filepath;
            }
            return "";
        }

        public string[] GetFWList()
        {
            int i = 0;
            string[] result = new string[availableFWs.Keys.Count];

            foreach (int key in availableFWs.Keys)
            {
                if (useFW)
                {
                    // Entries appear in key order, for example "12.3 (7)".
                    result[i] = availableFWs[key].FWIDText;
                }
                else
                {
                    result[i] = availableFWs[key].DBIDText;
                }
                i++;
            }

            return result;
        }

        
        /// <summary>
        /// Walks the sorted keys and, from the first entry whose version text equals the target,
        /// adds that entry and every one after it. Only the text is compared, not the device, so
        /// entries with higher device IDs are included too. Returns an empty array if there is no
        /// match.
        /// </summary>
        public string[] GetNewerFWList(string targetFWorDB)
        {
            List<string> result = new List<string>();
            bool valid = false;

            string fwandhw;
            foreach (int key in availableFWs.Keys)
            {
                if (useDB)
                {
                    fwandhw = availableFWs[key].DBText;
                }
                else
                {
                    fwandhw = availableFWs[key].FWText;
                }

                if (fwandhw == targetFWorDB)
                {
                    valid = true;
                }
                if (valid)
                {
                    if (useDB)
                    {
                        result.Add(availableFWs[key].DBIDText);
                    }
                    else
                    {
                        result.Add(availableFWs[key].FWIDText);
                    }

                }

            }

            return result.ToArray();
        }

        public string GetFirmware(string file2cfPath)
        {
            foreach (int key in availableFWs.Keys)
            {
                // Paths are compared without regard to case. The three lookups by path scan the
                // whole catalogue and return "N/A" when nothing matches.
                if (availableFWs[key].Filepath.ToLowerInvariant() == file2cfPath.ToLowerInvariant())
                {
                    return availableFWs[key].FWText;
                }
            }
            return "N/A";
        }

        public string GetDatabase(string file2cfPath)
        {
            foreach (int key in availableFWs.Keys)
            {
                if (availableFWs[key].Filepath.ToLowerInvariant() == file2cfPath.ToLowerInvariant())
                {
                    return availableFWs[key].DBText;
                }
            }
            return "N/A";
        }


        public string GetDevice(string file2cfPath)
        {
            foreach (int key in availableFWs.Keys)
            {
                if (availableFWs[key].Filepath.ToLowerInvariant() == file2cfPath.ToLowerInvariant())
                {
                    return availableFWs[key].DeviceID.ToString();
                }
            }
            return "N/A";
        }



        /// <summary>
        /// Returns false if the file does not exist or the main move fails. The .2cd and .2ct
        /// companions are moved only if they exist, and their results are ignored. The folder is
        /// rescanned after every successful import.
        /// </summary>
        public bool Import2CF(string filename)
        {
            if (File.Exists(filename) && MoveFile(filename))
            {
                // The companion names are built from the whole path in lower case.
                string filename2cd = filename.ToLowerInvariant().Replace(".2cf", ".2cd");
                string filename2ct = filename.ToLowerInvariant().Replace(".2cf", ".2ct");

                if (File.Exists(filename2cd))
                {
                    MoveFile(filename2cd);
                }
                if (File.Exists(filename2ct))
                {
                    MoveFile(filename2ct);
                }

                Update();
                return true;
            }

            return false;
        }

        private bool MoveFile(string filename)
        {
            // The target keeps the file name and is placed in basePath.
            string newFilename = Path.Combine(basePath, Path.GetFileName(filename));
            if (string.Equals(Path.GetFullPath(filename), Path.GetFullPath(newFilename), StringComparison.OrdinalIgnoreCase))
            {
                return true;
            }
            bool fileExists = File.Exists(newFilename);
            bool overwrite = false;

            if (fileExists)
            {
                overwrite = System.Windows.Forms.MessageBox.Show(T.Get("%FILEMANAGEMENT.OVERWRITE%", "File already exist. Overwrite?"),
                                                                 Path.GetFileName(filename),
                                                                 System.Windows.Forms.MessageBoxButtons.YesNo,
                                                                 System.Windows.Forms.MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes;
            }

            if (fileExists)
            {
                if (overwrite)
                {
                    FileSystemPermissions.MakeFileWritable_ByRemovingReadOnlyFlag(newFilename);
                    File.Delete(newFilename);
                }
            }

            // When the user declines to overwrite, nothing is moved but the method still returns
            // true. In that case the caller sees success and rescans the unchanged folder.
            if (!fileExists || (fileExists && overwrite))
            {
                try
                {
                    // The existing target was deleted above, because File.Move fails if the
                    // destination exists.
                    File.Move(filename, newFilename);
                }
                catch (Exception)
                {
                    return false;
                }
            }

            return true;
        }

        private void Update()
        {
            availableFWs = new SortedDictionary<int, FWInfo>();
            Load2CF(basePath);
        }

        private void Load2CF(string basePath)
        {
            foreach (string filename in Directory.GetFiles(basePath, "*.2cf"))
            {
                FWInfo info = new FWInfo(filename, useDB);
                if (info.Valid)
                {
                    // When two files produce the same ID, the first one returned by
                    // Directory.GetFiles is kept and the others are ignored.
                    if (!availableFWs.ContainsKey(info.ID))
                    {
                        availableFWs.Add(info.ID, info);
                    }
                }
            }
        }

        /// <summary>
        /// The last value in the sorted dictionary has the highest key, which is the highest device
        /// ID and then its highest version. With an empty catalogue, the references keep their
        /// current values.
        /// </summary>
        private void GetLatest(ref string fw, ref string hw, ref string db)
        {
            FWInfo latest = null;
            foreach (FWInfo info in availableFWs.Values)
            {
                latest = info;
            }
            if (latest != null)
            {
                fw = latest.FWText;
                hw = latest.DeviceID.ToString();
                db = latest.DBText;
            }

        }

        public static string GetFormatVer(string verString)
        {
            return GetFormatVer(Convert.ToInt32(verString));
        }

        public static string GetFormatVer(int verInt)
        {
            // 123 gives "12.3" and 5 gives ".5", because "#" prints no leading zero. The comma is
            // replaced so cultures that use a decimal comma still produce a dot.
            return (verInt / 10.0).ToString("#.0").Replace(",", ".");
        }

        /// <summary>
        /// "12.3" gives 12, and a string without a dot gives 0. int.Parse throws if the part before
        /// the dot is not an integer; GetLoVer does the same with the part after it.
        /// </summary>
        public static int GetHiVer(string fw)
        {
            int result = 0;
            int pos = fw.IndexOf('.');
            if (pos >= 0)
            {
                result = int.Parse(fw.Substring(0, pos));
            }
            return result;
        }

        public static int GetLoVer(string fw)
        {
            int result = 0;
            int pos = fw.IndexOf('.');
            if (pos >= 0)
            {
                result = int.Parse(fw.Substring(pos + 1));
            }
            return result;
        }

        public static string GetFormatVerDevice(string targetFW, string targetDev)
        {
            // Produces the same "12.3 (7)" form as FWIDText, so the result can be compared with
            // list entries.
            return targetFW + " (" + targetDev + ")";
        }

    }
}
