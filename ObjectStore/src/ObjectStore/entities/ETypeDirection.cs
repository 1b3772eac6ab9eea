/*
 * Pairs each ETypeDirection member with a label such as "Input/Output" and resolves entries from a
 * member or from an identifier object. Both searches put their key in a static field before
 * List.Find calls a private predicate that reads it. Identifier searches cache their outcome per
 * trimmed string in a case-insensitive dictionary.
 */
using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public enum ETypeDirection
    {
        Input = 0, Output = 1, InputOutput = 2
    }

    public class ETypeDirectionDetails : EnumDetails<ETypeDirection>
    {
        static private List<ETypeDirectionDetails> list;
        static ETypeDirection searchDetail;
        static string searchID;
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        static Dictionary<string, ETypeDirectionDetails> reverseLookup = new Dictionary<string, ETypeDirectionDetails>(StringComparer.InvariantCultureIgnoreCase);

        public ETypeDirectionDetails(string text, ETypeDirection detail)
            : base(text, detail)
        {
        }

		public ETypeDirectionDetails()
		{
		}

        static ETypeDirectionDetails()
        {
            list = new List<ETypeDirectionDetails>();

            list.Add(new ETypeDirectionDetails("Input", ETypeDirection.Input));
            list.Add(new ETypeDirectionDetails("Output", ETypeDirection.Output));
            list.Add(new ETypeDirectionDetails("Input/Output", ETypeDirection.InputOutput));
        }

        /// <summary>
        /// Returns null only for a value outside the three declared members, since every member is
        /// in the list.
        /// </summary>
        public static ETypeDirectionDetails SearchByValue(ETypeDirection detail)
        {
            searchDetail = detail;

            ETypeDirectionDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        private static bool MatchEnumValue(ETypeDirectionDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        public static ETypeDirectionDetails SearchByEnumID(object detailID)
        {
            // Example: " input " is trimmed to "input" and matches the member name Input ignoring
            // case. "In" matches no member name and ends at the InputOutput fallback, because
            // labels are never compared.
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeDirectionDetails found;
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, found);
            }

            if (found == null)
                found = SearchByValue(ETypeDirection.InputOutput);

            return found;
        }

        private static bool MatchEnumID(ETypeDirectionDetails detail)
        {
            int key = detail.Value;
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            // The match is ordinal and case-insensitive, while the cache dictionary ignores case
            // using the invariant culture.
            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeDirectionDetails[] Details
        {
            get { return (list.ToArray()); }
        }
    }
}
