/*
 * Reads an XML list of plugins, loads each listed library from its folder under the application
 * base directory, and takes an embedded manifest.xml out of that library's compiled resources.
 * LoadPluginEntries turns the list into PluginEntry objects. LoadTypes walks them, adds each
 * parsed manifest to SearchTypeManifest.ListManifest, records the manifest-to-assembly pair for
 * GetFromManifestFile, and adds the plugin's folders to the domain's probing path. Dependency
 * sorting runs once, only after every entry has been tried.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Windows.Forms;
using System.Xml;
using ObjectStore.log;
using ObjectStore.configuration;

namespace ObjectStore.pluginbase
{
	public class TypeManager 
	{
		private const string MANIFEST_FILE_NAME = "manifest.xml";
		private static TypeManager instance;
		private TypeManager()
		{

		}

		/// <summary>
		/// Entries are handled in list order. A plugin whose library file is missing is logged and
		/// skipped, and an exception while loading or parsing one plugin ends work on that plugin
		/// only, so the remaining entries still load.
		/// </summary>
		public static void LoadTypes( string filename, string firstPluginToLoad , LogWrapper log )
		{

            List<PluginEntry> entries = LoadPluginEntries( filename );

            foreach( PluginEntry entry in entries )
            {
                try
                {
                    string pluginDir = Path.Combine( AppDomain.CurrentDomain.BaseDirectory, ManifestFile.PLUGINS_PATH + entry.Name);
                    string pluginDllPath = Path.Combine( pluginDir, entry.Assembly );
                    if( !File.Exists( pluginDllPath ) )
                    {
                        log.Warn( string.Format( "Plug-in does not exists '{0}'", entry.Assembly ) );
                        continue; // missing files skip this plugin
                    }

                    Assembly asm = Assembly.LoadFrom( pluginDllPath );
                    string resourceName = Path.GetFileNameWithoutExtension(entry.Assembly);

                    ResourceManager resManager = new ResourceManager(resourceName + ".g", asm);
                    string rsObjectPath = string.Format( "{0}/{1}",  "conf", MANIFEST_FILE_NAME );
                    // The manifest is looked for first under conf/manifest.xml and then under
                    // configuration/manifest.xml, and a plugin with neither is not registered. The
                    // resource must be a MemoryStream, otherwise the cast throws and the generic
                    // catch skips the plugin.
                    MemoryStream rsObject = (MemoryStream) resManager.GetObject(rsObjectPath, System.Globalization.CultureInfo.CurrentCulture);
                    if( rsObject == null )
                    {
                        rsObjectPath = string.Format( "{0}/{1}",  "configuration", MANIFEST_FILE_NAME );
                        rsObject = (MemoryStream)resManager.GetObject( rsObjectPath, System.Globalization.CultureInfo.CurrentCulture);
                    }
                    if(rsObject != null)
                    {
                        Manifest m = new Manifest();
                        ManifestFile manifestFile = m.ParseManifest(rsObject, log);

                        SearchTypeManifest.ListManifest.Add( manifestFile );
                        manifestWithAssemblies[manifestFile] = asm;

                        // Both the folder of the manifest's absolute assembly path and its Lib
                        // subfolder are appended, so libraries placed there can be resolved when
                        // the plugin needs them.
                        GlobalConfiguration.AppendPrivatePath(AppDomain.CurrentDomain, Path.GetDirectoryName(manifestFile.PathAbsoluteAssembly));
                        GlobalConfiguration.AppendPrivatePath(AppDomain.CurrentDomain, Path.Combine(Path.GetDirectoryName(manifestFile.PathAbsoluteAssembly), "Lib\\"));
                    }
                }
                catch (ReflectionTypeLoadException ex)
                {
                    string message = string.Empty;
                    foreach (Exception exSub in ex.LoaderExceptions)
                    {
                        if (exSub is FileNotFoundException)
                        {
                            FileNotFoundException exFileNotFound = exSub as FileNotFoundException;
                            message = message + exFileNotFound.FileName + "\n\n";
                        }
                        else if (exSub is FileLoadException)
                        {
                            FileLoadException exFileLoad = exSub as FileLoadException;
                            message = message + exFileLoad.FileName + "\n\n";
                        }
                    }
                    log.Warn( string.Format( "Plug-in '{0}' could not load its dependencies:\n\n{1}", entry.Assembly, message ) );
                }
                catch (MissingManifestResourceException) { /* suppress exception */}
                catch (Exception ex)
                {
                    log.Warn( string.Format( "Plug-in '{0}' could not be loaded: {1}", entry.Assembly, ex ) );
                }
            }
            // Runs after the loop so it sees every registered manifest, with firstPluginToLoad
            // passed through.
            SearchTypeManifest.SortAndCheckDepend(firstPluginToLoad);
        }

        private static Dictionary<ManifestFile, Assembly> manifestWithAssemblies = new Dictionary<ManifestFile, Assembly>();

        /// <summary>
        /// Returns null for a manifest that LoadTypes did not register, because TryGetValue leaves
        /// the out value at its default.
        /// </summary>
        public static Assembly GetFromManifestFile(ManifestFile manifestFile)
        {
            Assembly asm;
            manifestWithAssemblies.TryGetValue(manifestFile, out asm);
            return asm;
        }
		
		/// <summary>
		/// Uses the same two resource keys as LoadTypes but returns the manifest as an XmlDocument,
		/// or null if neither key exists; unlike LoadTypes, it lets loading and parsing exceptions
		/// reach the caller.
		/// </summary>
		public static XmlDocument GetXmlFromAssembly (string assemblyPath ) 
		{
			Assembly asm = Assembly.LoadFrom(assemblyPath );
            string resourceName = Path.GetFileNameWithoutExtension(assemblyPath);

			ResourceManager resManager = new ResourceManager(resourceName + ".g", asm);
			string rsObjectPath = string.Format( "{0}/{1}",  "conf", MANIFEST_FILE_NAME );
			MemoryStream rsObject = (MemoryStream) resManager.GetObject(rsObjectPath, System.Globalization.CultureInfo.CurrentCulture);

			if( rsObject == null )
			{
				rsObjectPath = string.Format( "{0}/{1}",  "configuration", MANIFEST_FILE_NAME );
				rsObject = (MemoryStream) resManager.GetObject(rsObjectPath, System.Globalization.CultureInfo.CurrentCulture);
			}

			if(rsObject != null)
			{
				XmlDocument doc = new XmlDocument();
				doc.Load(rsObject);
				return doc;
			}

			return null;
		}
		
		
		/// <summary>
		/// Turns &lt;Plugins&gt;&lt;Plugin name="A" dll="A.dll"/&gt;&lt;/Plugins&gt; into one entry
		/// with name A and assembly A.dll, keeping document order. A missing file throws
		/// FileNotFoundException, and a root other than Plugins throws InvalidDataException.
		/// </summary>
		public static List<PluginEntry> LoadPluginEntries( string filename )
		{
			bool ex = File.Exists (filename);

			if (!ex)
			{
				throw new FileNotFoundException("File does not exists", filename);
			}

			XmlDocument doc = new XmlDocument();
			doc.Load (filename);
			XmlElement root = doc.DocumentElement;

			if (root.Name!="Plugins")
			{
				throw new InvalidDataException ("Xml plugins is not valid");
			}

			List<PluginEntry> entries = new List<PluginEntry>();

			if(root.HasChildNodes)
			{
				for (XmlNode currentPlugin  = root.FirstChild; currentPlugin != null; currentPlugin  = currentPlugin.NextSibling) 
				{
					// Children with any other name, comments included, are ignored. Both the name
					// and the dll attributes are required: a missing one makes the attribute
					// indexer return null, and reading Value then throws.
					if (currentPlugin.Name == "Plugin")
					{
						string name = currentPlugin.Attributes["name"].Value;
						string dll = currentPlugin.Attributes["dll"].Value;
						PluginEntry entry = new PluginEntry(name,dll);
						entries.Add(entry);
					}
				}
			}
			return entries;
		}

        private static TypeManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new TypeManager();

				}
				return instance;
			}
		}
	}
}
