/*
 * Lists ETypeSubCategory values with readable names in a static table and finds an entry by enum
 * value or by identifier string. An identifier is trimmed, looked up in a case-insensitive cache,
 * and otherwise matched by scanning the table against each entry's Detail string. Any result,
 * including a miss, is kept in the cache. A miss ends in the None entry, so SearchByEnumID does
 * not hand back null. SearchByValue passes its key through a static field, and SearchByEnumID does
 * the same, so each sets that field before List.Find runs.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeSubCategoryDetails : EnumDetails<ETypeSubCategory> 
    {

		/// <summary>
		/// None comes first; Find returns the first match in this order.
		/// </summary>
		private static List<ETypeSubCategoryDetails> list;
		private static ETypeSubCategory searchDetail;
		/// <summary>
		/// Read by MatchEnumID on every element the scan visits.
		/// </summary>
		private static string searchID;
		/// <summary>
		/// Value-to-string cache that grows as entries are first compared.
		/// </summary>
		private static Dictionary<int, string> lookup = new Dictionary<int, string>();
		private static string check = String.Empty;
		/// <summary>
		/// Uses a case-insensitive key under invariant culture, matching how MatchEnumID ignores
		/// case.
		/// </summary>
		private static Dictionary<string, ETypeSubCategoryDetails> reverseLookup = new Dictionary<string, ETypeSubCategoryDetails>( StringComparer.InvariantCultureIgnoreCase );

        public ETypeSubCategoryDetails(string text, ETypeSubCategory detail) : base(text, detail) 
        {
        }
		public ETypeSubCategoryDetails() 
        {
		}
	  
		/// <summary>
		/// Display names may contain spaces and slashes, but identifier lookups never see them.
		/// </summary>
		static ETypeSubCategoryDetails()
		{
			list = new List<ETypeSubCategoryDetails>();			
			
			list.Add( new ETypeSubCategoryDetails("None", ETypeSubCategory.None) );
			list.Add( new ETypeSubCategoryDetails("Bms", ETypeSubCategory.Bms) );
			list.Add( new ETypeSubCategoryDetails("Boot / Bios", ETypeSubCategory.BootBios) );
			list.Add( new ETypeSubCategoryDetails("Buzzer", ETypeSubCategory.Buzzer) );
			list.Add( new ETypeSubCategoryDetails("Clock", ETypeSubCategory.Clock) );
			list.Add( new ETypeSubCategoryDetails("Component", ETypeSubCategory.Component) );
			list.Add( new ETypeSubCategoryDetails("CurrentTimeData", ETypeSubCategory.CurrentTimeData) );
			list.Add( new ETypeSubCategoryDetails("Info", ETypeSubCategory.Info) );
			list.Add( new ETypeSubCategoryDetails("In / Out", ETypeSubCategory.InOut) );
			list.Add( new ETypeSubCategoryDetails("In / Out PhaseCutting", ETypeSubCategory.InOutPhaseCutting) );
			list.Add( new ETypeSubCategoryDetails("In / Out PWM", ETypeSubCategory.InOutPWM) );
			list.Add( new ETypeSubCategoryDetails("Led", ETypeSubCategory.Led) );
			list.Add( new ETypeSubCategoryDetails("Modem", ETypeSubCategory.Modem) );
			list.Add( new ETypeSubCategoryDetails("Modem GSM", ETypeSubCategory.ModemGSM) );
			list.Add( new ETypeSubCategoryDetails("Printer", ETypeSubCategory.Printer) );
			list.Add( new ETypeSubCategoryDetails("Protocol", ETypeSubCategory.Protocol) );
			list.Add( new ETypeSubCategoryDetails("Pst", ETypeSubCategory.Pst) );
			list.Add( new ETypeSubCategoryDetails("Relay", ETypeSubCategory.Relay) );
			list.Add( new ETypeSubCategoryDetails("Setting", ETypeSubCategory.Setting) );
		}

		public static ETypeSubCategoryDetails SearchByValue(ETypeSubCategory detail)
		{
			searchDetail = detail;
			// Returns null when no entry holds the value.
			return list.Find( MatchEnumValue );
		}

		private static bool MatchEnumValue(ETypeSubCategoryDetails detail)
		{
			if (!detail.Detail.Equals(searchDetail))
			{
				return false;
			}
			return true;
		}
		
		public static ETypeSubCategoryDetails SearchByEnumID(object detailID)
		{
			// A string key is used as is, and other objects are converted to text.
			searchID = detailID as string;
			searchID = searchID == null ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
		
			// cerco in HashTable
			ETypeSubCategoryDetails found = null;
			// A cached null counts as a hit here and is replaced by the fallback below.
			if( ! reverseLookup.TryGetValue(searchID, out found) )
			{
				// se non lo trovo faccio il search in List
				found = list.Find( MatchEnumID );
				
				// aggiungo chiave/valore
				reverseLookup.Add( searchID, found );
			}
			
			// Example: "inoutpwm" finds the entry whose Detail string is InOutPWM, while "In / Out
			// PWM", its display text, finds nothing and yields None.
			found = found == null ? SearchByValue(ETypeSubCategory.None) : found;
			return found;			
		}

		private static bool MatchEnumID(ETypeSubCategoryDetails detail)	
		{
			// This value is the cache key, so ToString runs once per entry over the process
			// lifetime.
			int val = detail.Value;
			
			// serve per velocizzare, usa hashtable e memorizza il test. Siccome questo test è stato ottimizzato per casi reali
			// è possibile che in alcuni casi rallenti leggermente il lookup
			if( ! lookup.TryGetValue(val, out check) )
			{
				check = detail.Detail.ToString();

				// aggiungo chiave/valore
				lookup.Add( val, check );
			}
			
			if( ! check.Equals(searchID, StringComparison.OrdinalIgnoreCase) )
			{
				return false;
			}
			
			return true;
		}
		  
		  public static ETypeSubCategoryDetails[] Details
		  {
			  get
			  {
				  // Hands out a fresh copy, so changes to the array don't reach the table.
				  return list.ToArray();
			  }
		  }

    }
}
