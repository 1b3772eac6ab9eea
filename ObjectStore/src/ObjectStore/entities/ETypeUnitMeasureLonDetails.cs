/*
 * Holds an ordered table linking ETypeUnitMeasureLon values to unit symbols. It serves lookups by
 * enum value through SearchByValue and by identifier text through SearchByEnumID. The text path
 * trims the key and checks a case-insensitive dictionary. On a miss, it scans the table with
 * MatchEnumID and remembers the outcome even when it is null. MatchEnumID compares the key with
 * each entry's Detail string, drawn from a per-Value cache, and a null outcome is replaced by the
 * None entry. Shared static fields carry the search key into the predicates, so a search must set
 * its field before List.Find walks the table. Display symbols are never compared by the identifier
 * path.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeUnitMeasureLonDetails : EnumDetails<ETypeUnitMeasureLon> 
    {

		/// <summary>
		/// None is first and the order of the additions below fixes the order of Details.
		/// </summary>
		private static List<ETypeUnitMeasureLonDetails> list;
		/// <summary>
		/// Key of the running SearchByValue scan, written just before Find.
		/// </summary>
		private static ETypeUnitMeasureLon searchDetail;
		/// <summary>
		/// Key of the running SearchByEnumID scan; MatchEnumID reads it for each element.
		/// </summary>
		private static string searchID;
		/// <summary>
		/// Keeps the Detail string of each entry by its Value, so a long scan here converts each
		/// enum only once.
		/// </summary>
		private static Dictionary<int, string> lookup = new Dictionary<int, string>();
		/// <summary>
		/// Reused between calls; its old content is overwritten by TryGetValue or the assignment
		/// below.
		/// </summary>
		private static string check = String.Empty;
		/// <summary>
		/// Because keys ignore case, "KW_H" and "kw_h" resolve to the same cached entry.
		/// </summary>
		private static Dictionary<string, ETypeUnitMeasureLonDetails> reverseLookup = new Dictionary<string, ETypeUnitMeasureLonDetails>( StringComparer.InvariantCultureIgnoreCase );

        public ETypeUnitMeasureLonDetails(string text, ETypeUnitMeasureLon detail) : base(text, detail) 
        {
        }
		public ETypeUnitMeasureLonDetails() 
        {
		}
	  
		/// <summary>
		/// Symbols such as "°C" or "°C/min" are display texts only; they contain ° and so cannot
		/// equal an enum member name, which means SearchByEnumID cannot reach those entries by
		/// symbol.
		/// </summary>
		static ETypeUnitMeasureLonDetails()
		{
			list = new List<ETypeUnitMeasureLonDetails>();			
			
			list.Add( new ETypeUnitMeasureLonDetails("None", ETypeUnitMeasureLon.None) );
			list.Add( new ETypeUnitMeasureLonDetails("A", ETypeUnitMeasureLon.A) );
			list.Add( new ETypeUnitMeasureLonDetails("mA", ETypeUnitMeasureLon.mA) );
			list.Add( new ETypeUnitMeasureLonDetails("rad", ETypeUnitMeasureLon.rad) );
			list.Add( new ETypeUnitMeasureLonDetails("rad/s", ETypeUnitMeasureLon.rad_s) );
			list.Add( new ETypeUnitMeasureLonDetails("kBTU", ETypeUnitMeasureLon.kBTU) );
			list.Add( new ETypeUnitMeasureLonDetails("xMBTU", ETypeUnitMeasureLon.xMBTU) );
			list.Add( new ETypeUnitMeasureLonDetails("kW/h", ETypeUnitMeasureLon.kW_h) );
			list.Add( new ETypeUnitMeasureLonDetails("W/h", ETypeUnitMeasureLon.W_h) );
			list.Add( new ETypeUnitMeasureLonDetails("l/s", ETypeUnitMeasureLon.l_s) );
			list.Add( new ETypeUnitMeasureLonDetails("ml/s", ETypeUnitMeasureLon.ml_s) );
			list.Add( new ETypeUnitMeasureLonDetails("m", ETypeUnitMeasureLon.m) );
			list.Add( new ETypeUnitMeasureLonDetails("km", ETypeUnitMeasureLon.km) );
			list.Add( new ETypeUnitMeasureLonDetails("mm", ETypeUnitMeasureLon.mm) );
			list.Add( new ETypeUnitMeasureLonDetails("um", ETypeUnitMeasureLon.um) );
			list.Add( new ETypeUnitMeasureLonDetails("%", ETypeUnitMeasureLon.perc) );
			list.Add( new ETypeUnitMeasureLonDetails("G", ETypeUnitMeasureLon.G) );
			list.Add( new ETypeUnitMeasureLonDetails("Kg", ETypeUnitMeasureLon.Kg) );
			list.Add( new ETypeUnitMeasureLonDetails("ton", ETypeUnitMeasureLon.ton) );
			list.Add( new ETypeUnitMeasureLonDetails("mg", ETypeUnitMeasureLon.mg) );
			list.Add( new ETypeUnitMeasureLonDetails("W", ETypeUnitMeasureLon.W) );
			list.Add( new ETypeUnitMeasureLonDetails("kW", ETypeUnitMeasureLon.kW) );
			list.Add( new ETypeUnitMeasureLonDetails("ppm", ETypeUnitMeasureLon.ppm) );
			list.Add( new ETypeUnitMeasureLonDetails("kPa", ETypeUnitMeasureLon.kPa) );
			list.Add( new ETypeUnitMeasureLonDetails("ohm", ETypeUnitMeasureLon.ohm) );
			list.Add( new ETypeUnitMeasureLonDetails("kohm", ETypeUnitMeasureLon.kohm) );
			list.Add( new ETypeUnitMeasureLonDetails("dB", ETypeUnitMeasureLon.dB) );
			list.Add( new ETypeUnitMeasureLonDetails("m/s", ETypeUnitMeasureLon.m_s) );
			list.Add( new ETypeUnitMeasureLonDetails("°C", ETypeUnitMeasureLon.oC) );
			list.Add( new ETypeUnitMeasureLonDetails("°F", ETypeUnitMeasureLon.oF) );
			list.Add( new ETypeUnitMeasureLonDetails("°C/min", ETypeUnitMeasureLon.oC_min) );
			list.Add( new ETypeUnitMeasureLonDetails("l", ETypeUnitMeasureLon.l) );
			list.Add( new ETypeUnitMeasureLonDetails("kl", ETypeUnitMeasureLon.kl) );
			list.Add( new ETypeUnitMeasureLonDetails("ml", ETypeUnitMeasureLon.ml) );
			list.Add( new ETypeUnitMeasureLonDetails("V", ETypeUnitMeasureLon.V) );
			list.Add( new ETypeUnitMeasureLonDetails("DbuV", ETypeUnitMeasureLon.DbuV) );
			list.Add( new ETypeUnitMeasureLonDetails("kV", ETypeUnitMeasureLon.kV) );
			list.Add( new ETypeUnitMeasureLonDetails("mV", ETypeUnitMeasureLon.mV) );
			list.Add( new ETypeUnitMeasureLonDetails("gsm", ETypeUnitMeasureLon.gsm) );
			list.Add( new ETypeUnitMeasureLonDetails("Hz", ETypeUnitMeasureLon.Hz) );
			list.Add( new ETypeUnitMeasureLonDetails("lux", ETypeUnitMeasureLon.lux) );
			list.Add( new ETypeUnitMeasureLonDetails("bit", ETypeUnitMeasureLon.bit) );
			list.Add( new ETypeUnitMeasureLonDetails("kg/m3", ETypeUnitMeasureLon.kg_m3) );
			list.Add( new ETypeUnitMeasureLonDetails("rpm", ETypeUnitMeasureLon.rpm) );
			list.Add( new ETypeUnitMeasureLonDetails("s", ETypeUnitMeasureLon.s) );
			list.Add( new ETypeUnitMeasureLonDetails("Pa", ETypeUnitMeasureLon.Pa) );
			list.Add( new ETypeUnitMeasureLonDetails("g/Kg", ETypeUnitMeasureLon.g_Kg) );
			list.Add( new ETypeUnitMeasureLonDetails("m3/h", ETypeUnitMeasureLon.m3_h) );
			list.Add( new ETypeUnitMeasureLonDetails("kJ/kg", ETypeUnitMeasureLon.kJ_kg) );
			list.Add( new ETypeUnitMeasureLonDetails("Vac", ETypeUnitMeasureLon.Vac) );
			list.Add( new ETypeUnitMeasureLonDetails("Aac", ETypeUnitMeasureLon.Aac) );
			list.Add( new ETypeUnitMeasureLonDetails("pH", ETypeUnitMeasureLon.pH) );
			list.Add( new ETypeUnitMeasureLonDetails("uV", ETypeUnitMeasureLon.uV) );
			list.Add( new ETypeUnitMeasureLonDetails("MBTU", ETypeUnitMeasureLon.MBTU) );
			list.Add( new ETypeUnitMeasureLonDetails("NTU", ETypeUnitMeasureLon.NTU) );
			list.Add( new ETypeUnitMeasureLonDetails("MHz", ETypeUnitMeasureLon.MHz) );
			list.Add( new ETypeUnitMeasureLonDetails("kHz", ETypeUnitMeasureLon.kHz) );
			list.Add( new ETypeUnitMeasureLonDetails("Deg", ETypeUnitMeasureLon.Deg) );
			list.Add( new ETypeUnitMeasureLonDetails("m2", ETypeUnitMeasureLon.m2) );
			list.Add( new ETypeUnitMeasureLonDetails("min", ETypeUnitMeasureLon.min) );
			list.Add( new ETypeUnitMeasureLonDetails("h", ETypeUnitMeasureLon.h) );
		}

		/// <summary>
		/// Finds by the enum value itself; an absent value gives null.
		/// </summary>
		public static ETypeUnitMeasureLonDetails SearchByValue(ETypeUnitMeasureLon detail)
		{
			searchDetail = detail;
			return list.Find( MatchEnumValue );
		}

		/// <summary>
		/// Equals on the enum compares the value, not the display text.
		/// </summary>
		private static bool MatchEnumValue(ETypeUnitMeasureLonDetails detail)
		{
			if (!detail.Detail.Equals(searchDetail))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Resolves text or any object to an entry, defaulting to None for anything unmatched.
		/// </summary>
		public static ETypeUnitMeasureLonDetails SearchByEnumID(object detailID)
		{
			searchID = detailID as string;
			// Other objects are converted with Convert.ToString, so a boxed ETypeUnitMeasureLon is
			// turned into its string form before matching.
			searchID = searchID == null ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
		
			// cerco in HashTable
			ETypeUnitMeasureLonDetails found = null;
			// On a hit, including a stored null, no scan takes place.
			if( ! reverseLookup.TryGetValue(searchID, out found) )
			{
				// se non lo trovo faccio il search in List
				found = list.Find( MatchEnumID );
				
				// aggiungo chiave/valore
				reverseLookup.Add( searchID, found );
			}
			
			// Example: " kg_m3 " trims to "kg_m3" and finds the entry whose Detail string is
			// kg_m3, shown as "kg/m3". The key "kg/m3" cannot match an enum name, so it caches
			// null and returns None.
			found = found == null ? SearchByValue(ETypeUnitMeasureLon.None) : found;
			return found;			
		}

		private static bool MatchEnumID(ETypeUnitMeasureLonDetails detail)	
		{
			// The int that this entry's Value gives is the cache key.
			int val = detail.Value;
			
			// serve per velocizzare, usa hashtable e memorizza il test. Siccome questo test è stato ottimizzato per casi reali
			// è possibile che in alcuni casi rallenti leggermente il lookup
			if( ! lookup.TryGetValue(val, out check) )
			{
				check = detail.Detail.ToString();

				// aggiungo chiave/valore
				lookup.Add( val, check );
			}
			
			// Ordinal, case-insensitive test against the trimmed identifier; the first entry that
			// passes ends Find.
			if( ! check.Equals(searchID, StringComparison.OrdinalIgnoreCase) )
			{
				return false;
			}
			
			return true;
		}
		  
		  public static ETypeUnitMeasureLonDetails[] Details
		  {
			  get
			  {
				  // Copies the table on each read.
				  return list.ToArray();
			  }
		  }

    }
}
