/*
 * Pairs ETypeMeasureUnit values with unit symbols in a static table built once, and resolves
 * entries by enum value or by identifier text. A text lookup trims the identifier and tries a
 * case-insensitive cache first. On a cache miss, the list is scanned, comparing the identifier
 * with each entry's Detail string, and whatever comes back is stored, null included. A null result
 * is replaced by the Custom entry, so callers get an entry for unknown text. The predicates get
 * their key from static fields that the public methods set right before List.Find.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeMeasureUnitDetails : EnumDetails<ETypeMeasureUnit> 
    {

		/// <summary>
		/// Custom sits first; the insertion order here is what Details exposes and what Find walks.
		/// </summary>
		private static List<ETypeMeasureUnitDetails> list;
		/// <summary>
		/// Target of the current SearchByValue call, read by MatchEnumValue during the scan.
		/// </summary>
		private static ETypeMeasureUnit searchDetail;
		/// <summary>
		/// Trimmed identifier of the current SearchByEnumID call; it must be set before MatchEnumID
		/// runs.
		/// </summary>
		private static string searchID;
		/// <summary>
		/// Filled lazily as scans visit entries, keyed by each entry's Value.
		/// </summary>
		private static Dictionary<int, string> lookup = new Dictionary<int, string>();
		/// <summary>
		/// Shared between calls; it always holds the last Detail string MatchEnumID looked at.
		/// </summary>
		private static string check = String.Empty;
		/// <summary>
		/// Uses invariant-culture, case-insensitive keys, so "kwh" and "KWh" share one slot.
		/// </summary>
		private static Dictionary<string, ETypeMeasureUnitDetails> reverseLookup = new Dictionary<string, ETypeMeasureUnitDetails>( StringComparer.InvariantCultureIgnoreCase );

        public ETypeMeasureUnitDetails(string text, ETypeMeasureUnit detail) : base(text, detail) 
        {
        }
		public ETypeMeasureUnitDetails() 
        {
		}
	  
		/// <summary>
		/// Runs before first use of any static member, so the table is complete before any search.
		/// </summary>
		static ETypeMeasureUnitDetails()
		{
			list = new List<ETypeMeasureUnitDetails>();			
			
			list.Add( new ETypeMeasureUnitDetails("Custom", ETypeMeasureUnit.Custom) );
			list.Add( new ETypeMeasureUnitDetails("BAR", ETypeMeasureUnit.BAR) );
			list.Add( new ETypeMeasureUnitDetails("PSI", ETypeMeasureUnit.PSI) );
			list.Add( new ETypeMeasureUnitDetails("DegC", ETypeMeasureUnit.DegC) );
			list.Add( new ETypeMeasureUnitDetails("DegF", ETypeMeasureUnit.DegF) );
			list.Add( new ETypeMeasureUnitDetails("°C", ETypeMeasureUnit.GradC) );
			list.Add( new ETypeMeasureUnitDetails("°F", ETypeMeasureUnit.GradF) );
			list.Add( new ETypeMeasureUnitDetails("h", ETypeMeasureUnit.h) );
			list.Add( new ETypeMeasureUnitDetails("min", ETypeMeasureUnit.min) );
			list.Add( new ETypeMeasureUnitDetails("s", ETypeMeasureUnit.s) );
			list.Add( new ETypeMeasureUnitDetails("%", ETypeMeasureUnit.Perc) );
			list.Add( new ETypeMeasureUnitDetails("%rH", ETypeMeasureUnit.PercH) );
			list.Add( new ETypeMeasureUnitDetails("V", ETypeMeasureUnit.V) );
			list.Add( new ETypeMeasureUnitDetails("mA", ETypeMeasureUnit.mA) );
			list.Add( new ETypeMeasureUnitDetails("°C/°F", ETypeMeasureUnit.GradC_GradF) );
			list.Add( new ETypeMeasureUnitDetails("Pa", ETypeMeasureUnit.Pa) );
			list.Add( new ETypeMeasureUnitDetails("ppm", ETypeMeasureUnit.Ppm) );
			list.Add( new ETypeMeasureUnitDetails("num", ETypeMeasureUnit.num) );
			list.Add( new ETypeMeasureUnitDetails("day", ETypeMeasureUnit.day) );
			list.Add( new ETypeMeasureUnitDetails("month", ETypeMeasureUnit.month) );
			list.Add( new ETypeMeasureUnitDetails("year", ETypeMeasureUnit.year) );
			list.Add( new ETypeMeasureUnitDetails("Kg/h", ETypeMeasureUnit.Kg_h) );
			list.Add( new ETypeMeasureUnitDetails("µS/cm", ETypeMeasureUnit.us_cm) );
			list.Add( new ETypeMeasureUnitDetails("msec", ETypeMeasureUnit.msec) );
			list.Add( new ETypeMeasureUnitDetails("amp", ETypeMeasureUnit.amp) );
			list.Add( new ETypeMeasureUnitDetails("GradC/GradF/BAR", ETypeMeasureUnit.GradC_GradF_bar) );
			list.Add( new ETypeMeasureUnitDetails("barg", ETypeMeasureUnit.BarG) );
			list.Add( new ETypeMeasureUnitDetails("K", ETypeMeasureUnit.K) );
			list.Add( new ETypeMeasureUnitDetails("steps", ETypeMeasureUnit.steps) );
			list.Add( new ETypeMeasureUnitDetails("KWh", ETypeMeasureUnit.KWh) );
			list.Add( new ETypeMeasureUnitDetails("Kcal/Kg", ETypeMeasureUnit.Kcal_Kg) );
			list.Add( new ETypeMeasureUnitDetails("W", ETypeMeasureUnit.W) );
			list.Add( new ETypeMeasureUnitDetails("MWh", ETypeMeasureUnit.MWh) );
			list.Add( new ETypeMeasureUnitDetails("ohm", ETypeMeasureUnit.ohm) );
			list.Add( new ETypeMeasureUnitDetails("Hz", ETypeMeasureUnit.Hz) );
			list.Add( new ETypeMeasureUnitDetails("h/min/s", ETypeMeasureUnit.h_min_sec) );
		}

		/// <summary>
		/// Returns the first entry whose Detail equals the value, or null if none does.
		/// </summary>
		public static ETypeMeasureUnitDetails SearchByValue(ETypeMeasureUnit detail)
		{
			searchDetail = detail;
			return list.Find( MatchEnumValue );
		}

		private static bool MatchEnumValue(ETypeMeasureUnitDetails detail)
		{
			if (!detail.Detail.Equals(searchDetail))
			{
				return false;
			}
			return true;
		}
		
		/// <summary>
		/// Accepts any object as the identifier and falls back to Custom, rather than null, when
		/// nothing matches.
		/// </summary>
		public static ETypeMeasureUnitDetails SearchByEnumID(object detailID)
		{
			searchID = detailID as string;
			searchID = searchID == null ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
		
			// cerco in HashTable
			ETypeMeasureUnitDetails found = null;
			// A hit skips the scan even when the cached entry is null.
			if( ! reverseLookup.TryGetValue(searchID, out found) )
			{
				// se non lo trovo faccio il search in List
				found = list.Find( MatchEnumID );
				
				// aggiungo chiave/valore
				reverseLookup.Add( searchID, found );
			}
			
			// Example: "  degc " trims to "degc" and finds the entry whose Detail string is DegC.
			// A key such as "°C" cannot match, because the ° character cannot appear in an enum
			// member name, so it caches null and yields Custom.
			found = found == null ? SearchByValue(ETypeMeasureUnit.Custom) : found;
			return found;			
		}

		private static bool MatchEnumID(ETypeMeasureUnitDetails detail)	
		{
			int val = detail.Value;
			
			// serve per velocizzare, usa hashtable e memorizza il test. Siccome questo test è stato ottimizzato per casi reali
			// è possibile che in alcuni casi rallenti leggermente il lookup
			if( ! lookup.TryGetValue(val, out check) )
			{
				check = detail.Detail.ToString();

				// aggiungo chiave/valore
				lookup.Add( val, check );
			}
			
			// Ordinal comparison ignores culture rules, unlike the invariant-culture comparer of
			// reverseLookup.
			if( ! check.Equals(searchID, StringComparison.OrdinalIgnoreCase) )
			{
				return false;
			}
			
			return true;
		}
		  
		  /// <summary>
		  /// Each read copies the list into a fresh array.
		  /// </summary>
		  public static ETypeMeasureUnitDetails[] Details
		  {
			  get
			  {
				  return list.ToArray();
			  }
		  }

    }
}
