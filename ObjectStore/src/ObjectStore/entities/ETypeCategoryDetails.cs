/*
 * Keeps a fixed, ordered table that pairs each ETypeCategory value with a display text, and finds
 * entries by enum value or by an identifier string. SearchByEnumID trims the identifier and checks
 * a case-insensitive cache. On a miss it scans the table with MatchEnumID, caching the result even
 * when nothing matched. Any unmatched identifier ends in the Alarm entry. Both scans read their
 * key from static fields, so each public search sets its field before calling List.Find.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeCategoryDetails : EnumDetails<ETypeCategory> 
    {

		/// <summary>
		/// Filled once by the static constructor; its order is the order Details returns and the
		/// order Find walks.
		/// </summary>
		private static List<ETypeCategoryDetails> list;
		/// <summary>
		/// List.Find hands its predicate only the element, so the value being sought travels
		/// through this field.
		/// </summary>
		private static ETypeCategory searchDetail;
		private static string searchID;
		/// <summary>
		/// Caches each entry's Detail string under its Value, so ToString runs once per entry
		/// across all scans.
		/// </summary>
		private static Dictionary<int, string> lookup = new Dictionary<int, string>();
		private static string check = String.Empty;
		/// <summary>
		/// Maps a trimmed identifier to its result, ignoring case; null is stored for identifiers
		/// with no match.
		/// </summary>
		private static Dictionary<string, ETypeCategoryDetails> reverseLookup = new Dictionary<string, ETypeCategoryDetails>( StringComparer.InvariantCultureIgnoreCase );

        public ETypeCategoryDetails(string text, ETypeCategory detail) : base(text, detail) 
        {
        }
		public ETypeCategoryDetails() 
        {
		}
	  
		static ETypeCategoryDetails()
		{
			list = new List<ETypeCategoryDetails>();			
			
			list.Add( new ETypeCategoryDetails("Custom", ETypeCategory.Custom) );
			list.Add( new ETypeCategoryDetails("Default", ETypeCategory.Default) );
			list.Add( new ETypeCategoryDetails("Alarms", ETypeCategory.Alarm) );
			list.Add( new ETypeCategoryDetails("Communication", ETypeCategory.Comm) );
			list.Add( new ETypeCategoryDetails("Display", ETypeCategory.Display) );
			list.Add( new ETypeCategoryDetails("SystemInfo", ETypeCategory.HW) );
			list.Add( new ETypeCategoryDetails("Memory", ETypeCategory.Memory) );
			list.Add( new ETypeCategoryDetails("pLan", ETypeCategory.pLan) );
			list.Add( new ETypeCategoryDetails("Clock / TimeDate", ETypeCategory.Timedata) );
			list.Add( new ETypeCategoryDetails("Terminal", ETypeCategory.UI) );
			list.Add( new ETypeCategoryDetails("Clock / Info", ETypeCategory.ClockInfo) );
			list.Add( new ETypeCategoryDetails("Communication / Modem", ETypeCategory.CommModem) );
			list.Add( new ETypeCategoryDetails("Input-Output", ETypeCategory.InputOutput) );
			list.Add( new ETypeCategoryDetails("Obsolete", ETypeCategory.Obsolete) );
			list.Add( new ETypeCategoryDetails("pLAN / Settings", ETypeCategory.pLanSettings) );
			list.Add( new ETypeCategoryDetails("Printer", ETypeCategory.Printer) );
			list.Add( new ETypeCategoryDetails("Services", ETypeCategory.Services) );
			list.Add( new ETypeCategoryDetails("SystemInfo / BootBios", ETypeCategory.SystemInfoBootBios) );
		}

		public static ETypeCategoryDetails SearchByValue(ETypeCategory detail)
		{
			searchDetail = detail;
			return list.Find( MatchEnumValue );
		}

		private static bool MatchEnumValue(ETypeCategoryDetails detail)
		{
			if (!detail.Detail.Equals(searchDetail))
			{
				return false;
			}
			return true;
		}
		
		public static ETypeCategoryDetails SearchByEnumID(object detailID)
		{
			searchID = detailID as string;
			// Non-string keys, such as a boxed enum, go through Convert.ToString; a null key
			// becomes empty text and falls through to the Alarm entry.
			searchID = searchID == null ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
		
			// cerco in HashTable
			ETypeCategoryDetails found = null;
			if( ! reverseLookup.TryGetValue(searchID, out found) )
			{
				// se non lo trovo faccio il search in List
				found = list.Find( MatchEnumID );
				
				// aggiungo chiave/valore
				reverseLookup.Add( searchID, found );
			}
			
			// Covers both a fresh miss and a cached null. An identifier such as " comm " is
			// trimmed and finds the entry whose Detail string is Comm, while an unknown identifier
			// returns the Alarm entry.
			found = found == null ? SearchByValue(ETypeCategory.Alarm) : found;
			return found;			
		}

		private static bool MatchEnumID(ETypeCategoryDetails detail)	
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
			
			// Display texts such as Alarms play no part; only Detail strings are compared,
			// ordinally and ignoring case.
			if( ! check.Equals(searchID, StringComparison.OrdinalIgnoreCase) )
			{
				return false;
			}
			
			return true;
		}
		  
		  /// <summary>
		  /// Returns a new array on each read, so callers cannot reorder the table, though they
		  /// share the entry objects.
		  /// </summary>
		  public static ETypeCategoryDetails[] Details
		  {
			  get
			  {
				  return list.ToArray();
			  }
		  }

    }
}
