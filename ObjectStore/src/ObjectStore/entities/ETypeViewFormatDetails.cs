/*
 * Pairs ETypeViewFormat values with digit masks such as "##.#" in a static table. It finds entries
 * by enum value, by mask text, or by identifier string. The identifier path trims the key, checks
 * a case-insensitive cache, and scans Detail strings on a miss, caching the outcome and defaulting
 * to Uf5d0. SearchByText instead compares mask texts exactly and defaults to the last table entry.
 * The value and identifier scans take their key from static fields set just before List.Find.
 */
using System;
using System.Collections.Generic;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    public class ETypeViewFormatDetails : EnumDetails<ETypeViewFormat> 
    {

		/// <summary>
		/// SearchByText relies on this order: its fallback is whatever entry sits last.
		/// </summary>
		private static List<ETypeViewFormatDetails> list;
		private static ETypeViewFormat searchDetail;
		/// <summary>
		/// Trimmed identifier read by MatchEnumID during a scan.
		/// </summary>
		private static string searchID;
		private static Dictionary<int, string> lookup = new Dictionary<int, string>();
		private static string check = String.Empty;
		/// <summary>
		/// Case-insensitive cache; a miss stores null so later calls skip the scan.
		/// </summary>
		private static Dictionary<string, ETypeViewFormatDetails> reverseLookup = new Dictionary<string, ETypeViewFormatDetails>( StringComparer.InvariantCultureIgnoreCase );

        public ETypeViewFormatDetails(string text, ETypeViewFormat detail) : base(text, detail) 
        {
        }
		public ETypeViewFormatDetails() 
        {
		}
	  
		/// <summary>
		/// Unsigned masks are added before signed ones within each decimal group, and the table
		/// ends with "+#####".
		/// </summary>
		static ETypeViewFormatDetails()
		{
			list = new List<ETypeViewFormatDetails>();			
			
			list.Add( new ETypeViewFormatDetails("#.#", ETypeViewFormat.Uf1d1) );
			list.Add( new ETypeViewFormatDetails("##.#", ETypeViewFormat.Uf2d1) );
			list.Add( new ETypeViewFormatDetails("###.#", ETypeViewFormat.Uf3d1) );
			list.Add( new ETypeViewFormatDetails("####.#", ETypeViewFormat.Uf4d1) );
			list.Add( new ETypeViewFormatDetails("+#.#", ETypeViewFormat.Sf1d1) );
			list.Add( new ETypeViewFormatDetails("+##.#", ETypeViewFormat.Sf2d1) );
			list.Add( new ETypeViewFormatDetails("+###.#", ETypeViewFormat.Sf3d1) );
			list.Add( new ETypeViewFormatDetails("+####.#", ETypeViewFormat.Sf4d1) );
			list.Add( new ETypeViewFormatDetails("#", ETypeViewFormat.Uf1d0) );
			list.Add( new ETypeViewFormatDetails("##", ETypeViewFormat.Uf2d0) );
			list.Add( new ETypeViewFormatDetails("###", ETypeViewFormat.Uf3d0) );
			list.Add( new ETypeViewFormatDetails("####", ETypeViewFormat.Uf4d0) );
			list.Add( new ETypeViewFormatDetails("#####", ETypeViewFormat.Uf5d0) );
			list.Add( new ETypeViewFormatDetails("+#", ETypeViewFormat.Sf1d0) );
			list.Add( new ETypeViewFormatDetails("+##", ETypeViewFormat.Sf2d0) );
			list.Add( new ETypeViewFormatDetails("+###", ETypeViewFormat.Sf3d0) );
			list.Add( new ETypeViewFormatDetails("+####", ETypeViewFormat.Sf4d0) );
			list.Add( new ETypeViewFormatDetails("+#####", ETypeViewFormat.Sf5d0) );
		}

		public static ETypeViewFormatDetails SearchByValue(ETypeViewFormat detail)
		{
			searchDetail = detail;
			return list.Find( MatchEnumValue );
		}
		
		/// <summary>
		/// Requires a non-null argument, since Trim is called on it directly.
		/// </summary>
		public static ETypeViewFormatDetails SearchByText(string detailText)
		{
			detailText = detailText.Trim();
			foreach (ETypeViewFormatDetails item in list)
			{
				// String.Equals here is ordinal and case-sensitive, so "##.#" matches only that
				// exact mask after trimming.
				if (item.Text.Equals(detailText))
				{
					return item;
				}
			}
			// Example: "#.##" matches no mask and returns the last entry, "+#####", whose value is
			// Sf5d0, which differs from the fallback of SearchByEnumID.
			return list[list.Count - 1];
		}

		private static bool MatchEnumValue(ETypeViewFormatDetails detail)
		{
			if (!detail.Detail.Equals(searchDetail))
			{
				return false;
			}
			return true;
		}
		
		public static ETypeViewFormatDetails SearchByEnumID(object detailID)
		{
			searchID = detailID as string;
			// A boxed ETypeViewFormat becomes its string form, so it can be matched against the
			// Detail strings.
			searchID = searchID == null ? Convert.ToString(detailID) : searchID;
            searchID = searchID.Trim();
		
			// cerco in HashTable
			ETypeViewFormatDetails found = null;
			if( ! reverseLookup.TryGetValue(searchID, out found) )
			{
				// se non lo trovo faccio il search in List
				found = list.Find( MatchEnumID );
				
				// aggiungo chiave/valore
				reverseLookup.Add( searchID, found );
			}
			
			// Example: "sf2d1" finds the entry whose Detail string is Sf2d1; "##" is a mask, not
			// an identifier, so it yields the Uf5d0 entry "#####".
			found = found == null ? SearchByValue(ETypeViewFormat.Uf5d0) : found;
			return found;			
		}

		private static bool MatchEnumID(ETypeViewFormatDetails detail)	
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
			
			// Case is ignored, so "UF1D0" and "uf1d0" both match the Uf1d0 entry.
			if( ! check.Equals(searchID, StringComparison.OrdinalIgnoreCase) )
			{
				return false;
			}
			
			return true;
		}
		  
		  public static ETypeViewFormatDetails[] Details
		  {
			  get
			  {
				  // Returns a new array each time.
				  return list.ToArray();
			  }
		  }

    }
}
