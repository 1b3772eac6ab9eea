/*
 * Describes the ETypeDomain members with display texts and finds an entry by member or by an
 * identifier object. Searches set a static key before List.Find invokes the private predicates.
 * SearchByEnumID remembers each trimmed identifier's result in a case-insensitive dictionary and
 * returns the User entry when nothing matches.
 */
using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public enum ETypeDomain
    {
        User = 0, SystemReserved = 1, Module = 2, NewLanguage = 3
    }

    public class ETypeDomainDetails : EnumDetails<ETypeDomain>
    {
        static private List<ETypeDomainDetails> list;
        static ETypeDomain searchDetail;
        static string searchID;
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        static Dictionary<string, ETypeDomainDetails> reverseLookup = new Dictionary<string, ETypeDomainDetails>(StringComparer.InvariantCultureIgnoreCase);

        public ETypeDomainDetails(string text, ETypeDomain detail)
            : base(text, detail)
        {
        }

		public ETypeDomainDetails()
		{
		}

        static ETypeDomainDetails()
        {
            list = new List<ETypeDomainDetails>();

            list.Add(new ETypeDomainDetails("User", ETypeDomain.User));
            list.Add(new ETypeDomainDetails("System/Reserved", ETypeDomain.SystemReserved));
            // The text "Macroblock" differs from the member name Module.
            // SearchByEnumID("Macroblock") finds nothing and yields User, while "module" yields
            // this entry.
            list.Add(new ETypeDomainDetails("Macroblock", ETypeDomain.Module));
            list.Add(new ETypeDomainDetails("NewLanguage", ETypeDomain.NewLanguage));
        }

        public static ETypeDomainDetails SearchByValue(ETypeDomain detail)
        {
            // The predicate reads searchDetail, so this assignment must come before the Find call.
            searchDetail = detail;

            ETypeDomainDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        private static bool MatchEnumValue(ETypeDomainDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        public static ETypeDomainDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeDomainDetails found;
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, found);
            }

            // Here the fallback is the first member, User. It is also chosen for a numeric
            // argument such as 2, whose text "2" names no member.
            if (found == null)
                found = SearchByValue(ETypeDomain.User);

            return found;
        }

        private static bool MatchEnumID(ETypeDomainDetails detail)
        {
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

        /// <summary>
        /// Each read copies the list, so callers get the four entries in constructor order.
        /// </summary>
        public static ETypeDomainDetails[] Details
        {
            get { return (list.ToArray()); }
        }
    }
}
