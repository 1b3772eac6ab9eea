/*
 * Associates each ETypeProtocol value with a display text and looks entries up by value or by enum
 * name. The static constructor builds five entries once. Each public search writes its argument
 * into a static field before calling List.Find, because the predicates MatchEnumValue and
 * MatchEnumID take only the entry and read that field. SearchByEnumID keeps a cache per identifier
 * in reverseLookup and falls back to the entry for the default value.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeProtocolDetails : EnumDetails<ETypeProtocol>
    {
        private static List<ETypeProtocolDetails> list;
        private static ETypeProtocol searchDetail;
        private static string searchID;
        private static Dictionary<int, string> lookup;
        private static string check;
        private static Dictionary<string, ETypeProtocolDetails> reverseLookup;

        public ETypeProtocolDetails(string text, ETypeProtocol detail) : base(text, detail)
        {
        }

        public ETypeProtocolDetails()
        {
        }

        static ETypeProtocolDetails()
        {
            lookup = new Dictionary<int, string>();
            check = string.Empty;
            reverseLookup = new Dictionary<string, ETypeProtocolDetails>(StringComparer.InvariantCultureIgnoreCase);

            list = new List<ETypeProtocolDetails>();
            list.Add(new ETypeProtocolDetails("PRIBERO", ETypeProtocol.PRIBERO));
            list.Add(new ETypeProtocolDetails("ModBus", ETypeProtocol.ModBus));
            list.Add(new ETypeProtocolDetails("Protocol One", ETypeProtocol.ProtocolOne));
            list.Add(new ETypeProtocolDetails("Protocol Two", ETypeProtocol.ProtocolTwo));
            list.Add(new ETypeProtocolDetails("Protocol Three", ETypeProtocol.ProtocolThree));
        }

        
        public static ETypeProtocolDetails SearchByValue(ETypeProtocol detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeProtocolDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        
        public static ETypeProtocolDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (searchID == null) ? Convert.ToString(detailID) : searchID;
            // Trimming lets " ModBus " hit the same cache slot and name as "ModBus".
            searchID = searchID.Trim();
            ETypeProtocolDetails result = null;
            if (!reverseLookup.TryGetValue(searchID, out result))
            {
                result = list.Find(MatchEnumID);
                // Misses are cached as null, so each unknown identifier scans the list only once.
                reverseLookup.Add(searchID, result);
            }
            if (result == null)
            {
                // For example, "Protocol One" is display text and differs from the name
                // ProtocolOne, so it misses and ends here with the entry for the zero value, or
                // null if no entry holds it.
                result = SearchByValue(default(ETypeProtocol));
            }
            return result;
        }

        private static bool MatchEnumID(ETypeProtocolDetails detail)
        {
            int key = detail.Value;
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                // The enum name is computed once per distinct Value.
                lookup.Add(key, check);
            }

            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeProtocolDetails[] Details
        {
            // Returns a new array on each call; the entries in it are shared.
            get { return list.ToArray(); }
        }
    }
}
