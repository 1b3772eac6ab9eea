/*
 * Maps each ETypeBMSDirection member to a display text and finds those entries either by enum
 * value or by an identifier of any type. The static constructor fills a shared list once.
 * SearchByValue and SearchByEnumID store their search key in a static field, and the private
 * predicate reads that field while List.Find walks the list, so the key must be set before Find
 * runs. Identifier lookups compare against enum member names rather than display texts, and cache
 * each result per trimmed string.
 */
using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public enum ETypeBMSDirection
    {
        InputOutput = 0, Output = 1, None = 2
    }

    public class ETypeBMSDirectionDetails : EnumDetails<ETypeBMSDirection>
    {
        static private List<ETypeBMSDirectionDetails> list;
        static ETypeBMSDirection searchDetail;
        static string searchID;
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        static Dictionary<string, ETypeBMSDirectionDetails> reverseLookup = new Dictionary<string, ETypeBMSDirectionDetails>(StringComparer.InvariantCultureIgnoreCase);

        public ETypeBMSDirectionDetails(string text, ETypeBMSDirection detail)
            : base(text, detail)
        {
        }

		public ETypeBMSDirectionDetails()
		{
		}

        static ETypeBMSDirectionDetails()
        {
            list = new List<ETypeBMSDirectionDetails>();

            list.Add(new ETypeBMSDirectionDetails("In/Out", ETypeBMSDirection.InputOutput));
            list.Add(new ETypeBMSDirectionDetails("Output", ETypeBMSDirection.Output));
            list.Add(new ETypeBMSDirectionDetails("None", ETypeBMSDirection.None));
        }

        public static ETypeBMSDirectionDetails SearchByValue(ETypeBMSDirection detail)
        {
            searchDetail = detail;

            ETypeBMSDirectionDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        private static bool MatchEnumValue(ETypeBMSDirectionDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        /// <summary>
        /// Converts the argument to text, so a non-string such as the integer 1 becomes "1". Since
        /// that is no member name it finds nothing, and the method returns the InputOutput entry
        /// instead of Output.
        /// </summary>
        public static ETypeBMSDirectionDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeBMSDirectionDetails found;
            // Misses are cached as null too, so the fallback below runs again on every call with
            // the same text.
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, found);
            }

            if (found == null)
                found = SearchByValue(ETypeBMSDirection.InputOutput);

            return found;
        }

        private static bool MatchEnumID(ETypeBMSDirectionDetails detail)
        {
            int key = detail.Value;
            // Caches each member name by its Value; this only stays correct while no two entries
            // share a Value.
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeBMSDirectionDetails[] Details
        {
            get { return (list.ToArray()); }
        }
    }
}
