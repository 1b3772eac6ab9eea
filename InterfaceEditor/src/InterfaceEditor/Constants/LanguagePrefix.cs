/*
 * Holds string constants for version tags, a wildcard for all languages, and the element and
 * attribute names of a language node.
 */
using System.Resources;

namespace InterfaceEditor.Constants
{
	/// <summary>
	/// Summary description for LanguagePrefix.
	/// </summary>
	public class LanguagePrefix
	{


		public const string  VERSION 		      	= "V";
		public const string  VERSION_1_0 	    	= "1.0";
        public const string  VERSIONTWO = "2";
        public const string  VERSIONTWO_POINT_ONE = "2.1";
		public const string  VERSIONTWOHUNDRED      = "2.100";
		/// <summary>
		/// Same text as VERSIONTWOHUNDRED; as strings 2.100 and 2.1 differ, though both read as the
		/// same number.
		/// </summary>
		public const string  LASTVERSIONMASK	= "2.100";

		public const string  LANGUAGEALL            = "*";

		public const string NODENAME_LANGUAGE       = "Language";
		public const string ATTRIBUTE_LANGUAGE      = "Name";



	}
}
