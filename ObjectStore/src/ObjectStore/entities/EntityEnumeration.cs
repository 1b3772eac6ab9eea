/*
 * Pairs display texts with enum members for nine enums, one class per enum, each built on
 * EnumDetails<T>. Each static constructor fills a private static list once, and that insertion
 * order is the order searches scan and Details returns. SearchByValue finds an entry by enum
 * member. SearchByEnumID turns any object into a trimmed string, matches it case-insensitively
 * against the string form of each entry's Detail, caches the outcome per string, and falls back to
 * a fixed per-class default entry when nothing matches. The search keys reach the List.Find
 * predicates through static fields, so each search sets its field before calling Find.
 */
namespace ObjectStore.entities
{
    using System;
    using System.Collections.Generic;

    using ObjectStore.enumeration;

    /// <summary>
    /// Holds seventeen ETypeData entries in list; DetailsNoExtension subtracts listExtType from
    /// them.
    /// </summary>
    public class ETypeDataDetails : EnumDetails<ETypeData>
    {
        private static List<ETypeDataDetails> list;
        /// <summary>
        /// Eleven separately constructed entries with the same texts and members as the last eleven
        /// of list; read only by getNoExtTypes as the set to remove.
        /// </summary>
        private static List<ETypeDataDetails> listExtType;

        public ETypeDataDetails(string text, ETypeData detail)
            : base(text, detail)
        {
        }

        /// <summary>
        /// Builds an entry through the base parameterless constructor; such instances are not added
        /// to list, so no search and no Details array ever returns them.
        /// </summary>
        public ETypeDataDetails() : base()
        {
            return;
        }

        /// <summary>
        /// Runs once, before the first use of any static member; the initializers of lookup, check
        /// and reverseLookup run before this body.
        /// </summary>
        static ETypeDataDetails()
        {
            list = new List<ETypeDataDetails>();
            listExtType = new List<ETypeDataDetails>();

            // The text "Boolean" differs from the member name, and only the member name matters to
            // SearchByEnumID.
            list.Add(new ETypeDataDetails("Boolean", ETypeData.Digital));
            list.Add(new ETypeDataDetails("Integer", ETypeData.Integer));
            list.Add(new ETypeDataDetails("Analog", ETypeData.Analog));
            list.Add(new ETypeDataDetails("Word", ETypeData.Word));
            list.Add(new ETypeDataDetails("String", ETypeData.String));
            list.Add(new ETypeDataDetails("Variant", ETypeData.Variant));
            // These eleven IEC entries are repeated in listExtType, so DetailsNoExtension is meant
            // to leave only the six entries above.
            list.Add(new ETypeDataDetails("SINT", ETypeData.SINT_IEC));
            list.Add(new ETypeDataDetails("INT", ETypeData.INT_IEC));
            list.Add(new ETypeDataDetails("DINT", ETypeData.DINT_IEC));
            list.Add(new ETypeDataDetails("USINT", ETypeData.USINT_IEC));
            list.Add(new ETypeDataDetails("UINT", ETypeData.UINT_IEC));
            list.Add(new ETypeDataDetails("UDINT", ETypeData.UDINT_IEC));
            list.Add(new ETypeDataDetails("BOOL", ETypeData.BOOL_IEC));
            list.Add(new ETypeDataDetails("BYTE", ETypeData.BYTE_IEC));
            list.Add(new ETypeDataDetails("WORD", ETypeData.WORD_IEC));
            list.Add(new ETypeDataDetails("DWORD", ETypeData.DWORD_IEC));
            list.Add(new ETypeDataDetails("REAL", ETypeData.REAL_IEC));

            listExtType.Add(new ETypeDataDetails("SINT", ETypeData.SINT_IEC));
            listExtType.Add(new ETypeDataDetails("INT", ETypeData.INT_IEC));
            listExtType.Add(new ETypeDataDetails("DINT", ETypeData.DINT_IEC));
            listExtType.Add(new ETypeDataDetails("USINT", ETypeData.USINT_IEC));
            listExtType.Add(new ETypeDataDetails("UINT", ETypeData.UINT_IEC));
            listExtType.Add(new ETypeDataDetails("UDINT", ETypeData.UDINT_IEC));
            listExtType.Add(new ETypeDataDetails("BOOL", ETypeData.BOOL_IEC));
            listExtType.Add(new ETypeDataDetails("BYTE", ETypeData.BYTE_IEC));
            listExtType.Add(new ETypeDataDetails("WORD", ETypeData.WORD_IEC));
            listExtType.Add(new ETypeDataDetails("DWORD", ETypeData.DWORD_IEC));
            listExtType.Add(new ETypeDataDetails("REAL", ETypeData.REAL_IEC));
        }

        /// <summary>
        /// Search key for MatchEnumValue; a List.Find predicate receives only the element, so
        /// SearchByValue passes the wanted member through this shared field.
        /// </summary>
        private static ETypeData searchDetail;

        /// <summary>
        /// Returns the first list entry whose Detail equals detail, or null when none does, because
        /// List.Find yields the default on no match; e.g. ETypeData.Word returns the "Word" entry.
        /// </summary>
        public static ETypeDataDetails SearchByValue(ETypeData detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeDataDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Trimmed search string read by MatchEnumID, assigned by SearchByEnumID before each scan.
        /// </summary>
        private static string searchID;

        /// <summary>
        /// Caches each entry's formatted Detail by its Value, so a scan formats an entry only the
        /// first time; entries with equal Value would share the first cached string.
        /// </summary>
        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        /// <summary>
        /// Out target of lookup.TryGetValue and the string MatchEnumID compares; TryGetValue sets
        /// it to null on a miss, and the next line reassigns it.
        /// </summary>
        private static string check = string.Empty;
        /// <summary>
        /// Memo of SearchByEnumID results keyed by trimmed input, compared case-insensitively under
        /// the invariant culture, so "word" and "WORD" share one key; a null outcome is stored as
        /// well, so an unknown string is scanned only once.
        /// </summary>
        private static Dictionary<string, ETypeDataDetails> reverseLookup = new Dictionary<string, ETypeDataDetails>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Resolves a name in three steps: normalize the input, consult or fill reverseLookup, then
        /// substitute the Integer entry when nothing matched, so the result is not null while that
        /// entry stays in list.
        /// </summary>
        public static ETypeDataDetails SearchByEnumID(object detailID)
        {
            // A string is used as is; any other object goes through Convert.ToString, so the int 5
            // becomes "5" and a null argument becomes an empty string.
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            // Trimming first means " Word " and "Word" hit the same cache key and the same entry.
            searchID = searchID.Trim();

            ETypeDataDetails value = null;

            // On a cache miss the whole list is scanned once and the outcome, possibly null, is
            // recorded; Add cannot collide, because TryGetValue just failed under the same
            // comparer.
            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            // Unknown names, including one cached as null, fall back here on every call; e.g.
            // "Boolean" misses because the Digital entry formats as "Digital", and the Integer
            // entry is returned.
            if (value == null)
            {
                value = SearchByValue(ETypeData.Integer);
            }

            return value;
        }

        /// <summary>
        /// Predicate for SearchByEnumID: takes the entry's formatted Detail from lookup, filling it
        /// on first sight, then compares it with searchID ordinally ignoring case; the display text
        /// given to the constructor plays no part.
        /// </summary>
        private static bool MatchEnumID(ETypeDataDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Each call returns a fresh array in list order, so callers can reorder or overwrite it
        /// without touching list, though the entry objects themselves are shared.
        /// </summary>
        public static ETypeDataDetails[] Details => list.ToArray();

        /// <summary>
        /// Recomputed on every access by getNoExtTypes.
        /// </summary>
        public static ETypeDataDetails[] DetailsNoExtension => getNoExtTypes();

        private static ETypeDataDetails[] getNoExtTypes()
        {
            // Copies list into a new List so that the removals below leave list itself intact.
            ETypeDataDetails[] values = list.ToArray();
            List<ETypeDataDetails> arr = new List<ETypeDataDetails>(values);
            // Walks from the end so RemoveAt never shifts an index not yet visited; e.g. removing
            // index 16 (REAL) leaves indices 0 to 15 where they were.
            for (int i = arr.Count - 1; i >= 0; i--)
            {
                // Contains uses the element type's Equals, and listExtType holds its own instances
                // rather than those in list, so an entry is removed only if Equals treats two
                // entries built from the same text and member as equal.
                if (listExtType.Contains(arr[i]) == true)
                {
                    arr.RemoveAt(i);
                }
            }

            return arr.ToArray();
        }
    }

    /// <summary>
    /// Applies the same lookup scheme to ETypeStatus over three entries in Normal, Preview,
    /// Selected order.
    /// </summary>
    public class ETypeStatusDetails : EnumDetails<ETypeStatus>
    {
        private static List<ETypeStatusDetails> list;

        public ETypeStatusDetails(string text, ETypeStatus detail)
            : base(text, detail)
        {
        }

        public ETypeStatusDetails() : base()
        {
            return;
        }

        static ETypeStatusDetails()
        {
            list = new List<ETypeStatusDetails>();

            list.Add(new ETypeStatusDetails("Normal", ETypeStatus.Normal));
            list.Add(new ETypeStatusDetails("Preview", ETypeStatus.Preview));
            list.Add(new ETypeStatusDetails("Selected", ETypeStatus.Selected));
        }

        private static ETypeStatus searchDetail;

        public static ETypeStatusDetails SearchByValue(ETypeStatus detail)
        {
            // The assignment must come before Find, since MatchEnumValue reads searchDetail on
            // each element it visits.
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeStatusDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, ETypeStatusDetails> reverseLookup = new Dictionary<string, ETypeStatusDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static ETypeStatusDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            ETypeStatusDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // Fallback for unmatched input: "normal" and "PREVIEW" match by name, while
                // anything else, such as "3" or an empty string, returns the Normal entry.
                value = SearchByValue(ETypeStatus.Normal);
            }

            return value;
        }

        private static bool MatchEnumID(ETypeStatusDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new three-element array on each call.
        /// </summary>
        public static ETypeStatusDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Thirteen ETypeOfEntity entries whose texts all equal their member names, so each display
    /// text also works as a SearchByEnumID key.
    /// </summary>
    public class ETypeOfEntityDetails : EnumDetails<ETypeOfEntity>
    {
        private static List<ETypeOfEntityDetails> list;

        public ETypeOfEntityDetails(string text, ETypeOfEntity detail)
            : base(text, detail)
        {
        }

        public ETypeOfEntityDetails() : base()
        {
            return;
        }

        static ETypeOfEntityDetails()
        {
            list = new List<ETypeOfEntityDetails>();

            list.Add(new ETypeOfEntityDetails("None", ETypeOfEntity.None));
            list.Add(new ETypeOfEntityDetails("Variable", ETypeOfEntity.Variable));
            list.Add(new ETypeOfEntityDetails("Setting", ETypeOfEntity.Setting));
            list.Add(new ETypeOfEntityDetails("Constant", ETypeOfEntity.Constant));
            list.Add(new ETypeOfEntityDetails("Pin", ETypeOfEntity.Pin));
            list.Add(new ETypeOfEntityDetails("Mask", ETypeOfEntity.Mask));
            list.Add(new ETypeOfEntityDetails("Atom", ETypeOfEntity.Atom));
            list.Add(new ETypeOfEntityDetails("Loop", ETypeOfEntity.Loop));
            list.Add(new ETypeOfEntityDetails("Wire", ETypeOfEntity.Wire));
            list.Add(new ETypeOfEntityDetails("ModulPort", ETypeOfEntity.ModulPort));
            list.Add(new ETypeOfEntityDetails("Terminal", ETypeOfEntity.Terminal));
            list.Add(new ETypeOfEntityDetails("Field", ETypeOfEntity.Field));
            list.Add(new ETypeOfEntityDetails("PageST", ETypeOfEntity.PageST));
        }

        private static ETypeOfEntity searchDetail;

        public static ETypeOfEntityDetails SearchByValue(ETypeOfEntity detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeOfEntityDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, ETypeOfEntityDetails> reverseLookup = new Dictionary<string, ETypeOfEntityDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static ETypeOfEntityDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            ETypeOfEntityDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // Variable, not the first entry None, is returned for unknown names; e.g. "wires"
                // matches nothing and yields the Variable entry.
                value = SearchByValue(ETypeOfEntity.Variable);
            }

            return value;
        }

        private static bool MatchEnumID(ETypeOfEntityDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// The array follows the static constructor's order, starting with None and ending with
        /// PageST.
        /// </summary>
        public static ETypeOfEntityDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Seven TypeObjectMask entries; unmatched names fall back to Loop, which is also the first
    /// entry, and "Undefinited" is an ordinary entry reachable by that spelling in any case.
    /// </summary>
    public class TypeObjectMaskDetails : EnumDetails<TypeObjectMask>
    {
        private static List<TypeObjectMaskDetails> list;

        public TypeObjectMaskDetails(string text, TypeObjectMask detail)
            : base(text, detail)
        {
        }

        public TypeObjectMaskDetails() : base()
        {
            return;
        }

        static TypeObjectMaskDetails()
        {
            list = new List<TypeObjectMaskDetails>();

            list.Add(new TypeObjectMaskDetails("Loop", TypeObjectMask.Loop));
            list.Add(new TypeObjectMaskDetails("Normal", TypeObjectMask.Normal));
            list.Add(new TypeObjectMaskDetails("Alarm", TypeObjectMask.Alarm));
            list.Add(new TypeObjectMaskDetails("Printer", TypeObjectMask.Printer));
            list.Add(new TypeObjectMaskDetails("Sms", TypeObjectMask.Sms));
            list.Add(new TypeObjectMaskDetails("KeyPad", TypeObjectMask.KeyPad));
            list.Add(new TypeObjectMaskDetails("Undefinited", TypeObjectMask.Undefinited));
        }

        private static TypeObjectMask searchDetail;

        public static TypeObjectMaskDetails SearchByValue(TypeObjectMask detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(TypeObjectMaskDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, TypeObjectMaskDetails> reverseLookup = new Dictionary<string, TypeObjectMaskDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static TypeObjectMaskDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            TypeObjectMaskDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // Loop is returned both for the key "loop" and for any unknown key, so callers
                // cannot tell the two apart from the result.
                value = SearchByValue(TypeObjectMask.Loop);
            }

            return value;
        }

        private static bool MatchEnumID(TypeObjectMaskDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        public static TypeObjectMaskDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Four TypeObjectTouchSchema entries with fallback TS1; "ts2" resolves to TS2 because matching
    /// ignores case.
    /// </summary>
    public class TypeObjectTouchSchemaDetails : EnumDetails<TypeObjectTouchSchema>
    {
        private static List<TypeObjectTouchSchemaDetails> list;

        public TypeObjectTouchSchemaDetails(string text, TypeObjectTouchSchema detail)
            : base(text, detail)
        {
        }

        public TypeObjectTouchSchemaDetails() : base()
        {
            return;
        }

        static TypeObjectTouchSchemaDetails()
        {
            list = new List<TypeObjectTouchSchemaDetails>();

            list.Add(new TypeObjectTouchSchemaDetails("TS1", TypeObjectTouchSchema.TS1));
            list.Add(new TypeObjectTouchSchemaDetails("TS2", TypeObjectTouchSchema.TS2));
            list.Add(new TypeObjectTouchSchemaDetails("TS3", TypeObjectTouchSchema.TS3));
            list.Add(new TypeObjectTouchSchemaDetails("Undefinited", TypeObjectTouchSchema.Undefinited));
        }

        private static TypeObjectTouchSchema searchDetail;

        public static TypeObjectTouchSchemaDetails SearchByValue(TypeObjectTouchSchema detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(TypeObjectTouchSchemaDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, TypeObjectTouchSchemaDetails> reverseLookup = new Dictionary<string, TypeObjectTouchSchemaDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static TypeObjectTouchSchemaDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            TypeObjectTouchSchemaDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // TS1 is the fallback, so "TS4" or an empty key yields the first entry rather than
                // Undefinited.
                value = SearchByValue(TypeObjectTouchSchema.TS1);
            }

            return value;
        }

        private static bool MatchEnumID(TypeObjectTouchSchemaDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        public static TypeObjectTouchSchemaDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Four TypeObjectGraphSchema entries with fallback GS1; GS3 is found by
    /// SearchByValue(TypeObjectGraphSchema.GS3) or by the key " gs3 " after trimming.
    /// </summary>
    public class TypeObjectGraphSchemaDetails : EnumDetails<TypeObjectGraphSchema>
    {
        private static List<TypeObjectGraphSchemaDetails> list;

        public TypeObjectGraphSchemaDetails(string text, TypeObjectGraphSchema detail)
            : base(text, detail)
        {
        }

        public TypeObjectGraphSchemaDetails() : base()
        {
            return;
        }

        static TypeObjectGraphSchemaDetails()
        {
            list = new List<TypeObjectGraphSchemaDetails>();

            list.Add(new TypeObjectGraphSchemaDetails("GS1", TypeObjectGraphSchema.GS1));
            list.Add(new TypeObjectGraphSchemaDetails("GS2", TypeObjectGraphSchema.GS2));
            list.Add(new TypeObjectGraphSchemaDetails("GS3", TypeObjectGraphSchema.GS3));
            list.Add(new TypeObjectGraphSchemaDetails("Undefinited", TypeObjectGraphSchema.Undefinited));
        }

        private static TypeObjectGraphSchema searchDetail;

        public static TypeObjectGraphSchemaDetails SearchByValue(TypeObjectGraphSchema detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(TypeObjectGraphSchemaDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, TypeObjectGraphSchemaDetails> reverseLookup = new Dictionary<string, TypeObjectGraphSchemaDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static TypeObjectGraphSchemaDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            TypeObjectGraphSchemaDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // Unmatched keys, including "Undefinited " misspelled any other way, resolve to
                // GS1.
                value = SearchByValue(TypeObjectGraphSchema.GS1);
            }

            return value;
        }

        private static bool MatchEnumID(TypeObjectGraphSchemaDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        public static TypeObjectGraphSchemaDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Six ETypeAutoconnection entries; the texts of the last four use hyphens where the member
    /// names use underscores.
    /// </summary>
    public class ETypeAutoconnectionDetails : EnumDetails<ETypeAutoconnection>
    {
        private static List<ETypeAutoconnectionDetails> list;

        public ETypeAutoconnectionDetails(string text, ETypeAutoconnection detail)
            : base(text, detail)
        {
        }

        public ETypeAutoconnectionDetails() : base()
        {
            return;
        }

        static ETypeAutoconnectionDetails()
        {
            list = new List<ETypeAutoconnectionDetails>();

            list.Add(new ETypeAutoconnectionDetails("None", ETypeAutoconnection.None));
            list.Add(new ETypeAutoconnectionDetails("Custom", ETypeAutoconnection.Custom));
            // SearchByEnumID matches "Allarmi_Pressione", the member name, but the display text
            // "Allarmi-Pressione" finds nothing and gets the fallback, which is this same entry.
            list.Add(new ETypeAutoconnectionDetails("Allarmi-Pressione", ETypeAutoconnection.Allarmi_Pressione));
            list.Add(new ETypeAutoconnectionDetails("Allarmi-Temperatura", ETypeAutoconnection.Allarmi_Temperatura));
            // "Regolazione-Temperatura" likewise misses and yields the Allarmi_Pressione entry;
            // only the underscore spelling reaches this entry.
            list.Add(new ETypeAutoconnectionDetails("Regolazione-Temperatura", ETypeAutoconnection.Regolazione_Temperatura));
            list.Add(new ETypeAutoconnectionDetails("Regolazione-Umidita", ETypeAutoconnection.Regolazione_Umidita));
        }

        private static ETypeAutoconnection searchDetail;

        public static ETypeAutoconnectionDetails SearchByValue(ETypeAutoconnection detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeAutoconnectionDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, ETypeAutoconnectionDetails> reverseLookup = new Dictionary<string, ETypeAutoconnectionDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static ETypeAutoconnectionDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            ETypeAutoconnectionDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // The fallback is the third entry, not None or Custom.
                value = SearchByValue(ETypeAutoconnection.Allarmi_Pressione);
            }

            return value;
        }

        private static bool MatchEnumID(ETypeAutoconnectionDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        public static ETypeAutoconnectionDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Five ETypeOrientation entries in None, North, South, East, West order.
    /// </summary>
    public class ETypeOrientationDetails : EnumDetails<ETypeOrientation>
    {
        private static List<ETypeOrientationDetails> list;

        public ETypeOrientationDetails(string text, ETypeOrientation detail)
            : base(text, detail)
        {
        }

        public ETypeOrientationDetails() : base()
        {
            return;
        }

        static ETypeOrientationDetails()
        {
            list = new List<ETypeOrientationDetails>();

            list.Add(new ETypeOrientationDetails("None", ETypeOrientation.None));
            list.Add(new ETypeOrientationDetails("North", ETypeOrientation.North));
            list.Add(new ETypeOrientationDetails("South", ETypeOrientation.South));
            list.Add(new ETypeOrientationDetails("East", ETypeOrientation.East));
            list.Add(new ETypeOrientationDetails("West", ETypeOrientation.West));
        }

        private static ETypeOrientation searchDetail;

        public static ETypeOrientationDetails SearchByValue(ETypeOrientation detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeOrientationDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, ETypeOrientationDetails> reverseLookup = new Dictionary<string, ETypeOrientationDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static ETypeOrientationDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            ETypeOrientationDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                // Unknown directions fall back to East; e.g. "north " trims to "north" and matches
                // North, while "up" returns the East entry.
                value = SearchByValue(ETypeOrientation.East);
            }

            return value;
        }

        private static bool MatchEnumID(ETypeOrientationDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            // Formats Detail again and trims searchID again for the comparison, so this match does
            // not depend on the string stored in lookup.
            if (detail.Detail.ToString().Equals(searchID.Trim(), StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a copy of the five entries in list order.
        /// </summary>
        public static ETypeOrientationDetails[] Details => list.ToArray();
    }

    /// <summary>
    /// Three ETypeConnectRestr entries; the fallback None is also the first entry, so unmatched
    /// input and "none" give the same result.
    /// </summary>
    public class ETypeConnectRestrDetails : EnumDetails<ETypeConnectRestr>
    {
        private static List<ETypeConnectRestrDetails> list;

        public ETypeConnectRestrDetails(string text, ETypeConnectRestr detail)
            : base(text, detail)
        {
        }

        public ETypeConnectRestrDetails() : base()
        {
            return;
        }

        static ETypeConnectRestrDetails()
        {
            list = new List<ETypeConnectRestrDetails>();

            list.Add(new ETypeConnectRestrDetails("None", ETypeConnectRestr.None));
            list.Add(new ETypeConnectRestrDetails("Constant", ETypeConnectRestr.Constant));
            list.Add(new ETypeConnectRestrDetails("Variable", ETypeConnectRestr.Variable));
        }

        private static ETypeConnectRestr searchDetail;

        public static ETypeConnectRestrDetails SearchByValue(ETypeConnectRestr detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }

        private static bool MatchEnumValue(ETypeConnectRestrDetails detail)
        {
            if (detail.Detail.Equals(searchDetail) != true)
            {
                return false;
            }

            return true;
        }

        private static string searchID;

        private static Dictionary<int, string> lookup = new Dictionary<int, string>();
        private static string check = string.Empty;
        private static Dictionary<string, ETypeConnectRestrDetails> reverseLookup = new Dictionary<string, ETypeConnectRestrDetails>(StringComparer.InvariantCultureIgnoreCase);

        public static ETypeConnectRestrDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = (null == searchID) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            ETypeConnectRestrDetails value = null;

            if (!reverseLookup.TryGetValue(searchID, out value))
            {
                value = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, value);
            }

            if (value == null)
            {
                value = SearchByValue(ETypeConnectRestr.None);
            }

            return value;
        }

        private static bool MatchEnumID(ETypeConnectRestrDetails detail)
        {
            int value = detail.Value;
            if (!lookup.TryGetValue(value, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(value, check);
            }

            if (check.Equals(searchID, StringComparison.OrdinalIgnoreCase) != true)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns a new array in None, Constant, Variable order.
        /// </summary>
        public static ETypeConnectRestrDetails[] Details => list.ToArray();
    }
}
