/*
 * Keeps the application's settings in one shared instance, created on the first
 * getInitializeIstance call. The private constructor reads each key from Config.XML in the
 * application base directory through XMLConfigFile. When that file is missing, it creates the file
 * with an empty Language entry. A non-empty language code also sets the language file name.
 * Property setters change memory only, and Save writes one key per call. Every Load, LoadParam and
 * Save call opens the file and then saves it again.
 */
using System;
using System.IO;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;
using Microsoft.Win32;


namespace SmartKey_UI
{
	/// <summary>
	/// Summary description for Initialize.
	/// </summary>
	public class Initialize
    {
    
		/**
		 * members
		 * */
		public const string INIFileName = "Config.XML";
		/// <summary>
		/// Every setting lives as an entry under this one section.
		/// </summary>
		public const string CONFIGURATION_SECTION = "Configuration-Params";
		private string language;
		private string uinterfacemode;
		private string languageFileName = "";
		private string serialport;
		private string firmwareVersion;
		private string logDefaultDir;
		private string kitDefaultDir;
		private static bool istanciated = false;
		private static Initialize istance;
        /// <summary>
        /// Ends with a separator (a test host's base directory has none), so file paths are built
        /// by appending names directly to this value.
        /// </summary>
        private string LOCALPATH = AppDomain.CurrentDomain.BaseDirectory.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
        
		/**
		 * properties
		 * */
		public String UInterfaceMode
		{
			get
			{
				return uinterfacemode;
			}
			set
			{
				uinterfacemode = value;
			}
		}
        
		public string FirmwarePath
		{
			get
			{
				// Worked out on each read as the base directory followed by "keyfirmware".
				return LOCALPATH + "keyfirmware";
			}
		}
        
		public string SerialPort
		{
			get
			{
				return serialport;
			}
			set
			{
				serialport = value;
			}
		}
        
		public string Language
		{
			get
			{
				return language;
			}
			set
			{
				language = value;
			}
		}
        
		public string LanguageFileName
		{
			get
			{
				return languageFileName;
			}
			set
			{
				languageFileName = value;
			}
		}
        
		public string FirmwareVersion
		{
			get
			{
				return firmwareVersion;
			}
			set
			{
				firmwareVersion = value;
			}
		}

		public string LogDefaultDir
		{
			get
			{
				return logDefaultDir;
			}
			set
			{
				logDefaultDir = value;
			}
		}
		public string KitDefaultDir
		{
			get
			{
				return kitDefaultDir;
			}
			set
			{
				kitDefaultDir = value;
			}
		}

		/**
		 * method to get the single instance
		 * */
		public static Initialize getInitializeIstance()
		{
			if(istanciated)
			{
				return istance;
			}
			else
			{
				// Only the first call runs the constructor and reads the file. Every later call
				// returns the same object.
				istance = new Initialize();
				istanciated = true;
				return istance;
			}
		}
		
		/**
		 * Constructor
		 * */
		private Initialize()
		{
			// In this branch logDefaultDir, kitDefaultDir and uinterfacemode stay null.
			if (!File.Exists(LOCALPATH + INIFileName))
			{
				serialport = "";
				firmwareVersion = "";
				String noLanguage = "";      
	            
				//Save this one
				this.Save(Initialize.INIFileName, "Language", noLanguage);
				language = noLanguage;
			}
			else
			{
				// A missing key gives an empty string, because ReadEntry clears its output before
				// looking. Each call opens the file again and saves it back.
				LoadParam(LOCALPATH + INIFileName, "Language", out language);
				LoadParam(LOCALPATH + INIFileName, "SerialPort", out serialport);
				LoadParam(LOCALPATH + INIFileName, "FirmwareVersion", out firmwareVersion);
				LoadParam(LOCALPATH + INIFileName, "LogDefaultDir", out logDefaultDir);
				LoadParam(LOCALPATH + INIFileName, "KitDefaultDir", out kitDefaultDir);
				LoadParam(LOCALPATH + INIFileName, "UInterfacemode", out uinterfacemode);
			}

			if(language  != "")
			{
                // The code "EN" gives "SmartkeyUI_EN.XML", the same form of name that
                // LanguageConfig lists.
                languageFileName = "SmartkeyUI_" + language + ".XML";
			}
		}
        
		/**
		 * Method to read all members from the file
		 * 
		 * */
		public void Load(string FileName, out string language, out string serialport)
		{
			// FileName is used as given, without LOCALPATH, unlike Save. language and serialport
			// are returned through the out parameters, while the other three values go straight
			// into fields. The error flags are ignored, so missing keys become empty strings.
			XMLConfigFile file = new XMLConfigFile(FileName, false);
			file.ReadEntry(CONFIGURATION_SECTION, "Language", out language);
			file.ReadEntry(CONFIGURATION_SECTION, "SerialPort", out serialport);
			file.ReadEntry(CONFIGURATION_SECTION, "FirmwareVersion", out firmwareVersion);
			file.ReadEntry(CONFIGURATION_SECTION, "LogDefaultDir", out logDefaultDir);
			file.ReadEntry(CONFIGURATION_SECTION, "KitDefaultDir", out kitDefaultDir);
			file.Close();
		}
		
		/**
		 * Method to read parameters from file
		 * */
		public void LoadParam(string FileName, string keyName, out string keyValue)
		{
			// keyValue always comes back assigned, as an empty string when the key is absent.
			XMLConfigFile file = new XMLConfigFile(FileName, false);
			file.ReadEntry(CONFIGURATION_SECTION, keyName, out keyValue);
			file.Close();
		}

		/**
		 *  Method to save parameters to file
		 * */
		public void Save(string FileName, string keyName, string keyValue)
		{
			// LOCALPATH is prefixed here, so FileName must be a name relative to the base
			// directory. Load and LoadParam expect a full path instead.
			XMLConfigFile file = new XMLConfigFile(LOCALPATH + FileName, false);
			file.WriteEntry(CONFIGURATION_SECTION, keyName, keyValue);
			file.Close();
		}
    }
}
