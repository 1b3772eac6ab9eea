/*
 * Binds each ETypeScope value to a display text and finds entries by value or by enum name. The
 * static constructor lists four entries. Searches pass their argument through static fields that
 * the Find predicates read, so those fields keep the last searched value between calls.
 * SearchByEnumID remembers results per trimmed identifier and puts the entry for the default value
 * in place of a miss.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeScopeDetails : EnumDetails<ETypeScope>
    {
        private static List<ETypeScopeDetails> list;
        private static ETypeScope searchDetail;
        private static string searchID;
        private static Dictionary<int, string> lookup;
        private static string check;
        private static Dictionary<string, ETypeScopeDetails> reverseLookup;

        public ETypeScopeDetails(string text, ETypeScope detail) : base(text, detail)
        {
        }

        public ETypeScopeDetails()
        {
        }

        static ETypeScopeDetails()
        {
            lookup = new Dictionary<int, string>();
            check = string.Empty;
            reverseLookup = new Dictionary<string, ETypeScopeDetails>(StringComparer.InvariantCultureIgnoreCase);

            list = new List<ETypeScopeDetails>();
            list.Add(new ETypeScopeDetails("Public", ETypeScope.Public));
            list.Add(new ETypeScopeDetails("Internal", ETypeScope.Internal));
            list.Add(new ETypeScopeDetails("Private", ETypeScope.Private));
            list.Add(new ETypeScopeDetails("MacroBlock", ETypeScope.MacroBlock));
        }

        
        public static ETypeScopeDetails SearchByValue(ETypeScope detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeScopeDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        
        public static ETypeScopeDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            // Non-string IDs go through Convert.ToString: the int 3 becomes "3", which matches no
            // enum name and so takes the fallback path.
            searchID = (searchID == null) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
            ETypeScopeDetails result = null;
            if (!reverseLookup.TryGetValue(searchID, out result))
            {
                result = list.Find(MatchEnumID);
                // Stored even when null, so later lookups of the same identifier skip the scan.
                reverseLookup.Add(searchID, result);
            }
            if (result == null)
            {
                // Zero value of ETypeScope; the result is null if no entry holds it.
                result = SearchByValue(default(ETypeScope));
            }
            return result;
        }

        private static bool MatchEnumID(ETypeScopeDetails detail)
        {
            int key = detail.Value;
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            // An ordinal name test that ignores case: "macroblock" finds MacroBlock.
            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeScopeDetails[] Details
        {
            // Returns a new array on each call; the entries in it are shared.
            get { return list.ToArray(); }
        }
    }
}
