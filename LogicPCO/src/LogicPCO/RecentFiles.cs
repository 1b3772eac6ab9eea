/*
 * The recently opened project files of one kind, newest first, written from its callers in
 * Config and CommissioningPCO HomePageDocument. Saved with Config.Store through SoapFormatter, so it is
 * [Serializable] and holds no generic type.
 */
using System;
using System.Collections;

namespace LogicPCO
{
    [Serializable]
    public class RecentFiles
    {
        public const int MAX = 10;
        ArrayList files = new ArrayList();

        /// <summary>Puts filename first, once (names differing only in case are the same file).</summary>
        public void Add(string filename)
        {
            for (int i = files.Count - 1; i >= 0; i--)
                if (string.Equals((string)files[i], filename, StringComparison.OrdinalIgnoreCase)) files.RemoveAt(i);
            files.Insert(0, filename);
            if (files.Count > MAX) files.RemoveRange(MAX, files.Count - MAX);
        }

        public string[] GetList()
        {
            return (string[])files.ToArray(typeof(string));
        }
    }
}
