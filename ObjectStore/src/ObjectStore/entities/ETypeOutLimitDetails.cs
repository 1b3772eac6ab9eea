/*
 * Maps each ETypeOutLimit value to a display text and finds entries by value or by enum name. The
 * static constructor builds three entries. SearchByValue and SearchByEnumID place their argument
 * in static fields that the Find predicates read. SearchByEnumID remembers each trimmed
 * identifier's result in reverseLookup, misses included, before putting the default entry in place
 * of a miss.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeOutLimitDetails : EnumDetails<ETypeOutLimit>
    {
        private static List<ETypeOutLimitDetails> list;
        private static ETypeOutLimit searchDetail;
        private static string searchID;
        private static Dictionary<int, string> lookup;
        private static string check;
        private static Dictionary<string, ETypeOutLimitDetails> reverseLookup;

        public ETypeOutLimitDetails(string text, ETypeOutLimit detail) : base(text, detail)
        {
        }

        public ETypeOutLimitDetails()
        {
        }

        static ETypeOutLimitDetails()
        {
            lookup = new Dictionary<int, string>();
            check = string.Empty;
            reverseLookup = new Dictionary<string, ETypeOutLimitDetails>(StringComparer.InvariantCultureIgnoreCase);

            list = new List<ETypeOutLimitDetails>();
            list.Add(new ETypeOutLimitDetails("None", ETypeOutLimit.None));
            list.Add(new ETypeOutLimitDetails("Warning", ETypeOutLimit.Warning));
            list.Add(new ETypeOutLimitDetails("Error", ETypeOutLimit.Error));
        }

        
        public static ETypeOutLimitDetails SearchByValue(ETypeOutLimit detail)
        {
            // Returns null when no entry holds the given value.
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeOutLimitDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        
        public static ETypeOutLimitDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (searchID == null) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
            ETypeOutLimitDetails result = null;
            // A cached miss is stored as null and still falls through to the default below. The
            // key comparison ignores case.
            if (!reverseLookup.TryGetValue(searchID, out result))
            {
                result = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, result);
            }
            if (result == null)
            {
                // default(ETypeOutLimit) is the enum's zero value; if no entry holds it, the
                // result stays null.
                result = SearchByValue(default(ETypeOutLimit));
            }
            return result;
        }

        private static bool MatchEnumID(ETypeOutLimitDetails detail)
        {
            int key = detail.Value;
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            // Compares enum names, not display texts: "warning" finds the Warning entry.
            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeOutLimitDetails[] Details
        {
            // Hands out a new array on each call; the entries in it are shared.
            get { return list.ToArray(); }
        }
    }
}
