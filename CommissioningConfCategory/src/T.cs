/*
 * The category page's string lookup. The plug-in (CommissioningPCO, OLPlugin.Initialization.cs) hands it its dictionary at
 * start-up; a key with no text there, or no dictionary, gives the default text. Written from its
 * callers, after CommissioningConfAccessLevel.T.
 */
using ObjectStore.dictionary;

namespace CommissioningConfCategory
{
	public static class T
	{
		private static LocalizedDictionary dict;

		public static void Init(LocalizedDictionary dict)
		{
			T.dict = dict;
		}

		public static string Get(string key, string def)
		{
			string s = dict?.GetCompleteItem(key);
			return string.IsNullOrEmpty(s) ? def : s;
		}

		public static string Get(string key, string def, params object[] pars)
		{
			return string.Format(Get(key, def), pars);
		}
	}
}
