namespace ObjectStore.generic
{
	/// <summary>
	/// Executioner constants
	/// </summary>
	public class ExecConstants
	{
		/// <summary>
		/// Name of the parameter field in the XML request that determines
		/// action to be performed
		/// </summary>
		public const string PARAM_ACTION = "ACTION";
				
		/// <summary>
		/// Base path of the execution configuration file
		/// </summary>
		public const string PATH_BECFG_BASE = ".\\";

		/// <summary>
		/// Extension of the execution configuration file
		/// </summary>
		public const string PATH_BECFG_EXT = ".xml";

		/// <summary>
		/// Target plugin target (variable name)
		/// </summary>
		public const string TARGET_PLUGIN = "TargetPluginName";

		/// <summary>
		/// Folder separator
		/// </summary>
		public const string FOLDER_SEPARATOR = "\\";
	}
}
