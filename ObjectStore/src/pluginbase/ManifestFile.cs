/*
 * Holds the manifest of one plugin: its metadata, its start-up and dependency state, and the paths
 * derived for its files. The path properties join three parts: a static application start
 * directory, a static plugin base, and the instance's own folder. The plugin base is set once,
 * when the type is first used, from a flat/legacy flag read from the application settings, and
 * every instance shares it. The missing-dependency flag is only raised by
 * DetermineIfAnyDependenciesAreMissing with the full manifest collection, so that call must run
 * before CanStart reflects missing references.
 */
using System;
using System.Collections;
using System.IO;
using System.Collections.Generic;
using log4net;
using System.Xml.Serialization;
using System.Configuration;
using System.Collections.Specialized;
namespace ObjectStore.pluginbase
{
    #region Class ManifestFile
    public class ManifestFile
    {
        #region Feature Flags
        /// <summary>
        /// Key looked up in the application settings; its value is parsed with Convert.ToBoolean.
        /// </summary>
        private const string USE_FLAT_FS = "UseFlatFS";
        private static readonly string _PLUGINS_PATH = "Plugins" + Path.DirectorySeparatorChar;
        private static readonly string _FRAMEWORK_PATH = "Framework" + Path.DirectorySeparatorChar;
        private static readonly string _MIGRATION_PATH = "migrationwizard" + Path.DirectorySeparatorChar;
        /// <summary>
        /// Defaults to true and stays true when the setting is absent, empty, unparseable or the
        /// settings cannot be read.
        /// </summary>
        private static bool useFlatFS = true;

        /// <summary>
        /// Static field initializers, including fs_usage_initialized = false and pluginBase =
        /// empty, run before this body, so this call is what sets the flag and the starting
        /// pluginBase.
        /// </summary>
        static ManifestFile()
        {
            InitializeFileSystemUsage();
        }

        private static void InitializeFileSystemUsage()
        {
            NameValueCollection appSettings = null;
            // Any failure while reading or parsing the setting is swallowed, leaving useFlatFS at
            // its current value.
            try
            {
                appSettings = ConfigurationSettings.AppSettings;
                // An indexer miss yields null, which the check below treats like an empty value.
                string value = appSettings[USE_FLAT_FS];
                // Convert.ToBoolean accepts "true" or "false" in any case; a value such as "yes"
                // throws FormatException and lands in the empty catch.
                if (!string.IsNullOrEmpty(value))
                    useFlatFS = Convert.ToBoolean(value);
            }
            catch (Exception)
            {
            }
            // Must be set before the next line: the PLUGINS_PATH getter calls this method while
            // the flag is false, so reversing the two lines would recurse without end.
            fs_usage_initialized = true;
            // With the flat layout this gives an empty base; with the legacy layout it gives
            // "Plugins" plus the separator, e.g. "Plugins\" on Windows.
            pluginBase = PLUGINS_PATH;
        }

        /// <summary>
        /// Flat storage if True, else the old stuff
        /// </summary>
        public static bool UsingFlatFS
        {
            get
            {
                // Fallback only; the static constructor has already set the flag, so normally the
                // cached value is returned.
                if (!fs_usage_initialized)
                    InitializeFileSystemUsage();
                return useFlatFS;
            }
        }

        /// <summary>
        /// Path for Plugin asembiles
        /// legacy: \Plugins
        /// flat: application home
        /// </summary>
        public static string PLUGINS_PATH
        {
            get
            {
                if (!fs_usage_initialized) InitializeFileSystemUsage();
                if (useFlatFS)
                    return string.Empty;
                return _PLUGINS_PATH;
            }
        }
        /// <summary>
        /// Path for Framework asemblies
        /// legacy: \Framework
        /// flat: application home
        /// </summary>
        public static string FRAMEWORK_PATH
        {
            get
            {
                if (!fs_usage_initialized) InitializeFileSystemUsage();
                if (useFlatFS)
                    return string.Empty;
                return _FRAMEWORK_PATH;
            }
        }
        /// <summary>
        /// Same pattern as the two paths above: empty in the flat layout, otherwise
        /// "migrationwizard" plus the directory separator.
        /// </summary>
        public static string MIGRATION_PATH
        {
            get
            {
                if (!fs_usage_initialized) InitializeFileSystemUsage();
                if (useFlatFS)
                    return string.Empty;
                return _MIGRATION_PATH;
            }
        }
        /// <summary>
        /// Plain folder names; unlike the three path properties above they do not depend on the
        /// flat/legacy flag.
        /// </summary>
        public static readonly string APPLICATION_CFG_PATH = "Application";
        public static readonly string HARDWARE_FOLDER = "Hardware";
        public static readonly string COMPILER_PATH = "Compiler";
        public static readonly string LOG_PATH = "Log";

        /// <summary>
        /// Read by every path getter; InitializeFileSystemUsage sets it to true before it assigns
        /// pluginBase.
        /// </summary>
        private static bool fs_usage_initialized = false;

        #endregion

        #region Attributes
        /// <summary>
        /// Stored and returned as given; nothing in this class loads or saves it.
        /// </summary>
        private System.Configuration.ApplicationSettingsBase mSettings = null;

        /// <summary>
        /// Root of every absolute path below; while it is empty, Path.Combine returns relative
        /// paths.
        /// </summary>
        private static string appStartup = string.Empty;

        // Plugins\
        private static string pluginBase = string.Empty;

        private string mName = string.Empty;
        private string mCompleteName = string.Empty;
        private string mLogicalType = string.Empty;
        private System.Version mVersion = null;
        private string mAuthor = string.Empty;
        private bool mLoadOnStartUp = false;
        private bool mNeverShow = false;
        private bool mAlwaysShow = false;
        private bool mHasIcon = true;
        private int mPreferredIconPosition = -1;
        private bool mHasOptionPage = false;
        private string mNodeOptionPage = string.Empty;
        private string mFolder = string.Empty;
        
        // FileAssembly
        private string mNameFileAssembly = string.Empty;
        
        // File Xml that has the information of Preferences
        private string mNameFileConfig = string.Empty;

        private string mManagedExtensions = string.Empty;
        private Dictionary<string, string> helpBooks = new Dictionary<string, string>();
        /// <summary>
        /// These four flags are combined by CanStart; any one of them being true blocks start-up.
        /// </summary>
        private bool mIsCircularlyDependent = false;
        private bool mIsMissingDependency = false;
        private bool mIsDependentOnTypeThatIsCircularlyDependent = false;
        private bool mIsDependentOnTypeThatIsMissingDependency = false;
        private bool mIsStarted = false;
        private bool mIsStarting = false;
        private bool mLoadReference = false;
        private bool mLoadingHasError = false;
        private bool mHasBeenMadeInitialization = false;

        private StartPageContribution mContribution = new StartPageContribution();
        /// <summary>
        /// Null until the constructor assigns an empty list. The References setter can put null
        /// back, which DependsOn does not tolerate when this manifest is the one passed in.
        /// </summary>
        private System.Collections.ArrayList mReferences = null;
        #endregion
		
        #region Constructors
        public ManifestFile()
        {
            // Until Version is set, this manifest only satisfies references whose required version
            // is not above 0.0.0.0.
            mVersion = new System.Version("0.0.0.0");
            References = new System.Collections.ArrayList();
        }
        #endregion

        #region Properties
        public static string ApplicationStartup
        {
            set
            {
                appStartup = value;
            }
            get
            {
                return appStartup;
            }
        }

        /// <summary>
        /// Shared by all instances; setting it replaces the base chosen at type initialization, and
        /// PathAbsolute and FullPluginBase read it on every access.
        /// </summary>
        public static string PluginBase
        {
            set
            {
                pluginBase = value;
            }
            get
            {
                return pluginBase;
            }
        }

        public static string FullPluginBase
        {
            get
            {
                // Example: start "C:\App" and base "Plugins\" give "C:\App\Plugins\"; in the flat
                // layout the base is empty and the result is just "C:\App".
                return Path.Combine(appStartup, pluginBase);
            }
        }

        public string Name
        {
            set
            {
                mName = value;
            }
            get
            {
                return mName;
            }
        }
        public string CompleteName
        {
            set
            {
                mCompleteName = value;
            }
            get
            {
                return mCompleteName;
            }
        }
        public string LogicalType
        {
            set
            {
                mLogicalType = value;
            }
            get
            {
                return mLogicalType;
            }
        }

        public string NameFileAssembly
        {
            set
            {
                mNameFileAssembly = value;
            }
            get
            {
                return mNameFileAssembly;
            }
        }
        public string NameFileConfig
        {
            set
            {
                mNameFileConfig = value;
            }
            get
            {
                return mNameFileConfig;
            }
        }
        public ApplicationSettingsBase Settings
        {
            set
            {
                mSettings = value;
            }
            get
            {
                return mSettings;
            }
        }

        public string PathAbsoluteAssembly
        {
            get
            {
                // PathAbsolute already ends with a separator, so the file name is appended
                // directly; a rooted file name makes Path.Combine return the name alone.
                return Path.Combine(this.PathAbsolute, this.NameFileAssembly);
            }
        }

        public string PathAbsolute
        {
            get
            {
                // Recomputed on every access from the current static values, so later changes to
                // ApplicationStartup or PluginBase are picked up.
                string path = Path.Combine(appStartup, pluginBase);
                path = Path.Combine(path, mFolder);
                // A separator is appended unless the folder is non-empty and the combined path
                // already ends with one. Example: "C:\App", "Plugins\" and "Foo" combine to
                // "C:\App\Plugins\Foo", which gains a trailing separator.
                path += (mFolder != "" && path.EndsWith(Path.DirectorySeparatorChar.ToString())) ? "" : Path.DirectorySeparatorChar.ToString();
                return path;
            }
        }

        public System.Version Version
        {
            set
            {
                mVersion = value;
            }
            get
            {
                return mVersion;
            }
        }

        public string Author
        {
            set
            {
                mAuthor = value;
            }
            get
            {
                return mAuthor;
            }
        }

        public bool LoadOnStartUp
        {
            set
            {
                mLoadOnStartUp = value;
            }
            get
            {
                return mLoadOnStartUp;
            }
        }

        public bool NeverShow
        {
            set
            {
                mNeverShow = value;
            }
            get
            {
                return mNeverShow;
            }
        }

        public bool AlwaysShow
        {
            set
            {
                mAlwaysShow = value;
            }
            get
            {
                return mAlwaysShow;
            }
        }

        public bool HasIcon
        {
            set
            {
                mHasIcon = value;
            }
            get
            {
                return mHasIcon;
            }
        }

        public int PreferredIconPosition
        {
            set
            {
                mPreferredIconPosition = value;
            }
            get
            {
                return mPreferredIconPosition;
            }
        }

        public bool HasOptionPage
        {
            set
            {
                mHasOptionPage = value;
            }
            get
            {
                return mHasOptionPage;
            }
        }


        public string NodeOptionPage
        {
            set
            {
                mNodeOptionPage = value;
            }
            get
            {
                return mNodeOptionPage;
            }
        }

        public string PathAbsoluteXMLConfig
        {
            get
            {
                // Built the same way as PathAbsoluteAssembly, but from the configuration file
                // name.
                return Path.Combine(this.PathAbsolute, this.NameFileConfig);
            }
        }

        /// <summary>
        /// Only a getter: callers add or remove entries on the returned dictionary itself.
        /// </summary>
        public Dictionary<string, string> HelpBooks
        {
            get{ return this.helpBooks; }
        }
        #endregion

        public override string ToString()
        {
            return Name;
        }

        #region Access to Component Status
        public bool IsStarted
        {
            set
            {
                // Marking the plugin started also clears the starting and error flags; setting
                // false leaves both flags as they are.
                if (value == true)
                {
                    mIsStarting = false;
                    mLoadingHasError = false;
                }
                mIsStarted = value;
            }
            get
            {
                return mIsStarted;
            }
        }
        public bool IsStarting
        {
            set
            {
                mIsStarting = value;
            }
            get
            {
                return mIsStarting;
            }
        }
        public bool LoadingHasError
        {
            set
            {
                mLoadingHasError = value;
            }
            get
            {
                return mLoadingHasError;
            }
        }
        public bool HasBeenMadeInitialization
        {
            set
            {
                mHasBeenMadeInitialization = value;
            }
            get
            {
                return mHasBeenMadeInitialization;
            }
        }
        public bool LoadReference
        {
            set
            {
                mLoadReference = value;
            }
            get
            {
                return mLoadReference;
            }
        }
        public string Folder
        {
            set
            {
                mFolder = value;
            }
            get
            {
                return mFolder;
            }
        }
        public string ManagedExtensions
        {
            set
            {
                mManagedExtensions = value;
            }
            get
            {
                return mManagedExtensions;
            }
        }
        public System.Collections.ArrayList References
        {
            set
            {
                mReferences = value;
            }
            get
            {
                return mReferences;
            }
        }
        public StartPageContribution Contribution
        {
            get
            {
                return this.mContribution;
            }
        }
        public bool IsCircularlyDependent
        {
            set
            {
                mIsCircularlyDependent = value;
            }
            get
            {
                return mIsCircularlyDependent;
            }
        }
        /// <summary>
        /// Read-only; it becomes true only through DetermineIfAnyDependenciesAreMissing and nothing
        /// here sets it back to false.
        /// </summary>
        public bool IsMissingDependency
        {
            get
            {
                return mIsMissingDependency;
            }
        }
        public bool IsDependentOnTypeThatIsCircularlyDependent
        {
            set
            {
                mIsDependentOnTypeThatIsCircularlyDependent = value;
            }
            get
            {
                return mIsDependentOnTypeThatIsCircularlyDependent;
            }
        }
        public bool IsDependentOnTypeThatIsMissingDependency
        {
            set
            {
                mIsDependentOnTypeThatIsMissingDependency = value;
            }
            get
            {
                return mIsDependentOnTypeThatIsMissingDependency;
            }
        }

        public bool CanStart
        {
            get
            {
                // True only when none of the four dependency flags is set; the start and error
                // flags play no part.
                return
                    !IsMissingDependency &&
                    !IsCircularlyDependent &&
                    !IsDependentOnTypeThatIsCircularlyDependent &&
                    !IsDependentOnTypeThatIsMissingDependency;
            }
        }

        #endregion Access to Component Status

        /// <summary>
        /// Returns true when the given manifest lists a reference whose name equals this manifest's
        /// name and whose type text equals the given manifest's LogicalType.
        /// </summary>
        public bool DependsOn (ManifestFile myManifestFile)
        {
            // Reads the other instance's private list directly; a null list throws, and an element
            // that is not a ReferenceFile fails the foreach cast.
            foreach (ReferenceFile referenceFile in myManifestFile.mReferences)
                if (referenceFile.Name == this.Name && myManifestFile.LogicalType == referenceFile.TypeReference.ToString())
                    return true;
			
            return false;
        }

        /// <summary>
        /// Returns true as soon as any reference has no match in the collection; a null or empty
        /// reference list counts as nothing missing.
        /// </summary>
        private bool DetermineIfAnyDependenciesAreMissing (ArrayList arraylistReferences, CollectionManifestFile coInformationFile)
        {
            if (arraylistReferences == null || arraylistReferences.Count == 0)
                return false;

            foreach (ReferenceFile referenceFile in arraylistReferences)
            {
                bool found = false;

                // Scans the whole collection, including this manifest itself, for a manifest that
                // satisfies the current reference.
                foreach (ManifestFile myManifestFile in coInformationFile)
                {
                    // The version of the assembly has to be equal or superior to the version that has been defined in the ManifestFile
                    if (myManifestFile.Name == referenceFile.Name && myManifestFile.LogicalType == referenceFile.TypeReference.ToString() && referenceFile.Version <= myManifestFile.Version)
                    {
                        found = true;
                        break;
                    }
                }

                // One unmatched reference is enough; later references are not checked.
                if (!found)
                    return true;
            }

            return false;
        }

        public void DetermineIfAnyDependenciesAreMissing (CollectionManifestFile coInformationFile)
        {
            // Only raises the flag. A later call with a collection that now satisfies every
            // reference does not clear it.
            if (DetermineIfAnyDependenciesAreMissing(mReferences, coInformationFile))
            {
                mIsMissingDependency = true;
            }
        }
    }
    #endregion
}
