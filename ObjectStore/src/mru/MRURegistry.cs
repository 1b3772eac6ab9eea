/*
 * Keeps a per-extension most-recently-used file list in the current user's registry, under the
 * shell's open/save dialog history key. Each subkey stores files as values named by single
 * characters, plus an "MRUList" value whose characters give their order, most recent first. Load
 * reads that order back into the list exposed by List. The static AddNewEntry writes a file into
 * the same structure, also passes it to RecentDoc, and raises "MRUCHANGED" so listeners can
 * refresh.
 */
using System;
using System.Collections.Generic;
using Microsoft.Win32;
using ObjectStore.events;

namespace ObjectStore.mru
{
    public class MRURegistry
    {
        // 
        // Use user registry to record MRU files
        // 
        private const String userRoot = "HKEY_CURRENT_USER";
        private const String MRUBaseKey = "HKEY_CURRENT_USER\\Software\\Microsoft\\Windows\\CurrentVersion\\Explorer\\ComDlg32\\OpenSaveMRU";
        
        /// <summary>
        /// Cap on letters in MRUList; once it is reached, AddNewEntry reuses the slot named by the
        /// last letter instead of creating a new one.
        /// </summary>
        private const int MRUMaxEntries = 10;
        
        private List<String> pathArray = null;
        
        public MRURegistry()
        {
            pathArray = new List<string>();
        }

        public MRURegistry(String ext)
        {
            pathArray = new List<string>();
            Load(ext);
        }
        
        public void Load(String ext)
        {
            pathArray.Clear();
            //Get order :
            String mruList = (String)Registry.GetValue(MRUBaseKey + "\\" + ext, "MRUList", null);
            if (mruList != null)
            {
                // Each character of MRUList names one value, so List keeps the stored order, and
                // values that are missing are skipped.
                for (int i = 0; i < mruList.Length ; i++)
                {
                    String key = mruList.Substring(i, 1);
                    String val = (String)Registry.GetValue(MRUBaseKey + "\\" + ext, key, null);
                    if (val != null)
                    {
                        pathArray.Add(val);
                    }
                }
            }
        }

        public string[] List
        {
            get
            {
                return pathArray.ToArray();
            }
        }
        
        public static void AddNewEntry(String ext, String filename)
        {
            // The full path is used so that relative and absolute forms of the same file match the
            // stored value in the search below.
            filename = System.IO.Path.GetFullPath(filename);
            //Add it to the Global MRU File List
            ObjectStore.mru.RecentDoc.AddToList(filename);

            //MRU specific 
            String mruList = (String)Registry.GetValue(MRUBaseKey + "\\" + ext, "MRUList", null);
            int n = 0;
            String alphaVal = String.Empty;
            String foundKey = String.Empty;
            if ((mruList != null) && (mruList != ""))
            {
                n = mruList.Length;
                // Looks for a slot already holding this path; reusing it just moves the file to
                // the front.
                for (int i = 0; i < mruList.Length; i++)
                {
                    String key = mruList.Substring(i, 1);
                    String val = (String)Registry.GetValue(MRUBaseKey + "\\" + ext, key, null);
                    if ((val != null) && (val == filename))
                    {
                        foundKey = key;
                        break;
                    }
                }

                if (foundKey != String.Empty)
                {
                    alphaVal = foundKey;
                }
                else
                {
                    if (mruList.Length >= MRUMaxEntries)
                    {
                        alphaVal = mruList.Substring(mruList.Length - 1);
                    }
                    else
                    {

                        char[] charArray = mruList.ToCharArray();
                        Array.Sort(charArray);
                        // The new slot name is the highest letter in use plus one. For example,
                        // MRUList "cba" sorts to "abc", so 'c' (99) gives 'd' (100).
                        byte lastValue = (byte)(charArray[charArray.Length - 1]);
                        byte newvalue = (byte)(lastValue + 1);
                        char c = Convert.ToChar(newvalue);
                        alphaVal = new string(new[] { c });
                    }
                }
            }
            else
            {
                mruList = String.Empty;
                alphaVal = 'a'.ToString();
            }

            Registry.SetValue(MRUBaseKey + "\\" + ext, alphaVal, filename);
            
            mruList = mruList.Replace(alphaVal, String.Empty);
            // The chosen letter is removed and then put first. A new file with "cba" gives "dcba".
            // An existing file in slot 'b' gives "bca". With "jihgfedcba", slot 'a' is overwritten
            // and the list becomes "ajihgfedcb". A trailing letter is dropped only when the
            // original list held more than MRUMaxEntries letters.
            mruList = alphaVal + ((mruList.Length > 1) ? mruList.Substring(0, mruList.Length - ((n <= MRUMaxEntries) ? 0 : 1)) : mruList);
            Registry.SetValue(MRUBaseKey + "\\" + ext, "MRUList", mruList);
            
            //now refresh :
            SubscriptionManager.Instance.RaiseEvent("MRUCHANGED", new OTAppEventArgs(string.Empty));
            
        }

    }
}
