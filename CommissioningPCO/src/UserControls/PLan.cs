/*
 * Reads a .pth XML file, given directly or as the first match in a directory, and maps each
 * entry's key to the directory part of its value. The map is ordered by PLanComparer, so GetKeys
 * returns keys sorted by plan number, then unit number. Load must succeed (Valid true) before
 * GetKeys or GetDirectory return anything but null.
 */
using System;
using System.Collections.Generic;

namespace CommissioningPCO.UserControls
{
    public class PLan
    {
        public class PLanComparer : System.Collections.Generic.IComparer<string>
        {
            /// <summary>
            /// Orders keys by plan number, then unit number. For example, "Plan2[Unit10]" sorts
            /// after "Plan2[Unit9]" and before "Plan3[Unit1]". Keys that are not plan keys get plan
            /// -1, so they sort before plan keys with non-negative numbers.
            /// </summary>
            public int Compare(string x, string y)
            {
                int xPlan = GetPlan(x);
                int yPlan = GetPlan(y);

                if (xPlan == yPlan)
                {
                    int xUnit = GetUnit(x);
                    int yUnit = GetUnit(y);
                    if (xUnit == yUnit)
                    {
                        // Two plan keys with equal numbers compare as equal, so SortedDictionary
                        // treats them as one key. Keys without a plan number are told apart by
                        // case-insensitive text instead.
                        if (xPlan < 0)
                        {
                            return string.Compare(x, y, StringComparison.OrdinalIgnoreCase);
                        }
                        return 0;
                    }
                    else
                    {
                        if (xUnit > yUnit)
                        {
                            return 1;
                        }
                        else
                        {
                            return -1;
                        }
                    }

                }
                else
                {
                    if (xPlan > yPlan)
                    {
                        return 1;
                    }
                    else
                    {
                        return -1;
                    }
                }


            }

            /// <summary>
            /// Returns the digits between "plan" and the first "[", so "Plan3[Unit12]" gives 3. It
            /// returns -1 when there is no "plan" prefix or no "[". int.Parse throws if that text
            /// is not a number.
            /// </summary>
            private int GetPlan(string key)
            {
                int r = -1;

                string k = key.ToLowerInvariant();
                int index = 0;
                if (k.StartsWith("plan"))
                {
                    index = k.IndexOf("[");
                    if (index >= 0)
                    {
                        string num = k.Substring(4, index - 4);
                        r = int.Parse(num);
                    }
                }

                return r;
            }

            private int GetUnit(string key)
            {
                int r = -1;

                string k = key.ToLowerInvariant();
                int index = 0;
                if (k.StartsWith("plan"))
                {
                    index = k.IndexOf("unit");
                    if (index >= 0)
                    {
                        index += 4;
                        // Takes everything after "unit" except the last character, so
                        // "plan3[unit12]" gives 12.
                        string num = k.Substring(index, k.Length - index - 1);
                        r = int.Parse(num);
                    }
                }

                return r;
            }
        }

        #region Private Members
        private System.Collections.Generic.SortedDictionary<string, string> list;
        bool valid;
        #endregion

        #region Public Properties
        public bool Valid
        {
            get { return valid; }
        }
        #endregion

        #region Public Methods
        public PLan(string PTHPath)
        {
            Load(PTHPath);
        }

        public bool Load(string PTHPath)
        {
            string PTHFile = "";
            // A path ending in ".pth" is used as is, without checking that the file exists. A
            // directory yields its first *.pth file, if any.
            if (PTHPath.ToLowerInvariant().EndsWith(".pth") == true)
            {
                PTHFile = PTHPath;
            }
            else if (System.IO.Directory.Exists(PTHPath) == true)
            {
                string[] lPTHFiles = System.IO.Directory.GetFiles(PTHPath, "*.pth");
                if (lPTHFiles.Length > 0)
                {
                    PTHFile = lPTHFiles[0];
                }
            }

            if (PTHFile != "")
            {
                // The map is replaced before reading. An exception from parsing or from a
                // duplicate key propagates after the reader is closed, and valid is left
                // unchanged.
                list = new SortedDictionary<string, string>(new PLanComparer());
                System.Xml.XmlTextReader r = new System.Xml.XmlTextReader(PTHFile);
                // A null resolver stops the reader from fetching external resources such as DTDs.
                r.XmlResolver = null;
                try
                {
                    if (r.Read())
                    {
                        if (r.ReadToFollowing("PATHS"))
                        {
                            if (r.ReadToFollowing("entry"))
                            {
                                // Only entry elements that are siblings of the first entry found
                                // under PATHS are read.
                                do
                                {
                                    string key = r.GetAttribute("key");
                                    string value = r.GetAttribute("value");

                                    // Stores only the directory, so a value of C:\a\b\f.txt is
                                    // stored as C:\a\b.
                                    list.Add(key, System.IO.Path.GetDirectoryName(value));

                                } while (r.ReadToNextSibling("entry"));
                            }
                        }
                    }
                }
                finally
                {
                    r.Close();
                }

                valid = true;
            }

            // If no file was found, this returns whatever valid already held.
            return valid;
        }

        public string[] GetKeys()
        {
            if (valid == false)
                return null;

            string[] keys = new string[list.Count];
            int i = 0;

            foreach (string k in list.Keys)
            {
                keys[i++] = k;
            }

            return keys;
        }

        public string GetDirectory(string key)
        {
            if (valid == false)
                return null;

            // The lookup uses the same comparer, so keys that differ only in letter case match. A
            // key with the same plan and unit numbers also matches.
            if (list.ContainsKey(key))
            {
                return list[key];
            }

            // Returns an empty string for an unknown key, and null when nothing has been loaded.
            return "";
        }
        #endregion
    }
}
