/*
 * Pairs the values of several enumerations with display texts and offers lookups in both
 * directions. Each class fills a static list once in its static constructor. SearchByValue finds
 * the entry for an enum value, and SearchByEnumID finds the entry for a string id, falling back to
 * a fixed default entry when nothing matches. Both searches hand a static predicate to List.Find,
 * and the predicate reads its target from a static field that the search assigns just before the
 * call, so that assignment must come first. The units and item-value classes also cache enum names
 * by numeric value and results by id, and the item-value class maps its values to system types and
 * default values.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    /// <summary>
    /// Unlike the other classes here, both matchers also compare the display text, so an id such as
    /// "4x20" resolves as well as the enum name "QuattroX20".
    /// </summary>
    public class ETypeOfDisplayDetails:EnumDetails<ETypeOfDisplay>
    {
        /// <summary>
        /// Filled once by the static constructor. Order matters, because List.Find returns the
        /// first entry that satisfies the predicate.
        /// </summary>
        static List<ETypeOfDisplayDetails> list;
        /// <summary>
        /// Assigned by SearchByValue immediately before list.Find, because MatchEnumValue has no
        /// other way to learn the value being searched.
        /// </summary>
        static ETypeOfDisplay searchDetail;
        /// <summary>
        /// Assigned by SearchByEnumID immediately before list.Find, for MatchEnumID to read.
        /// </summary>
        static string searchID;

        public ETypeOfDisplayDetails(string text, ETypeOfDisplay detail)
            : base(text, detail)
        {
        }
        static ETypeOfDisplayDetails()
        {
            list = new List<ETypeOfDisplayDetails>();
            list.Add(new ETypeOfDisplayDetails("4x20", ETypeOfDisplay.QuattroX20));
            list.Add(new ETypeOfDisplayDetails("PGD0", ETypeOfDisplay.PGD0));
            list.Add(new ETypeOfDisplayDetails("PGD1", ETypeOfDisplay.PGD1));
            list.Add(new ETypeOfDisplayDetails("PGD2", ETypeOfDisplay.PGD2));
            list.Add(new ETypeOfDisplayDetails("PGD3", ETypeOfDisplay.PGD3));
            list.Add(new ETypeOfDisplayDetails("PSTSmall", ETypeOfDisplay.PSTSmall));
            list.Add(new ETypeOfDisplayDetails("PSTLarge", ETypeOfDisplay.PSTLarge));
            list.Add(new ETypeOfDisplayDetails("PLDSmall", ETypeOfDisplay.PLDSmall));
            list.Add(new ETypeOfDisplayDetails("PLDLarge", ETypeOfDisplay.PLDLarge));
            list.Add(new ETypeOfDisplayDetails("thTune", ETypeOfDisplay.thTune));
            list.Add(new ETypeOfDisplayDetails("uAA", ETypeOfDisplay.uAA));
        }
        /// <summary>
        /// Returns the first entry whose enum name or text equals the name of detail, or null if
        /// none does; for example, QuattroX20 finds the "4x20" entry through its enum name.
        /// </summary>
        public static ETypeOfDisplayDetails SearchByValue(ETypeOfDisplay detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(ETypeOfDisplayDetails detail)
        {
            // Compares through ToString, so matching is by name rather than by value. An entry
            // also matches when its Text equals the searched name, as the "PGD0" text does for
            // PGD0.
            if(detail.Detail.ToString() == searchDetail.ToString() || detail.Text == searchDetail.ToString())
            {
              return true;
            }
            return false;
        }
        /// <summary>
        /// Returns the entry for a string id, or the PGD0 entry when no entry matches. detailID
        /// must be non-null because MatchEnumID calls Trim on it.
        /// </summary>
        public static ETypeOfDisplayDetails SearchByEnumID(string detailID)
        {
            searchID = detailID;
            ETypeOfDisplayDetails foundDetails = list.Find(MatchEnumID);
            if (foundDetails == null)
            {
                // The fallback goes through SearchByValue, which overwrites searchDetail but
                // leaves searchID unchanged.
                foundDetails = SearchByValue(ETypeOfDisplay.PGD0);
            }
            return foundDetails;
        }

        static bool MatchEnumID(ETypeOfDisplayDetails detail)
        {
            // An entry matches on an exact Text ("4x20"), an exact enum name ("QuattroX20"), or a
            // trimmed, case-insensitive comparison with the entry's own ToString(). Only the last
            // test tolerates surrounding spaces or a different case.
            if (detail.Text != searchID && detail.Detail.ToString() != searchID && ! detail.ToString().ToLowerInvariant().Equals(searchID.Trim().ToLowerInvariant()))
                return false;

            return true;

        }


        /// <summary>
        /// List.ToArray builds a new array on every call, so callers can reorder or clear it
        /// without affecting the list, although the entries themselves are shared.
        /// </summary>
        public static ETypeOfDisplayDetails[] Details
        {
            get 
            {
                return list.ToArray(); 
            }
        }
    }
    /// <summary>
    /// Lookup table for EModeOfTerminal. Ids match only on the enum name, and an unmatched id falls
    /// back to the Design entry.
    /// </summary>
    public class EModeOfTerminalDetails:EnumDetails<EModeOfTerminal>
    {
        static List<EModeOfTerminalDetails> list ;
        static EModeOfTerminal searchDetail;
        static string searchID;

        public EModeOfTerminalDetails(string text, EModeOfTerminal detail)
            : base(text, detail)
        {
        }
        static EModeOfTerminalDetails()
        {
            list = new List<EModeOfTerminalDetails>();
            list.Add(new EModeOfTerminalDetails("Define",    EModeOfTerminal.Define));
            list.Add(new EModeOfTerminalDetails("Design",    EModeOfTerminal.Design));
            list.Add(new EModeOfTerminalDetails("Template",  EModeOfTerminal.Template));
            list.Add(new EModeOfTerminalDetails("Editing",   EModeOfTerminal.Editing));
            list.Add(new EModeOfTerminalDetails("Runtime",   EModeOfTerminal.Runtime));
            list.Add(new EModeOfTerminalDetails("Miniature", EModeOfTerminal.Miniature));
        }
        public static EModeOfTerminalDetails SearchByValue(EModeOfTerminal state)
        {
            searchDetail = state;
            return list.Find(MatchEnumValue);
        }
        /// <summary>
        /// Compares enum values with Equals, so matching is by value, not by name as in the display
        /// class.
        /// </summary>
        static bool MatchEnumValue(EModeOfTerminalDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false; 
            else
                return true;

        }
        /// <summary>
        /// For example, " runtime " is trimmed and lowercased to "runtime" and matches Runtime,
        /// while an unknown id such as "Run" yields the Design entry.
        /// </summary>
        public static EModeOfTerminalDetails SearchByEnumID(string detailID)
        {
            searchID = detailID;
            EModeOfTerminalDetails foundDetails  = list.Find(MatchEnumID);
            if (foundDetails == null)
            {
                foundDetails = SearchByValue(EModeOfTerminal.Design);
            }
            return foundDetails;
        }

        static bool MatchEnumID(EModeOfTerminalDetails detail)
        {
            // Only the enum name is compared and Text is never consulted. For these six entries
            // the two spellings are the same anyway.
            if (!detail.Detail.ToString().ToLowerInvariant().Equals(searchID.Trim().ToLowerInvariant()))
                return false;
            else
                return true;
        }
        public static EModeOfTerminalDetails[] Details 
        {
            get
            {
                return list.ToArray();
            }
        }
       
    }
    /// <summary>
    /// Lookup table for EPresenceOfBuzzer. A case-insensitive id such as "yes" finds YES, and
    /// anything unmatched returns the NO entry.
    /// </summary>
    public class EPresenceOfBuzzerDetails : EnumDetails<EPresenceOfBuzzer>
    {
        static List<EPresenceOfBuzzerDetails> list;
        static EPresenceOfBuzzer searchDetail;
        static string searchID;

        public EPresenceOfBuzzerDetails(string text, EPresenceOfBuzzer detail)
            : base(text, detail)
        {
        }
        static EPresenceOfBuzzerDetails()
        {
            list = new List<EPresenceOfBuzzerDetails>();
            list.Add(new EPresenceOfBuzzerDetails("YES", EPresenceOfBuzzer.YES));
            list.Add(new EPresenceOfBuzzerDetails("NO", EPresenceOfBuzzer.NO));
            list.Add(new EPresenceOfBuzzerDetails("OPTIONAL", EPresenceOfBuzzer.OPTIONAL));
        }
        public static EPresenceOfBuzzerDetails SearchByValue(EPresenceOfBuzzer state)
        {
            searchDetail = state;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(EPresenceOfBuzzerDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;
            else
                return true;

        }
        /// <summary>
        /// detailID must be non-null because MatchEnumID trims it. An empty string matches no name
        /// and gives the NO entry.
        /// </summary>
        public static EPresenceOfBuzzerDetails SearchByEnumID(string detailID)
        {
            searchID = detailID;
            EPresenceOfBuzzerDetails foundDetails = list.Find(MatchEnumID);
            if (foundDetails == null)
            {
                 foundDetails =  SearchByValue(EPresenceOfBuzzer.NO);
            }
            return foundDetails;
        }

        static bool MatchEnumID(EPresenceOfBuzzerDetails detail)
        {
            if (!detail.Detail.ToString().ToLowerInvariant().Equals(searchID.Trim().ToLowerInvariant()))
                return false;
            else
                return true;
        }
        public static EPresenceOfBuzzerDetails[] Details
        {
            get
            {
                return list.ToArray();
            }
        }

    }
    /// <summary>
    /// Lookup table for EStatusOfLed. For example, "blink" finds BLINK, and an empty or unknown id
    /// returns the OFF entry.
    /// </summary>
    public class EStatusOfLedDetail : EnumDetails<EStatusOfLed>
    {
        static List<EStatusOfLedDetail> list;
        static EStatusOfLed searchDetail;
        static string searchID;

        public EStatusOfLedDetail(string text, EStatusOfLed detail)
            : base(text, detail)
        {
        }
        static EStatusOfLedDetail()
        {
            list = new List<EStatusOfLedDetail>();
            list.Add(new EStatusOfLedDetail("OFF", EStatusOfLed.OFF));
            list.Add(new EStatusOfLedDetail("ON", EStatusOfLed.ON));
            list.Add(new EStatusOfLedDetail("BLINK", EStatusOfLed.BLINK));
        }
        public static EStatusOfLedDetail SearchByValue(EStatusOfLed state)
        {
            searchDetail = state;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(EStatusOfLedDetail detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;
            else
                return true;

        }
        /// <summary>
        /// The fallback to OFF makes this method return null only if the list lacks an OFF entry.
        /// </summary>
        public static EStatusOfLedDetail SearchByEnumID(string detailID)
        {
            searchID = detailID;
            EStatusOfLedDetail foundDetails = list.Find(MatchEnumID);
            if (foundDetails == null)
            {
                foundDetails = SearchByValue(EStatusOfLed.OFF);
            }
            return foundDetails;
        }

        static bool MatchEnumID(EStatusOfLedDetail detail)
        {
            if (!detail.Detail.ToString().ToLowerInvariant().Equals(searchID.Trim().ToLowerInvariant()))
                return false;
            else
                return true;
        }
        public static EStatusOfLedDetail[] Details
        {
            get
            {
                return list.ToArray();
            }
        }

    }
    /// <summary>
    /// Lookup table for ETypeIntExt. Because only enum names are compared, the text "Built-In" does
    /// not match, but "builtin" finds BuiltIn.
    /// </summary>
    public class ETypeIntExtDetails : EnumDetails<ETypeIntExt>
    {
        static List<ETypeIntExtDetails> list;
        static ETypeIntExt searchDetail;
        static string searchID;

        public ETypeIntExtDetails(string text, ETypeIntExt detail)
            : base(text, detail)
        {
        }
        static ETypeIntExtDetails()
        {
            list = new List<ETypeIntExtDetails>();
            list.Add(new ETypeIntExtDetails("Built-In", ETypeIntExt.BuiltIn));
            list.Add(new ETypeIntExtDetails("Exsternal", ETypeIntExt.External));
        }
        public static ETypeIntExtDetails SearchByValue(ETypeIntExt state)
        {
            searchDetail = state;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(ETypeIntExtDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;
            else
                return true;

        }
        /// <summary>
        /// Any id that is not a trimmed, case-insensitive enum name, including the display text
        /// "Built-In", falls back to the External entry.
        /// </summary>
        public static ETypeIntExtDetails SearchByEnumID(string detailID)
        {
            searchID = detailID;
            ETypeIntExtDetails foundDetails = list.Find(MatchEnumID);
            if (foundDetails == null)
            {
                foundDetails = SearchByValue(ETypeIntExt.External);
            }
            return foundDetails;
        }

        static bool MatchEnumID(ETypeIntExtDetails detail)
        {
            if (!detail.Detail.ToString().ToLowerInvariant().Equals(searchID.Trim().ToLowerInvariant()))
                return false;
            else
                return true;
        }
        public static ETypeIntExtDetails[] Details
        {
            get
            {
                return list.ToArray();
            }
        }

    }
    /// <summary>
    /// Lookup table for ETypePositionMask. For example, " LAST " finds Last, and unknown ids return
    /// the Default entry.
    /// </summary>
    public class ETypePositionMaskDetails : EnumDetails<ETypePositionMask>
    {
        static List<ETypePositionMaskDetails> list;
        static ETypePositionMask searchDetail;
        static string searchID;

        public ETypePositionMaskDetails(string text, ETypePositionMask detail)
            : base(text, detail)
        {
        }
        static ETypePositionMaskDetails()
        {
            list = new List<ETypePositionMaskDetails>();
            list.Add(new ETypePositionMaskDetails("Default", ETypePositionMask.Default));
            list.Add(new ETypePositionMaskDetails("First", ETypePositionMask.First));
            list.Add(new ETypePositionMaskDetails("Last", ETypePositionMask.Last));
        }
        public static ETypePositionMaskDetails SearchByValue(ETypePositionMask state)
        {
            searchDetail = state;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(ETypePositionMaskDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;
            else
                return true;

        }
        public static ETypePositionMaskDetails SearchByEnumID(string detailID)
        {
            searchID = detailID;
            ETypePositionMaskDetails foundDetails = list.Find(MatchEnumID);
            if (foundDetails == null)
            {
                foundDetails = SearchByValue(ETypePositionMask.Default);
            }
                return foundDetails;
        }

        static bool MatchEnumID(ETypePositionMaskDetails detail)
        {
            if (!detail.Detail.ToString().ToLowerInvariant().Equals(searchID.Trim().ToLowerInvariant()))
                return false;
            else
                return true;
        }
        public static ETypePositionMaskDetails[] Details
        {
            get
            {
                return list.ToArray();
            }
        }

    }
    /// <summary>
    /// Lookup table for ETypeOfBACNetUnits. Its id search accepts any object and caches both the
    /// enum names and the search results in static dictionaries.
    /// </summary>
    public class ETypeOfBACNetUnitsDetails : EnumDetails<ETypeOfBACNetUnits>
    {
        static List<ETypeOfBACNetUnitsDetails> list;
        static ETypeOfBACNetUnits searchDetail;
        static string searchID;
        /// <summary>
        /// Caches each entry's enum name keyed by its Value, so MatchEnumID calls ToString at most
        /// once per entry across all searches.
        /// </summary>
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        /// <summary>
        /// Receives the out value of lookup.TryGetValue and is then compared by MatchEnumID. It is
        /// static scratch shared by every call.
        /// </summary>
        static string check = string.Empty;
        /// <summary>
        /// Caches search results keyed by trimmed id, case-insensitively. It also stores null for
        /// ids that matched nothing, so a repeated id skips the list scan either way.
        /// </summary>
        static Dictionary<string, ETypeOfBACNetUnitsDetails> reverseLookup = new Dictionary<string, ETypeOfBACNetUnitsDetails>( StringComparer.InvariantCultureIgnoreCase );
        public ETypeOfBACNetUnitsDetails(string text, ETypeOfBACNetUnits detail)
            : base(text, detail)
        {
        }

        /// <summary>
            /// Parameterless constructor
            /// </summary>
        public ETypeOfBACNetUnitsDetails() 
        {
        }
        /// <summary>
        /// Many texts use spaces where the enum names use underscores. SearchByEnumID compares
        /// names only, so "VOLT_AMPERES" matches but "VOLT AMPERES" does not.
        /// </summary>
        static ETypeOfBACNetUnitsDetails()
        {
            list = new List<ETypeOfBACNetUnitsDetails>();
            list.Add(new ETypeOfBACNetUnitsDetails("NO UNITS", ETypeOfBACNetUnits.NO_UNITS));
            list.Add(new ETypeOfBACNetUnitsDetails("MILLIAMPERES", ETypeOfBACNetUnits.MILLIAMPERES));
            list.Add(new ETypeOfBACNetUnitsDetails("AMPERES", ETypeOfBACNetUnits.AMPERES));
            list.Add(new ETypeOfBACNetUnitsDetails("OHMS", ETypeOfBACNetUnits.OHMS));
            list.Add(new ETypeOfBACNetUnitsDetails("VOLTS", ETypeOfBACNetUnits.VOLTS));
            list.Add(new ETypeOfBACNetUnitsDetails("VOLT AMPERES", ETypeOfBACNetUnits.VOLT_AMPERES));
            list.Add(new ETypeOfBACNetUnitsDetails("VOLT AMPERES REACTIVE", ETypeOfBACNetUnits.VOLT_AMPERES_REACTIVE));
            list.Add(new ETypeOfBACNetUnitsDetails("JOULES", ETypeOfBACNetUnits.JOULES));
            list.Add(new ETypeOfBACNetUnitsDetails("WATT HOURS", ETypeOfBACNetUnits.WATT_HOURS));
            list.Add(new ETypeOfBACNetUnitsDetails("KILOWATT HOURS", ETypeOfBACNetUnits.KILOWATT_HOURS));
            list.Add(new ETypeOfBACNetUnitsDetails("MEGAWATT HOURS", ETypeOfBACNetUnits.MEGAWATT_HOURS));
            list.Add(new ETypeOfBACNetUnitsDetails("JOULES PER KILOGRAM DRY AIR", ETypeOfBACNetUnits.JOULES_PER_KILOGRAM_DRY_AIR));
            list.Add(new ETypeOfBACNetUnitsDetails("KILOJOULES PER_KILOGRAM DRY AIR", ETypeOfBACNetUnits.KILOJOULES_PER_KILOGRAM_DRY_AIR));
            list.Add(new ETypeOfBACNetUnitsDetails("MEGAJOULES PER KILOGRAM DRY AIR", ETypeOfBACNetUnits.MEGAJOULES_PER_KILOGRAM_DRY_AIR));
            list.Add(new ETypeOfBACNetUnitsDetails("HERTZ", ETypeOfBACNetUnits.HERTZ));
            list.Add(new ETypeOfBACNetUnitsDetails("MEGAHERTZ", ETypeOfBACNetUnits.MEGAHERTZ));
            list.Add(new ETypeOfBACNetUnitsDetails("GRAMS OF WATER PER KILOGRAM DRY AIR", ETypeOfBACNetUnits.GRAMS_OF_WATER_PER_KILOGRAM_DRY_AIR));
            list.Add(new ETypeOfBACNetUnitsDetails("PERCENT RELATIVE HUMIDITY", ETypeOfBACNetUnits.PERCENT_RELATIVE_HUMIDITY));
            list.Add(new ETypeOfBACNetUnitsDetails("WATTS", ETypeOfBACNetUnits.WATTS));
            list.Add(new ETypeOfBACNetUnitsDetails("KILOWATTS", ETypeOfBACNetUnits.KILOWATTS));
            list.Add(new ETypeOfBACNetUnitsDetails("MEGAWATTS", ETypeOfBACNetUnits.MEGAWATTS));
            list.Add(new ETypeOfBACNetUnitsDetails("PASCALS", ETypeOfBACNetUnits.PASCALS));
            list.Add(new ETypeOfBACNetUnitsDetails("KILOPASCALS", ETypeOfBACNetUnits.KILOPASCALS));
            list.Add(new ETypeOfBACNetUnitsDetails("BARS", ETypeOfBACNetUnits.BARS));
            list.Add(new ETypeOfBACNetUnitsDetails("POUNDS_FORCE_PER_SQUARE_INCH", ETypeOfBACNetUnits.POUNDS_FORCE_PER_SQUARE_INCH));
            list.Add(new ETypeOfBACNetUnitsDetails("DEGREES CELSIUS", ETypeOfBACNetUnits.DEGREES_CELSIUS));
            list.Add(new ETypeOfBACNetUnitsDetails("DEGREES KELVIN", ETypeOfBACNetUnits.DEGREES_KELVIN));
            list.Add(new ETypeOfBACNetUnitsDetails("DEGREES FAHRENHEIT", ETypeOfBACNetUnits.DEGREES_FAHRENHEIT));
            list.Add(new ETypeOfBACNetUnitsDetails("DELTA DEGREES FAHRENHEIT", ETypeOfBACNetUnits.DELTA_DEGREES_FAHRENHEIT));
            list.Add(new ETypeOfBACNetUnitsDetails("DELTA DEGREES KELVIN", ETypeOfBACNetUnits.DELTA_DEGREES_KELVIN));
            list.Add(new ETypeOfBACNetUnitsDetails("YEARS", ETypeOfBACNetUnits.YEARS));
            list.Add(new ETypeOfBACNetUnitsDetails("MONTHS", ETypeOfBACNetUnits.MONTHS));
            list.Add(new ETypeOfBACNetUnitsDetails("WEEKS", ETypeOfBACNetUnits.WEEKS));
            list.Add(new ETypeOfBACNetUnitsDetails("DAYS", ETypeOfBACNetUnits.DAYS));
            list.Add(new ETypeOfBACNetUnitsDetails("HOURS", ETypeOfBACNetUnits.HOURS));
            list.Add(new ETypeOfBACNetUnitsDetails("MINUTES", ETypeOfBACNetUnits.MINUTES));
            list.Add(new ETypeOfBACNetUnitsDetails("SECONDS", ETypeOfBACNetUnits.SECONDS));
            list.Add(new ETypeOfBACNetUnitsDetails("MILLISECONDS", ETypeOfBACNetUnits.MILLISECONDS));
            list.Add(new ETypeOfBACNetUnitsDetails("PERCENT", ETypeOfBACNetUnits.PERCENT));
        }
        public static ETypeOfBACNetUnitsDetails SearchByValue(ETypeOfBACNetUnits detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(ETypeOfBACNetUnitsDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;
            else
                return true;
        }
        /// <summary>
        /// A string id is used as given, and any other object goes through Convert.ToString, so a
        /// null id becomes an empty string. For example, the integer 5 becomes "5", which equals no
        /// name, so the NO_UNITS entry comes back.
        /// </summary>
        public static ETypeOfBACNetUnitsDetails SearchByEnumID(object detailID)
        {
            searchID = detailID as string;
            searchID = ( searchID == null ) ? Convert.ToString( detailID ) : searchID;
            // Trimming happens before the cache lookup, so " Volts" and "VOLTS" share one cache
            // key under the case-insensitive comparer.
            searchID = searchID.Trim();
            ETypeOfBACNetUnitsDetails foundDetails = null;
            // A cache hit returns the stored entry, or a stored null. A miss scans the list and
            // records the outcome.
            if( !reverseLookup.TryGetValue( searchID, out foundDetails ) )
            {
                foundDetails = list.Find( MatchEnumID );
                // Add cannot collide here, because TryGetValue has just reported the key absent.
                reverseLookup.Add( searchID, foundDetails );
            }
            // A null from either the cache or the scan becomes the NO_UNITS entry. The fallback
            // itself is not cached, so the cache keeps null for that id.
            if (foundDetails == null)
            {
                foundDetails = SearchByValue(ETypeOfBACNetUnits.NO_UNITS);
            }
            return foundDetails;

        }
        //---------------------------------------------------------------
        static bool MatchEnumID( ETypeOfBACNetUnitsDetails detail )
        {
            // detail.Value keys the name cache, so entries sharing a Value would share one cached
            // name.
            int key = detail.Value;
            if( !lookup.TryGetValue( key, out check ) )
            {
                check = detail.Detail.ToString();
                lookup.Add( key, check );
            }
            // Uses an ordinal, case-insensitive comparison against the id, which SearchByEnumID
            // has already trimmed.
            if( !check.Equals( searchID,StringComparison.OrdinalIgnoreCase ) )
                return false;

            return true;
        }
        //---------------------------------------------------------------

        public static ETypeOfBACNetUnitsDetails[] Details
        {
            get
            {
                return list.ToArray();
            }
        }

    }
    /// <summary>
    /// Lookup table for ETypeItemValue. It also converts ETypeData values to its own values and
    /// maps each value to a system type and a default value.
    /// </summary>
    public class ETypeItemValueDetails : EnumDetails<ETypeItemValue>
    {
        static List<ETypeItemValueDetails> list;
        static ETypeItemValue searchDetail;
        static string searchID;
        /// <summary>
        /// Caches each entry's enum name by Value, as in the units class.
        /// </summary>
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        static string check = string.Empty;
        /// <summary>
        /// Caches results by trimmed id, case-insensitively, including null for ids that matched
        /// nothing.
        /// </summary>
        static Dictionary<string, ETypeItemValueDetails> reverseLookup = new Dictionary<string, ETypeItemValueDetails>(StringComparer.InvariantCultureIgnoreCase);


        public ETypeItemValueDetails(string text, ETypeItemValue detail)
            : base(text, detail)
        {
        }
        /// <summary>
        /// Parameterless constructor
        /// </summary>
        public ETypeItemValueDetails()
        {
        }
        /// <summary>
        /// Analog becomes _float and Word becomes _word, and any ETypeData value not tested here
        /// returns _int. This method never produces _bool.
        /// </summary>
        public static ETypeItemValue ConvertFromETypeData(ETypeData dataType)
        { 
            if(dataType == ETypeData.Analog)
                return ETypeItemValue._float;
            if(dataType == ETypeData.Digital)
                return ETypeItemValue._digital;
            if(dataType == ETypeData.Integer)
                return ETypeItemValue._int;
            if(dataType == ETypeData.String)
                return ETypeItemValue._string;
            if(dataType == ETypeData.Variant)
                return ETypeItemValue._variant;
            if(dataType == ETypeData.Word)
                return ETypeItemValue._word;
            return ETypeItemValue._int;


        }
        /// <summary>
        /// _bool and _digital both map to bool, _int and _word both map to int, and _variant maps
        /// to object. Any other value returns null.
        /// </summary>
        public static Type GetSystemType(ETypeItemValue enValue)
        {
            if(enValue == ETypeItemValue._bool)
                return typeof(bool);
            if(enValue == ETypeItemValue._float)
                return typeof(float);
            if(enValue == ETypeItemValue._int)
                return typeof(int);
            if(enValue == ETypeItemValue._string)
                return typeof(string);
            if(enValue == ETypeItemValue._word)
                return typeof(int);
            if(enValue == ETypeItemValue._digital)
                return typeof(bool);
            if(enValue == ETypeItemValue._variant)
                return typeof(object);
            return null;

        }
        /// <summary>
        /// Returns a boxed default for each value. _bool gives true while _digital gives false, and
        /// _variant allocates a new object on every call, so two such defaults are never the same
        /// reference. Unlisted values return null.
        /// </summary>
        public static object GetDefaultValue(ETypeItemValue enValue)
        {
            if(enValue == ETypeItemValue._bool)
                return true ;
            if(enValue == ETypeItemValue._float)
                return 0f;
            if(enValue == ETypeItemValue._int)
                return 0;
            if(enValue == ETypeItemValue._string)
                return string.Empty;
            if(enValue == ETypeItemValue._word)
                return 0;
            if(enValue == ETypeItemValue._digital)
                return false;
            if(enValue == ETypeItemValue._variant)
                return new object();
            return null;
        }
        /// <summary>
        /// Texts differ from enum names ("Bool" versus "_bool"), so SearchByEnumID("Bool") compares
        /// against "_bool", finds nothing and returns the _int entry, while "_bool" matches.
        /// </summary>
        static ETypeItemValueDetails()
        {
            list = new List<ETypeItemValueDetails>();
            list.Add(new ETypeItemValueDetails("Bool", ETypeItemValue._bool));
            list.Add(new ETypeItemValueDetails("Float", ETypeItemValue._float));
            list.Add(new ETypeItemValueDetails("Int", ETypeItemValue._int));
            list.Add(new ETypeItemValueDetails("String", ETypeItemValue._string));
            list.Add(new ETypeItemValueDetails("Word", ETypeItemValue._word));
            list.Add(new ETypeItemValueDetails("Digital", ETypeItemValue._digital));
            list.Add(new ETypeItemValueDetails("Variant", ETypeItemValue._variant));
        }
        public static ETypeItemValueDetails SearchByValue(ETypeItemValue detail)
        {
            searchDetail = detail;
            return list.Find(MatchEnumValue);
        }
        static bool MatchEnumValue(ETypeItemValueDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;
            else
                return true;

        }
        /// <summary>
        /// Normalises the id as in the units class: a string is used as given, other objects are
        /// converted, and null becomes empty. The id is trimmed, cached case-insensitively, and
        /// falls back to _int when unmatched.
        /// </summary>
        public static ETypeItemValueDetails SearchByEnumID(object detailID)
        {

            searchID = detailID as string;
            searchID = (searchID == null) ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();

            ETypeItemValueDetails foundDetails = null;
            if (!reverseLookup.TryGetValue(searchID, out foundDetails))
            {
                foundDetails = list.Find(MatchEnumID);
                reverseLookup.Add(searchID, foundDetails);
            }



            // The _int fallback is applied after caching, so a cached null keeps producing the
            // _int entry on later calls.
            if (foundDetails == null)
            {
                foundDetails = SearchByValue(ETypeItemValue._int);
            }
            return foundDetails;

        }
        /// <summary>
        /// Fills the name cache on first sight of each entry, then compares ordinally and
        /// case-insensitively with the trimmed searchID.
        /// </summary>
        static bool MatchEnumID(ETypeItemValueDetails detail)
        {
            int key = detail.Value;
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;
            else
                return true;
        }
        /// <summary>
        /// Each call returns a new array over the same seven shared entries.
        /// </summary>
        public static ETypeItemValueDetails[] Details
        {
            get
            {
                return list.ToArray();
            }
        }

    }
}
