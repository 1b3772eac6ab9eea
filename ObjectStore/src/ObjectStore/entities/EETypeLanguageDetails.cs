/*
 * Pairs each ETypeLanguage value with a display text and finds entries by value or by a loose
 * identifier. The static constructor fills a fixed list of three entries. Each search stores its
 * argument in a static field and then calls List.Find with a private predicate that reads that
 * field, so the field must be set before Find runs. The name test uses a lookup cache of enum
 * names keyed by Value, and SearchByEnumIDWithNull also remembers whole answers in reverseLookup.
 */
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using ObjectStore.enumeration;



namespace ObjectStore.entities
{
    /// <summary>
    /// Collection of EETypeLanguage'RichDetail'
    /// </summary>
    public class EETypeLanguageDetails : EnumDetails<ETypeLanguage>
    {
        private static List<EETypeLanguageDetails> list;
        private static ETypeLanguage searchDetail;
        private static string searchID;
        private static Dictionary<int, string> lookup;
        private static string check;
        private static Dictionary<string, EETypeLanguageDetails> reverseLookup;

        public EETypeLanguageDetails(string text, ETypeLanguage detail)
            : base(text, detail)
        {
        }

        public EETypeLanguageDetails()
        {
        }

        static EETypeLanguageDetails()
        {
            lookup = new Dictionary<int, string>();
            check = string.Empty;
            reverseLookup = new Dictionary<string, EETypeLanguageDetails>(StringComparer.InvariantCultureIgnoreCase);

            list = new List<EETypeLanguageDetails>();
            list.Add(new EETypeLanguageDetails("FBD - Functional Block Diagram", ETypeLanguage.FBD));
            list.Add(new EETypeLanguageDetails("ST - Structure Text", ETypeLanguage.ST));
            list.Add(new EETypeLanguageDetails("LD - Ladder", ETypeLanguage.LD));
        }

        /// <summary>
        /// Returns an EETypeLanguage'RichDetail'.
        /// </summary>
        /// <param name="detail"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static EETypeLanguageDetails SearchByValue(ETypeLanguage detail)
        {
            // Synchronized locks callers on the type, which keeps searchDetail steady while Find
            // walks the list. Returns null when no entry holds the value.
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(EETypeLanguageDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }


        /// <summary>
        /// Returns an EETypeLanguage'RichDetail'.
        /// </summary>
        /// <param name="detailID"></param>
        /// <returns></returns>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static EETypeLanguageDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            // Non-string IDs are turned into text: the int 1 becomes "1", which matches no enum
            // name, so the call falls back to the FBD entry rather than returning ST.
            searchID = (searchID == null) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
            EETypeLanguageDetails result = list.Find(MatchEnumID);
            if (result == null)
            {
                result = SearchByValue(default(ETypeLanguage));
            }
            return result;

        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static EETypeLanguageDetails SearchByEnumIDWithNull(object detailID)
        {
            searchID = detailID as string;
            searchID = (searchID == null) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            EETypeLanguageDetails result = null;
            result = null;
            // Unlike SearchByEnumID, a miss is cached too, as a null entry, and no default is put
            // in its place. The cache key ignores case.
            if (!reverseLookup.TryGetValue(searchID, out result))
            {
                result = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, result);
            }

            return result;
        }

        private static bool MatchEnumID(EETypeLanguageDetails detail)
        {
            int key = detail.Value;
            // The enum name is computed once per distinct Value and reused on later searches.
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            // Matches the enum member name, not the display text: " st " is trimmed to "st" and
            // finds ST, while "Ladder" finds nothing.
            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        /// <summary>
        /// Lista dei 'RichDetail'  di ETypeLanguage.
        /// </summary>
        public static EETypeLanguageDetails[] Details
        {
            // Returns a new array on each call, so callers can't reorder or resize the internal
            // list, though the entries themselves are shared.
            get { return list.ToArray(); }
        }
    }
}
