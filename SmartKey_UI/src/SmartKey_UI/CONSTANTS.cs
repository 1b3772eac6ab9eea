namespace SmartKey_UI
{
	/// <summary>
	/// description of the configuration constants
	/// </summary>
	public class CONSTANTS
	{
        public static readonly string APP_NAME = "SmartKey_UI";
        public static readonly string APP_VERSION = "1.0.0";
        /// <summary>
        /// Static initializers run in the order they are written, so this line must stay below
        /// APP_NAME and APP_VERSION. It yields "SmartKey_UI v1.0.0".
        /// </summary>
        public static readonly string APP_NAME_AND_VERSION = APP_NAME + " v" + APP_VERSION;
        public static readonly string APP_NAME_AND_VERSION_ABOUT = "Pribero " + APP_NAME + " v" + APP_VERSION;
		public static readonly string COPYRIGHTS = "Copyright (c) 2004 Pribero SpA. All rights reserved.";

		/// <summary>
		/// Constructor
		/// </summary>
		public CONSTANTS()
		{
		}
	}
}
