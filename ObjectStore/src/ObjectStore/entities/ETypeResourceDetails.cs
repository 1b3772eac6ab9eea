/*
 * Holds the Global and Local ETypeResource entries with display texts, and looks them up by enum
 * value or by identifier string. Identifier results are cached case-insensitively, misses
 * included. Every unmatched identifier, including null, resolves to the Global entry.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeResourceDetails : EnumDetails<ETypeResource> 
    {

		private static List<ETypeResourceDetails> list;
		private static ETypeResource searchDetail;
		private static string searchID;
		/// <summary>
		/// Maps each entry's Value to its Detail string; it is filled the first time a scan reaches
		/// that entry.
		/// </summary>
		private static Dictionary<int, string> lookup = new Dictionary<int, string>();
		private static string check = String.Empty;
		/// <summary>
		/// Stores null for identifiers that matched nothing, so repeats skip the scan.
		/// </summary>
		private static Dictionary<string, ETypeResourceDetails> reverseLookup = new Dictionary<string, ETypeResourceDetails>( StringComparer.InvariantCultureIgnoreCase );

        public ETypeResourceDetails(string text, ETypeResource detail) : base(text, detail) 
        {
        }
		public ETypeResourceDetails() 
        {
		}
	  
		static ETypeResourceDetails()
		{
			list = new List<ETypeResourceDetails>();			
			
			list.Add( new ETypeResourceDetails("Global", ETypeResource.Global) );
			list.Add( new ETypeResourceDetails("Local", ETypeResource.Local) );
		}

		/// <summary>
		/// Sets the static key first, because MatchEnumValue reads it during Find.
		/// </summary>
		public static ETypeResourceDetails SearchByValue(ETypeResource detail)
		{
			searchDetail = detail;
			return list.Find( MatchEnumValue );
		}

		private static bool MatchEnumValue(ETypeResourceDetails detail)
		{
			if (!detail.Detail.Equals(searchDetail))
			{
				return false;
			}
			return true;
		}
		
		public static ETypeResourceDetails SearchByEnumID(object detailID)
		{
			searchID = detailID as string;
			// A null identifier becomes empty text through Convert.ToString and therefore resolves
			// to Global.
			searchID = searchID == null ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
		
			// cerco in HashTable
			ETypeResourceDetails found = null;
			if( ! reverseLookup.TryGetValue(searchID, out found) )
			{
				// se non lo trovo faccio il search in List
				found = list.Find( MatchEnumID );
				
				// aggiungo chiave/valore
				reverseLookup.Add( searchID, found );
			}
			
			// Example: "local" matches the entry whose Detail string is Local ignoring case;
			// "remote" caches null and returns Global.
			found = found == null ? SearchByValue(ETypeResource.Global) : found;
			return found;			
		}

		private static bool MatchEnumID(ETypeResourceDetails detail)	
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
			
			if( ! check.Equals(searchID, StringComparison.OrdinalIgnoreCase) )
			{
				return false;
			}
			
			return true;
		}
		  
		  public static ETypeResourceDetails[] Details
		  {
			  get
			  {
				  // Copies the two entries into a new array on each call.
				  return list.ToArray();
			  }
		  }

    }
}
