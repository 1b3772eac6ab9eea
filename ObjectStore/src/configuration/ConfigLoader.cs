/*
 * Loads configuration sections into ProtectedSystemProperties and looks up single settings.
 * Creating the single private instance during type initialization loads the reloadable section and
 * then the static one, while forceReload reloads only the reloadable one. findMainProperty checks
 * system properties first, then a value cached from an earlier ini read, then the first line of a
 * conf ini file, and finally falls back to the caller's default. Both public methods lock on the
 * type, so reloads and lookups do not overlap.
 */
using System;
using System.Collections.Specialized;
using System.Configuration;
using System.IO;
using System.Security;
using System.Text;

namespace ObjectStore.configuration {
	/// <summary>
	/// Class that reads reads the configurations xml files
	/// </summary>
	public class ConfigLoader {

		#region Private Member Variables' Definitions

		/// <summary>
		/// Variable of cache property search
		/// </summary>
		private static string m_sPropertyFound = null;

		/// <summary>
		/// Name of the property whose ini file line m_sPropertyFound holds
		/// </summary>
		private static string m_sPropertyFoundName = null;

		/// <summary>
		/// Variable de debug
		/// </summary>
		private static bool m_bDebug = false;

		/// <summary>
		/// Unique instance of class
		/// </summary>
		private static ConfigLoader oConfigLoader = new ConfigLoader();

		#endregion

		#region Static Constructor

		/// <summary>
		/// Create the system properties
		/// </summary>
		static ConfigLoader() {
			// Runs after the static field initializers, so both sections are already loaded when
			// the debug flag is read; any non-null value, even an empty one, turns debugging on.
			string strDebug = ProtectedSystemProperties.getProperty(GlobalConfiguration.LOW_LEVEL_DEBUG);
			if (null != strDebug)
				m_bDebug = true;
		}
		#endregion

		#region Public Properties

		/// <summary>
		/// Gets the value of the state of debugging
		/// </summary>
		public static bool Debug {
			get {
				return m_bDebug;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Default constructor of Singleton class
		/// </summary>
		private ConfigLoader() {
			// The reloadable section is loaded first and the static one second; the bool is passed
			// through to ProtectedSystemProperties.loadProperties with each section.
			loadProperties("properties/reloadable", true);
			loadProperties("properties/static", false);
		}

		#endregion

		#region Public Methods

		/// <summary>
		///  This method is in charged to reload the properties from files
		/// </summary>
		public static void forceReload() {
			lock(typeof(ConfigLoader)) {
				loadProperties("properties/reloadable", true);
			}
		}

		/// <summary>
		/// This method is in charge to find a concrete property
		/// </summary>
		/// <param name="sPropertyName">property name</param>
		/// <param name="sDefaultPropertyValue">property default value</param>
		/// <returns>the property's value</returns>
		public static string findMainProperty(string sPropertyName, string sDefaultPropertyValue) {
			lock(typeof(ConfigLoader)) {
				string sPropertyValue = null;
				try {
					//searching the system file
					sPropertyValue = ProtectedSystemProperties.getProperty(sPropertyName);
					// A system property always wins over the cache and the ini files; a
					// SecurityException while reading it is ignored and the lookup goes on.
					if (null != sPropertyValue) {
						return sPropertyValue;
					}
				} catch (SecurityException) {
				}

				// The cache holds the line of the last ini file read, and answers only for its name.
				if (null != m_sPropertyFound && sPropertyName == m_sPropertyFoundName) {
					return m_sPropertyFound;
				}

				// The path is relative to the working directory; for example, the name Theme reads
				// conf/Theme.ini.
				string sFileName = Path.Combine("conf", sPropertyName + ".ini");
				if (File.Exists(sFileName) == true) {
					try {
						// Only the first line is read, in the system default encoding.
						using (StreamReader oStreamReader = new StreamReader(sFileName, Encoding.Default))
							m_sPropertyFound = oStreamReader.ReadLine();
						m_sPropertyFoundName = sPropertyName;

						// An empty first line falls through to the default here but stays cached,
						// so the next call returns it at the cache check.
						if ((null != m_sPropertyFound) && !"".Equals(m_sPropertyFound))
							return m_sPropertyFound;
					} catch (Exception exc) {
						// A read error is printed only when debugging is on, and the lookup then
						// returns the default.
						if (m_bDebug)
							SupportClass.WriteStackTrace(exc, Console.Error);
					}
				}
				return sDefaultPropertyValue;
			}
		}

		#endregion

		#region Private Methods

		/// <summary>
		/// load a properties file into the static properties
		/// </summary>
		/// <param name="sResource">name of the configuration section</param>
		private static void loadProperties(string sResource, bool bReloadable) {
			try {
				// A missing section, or one that is not a NameValueCollection, gives null, which
				// is passed on as it is.
				NameValueCollection p_NameValueCollection = ConfigurationSettings.GetConfig(sResource) as NameValueCollection;
				ProtectedSystemProperties.loadProperties(p_NameValueCollection, bReloadable);
			} catch (Exception exc) {
                // Errors are always printed and then swallowed, so a failed load leaves whatever
                // properties were already in place.
                SupportClass.WriteStackTrace(exc, Console.Error);
			}
		}
		#endregion
	}
}
