/*
 * Creates the application's data folders under the roaming user, shared and local application data
 * locations, and resolves file paths inside them by DirectoryContext. The static constructor runs
 * on first use. It creates the top folder and the per-application folder beneath it in each
 * location, then the Docking, Layouts and Log subfolders in the user location. Every path helper
 * goes through GetInternalPath, which joins a location with rootDirName, so all callers work under
 * the same application folder. Recursive copy, a write-access probe and a helper that grants file
 * permissions complete the set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Principal;
using System.Security.AccessControl;
using System.Reflection;

namespace ObjectStore.Core
{
    /// <summary>
    /// Directory manager to store plugins.
    /// </summary>
    public static class DirectoryManager
    {
        /// <summary>
        /// Root directory obvazo.
        /// </summary>
        private const string MAIN_DIRECTORY = "PRIBERO";
        /// <summary>
        /// Static field initializers run in textual order before the static constructor body, so
        /// this name is settled before any folder is created from it.
        /// </summary>
        private static string rootDirName = GetRootDirName();

		/// <summary>
        /// Directory for docking configurations
        /// </summary>
		public const string DOCKING_DIR = "Docking";

		/// <summary>
        /// Directory for layout configurations
        /// </summary>
		public const string LAYOUTS_DIR = "Layouts";

        /// <summary>
        /// Directory for log files
        /// </summary>
        public const string LOG_DIRECTORY_NAME = "Log";

        /// <summary>
        /// Application's default directory.
        /// </summary>
        static readonly private string DefaultDirectory = System.Windows.Forms.Application.StartupPath;

        /// <summary>
        /// File path
        /// </summary>
        static readonly private string ExecutablePath = System.Windows.Forms.Application.ExecutablePath;

        /// <summary>
        /// Application's user directory.
        /// </summary>
        static readonly private string UserDirectory = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);

        /// <summary>
        /// Application's common directory.
        /// </summary>
        static readonly private string CommonApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

        /// <summary>
        /// Application's Local Data directory.
        /// </summary>
        static readonly private string LocalApplicationData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);


        /// <summary>
        /// Creates folder and subfolders.
        /// </summary>
        static DirectoryManager()
        {
            // Initializes paths.
            string pathRoot = Path.Combine(UserDirectory, MAIN_DIRECTORY );
            // A failure in the user location is not caught, so it escapes the static constructor
            // and the type then fails with TypeInitializationException on every use.
            if (!Directory.Exists(pathRoot))
            {
                Directory.CreateDirectory(pathRoot);
            }
            pathRoot = Path.Combine(CommonApplicationData, MAIN_DIRECTORY);
            if (!Directory.Exists(pathRoot))
            {
                // Any failure creating the shared top folder is ignored and startup continues; the
                // per-application shared folder below is handled the same way.
                try
                {
                    Directory.CreateDirectory(pathRoot);
                }
                catch (Exception)
                {
                }
            }
            pathRoot = Path.Combine(LocalApplicationData, MAIN_DIRECTORY);
            if (!Directory.Exists(pathRoot))
            {
                Directory.CreateDirectory(pathRoot);
            }

            // Initializes user directories.
            string path = GetInternalPath(DirectoryContext.UserDirectory);

            // Creates MAIN_DIRECTORY plus the application name inside each location;
            // Directory.CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }
            path = GetInternalPath(DirectoryContext.CommonApplicationData);
            if (!Directory.Exists(path))
            {
                try
                {
                    Directory.CreateDirectory(path);
                }
                catch (Exception)
                {
                }
            }
            path = GetInternalPath(DirectoryContext.LocalApplicationData);
            if (!Directory.Exists(path))
            {
                Directory.CreateDirectory(path);
            }

            // Check user directories.
            ExistsDirectory(DirectoryContext.UserDirectory, DOCKING_DIR, true);
            // Only the user location gets the Docking, Layouts and Log subfolders, and the true
            // flag makes ExistsDirectory create each one that is missing.
            ExistsDirectory(DirectoryContext.UserDirectory, LAYOUTS_DIR, true);
			ExistsDirectory(DirectoryContext.UserDirectory, LOG_DIRECTORY_NAME, true);
		}

		/// <summary>
        /// Return true if directory exists. Use it to check if you can load directory context.
        /// </summary>
        /// <param name="context">Context to check.</param>
        /// <param name="directoryName">Directory name to check.</param>
        /// <param name="createIfNotExists">True to create the missing directory.</param>
        /// <returns>True if file exists.</returns>
        public static bool ExistsDirectory(DirectoryContext context, string directoryName, bool createIfNotExists)
        {
            // The result reports whether the folder existed before the call. When
            // createIfNotExists is true, a missing folder is created but false is still returned,
            // so the caller can tell that the folder is new and empty.
            string path = Combine(context, directoryName);
            bool exists = Directory.Exists(path);
            if(!exists)
            {
                if(createIfNotExists)
                {
                    Directory.CreateDirectory(path);
                }
                return false;
            }
            return true;
        }
        
        /// <summary>
        /// Return true if directory exists. Use it to check if you can load directory context.
        /// </summary>
        /// <param name="context">Context to check.</param>
        /// <param name="directoryName">Directory name to check.</param>
        /// <returns>True if file exists.</returns>
        public static bool ExistsDirectory(DirectoryContext context, string directoryName) 
        {
            return ExistsDirectory(context, directoryName, false);
        }

		/// <summary>
        /// Return true if file exists. Use it to check if you can load context file.
        /// </summary>
        /// <param name="context">Context to check.</param>
        /// <param name="fileName">File name to check.</param>
        /// <param name="createIfNotExists">True to create the missing file.</param>
		/// <returns>True if file exists.</returns>
		public static bool ExistsFile(DirectoryContext context, string fileName, bool createIfNotExists)
		{
			// Follows the same contract as ExistsDirectory but for files. The stream from
			// File.Create is closed at once, so the new empty file is not left open, and the
			// return value still reports that the file was missing.
			string path = Path.Combine(GetInternalPath(context), fileName);

			bool exists = File.Exists(path);
			if(!exists)
			{
				if(createIfNotExists)
				{
					File.Create(path).Close();
				}
			}
			return exists;
		}

		/// <summary>
        /// Return true if file exists. Use it to check if you can load context file.
        /// </summary>
        /// <param name="context">Context to check.</param>
        /// <param name="fileName">File name to check.</param>
		/// <returns>True if file exists.</returns>
		public static bool ExistsFile(DirectoryContext context, string fileName)
		{
			return ExistsFile(context, fileName, false);
		}

		/// <summary>
        /// Load stream from that file context. If forWritting is false and file doesn't exists throw exception.
        /// If forWriting is true and the file exists it will be erased.
        /// </summary>
        /// <param name="context">Context containing requested file.</param>
        /// <param name="fileName">File's name to open.</param>
        /// <param name="forWriting">Set true if you wish to write on the stream, false overwise</param>
        /// <returns>Stream from file.</returns>
        public static FileStream OpenStream(DirectoryContext context, string fileName, bool forWriting)
        {
            // For reading, the file must already exist. For writing, an existing file is deleted
            // first so that File.OpenWrite starts empty; OpenWrite alone would keep the old bytes
            // beyond the end of shorter new content.
            if(!forWriting)
                if (!ExistsFile(context, fileName))
                    throw new FileNotFoundException("Can't load file " + fileName);
            string p = Path.Combine(GetInternalPath(context), fileName);
            if(forWriting)
                if (ExistsFile(context,fileName))
                    File.Delete(p);
            return forWriting ? File.OpenWrite(p) : File.OpenRead(p);
        }

        /// <summary>
        /// Get filename path by context.
        /// </summary>
        /// <param name="context">Context containing requested file.</param>
        /// <param name="fileName">File name to load.</param>
        /// <returns>Absolute path.</returns>
        public static string GetFullPath(DirectoryContext context, string fileName)
        {
            // Only resolves files that already exist, so it cannot name a file that is about to be
            // created; use Combine for that.
            if (!ExistsFile(context, fileName))
                throw new FileNotFoundException("Can't load file " + fileName);
            return Path.Combine(GetInternalPath(context), fileName);
        }

        /// <summary>
        /// Combine context path with another directory.
        /// </summary>
        /// <param name="context">Context containing requested file.</param>
        /// <param name="directoryName">Directory to append.</param>
        /// <returns>Combined path.</returns>
        public static string Combine(DirectoryContext context, string directoryName)
        {
            // Neither checks nor creates anything; call ExistsDirectory with the create flag to
            // make sure the folder is there.
            return Path.Combine(GetInternalPath(context), directoryName);
        }

        /// <summary>
        /// Copies files from <paramref name="srcDirPath"/> to <paramref name="destDirPath"/>, 
        /// recreating the directory hierarchy.
        /// Recursive.
        /// </summary>
        /// <param name="srcDirPath">Source directory.</param>
        /// <param name="destDirPath">Destination directory.</param>
        public static void CopyAll(string srcDirPath, string destDirPath)
        {
            // Wraps both paths and hands them to the DirectoryInfo overload.
            DirectoryInfo srcDirInfo = new DirectoryInfo(srcDirPath);
            DirectoryInfo destDirInfo = new DirectoryInfo(destDirPath);

            CopyAll(srcDirInfo, destDirInfo);
        }

        /// <summary>
        /// Creates the destination if needed and copies every file of the source folder,
        /// overwriting files with the same name. It then recurses into each subfolder after
        /// creating its match, so src\a.txt and src\sub\b.txt end up as dest\a.txt and
        /// dest\sub\b.txt.
        /// </summary>
        public static void CopyAll(DirectoryInfo srcDirInfo, DirectoryInfo destDirInfo)
        {
            if (!Directory.Exists(destDirInfo.FullName))
            {
                Directory.CreateDirectory(destDirInfo.FullName);
            }

            foreach (FileInfo fi in srcDirInfo.GetFiles())
            {
                fi.CopyTo(Path.Combine(destDirInfo.ToString(), fi.Name), true);
            }

            foreach (DirectoryInfo dip in srcDirInfo.GetDirectories())
            {
                DirectoryInfo nextTargetSubDir = destDirInfo.CreateSubdirectory(dip.Name);
                CopyAll(dip, nextTargetSubDir);
            }
        }

        /// <summary>
        /// Check if the directory specified by <paramref name="pathDirectory"/> can be written.
        /// </summary>
        /// <param name="pathDirectory">Directory path to check.</param>
        /// <returns>True if directory can be written otherwise false.</returns>
        public static bool CheckWriteAccess(string pathDirectory)
        {
            // Tests access by creating Test.txt in the folder, writing one line and deleting it;
            // any exception, including a missing folder, gives false. FileMode.Create replaces an
            // existing Test.txt, which is then deleted too.
            string test = Path.Combine(pathDirectory, "Test.txt");
            try
            {
                using (FileStream fs = new FileStream(test, FileMode.Create))
                using (TextWriter tw = new StreamWriter(fs))
                    tw.WriteLine("Test WriteMode access.");
                File.Delete(test);
            }
            catch (Exception)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Resolves the built-in Users group from its well-known SID, so the account name matches
        /// the system language. It adds a full-control allow rule to the file's existing access
        /// list and writes that list back.
        /// </summary>
        public static void GrantPermissionToFile(string filePath)
        {
            SecurityIdentifier identity = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
            NTAccount account = (NTAccount)identity.Translate(typeof(NTAccount));
            FileSecurity fSecurity = File.GetAccessControl(filePath);
            fSecurity.AddAccessRule(new FileSystemAccessRule(account, FileSystemRights.FullControl, AccessControlType.Allow));
            File.SetAccessControl(filePath, fSecurity);
        }

        /// <summary>
        /// Builds the application's root directory name.
        /// </summary>
        /// <returns>Relative root directory name.</returns>
        private static string GetRootDirName()
        {
            //Obtiene el nombre de la aplicación
            string appName = configuration.OTEnvironment.Get(ObjectStore.configuration.OTEnvironment.APP_NAME);
            // When no application name is configured, the major and minor version of the executing
            // assembly are appended to 1tool_ as plain digits by string concatenation. Version 3.2
            // gives 1tool_32, so each minor version gets its own data folder.
            if (string.IsNullOrEmpty(appName))
            {
                //Obtiene la versión, distinta para cada update incremental
                string location = Assembly.GetExecutingAssembly().Location;
                Version version = AssemblyName.GetAssemblyName(location).Version;
                appName = "1tool_" + version.Major + version.Minor;
            }
            // The result is relative, MAIN_DIRECTORY followed by the name, and GetInternalPath
            // later joins it to a location.
            return Path.Combine(MAIN_DIRECTORY, appName);
        }

        /// <summary>
        /// Get Application's path internal by context. Use it to load files,
        /// but always inside managed functions.
        /// </summary>
        /// <param name="currentContext">Context to load.</param>
        /// <returns>Application path at that context.</returns>
        private static string GetInternalPath(DirectoryContext currentContext)
        {
            // SharedNetworyDirectory throws NotImplementedException. Any other unlisted context
            // falls back to the application's startup folder, without the application subfolder.
            switch (currentContext)
            {
                case DirectoryContext.CommonApplicationData:
                    return Path.Combine(CommonApplicationData, rootDirName);
                case DirectoryContext.LocalApplicationData:
                    return Path.Combine(LocalApplicationData, rootDirName);
                case DirectoryContext.UserDirectory:
                    return Path.Combine(UserDirectory, rootDirName);
                case DirectoryContext.SharedNetworyDirectory:
                    throw new NotImplementedException("Loading for network driver is not possible at the moment.");
                default:
                    return DefaultDirectory;
            }
        }
    }
}
