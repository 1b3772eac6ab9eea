/*
 * Keeps one static SettingsManager, loaded from a user-directory file by Initialize and written
 * back by SaveSettings or Shutdown, which do nothing before Initialize sets the path.
 */
using System.Resources;

namespace ObjectStore.Core
{
	public class UserConfigurationManager
	{
		public const string UserSettingsFileName = "UserSettings.xml";

		static string configFile;

		public static void Initialize()
		{
			configFile = DirectoryManager.GetFullPath(DirectoryContext.UserDirectory,UserSettingsFileName);

			settingsManager.LoadFrom(configFile);
		}

		public static void Shutdown()
		{
			// make sure settings get written to the config file
			SaveSettings();
		}

		public static void SaveSettings()
		{
			if(string.IsNullOrEmpty(configFile)) return;
			settingsManager.SaveTo(configFile);
		}

		/// <summary>
		/// Exists before Initialize runs, so Settings never returns null.
		/// </summary>
		static private SettingsManager settingsManager = new SettingsManager();
		static public SettingsManager Settings
		{
			get
			{
				return settingsManager;
			}			
		}
	}
}
