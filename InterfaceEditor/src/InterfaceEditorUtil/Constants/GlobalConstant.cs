/*
 * Holds application-wide name strings: the application name, plugin names, a manifest name, a
 * property prefix, dictionary names and a field mask name.
 */
namespace InterfaceEditorUtil.Constants
{
	/// <summary>
	/// Summary description for GlobalConstant.
	/// </summary>
	public class GlobalConstant
	{
		public const string APP_NAME = "1tool"; 
        public const string NAMEPLUGINMASK = "IEPlugin";
        public const string NAMEPLUGINSM = "SMPLUGIN";
		
		public const string NAMEPLUGINSIM = "Sim";
		public const string NAMEPLUGINPCO = "CommissioningPCO";
		public const string NAMEPLUGINSTRATEGY = "ISPlugin";
		public const string NAMEPLUGINNET = "Net";
		public const string NAMEPLUGINLADDER = "LADDER";
		public const string NAMEPLUGINUPLOADMANAGER = "UPPLUGIN";
		public const string NAMEPLUGINVV = "VV";
		public const string NAMEMANIFESTFILEMASK = "InterfaceEditor";
		
		/// <summary>
		/// A prefix rather than a full key; the trailing underscore is part of the value.
		/// </summary>
		public const string PREF_ET_PROP = "OT_";
	

		public const string DICTIONARY_SM = "SMDICTNAME";
		/// <summary>
		/// Same value as NAMEPLUGINVV, so the two cannot be told apart by their text.
		/// </summary>
		public const string DICTIONARY_VV = "VV";
        public const string DICTIONARY_BE="SolteLin";

		public const string NAMEFIELDMASKOT = "FieldMaskOT";

	}
}
