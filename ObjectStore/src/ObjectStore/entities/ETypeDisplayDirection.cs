/*
 * Holds one labelled entry per ETypeDisplayDirection member and looks entries up by value or by
 * identifier. The static constructor builds the list once. Each search writes its key into a
 * static field that the matching predicate reads during List.Find, and identifier results,
 * including misses, are kept in a dictionary keyed by the trimmed text.
 */
using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public enum ETypeDisplayDirection
    {
        OnlyInput = 0, OnlyOutput = 1, InputOutput = 2
    }

    public class ETypeDisplayDirectionDetails : EnumDetails<ETypeDisplayDirection>
    {
        static private List<ETypeDisplayDirectionDetails> list;
        static ETypeDisplayDirection searchDetail;
        static string searchID;
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        static Dictionary<string, ETypeDisplayDirectionDetails> reverseLookup = new Dictionary<string, ETypeDisplayDirectionDetails>(StringComparer.InvariantCultureIgnoreCase);

        public ETypeDisplayDirectionDetails(string text, ETypeDisplayDirection detail)
            : base(text, detail)
        {
        }

		public ETypeDisplayDirectionDetails()
		{
		}

        static ETypeDisplayDirectionDetails()
        {
            list = new List<ETypeDisplayDirectionDetails>();

            // Labels such as "Only Input" are for display; identifier searches match the member
            // names OnlyInput, OnlyOutput and InputOutput instead.
            list.Add(new ETypeDisplayDirectionDetails("Only Input", ETypeDisplayDirection.OnlyInput));
            list.Add(new ETypeDisplayDirectionDetails("Only Output", ETypeDisplayDirection.OnlyOutput));
            list.Add(new ETypeDisplayDirectionDetails("Input/Output", ETypeDisplayDirection.InputOutput));
        }

        public static ETypeDisplayDirectionDetails SearchByValue(ETypeDisplayDirection detail)
        {
            searchDetail = detail;

            ETypeDisplayDirectionDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        private static bool MatchEnumValue(ETypeDisplayDirectionDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        public static ETypeDisplayDirectionDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeDisplayDirectionDetails found;
            // For "Only Input" no entry matches, so null is cached under that text and every later
            // call returns the InputOutput entry through the fallback.
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, found);
            }

            if (found == null)
                found = SearchByValue(ETypeDisplayDirection.InputOutput);

            return found;
        }

        private static bool MatchEnumID(ETypeDisplayDirectionDetails detail)
        {
            int key = detail.Value;
            // On a cache miss TryGetValue leaves check null, so it must be filled from the member
            // name before the comparison below.
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        public static ETypeDisplayDirectionDetails[] Details
        {
            // Returns a new array on each call, so reordering or replacing its items leaves the
            // shared list untouched.
            get { return (list.ToArray()); }
        }
    }
}
