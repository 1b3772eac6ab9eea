/*
 * Keeps one entry per ETypeLon member, pairing it with a display text, and resolves entries either
 * from a member value or from an identifier of any type. The static constructor builds the
 * ninety-entry list once, before any static member is used. SearchByValue and SearchByEnumID each
 * write their key into a static field and then call List.Find with a private predicate that reads
 * that field, so the key has to be assigned first. Identifier searches compare against member
 * names, cache results per trimmed text in a case-insensitive dictionary, and fall back to the
 * SNVT_temp_p entry when nothing matches.
 */
using System;
using System.Collections.Generic;

using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    /// <summary>
    /// Members are numbered without gaps from 0 to 89. The static constructor adds entries in the
    /// same order, so an entry's position in Details equals its numeric value.
    /// </summary>
    public enum ETypeLon
    {
        /// <summary>
        /// NotSet, corresponds to 0
        /// </summary>
        NotSet = 0,

        /// <summary>
        /// Every member here also gets a list entry whose text is exactly its own name, so
        /// searching by that name returns it.
        /// </summary>
        SNVT_amp = 1, SNVT_amp_mil = 2, SNVT_angle = 3,
        SNVT_angle_vel = 4, SNVT_btu_kilo = 5, SNVT_btu_mega = 6,
        SNVT_char_ascii = 7, SNVT_count = 8, SNVT_count_inc = 9,
        SNVT_date_day = 10, SNVT_elec_kwh = 11, SNVT_elec_whr = 12,
        SNVT_flow = 13, SNVT_flow_mil = 14, SNVT_length = 15,
        SNVT_length_kilo = 16, SNVT_length_micr = 17, SNVT_length_mil = 18,
        SNVT_lev_cont = 19, SNVT_lev_disc = 20, SNVT_mass = 21,
        SNVT_mass_kilo = 22, SNVT_mass_mega = 23, SNVT_mass_mil = 24,
        SNVT_power = 25, SNVT_power_kilo = 26, SNVT_ppm = 27,
        SNVT_press = 28, SNVT_res = 29, SNVT_res_kilo = 30,
        SNVT_sound_db = 31, SNVT_speed = 32, SNVT_speed_mil = 33,
        SNVT_telcom = 34, SNVT_temp = 35, SNVT_vol = 36,
        SNVT_vol_kilo = 37, SNVT_vol_mil = 38, SNVT_volt = 39,
        SNVT_volt_dbmv = 40, SNVT_volt_kilo = 41, SNVT_volt_mil = 42,
        SNVT_config_src = 43, SNVT_grammage = 44, SNVT_freq_hz = 45,
        SNVT_freq_kilohz = 46, SNVT_freq_milhz = 47, SNVT_lux = 48,
        SNVT_lev_percent = 49, SNVT_multiplier = 50, SNVT_switch = 51,
        SNVT_override = 52, SNVT_pwr_fact = 53, SNVT_density = 54,
        SNVT_rpm = 55, SNVT_hvac_emerg = 56, SNVT_angle_deg = 57,
        SNVT_temp_p = 58, SNVT_time_sec = 59, SNVT_hvac_mode = 60,
        SNVT_occupancy = 61, SNVT_area = 62, SNVT_press_p = 63,
        SNVT_address = 64, SNVT_evap_state = 65, SNVT_therm_mode = 66,
        SNVT_defr_mode = 67, SNVT_defr_term = 68, SNVT_defr_state = 69,
        SNVT_time_min = 70, SNVT_time_hour = 71, SNVT_ph = 72,
        SNVT_smo_obscur = 73, SNVT_fire_test = 74, SNVT_temp_ror = 75,
        SNVT_fire_init = 76, SNVT_fire_indcte = 77, SNVT_volt_ac = 78,
        SNVT_amp_ac = 79, SNVT_turbidity = 80, SNVT_hvac_type = 81,
        SNVT_temp_diff_p = 82, SNVT_enthalpy = 83, SNVT_gfi_status = 84,
        SNVT_motor_state = 85, SNVT_abs_humid = 86, SNVT_flow_p = 87,
        SNVT_dev_c_mode = 88, SNVT_valve_mode = 89
    }

    public class ETypeLonDetails : EnumDetails<ETypeLon>
    {
        /// <summary>
        /// Filled once by the static constructor. No member here adds or removes entries after
        /// that, so both searches and Details see the same ninety entries.
        /// </summary>
        static private List<ETypeLonDetails> list;
        /// <summary>
        /// Key read by MatchEnumValue; SearchByValue sets it just before each Find.
        /// </summary>
        static ETypeLon searchDetail;
        /// <summary>
        /// Trimmed identifier text shared between SearchByEnumID and MatchEnumID.
        /// </summary>
        static string searchID;
        /// <summary>
        /// Caches each entry's member name keyed by its Value, so ToString runs at most once per
        /// key for the life of the type.
        /// </summary>
        static Dictionary<int, string> lookup = new Dictionary<int, string>();
        /// <summary>
        /// Scratch value that MatchEnumID writes through TryGetValue on every predicate call.
        /// </summary>
        static string check = string.Empty;
        /// <summary>
        /// Maps trimmed identifier text, ignoring case by invariant culture, to the entry found. It
        /// also stores null for texts that matched nothing.
        /// </summary>
        static Dictionary<string, ETypeLonDetails> reverseLookup = new Dictionary<string, ETypeLonDetails>(StringComparer.InvariantCultureIgnoreCase);

        /// <summary>
        /// Used by the static constructor; the parameterless overload below builds an entry that is
        /// not in the list.
        /// </summary>
        public ETypeLonDetails(string text, ETypeLon detail)
            : base(text, detail)
        {
        }

		public ETypeLonDetails()
		{
		}

        static ETypeLonDetails()
        {
            list = new List<ETypeLonDetails>();

            // The text "Not set" has a space but the member name does not. SearchByEnumID("Not
            // set") therefore finds nothing and returns the SNVT_temp_p entry, while "NotSet" or
            // "notset" returns this one.
            list.Add(new ETypeLonDetails("Not set", ETypeLon.NotSet));

            list.Add(new ETypeLonDetails("SNVT_amp", ETypeLon.SNVT_amp));
            list.Add(new ETypeLonDetails("SNVT_amp_mil", ETypeLon.SNVT_amp_mil));
            list.Add(new ETypeLonDetails("SNVT_angle", ETypeLon.SNVT_angle));
            list.Add(new ETypeLonDetails("SNVT_angle_vel", ETypeLon.SNVT_angle_vel));
            list.Add(new ETypeLonDetails("SNVT_btu_kilo", ETypeLon.SNVT_btu_kilo));
            list.Add(new ETypeLonDetails("SNVT_btu_mega", ETypeLon.SNVT_btu_mega));
            list.Add(new ETypeLonDetails("SNVT_char_ascii", ETypeLon.SNVT_char_ascii));
            list.Add(new ETypeLonDetails("SNVT_count", ETypeLon.SNVT_count));
            list.Add(new ETypeLonDetails("SNVT_count_inc", ETypeLon.SNVT_count_inc));
            list.Add(new ETypeLonDetails("SNVT_date_day", ETypeLon.SNVT_date_day));
            list.Add(new ETypeLonDetails("SNVT_elec_kwh", ETypeLon.SNVT_elec_kwh));
            list.Add(new ETypeLonDetails("SNVT_elec_whr", ETypeLon.SNVT_elec_whr));
            list.Add(new ETypeLonDetails("SNVT_flow", ETypeLon.SNVT_flow));
            list.Add(new ETypeLonDetails("SNVT_flow_mil", ETypeLon.SNVT_flow_mil));
            list.Add(new ETypeLonDetails("SNVT_length", ETypeLon.SNVT_length));
            list.Add(new ETypeLonDetails("SNVT_length_kilo", ETypeLon.SNVT_length_kilo));
            list.Add(new ETypeLonDetails("SNVT_length_micr", ETypeLon.SNVT_length_micr));
            list.Add(new ETypeLonDetails("SNVT_length_mil", ETypeLon.SNVT_length_mil));
            list.Add(new ETypeLonDetails("SNVT_lev_cont", ETypeLon.SNVT_lev_cont));
            list.Add(new ETypeLonDetails("SNVT_lev_disc", ETypeLon.SNVT_lev_disc));
            list.Add(new ETypeLonDetails("SNVT_mass", ETypeLon.SNVT_mass));
            list.Add(new ETypeLonDetails("SNVT_mass_kilo", ETypeLon.SNVT_mass_kilo));
            list.Add(new ETypeLonDetails("SNVT_mass_mega", ETypeLon.SNVT_mass_mega));
            list.Add(new ETypeLonDetails("SNVT_mass_mil", ETypeLon.SNVT_mass_mil));
            list.Add(new ETypeLonDetails("SNVT_power", ETypeLon.SNVT_power));
            list.Add(new ETypeLonDetails("SNVT_power_kilo", ETypeLon.SNVT_power_kilo));
            list.Add(new ETypeLonDetails("SNVT_ppm", ETypeLon.SNVT_ppm));
            list.Add(new ETypeLonDetails("SNVT_press", ETypeLon.SNVT_press));
            list.Add(new ETypeLonDetails("SNVT_res", ETypeLon.SNVT_res));
            list.Add(new ETypeLonDetails("SNVT_res_kilo", ETypeLon.SNVT_res_kilo));
            list.Add(new ETypeLonDetails("SNVT_sound_db", ETypeLon.SNVT_sound_db));
            list.Add(new ETypeLonDetails("SNVT_speed", ETypeLon.SNVT_speed));
            list.Add(new ETypeLonDetails("SNVT_speed_mil", ETypeLon.SNVT_speed_mil));
            list.Add(new ETypeLonDetails("SNVT_telcom", ETypeLon.SNVT_telcom));
            list.Add(new ETypeLonDetails("SNVT_temp", ETypeLon.SNVT_temp));
            list.Add(new ETypeLonDetails("SNVT_vol", ETypeLon.SNVT_vol));
            list.Add(new ETypeLonDetails("SNVT_vol_kilo", ETypeLon.SNVT_vol_kilo));
            list.Add(new ETypeLonDetails("SNVT_vol_mil", ETypeLon.SNVT_vol_mil));
            list.Add(new ETypeLonDetails("SNVT_volt", ETypeLon.SNVT_volt));
            list.Add(new ETypeLonDetails("SNVT_volt_dbmv", ETypeLon.SNVT_volt_dbmv));
            list.Add(new ETypeLonDetails("SNVT_volt_kilo", ETypeLon.SNVT_volt_kilo));
            list.Add(new ETypeLonDetails("SNVT_volt_mil", ETypeLon.SNVT_volt_mil));
            list.Add(new ETypeLonDetails("SNVT_config_src", ETypeLon.SNVT_config_src));
            list.Add(new ETypeLonDetails("SNVT_grammage", ETypeLon.SNVT_grammage));
            list.Add(new ETypeLonDetails("SNVT_freq_hz", ETypeLon.SNVT_freq_hz));
            list.Add(new ETypeLonDetails("SNVT_freq_kilohz", ETypeLon.SNVT_freq_kilohz));
            list.Add(new ETypeLonDetails("SNVT_freq_milhz", ETypeLon.SNVT_freq_milhz));
            list.Add(new ETypeLonDetails("SNVT_lux", ETypeLon.SNVT_lux));
            list.Add(new ETypeLonDetails("SNVT_lev_percent", ETypeLon.SNVT_lev_percent));
            list.Add(new ETypeLonDetails("SNVT_multiplier", ETypeLon.SNVT_multiplier));
            list.Add(new ETypeLonDetails("SNVT_switch", ETypeLon.SNVT_switch));
            list.Add(new ETypeLonDetails("SNVT_override", ETypeLon.SNVT_override));
            list.Add(new ETypeLonDetails("SNVT_pwr_fact", ETypeLon.SNVT_pwr_fact));
            list.Add(new ETypeLonDetails("SNVT_density", ETypeLon.SNVT_density));
            list.Add(new ETypeLonDetails("SNVT_rpm", ETypeLon.SNVT_rpm));
            list.Add(new ETypeLonDetails("SNVT_hvac_emerg", ETypeLon.SNVT_hvac_emerg));
            list.Add(new ETypeLonDetails("SNVT_angle_deg", ETypeLon.SNVT_angle_deg));
            list.Add(new ETypeLonDetails("SNVT_temp_p", ETypeLon.SNVT_temp_p));
            list.Add(new ETypeLonDetails("SNVT_time_sec", ETypeLon.SNVT_time_sec));
            list.Add(new ETypeLonDetails("SNVT_hvac_mode", ETypeLon.SNVT_hvac_mode));
            list.Add(new ETypeLonDetails("SNVT_occupancy", ETypeLon.SNVT_occupancy));
            list.Add(new ETypeLonDetails("SNVT_area", ETypeLon.SNVT_area));
            list.Add(new ETypeLonDetails("SNVT_press_p", ETypeLon.SNVT_press_p));
            list.Add(new ETypeLonDetails("SNVT_address", ETypeLon.SNVT_address));
            list.Add(new ETypeLonDetails("SNVT_evap_state", ETypeLon.SNVT_evap_state));
            list.Add(new ETypeLonDetails("SNVT_therm_mode", ETypeLon.SNVT_therm_mode));
            list.Add(new ETypeLonDetails("SNVT_defr_mode", ETypeLon.SNVT_defr_mode));
            list.Add(new ETypeLonDetails("SNVT_defr_term", ETypeLon.SNVT_defr_term));
            list.Add(new ETypeLonDetails("SNVT_defr_state", ETypeLon.SNVT_defr_state));
            list.Add(new ETypeLonDetails("SNVT_time_min", ETypeLon.SNVT_time_min));
            list.Add(new ETypeLonDetails("SNVT_time_hour", ETypeLon.SNVT_time_hour));
            list.Add(new ETypeLonDetails("SNVT_ph", ETypeLon.SNVT_ph));
            list.Add(new ETypeLonDetails("SNVT_smo_obscur", ETypeLon.SNVT_smo_obscur));
            list.Add(new ETypeLonDetails("SNVT_fire_test", ETypeLon.SNVT_fire_test));
            list.Add(new ETypeLonDetails("SNVT_temp_ror", ETypeLon.SNVT_temp_ror));
            list.Add(new ETypeLonDetails("SNVT_fire_init", ETypeLon.SNVT_fire_init));
            list.Add(new ETypeLonDetails("SNVT_fire_indcte", ETypeLon.SNVT_fire_indcte));
            list.Add(new ETypeLonDetails("SNVT_volt_ac", ETypeLon.SNVT_volt_ac));
            list.Add(new ETypeLonDetails("SNVT_amp_ac", ETypeLon.SNVT_amp_ac));
            list.Add(new ETypeLonDetails("SNVT_turbidity", ETypeLon.SNVT_turbidity));
            list.Add(new ETypeLonDetails("SNVT_hvac_type", ETypeLon.SNVT_hvac_type));
            list.Add(new ETypeLonDetails("SNVT_temp_diff_p", ETypeLon.SNVT_temp_diff_p));
            list.Add(new ETypeLonDetails("SNVT_enthalpy", ETypeLon.SNVT_enthalpy));
            list.Add(new ETypeLonDetails("SNVT_gfi_status", ETypeLon.SNVT_gfi_status));
            list.Add(new ETypeLonDetails("SNVT_motor_state", ETypeLon.SNVT_motor_state));
            list.Add(new ETypeLonDetails("SNVT_abs_humid", ETypeLon.SNVT_abs_humid));
            list.Add(new ETypeLonDetails("SNVT_flow_p", ETypeLon.SNVT_flow_p));
            list.Add(new ETypeLonDetails("SNVT_dev_c_mode", ETypeLon.SNVT_dev_c_mode));
            list.Add(new ETypeLonDetails("SNVT_valve_mode", ETypeLon.SNVT_valve_mode));
        }

        /// <summary>
        /// Walks the list in order and returns the first entry whose Detail equals the argument.
        /// Every declared member has an entry, so null comes back only for an out-of-range cast
        /// such as (ETypeLon)200.
        /// </summary>
        public static ETypeLonDetails SearchByValue(ETypeLon detail)
        {
            searchDetail = detail;

            ETypeLonDetails found;

            found = list.Find(MatchEnumValue);

            return found;
        }

        /// <summary>
        /// The result depends solely on the static searchDetail, so this predicate only gives
        /// meaningful results inside SearchByValue, after that field is set.
        /// </summary>
        private static bool MatchEnumValue(ETypeLonDetails detail)
        {
            if (!detail.Detail.Equals(searchDetail))
                return false;

            return true;
        }

        /// <summary>
        /// Example: " snvt_temp " is trimmed to "snvt_temp", misses the cache, matches SNVT_temp
        /// ignoring case, and is cached under that text. A later call with "SNVT_TEMP" hits the
        /// same cache entry because the dictionary ignores case.
        /// </summary>
        public static ETypeLonDetails SearchByEnumID(object detailID)
        {
            // A string argument is used as is; any other object goes through Convert.ToString. The
            // integer 35 therefore becomes "35", names no member, and ends at the SNVT_temp_p
            // fallback rather than SNVT_temp.
            searchID = detailID as string;
            searchID = searchID ?? System.Convert.ToString(detailID);
            searchID = searchID.Trim();

            ETypeLonDetails found = null;
            // Only the first search for a given text scans the list; after that the cached entry,
            // possibly null, is returned directly.
            if (!reverseLookup.TryGetValue(searchID, out found))
            {
                found = list.Find(MatchEnumID);
                // Add cannot meet an existing key here because TryGetValue just failed for the
                // same text.
                reverseLookup.Add(searchID, found);
            }

            // The fallback result is not cached. A cached null means this SearchByValue scan
            // repeats on every such call.
            if (found == null)
                found = SearchByValue(ETypeLon.SNVT_temp_p);

            return found;
        }

        /// <summary>
        /// Fills check from the lookup cache or from the member name, then compares it with
        /// searchID ordinally, ignoring case. Display texts take no part in the match.
        /// </summary>
        private static bool MatchEnumID(ETypeLonDetails detail)
        {
            int key = detail.Value;
            // TryGetValue sets check to null on a miss, so the name must be assigned before the
            // Equals call below.
            if (!lookup.TryGetValue(key, out check))
            {
                check = detail.Detail.ToString();
                lookup.Add(key, check);
            }

            // Find stops at the first true result, and enum member names are unique, so at most
            // one entry can match.
            if (!check.Equals(searchID, StringComparison.OrdinalIgnoreCase))
                return false;

            return true;
        }

        /// <summary>
        /// ToArray returns a new array on each read, so callers can sort or alter it without
        /// touching the shared list, though the entries themselves are the same objects.
        /// </summary>
        public static ETypeLonDetails[] Details
        {
            get { return (list.ToArray()); }
        }
    }
}
