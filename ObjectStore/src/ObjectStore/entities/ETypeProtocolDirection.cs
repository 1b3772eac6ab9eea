/*
 * Gives each ETypeProtocolDirection member a display text and looks entries up by member or by an
 * identifier object. Both lookups rely on a static key field assigned right before List.Find calls
 * the matching predicate. Identifier lookups cache their result, null included, per trimmed text
 * and fall back to the SendReceive entry.
 */
using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public enum ETypeProtocolDirection
    {
        Send = 0, Receive = 1, SendReceive = 2
    }

    public class ETypeProtocolDirectionDetails : EnumDetails<ETypeProtocolDirection>
    {
        static private List<ETypeProtocolDirectionDetails> list;
        static ETypeProtocolDirection searchDetail;
        static string searchID;
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        static Dictionary<string, ETypeProtocolDirectionDetails> reverseLookup = new Dictionary<string, ETypeProtocolDirectionDetails>(StringComparer.InvariantCultureIgnoreCase);

        public ETypeProtocolDirectionDetails(string text, ETypeProtocolDirection detail)
            : base(text, detail)
        {
        }

		public ETypeProtocolDirectionDetails()
		{
		}

        static ETypeProtocolDirectionDetails()
        {
            list = new List<ETypeProtocolDirectionDetails>();

            list.Add(new ETypeProtocolDirectionDetails("Send", ETypeProtocolDirection.Send));
            list.Add(new ETypeProtocolDirectionDetails("Receive", ETypeProtocolDirection.Receive));
            // The label "Send / Receive" contains spaces and a slash, so only the member name
            // SendReceive, in any case, finds this entry by identifier.
            list.Add(new ETypeProtocolDirectionDetails("Send / Receive", ETypeProtocolDirection.SendReceive));
        }

        public static ETypeProtocolDirectionDetails SearchByValue(ETypeProtocolDirection detail)
        {
            searchDetail = detail;

            ETypeProtocolDirectionDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        private static bool MatchEnumValue(ETypeProtocolDirectionDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        public static ETypeProtocolDirectionDetails SearchByEnumID(object detailID)
        {
            // Example: "receive " trims to "receive" and returns Receive. The integer 1 becomes
            // "1", matches nothing and returns SendReceive, not Receive.
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeProtocolDirectionDetails found;
            // The dictionary ignores case, so "SEND" and "send" share one cached entry after the
            // first scan.
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, found);
            }

            // The fallback is looked up again on each call, since only the null was stored in the
            // cache.
            if (found == null)
                found = SearchByValue(ETypeProtocolDirection.SendReceive);

            return found;
        }

        private static bool MatchEnumID(ETypeProtocolDirectionDetails detail)
        {
            // Relies on each entry having its own Value; two entries with the same Value would
            // both be compared using the first one's cached name.
            int key = detail.Value;
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeProtocolDirectionDetails[] Details
        {
            get { return (list.ToArray()); }
        }
    }
}
