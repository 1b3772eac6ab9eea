/*
 * Looks up interface texts by their %KEY% strings through a LocalizedDictionary that Init sets,
 * and holds constants for the keys this module uses. Until Init runs, lookups fall back to the key
 * or to the given default.
 */
using ObjectStore.dictionary;
using CommissioningCommon;

namespace CommissioningConfAccessLevel
{
	public static class T
	{
        public const string ACCESSLEVEL_INSERTSTRINGNAME = "%ACCESSLEVEL.INSERTSTRINGNAME%";
        public const string ACCESSLEVEL_INSERTSTRINGPASSWORD = "%ACCESSLEVEL.INSERTSTRINGPASSWORD%";
        public const string ACCESSLEVEL_LEVELALREADYPRESENT = "%ACCESSLEVEL.LEVELALREADYPRESENT%";
        public const string ACCESSLEVEL_NAME = "%ACCESSLEVEL.NAME%";
        public const string ACCESSLEVEL_LEVEL = "%ACCESSLEVEL.LEVEL%";
        public const string ACCESSLEVEL_PASSWORD = "%ACCESSLEVEL.PASSWORD%";
        public const string ACCESSLEVEL_OK = "%ACCESSLEVEL.OK%";
        public const string ACCESSLEVEL_ACCESSLEVEL = "%ACCESSLEVEL.ACCESSLEVEL%";
        public const string ACCESSLEVEL_NEW = "%ACCESSLEVEL.NEW%";
        public const string ACCESSLEVEL_RENAME= "%ACCESSLEVEL.RENAME%";
        public const string ACCESSLEVEL_REMOVE= "%ACCESSLEVEL.REMOVE%";
        public const string ACCESSLEVEL_VARMOVED= "%ACCESSLEVEL.VARMOVED%";
        public const string ACCESSLEVEL_CONTINUE = "%ACCESSLEVEL.CONTINUE%";
        public const string ACCESSLEVEL_MOVEVAR = "%ACCESSLEVEL.MOVEVAR%";
        public const string ACCESSLEVEL_DESCRIPTION = "%ACCESSLEVEL.DESCRIPTION%";
        public const string ACCESSLEVEL_SENDTO = "%ACCESSLEVEL.SENDTO%";
        public const string ACCESSLEVEL_ACCESSLEVELS = "%ACCESSLEVEL.ACCESSLEVELS%";
        public const string ACCESSLEVEL_CHANGEPASSWORD = "%ACCESSLEVEL.CHANGEPASSWORD%";
        public const string ACCESSLEVEL_CHANGELEVEL = "%ACCESSLEVEL.CHANGELEVEL%";
        public const string ACCESSLEVEL_INSERTPASSWORD = "%ACCESSLEVEL.INSERTPASSWORD%";
        public const string ACCESSLEVEL_ADVICE = "%ACCESSLEVEL.ADVICE%";
        public const string ACCESSLEVEL_NEWLEVEL = "%ACCESSLEVEL.NEWLEVEL%";
        public const string ACCESSLEVEL_CANCEL = "%ACCESSLEVEL.CANCEL%";
        public const string ACCESSLEVEL_PRINTTITLE = "%ACCESSLEVEL.PRINTTITLE%";
        public const string ACCESSLEVEL_PRINT = "%ACCESSLEVEL.PRINT%";
        /// <summary>
        /// Null until Init is called; every lookup checks it.
        /// </summary>
        private static LocalizedDictionary dict;

		public static void Init(LocalizedDictionary dict)
		{
			T.dict = dict;
		}

		/// <summary>
		/// Without a dictionary, the key itself comes back, e.g. "%ACCESSLEVEL.NEW%".
		/// </summary>
		public static string Get(string key)
		{
			if (dict != null)
				return dict.GetCompleteItem(key);
			else
				return key;
		}

		/// <summary>
		/// Returns def when no dictionary is set or when the dictionary yields an empty string; the
		/// empty case is logged as a missing key.
		/// </summary>
		public static string Get(string key, string def)
		{
            string ris = def;
            if (dict != null)
            {
                string str = dict.GetCompleteItem(key);
                if (str != "")
                    ris = str;
                else
                {
                    Util.LogIt(Util.LogLevel.NOTICE, "Missing Translation Key:{0}", key);
                }
            }
            return ris;

		}
        /// <summary>
        /// Formats the translated or default template. For example, VARMOVED with "Operator" and
        /// "Viewer" gives "Following variables will be moved from Operator to Viewer :". A template
        /// with more placeholders than pars makes string.Format throw FormatException.
        /// </summary>
        public static string Get(string key, string def, params object[] pars)
        {
            return string.Format(Get(key, def), pars);
        }
    }
}
