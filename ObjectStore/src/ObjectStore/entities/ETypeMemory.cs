using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    /// <summary>
    /// The ETypeMemory enumerate variable type represent all the value of
    /// memory type that are in the sys file of a device "*.exe".
    /// </summary>
    public enum ETypeMemory
    {
        /// <summary>
        /// The character (X) represents Ram memory
        /// </summary>
        X = 0,

        /// <summary>
        /// The character (T) represents Permanent memory
        /// </summary>
        T = 1,

        /// <summary>
        /// The character (E) represents Clock RAM memory
        /// </summary>
        E = 2,

        /// <summary>
        /// The character (P) represents Expanded Permanent memory
        /// </summary>
        P = 3,

        /// <summary>
        /// The character (F) represents Paged RAM
        /// </summary>
        F = 4,

        /// <summary>
        /// The character (G) represents Generic memory
        /// </summary>
        G = 5,

        /// <summary>
        /// Segment names PcoSystem gives to the memory segments of a controller
        /// (SEG_E_LIST, SEG_F_LIST, SEG_P_LIST, SEG_T_ALL, SEG_X_ALL).
        /// </summary>
        Entity = 6,
        Flag = 7,
        Parameter = 8,
        SmallIntegerVariable = 9,
        BufferVariable = 10
    };

    public class ETypeMemoryDetails : EnumDetails<ETypeMemory>
    {
        static private List<ETypeMemoryDetails> list;
        static ETypeMemory searchDetail;
        static string searchID;
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        static Dictionary<string, ETypeMemoryDetails> reverseLookup = new Dictionary<string, ETypeMemoryDetails>(StringComparer.InvariantCultureIgnoreCase);

        public ETypeMemoryDetails(string text, ETypeMemory detail)
            : base(text, detail)
        {
        }

		public ETypeMemoryDetails()
		{
		}

        static ETypeMemoryDetails()
        {
            list = new List<ETypeMemoryDetails>();

            list.Add(new ETypeMemoryDetails("X - Ram", ETypeMemory.X));
            list.Add(new ETypeMemoryDetails("T - Permanent", ETypeMemory.T));
            list.Add(new ETypeMemoryDetails("E - Clock RAM", ETypeMemory.E));
            list.Add(new ETypeMemoryDetails("P - Expanded Permanent", ETypeMemory.P));
            list.Add(new ETypeMemoryDetails("F - Paged RAM", ETypeMemory.F));
            list.Add(new ETypeMemoryDetails("G - Generic", ETypeMemory.G));
        }


        public static ETypeMemoryDetails SearchByValue(ETypeMemory detail)
        {
            searchDetail = detail;

            ETypeMemoryDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        private static bool MatchEnumValue(ETypeMemoryDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        public static ETypeMemoryDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeMemoryDetails found = list.Find(MatchEnumID);

            if (found == null)
                found = SearchByValue(ETypeMemory.X);

            return found;
        }

        public static ETypeMemoryDetails SearchByEnumIDWithNull(object detailID)
        {
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeMemoryDetails found = null;
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, found);
            }

            return found;
        }

        private static bool MatchEnumID(ETypeMemoryDetails detail)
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

        public static ETypeMemoryDetails[] Details
        {
            get { return (list.ToArray()); }
        }
    }
}
