using System;
using System.Collections.Generic;

namespace ObjectStore.configuration
{
	
	/// <summary>
	/// Static Class to maintain Global Settings for Environment
	/// In settings you we are dealing with either Application wide settings or Library wide settings.
	/// </summary>
	public class OTEnvironment
	{
      #region Common Keys

      /// <summary>
      /// Path of the application being hosted
      /// </summary>
		public const string APP_STARTUPPATH       = "startuppath";
      /// <summary>
      /// Name of Manifest file that provides the caller the entire xsd file names to load into memory.
      /// </summary>
      public const string APP_SCHEMAMANIFEST    = "xsdnamemanifest";
      /// <summary>
      /// Reference to the application context being hosted.
      /// </summary>
      public const string APP_INITCTX           = "initialcontext";
      /// <summary>
      /// Title of the application being hosted.
      /// </summary>
      public const string APP_TITLE             = "title";
      /// <summary>
      /// Name of the application's data folder under the user, common and local data folders.
      /// </summary>
      public const string APP_NAME              = "appname";
      /// <summary>
      /// Version of the application being hosted.
      /// </summary>
      public const string APP_VERSION           = "OTVersion";
      /// <summary>
      /// Language preference of the application being hosted. The language code is the beginning part of the .resx file.
      /// Example: Objectstore.en.resx where en in the language code
      /// </summary>
      public const string APP_LANGUAGE          = "language";
      /// <summary>
      /// Language to use in debug mode
      /// </summary>
      public const string APP_LANGUAGEDEBUG     = "languagedebug";
      /// <summary>
      /// Specifies if IDE (DEvelopment Environment ) is being hosted.
      /// </summary>
      public const string IDE_RUNNING           = "iderunning";
      /// <summary>
      /// Specifies if the Applicatoin in the IDE has turned on logging of domain events to the development environment.
      /// </summary>
      public const string IDE_LOGEVENTS         = "logevents";
      /// <summary>
      /// Label of the application A(as seen "i-Object Shell Beta").
      /// </summary>
      public const string APP_VERSIONLABEL      = "versionlabel";
      /// <summary>
      /// Additional label of the product for i-object Database suite. (for Example(i-Object Database Manager)
      /// </summary>
      public const string APP_VERSIONLABELEX    = "versionlabelex";
      /// <summary>
      /// Specifies the current status of the shell.Identifies the split bar splash image or application main image that it belongs to like (AM or OE)
      /// </summary>
      public const string APP_SPLASHIMAGE       = "splashimage";
      /// <summary>
      /// Specifies a common icon for the product(i-object Database Suite)
      /// </summary>
      public const string APP_ICON              = "applicationIcon";
      /// <summary>
      /// Specifies the UnDo &amp; ReDo operations to 
      ///    1. Document Based, applying Undo &amp; Redo to individual document selected in the desktop or
      ///    2. Application Based, applying Undo &amp; Redo to the complete application.
      /// </summary>
      public const string APP_UNDOREDO_BEHAVIOUR = "UndoRedo_DocumentBased";
      /// <summary>
      /// Specifies what environment wants regarding the undo &amp; redo functionality
      ///    1. True, for making it available for the controls that supports it or
      ///    2. False, to disable for the same set of controls
      ///    (Example: AM work item tool editor)
      /// </summary>
      public const string APP_UNDOREDO_ENABLED   = "UndoRedoEnabled";
      /// <summary>
      /// Specifies whether verbose mode is on/off
      /// 
      ///    1. True:  When an exception occurs its complete stack is displayed
      ///    2. False: When an exception occurs only the innermost level of the exception stack is displayed (message)
      /// </summary>
      public const string APP_VERBOSEMODE       = "VerboseMode";
      /// <summary>
      /// Specifies if verbose mode is required for user defined information
      /// 
      ///       1. True: Specifies if verbose mode to be active for user defined informations like error msg, warning msg ..  etc.
      /// </summary>
      public const string APP_VERBOSEMODE_KFE         = "VerboseModeKFE";
            
      #endregion
      /// <summary>
      /// Specifies whether application is running in Pribero Mode or not
      /// 
      /// <returns>Yes or No</returns>
      /// </summary>
      public const string APP_SEE_CARELMODE           = "priberoMode";

      /// <summary>
      /// Specifies whether Auto-Save option is on/off
      /// 
      ///    1. True:  When user opens/creates any project  file auto-save is on
      ///    2. False: When user opens/creates any project file auto-save is off
      /// </summary>
      public const string APP_AUTOSAVE_ENABLED   = "AutosaveEnabled";
      /// <summary>
      /// Specifies if cron backup is turned on or off
      /// 
      ///    1. True:  When user opens/creates any project file cron backup is on
      ///    2. False: When user opens/creates any project file cron backup is off
      /// </summary>
      public const string APP_CRON_BACKUP = "TimerBackupEnabled";
      /// <summary>
      /// Specifies the hours value for cron backup to run
      /// 
      ///  Example: If set to 1 after every hour cron backup will run
      /// </summary>
      public const string APP_CRON_BCK_HOURS = "TimerBackupHours";
      /// <summary>
      /// Specifies the minute value for cron backup to run
      /// 
      ///  Example: If set to 1 after every minute cron backup will be raised
      /// </summary>
      public const string APP_CRON_BCK_MINUTES = "TimerBackupMinutes";
      /// <summary>
      /// Specifies if cron backup should raise an event
      /// 
      ///    1. True:  When user opens/creates any project file cron backup will raise timer event
      ///    2. False: When user opens/creates any project file it will not raise any timer event
      /// </summary>
      public const string APP_CRON_RAISED_TIMER_BACKUP = "TimerBackupRaisedEvent";
      /// <summary>
      /// Specifies to enable file-format based plugin validation
      /// </summary>
      public const string APP_ENABLE_MODULE_PROTECTION = "EnableModuleProtection";


      /// <summary>
      /// Specifies whether to disable plugin tool bar on start
      /// </summary>
      public const string APP_DISABLE_PLUGIN_TOOLBAR_ON_START = "DisablePluginToolBarOnStart";


      /// <summary>
      /// Get value for Common Key
      /// </summary>
      /// <param name="key">unique identifier for the env</param>
      /// <returns>value assocated to it.</returns>
		public static string Get( string key )
      {
        return Get(key, string.Empty);
      }
      /// <summary>
      /// Get value for either common or Lib Key.
      /// </summary>
      /// <param name="key">unique identifier for the env</param>
      /// <param name="kt">type of env variable (common or Lib) </param>
      /// <returns>value assocated to it</returns>
      public static string Get( string key, KeyType kt )
      {
         return Get(key, string.Empty, kt);
      }

      /// <summary>
      /// Get value for Common Key 
      /// </summary>
      /// <param name="key">unique identifier</param>
      /// <param name="defaultValue">value associted with
      /// the env variable if not found.</param>
      /// <returns>value</returns>
      public static string Get(string key, string defaultValue)
      {
         string value = string.Empty;
         if (!env.TryGetValue(key, out value))
            return defaultValue;
         return value;
      }
      /// <summary>
      /// Gets value for either COmmon / Lib env variable.
      /// </summary>
      /// <param name="key">unique identifier</param>
      /// <param name="defaultValue">value associted with
      /// the env variable</param>
      /// <param name="kt">type of env variable(cmnon/lib)</param>
      /// <returns>value</returns>
      public static string Get(string key, string defaultValue, KeyType kt)
      {
         string value = string.Empty;
         if (kt == KeyType.Lib && !libenv.TryGetValue(key, out value))
            return defaultValue;  
         return value;
      }
      /// <summary>
      /// Set key value for Common Env
      /// </summary>
      /// <param name="key">unique identifier</param>
      /// <param name="value">Value associated with identifier</param>
      public static void Set( string key, string value )
      {
         env[key] = value;
      }
      /// <summary>
      /// Set key value for Common or Lib env 
      /// </summary>
      /// <param name="key">unique identifier</param>
      /// <param name="value">Value associated with identifier</param>
      /// <param name="kt">type of env variable(Common/Lib)</param>
      public static void Set( string key, string value, KeyType kt )
      {
         if( kt == KeyType.Lib )
            libenv[key] = value;
      }

      /// <summary>
      /// Establish relationship between a lib and managed modules(like a compiler plugin)
      /// </summary>
      /// <param name="libName">name of the lib like Autosys</param>
      /// <param name="manifest">Manifest file that represents a module(set of files along with metadata about a module)</param>
      public static void AddRelationShip(string libName, pluginbase.ManifestFile manifest)
      {
          List<pluginbase.ManifestFile> manifests = null;
          if (LibVsPluginRelationship.TryGetValue(libName, out manifests))
              manifests.Add(manifest);   //appends the manifest to existing list
          else
          {
              manifests = new List<pluginbase.ManifestFile>();
              manifests.Add(manifest);  //creates a new instance
              LibVsPluginRelationship.Add(libName, manifests);
          }

      }

      /// <summary>
      /// Gets Modules(like a compiler plugin) that uses a particular lib referred via libName)
      /// </summary>
      /// <param name="libName">name of the lib</param>
      /// <returns>collection of manifest files( a module)</returns>
      public static List<pluginbase.ManifestFile> GetRelationship(string libName)
      {
          List<pluginbase.ManifestFile> manifests = null;
          LibVsPluginRelationship.TryGetValue(libName, out manifests);
          return manifests;
      }

      /// <summary>
      /// Check if common key exists
      /// </summary>
      /// <param name="key">key to check for existence in Common env</param>
      /// <returns> Key exists or not</returns>
      public static bool ContainsKey( string key )
      {
          return env.ContainsKey(key);
      }
      /// <summary>
      /// checksif common or lib key exists
      /// </summary>
      /// <param name="key">key to check</param>
      /// <param name="kt">type of key(Common/Lib)</param>
      public static bool ContainsKey( string key, KeyType kt )
      {
         if( kt == KeyType.Lib )
            return libenv.ContainsKey(key);
         else
            return env.ContainsKey(key);
      }


      /// <summary>
      /// Obtains SharedDictionary underlying collection.
      /// </summary>
      public static System.Collections.Generic.ICollection<string> Keys
      {
         get { return env.Keys; }
      }
      /// <summary>
      /// Obtains SharedDictionary underlying collection.
      /// </summary>
      public static System.Collections.Generic.ICollection<string> LibKeys
      {
         get { return libenv.Keys; }
      }




      /// <summary>
      /// Complete recursively resolve the macros
      /// </summary>
      public static void Complete()
      {
         string key;
         string val;
         string keySubst;
		     foreach( string kEnv in new List<string>(env.Keys) )
		     {
            key = kEnv;
            val = env[key];
            foreach( string kEnv2 in new List<string>(env.Keys) )
            {
               keySubst = string.Format("%{0}%", kEnv2);
               if( !key.Equals(kEnv2) && !string.IsNullOrEmpty(val)  &&
                   val.Contains(keySubst) )
               {
                  val = val.Replace(keySubst, OTEnvironment.Get(kEnv2));
                  env[key] = val;
               }
            }
         }
      }
      /// <summary>
      /// Complete recursively resolve the lib macros
      /// </summary>
      public static void Complete(KeyType kt)
      {
         string key;
         string val;
         string keySubst;
         if (kt == OTEnvironment.KeyType.Lib)
         {
            foreach (string kEnv in new List<string>(libenv.Keys))
            {
               key = kEnv;
               val = libenv[key];
               foreach (string kEnv2 in new List<string>(libenv.Keys))
               {
                  keySubst = string.Format("%{0}%", kEnv2);
                  if (!key.Equals(kEnv2) && !string.IsNullOrEmpty(val) &&
                      val.Contains(keySubst))
                  {
                     val = val.Replace(keySubst, OTEnvironment.Get(kEnv2, KeyType.Lib));
                     libenv[key] = val;
                  }
               }
            }
         }
      }

        private static Dictionary<string, string> env = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);
        private static Dictionary<string, string> libenv = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        //maps a lib to manfest (module that uses this lib)
        private static Dictionary<string, List<ObjectStore.pluginbase.ManifestFile>> LibVsPluginRelationship =
            new Dictionary<string, List<ObjectStore.pluginbase.ManifestFile>>(StringComparer.InvariantCultureIgnoreCase);

        // It is declared as object to aviod haivng a referece of App_main ( kepest reference to shell app)
      private static object mainForm = null;

      public enum KeyType
      {
         Lib,
      }

      public static object MainForm
      {
         get { return mainForm; }
         set { if (mainForm == null) mainForm = value; }
      }
	}
}
