/*
 * A singleton that lists every neutral culture once and, under its upper-cased culture name,
 * stores "native name  English name" and the header name of its ANSI code page encoding. Lookups
 * are case-sensitive against those upper-case keys, so callers pass "DE" rather than "de".
 */
using System;
using System.Globalization;
using System.Collections;
using System.Text;

namespace ObjectStore.dictionary
{
	public class ISOLanguageList
	{
		private static Hashtable langLibrary = new Hashtable();
		private static Hashtable encLibrary = new Hashtable();
		private ISOLanguageList()
		{
			CultureInfo[] ci = CultureInfo.GetCultures(CultureTypes.AllCultures);
            
			for(int i=0;i<ci.Length;i++)
			{
				CultureInfo cinfo = ci[i];
        
                if (cinfo.IsNeutralCulture)
                {
                    Encoding enc = Encoding.GetEncoding(cinfo.TextInfo.ANSICodePage);

                    // The two names are joined by two spaces; for example, the key "DE" maps to
                    // "Deutsch  German".
                    langLibrary.Add(cinfo.Name.ToUpperInvariant(), cinfo.NativeName+"  "+cinfo.EnglishName);
                    encLibrary.Add(cinfo.Name.ToUpperInvariant(), enc.HeaderName);
                }
			}
		}
        
		/// <summary>
		/// The tables are static but are filled only by this one construction, which runs when the
		/// class is first used.
		/// </summary>
		public static readonly ISOLanguageList Instance = new ISOLanguageList();

		public string this[string key]
		{
			get
			{
				return langLibrary[key] as string;
			}
		}

		public string GetEncodingFromLang(string key)
		{
			return encLibrary[key] as string;
		}

		public bool ContainsKey(string key)
		{
			return langLibrary.ContainsKey(key);
		}

		public Hashtable LanguageList
		{
			get
			{
				// A shallow copy is returned, so callers can change it without affecting lookups
				// through the indexer.
				return langLibrary.Clone() as Hashtable;
			}
		}
	}
}
