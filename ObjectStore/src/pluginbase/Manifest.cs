/*
 * Reads a plugin manifest XML stream into a ManifestFile and, while doing so, writes entries into
 * the shared OTEnvironment table. ParseManifest reads the required fields first, then the optional
 * ones, then references, Environment contributions, EnvironmentLibraries contributions and help
 * books, in that order. Values from both Environment sections pass through SubstituteAliases,
 * which draws on fields already set on the ManifestFile and on the keys already in OTEnvironment.
 * Environment is processed before EnvironmentLibraries, so its keys can be used as aliases in
 * library values. For each library contribution, FindLibs scans the plugin library base folder for
 * zip files that IsLoadedLibrary accepts, and each match is registered as a Lib key tied to the
 * manifest.
 */
namespace ObjectStore.pluginbase
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Xml;

    using ObjectStore.configuration;
    using ObjectStore.log;
    using ObjectStore.util;

    /// <summary>
    /// Handling manifest file of the plugin
    /// </summary>
    public class Manifest
    {
        /// <summary>
        /// Plugin base user library name
        /// </summary>
        private const string USERLIBRARY_NAME = "UserLibrary";

        /// <summary>
        /// Plugin base user library file name
        /// </summary>
        private const string USERLIBRARY_FILE_NAME = "userLibrary.zip";

        /// <summary>
        /// Core library file name
        /// </summary>
        private const string CORE_ST_FILE_NAME = "Core_ST.zip";

        /// <summary>
        /// Virtual macroblock library file name
        /// </summary>
        private const string VIRTUALMACROBLOCK_FILE_NAME = "VIRTUALMACROBLOCKLIB.zip";

        /// <summary>
        /// Library with names prefixes prefixes 'Atoms_' for standard types not yet loaded reference 
        /// </summary>
        private const string LIBRARY_ATOMS_PREFIX = "ATOMS";

        /// <summary>
        /// Library with names prefixes prefixes 'ATOMS_ET' for standard types not yet loaded reference 
        /// </summary>
        private const string LIBRARY_ATOMS_ET_PREFIX = "ATOMS_ET";

        /// <summary>
        /// Library with names prefixes prefixes 'MACROBLOCKS' for standard macroblocks not yet loaded reference 
        /// </summary>
        private const string LIBRARY_MACROBLOCKS_PREFIX = "MACROBLOCKS";

        /// <summary>
        /// Library with names prefixes prefixes 'MACROBLOCKS_ET' for standard macroblocks not yet loaded reference 
        /// </summary>
        private const string LIBRARY_MACROBLOCKS_ET_PREFIX = "MACROBLOCKS_ET";

        /// <summary>
        /// Library with names prefixes prefixes 'MODSTD' for application predefined functions 
        /// </summary>
        private const string LIBRARY_MODSTD_PREFIX = "MODSTD";

        #region Fields 

        /// <summary>
        /// The path to the manifest file.
        /// </summary>
        private string pathFileManifest;

        #endregion

        #region Accessors and mutators 

        /// <summary>
        /// Gets or sets the path file manifest.
        /// </summary>
        /// <value>The path to the manifest file.</value>
        public string PathFileManifest
        {
            get
            {
                return this.pathFileManifest;
            }

            set
            {
                this.pathFileManifest = value;
            }
        }
        
        #endregion

        /// <summary>
        /// Parse manifest file
        /// </summary>
        /// <param name="fileStream">Manifest file stream</param>
        /// <param name="log">Log file</param>
        /// <returns>Manifest file</returns>
        public ManifestFile ParseManifest(Stream fileStream, LogWrapper log)
        {
            // Loading happens outside the try block, so malformed XML or a stream read error
            // propagates to the caller instead of being logged and turned into null.
            XmlDocument myXMLDoc = new XmlDocument();
            myXMLDoc.Load(fileStream);

            XmlElement rootNode = myXMLDoc.DocumentElement;
            // The element name comparison is case-sensitive, so a root such as "Manifest" is
            // rejected with a warning and null.
            if (rootNode.Name != "manifest")
            {
                log.Warn("Invalid manifest tag in xml plug-in settings file.");
                return null;
            }

            try
            {
                ManifestFile manifestFile = new ManifestFile();
                // A root element with no children yields null before any field or environment
                // entry is touched.
                if (!rootNode.HasChildNodes)
                {
                    log.Error("Manifest does not contain valid nodes.");
                    return null;
                }

                // Name is required: if the node is missing, SelectSingleNode returns null and
                // reading InnerText throws. The outer catch logs that and the method returns null.
                // CompleteName, LogicalType, Author and the four boolean nodes below are required
                // in the same way.
                manifestFile.Name = rootNode.SelectSingleNode("Name").InnerText;
                // The config file name defaults to the plugin name plus ".xml", for example
                // "Trend" gives "Trend.xml". An explicit NameFileConfig node replaces it.
                manifestFile.NameFileConfig = manifestFile.Name + ".xml";
                XmlNode xmlNode = rootNode.SelectSingleNode("NameFileConfig");
                if (xmlNode != null)
                {
                    manifestFile.NameFileConfig = xmlNode.InnerText;
                }

                manifestFile.CompleteName = rootNode.SelectSingleNode("CompleteName").InnerText;
                manifestFile.LogicalType = StringUtility.ParseEnum<ETypeReference>(rootNode.SelectSingleNode("LogicalType").InnerText);

                // A bad Version does not abort parsing. A missing node, or text the Version
                // constructor rejects (it needs two to four numeric parts, so "1.2" passes and "1"
                // throws), is only logged, and Version keeps its initial value.
                try
                {
                    manifestFile.Version = new Version(rootNode.SelectSingleNode("Version").InnerText);
                }
                catch (Exception)
                {
                    log.Error("Node error version: Check the manifest file [" + manifestFile.Name + "]");
                }

                manifestFile.Author = rootNode.SelectSingleNode("Author").InnerText;
                // Convert.ToBoolean accepts only "true" or "false", ignoring case and surrounding
                // spaces. Text such as "1" or "yes" throws, and the whole manifest then comes back
                // as null.
                manifestFile.LoadOnStartUp = Convert.ToBoolean(rootNode.SelectSingleNode("LoadOnStartUp").InnerText);
                manifestFile.NeverShow = Convert.ToBoolean(rootNode.SelectSingleNode("NeverShow").InnerText);
                manifestFile.AlwaysShow = Convert.ToBoolean(rootNode.SelectSingleNode("AlwaysShow").InnerText);
                manifestFile.HasIcon = Convert.ToBoolean(rootNode.SelectSingleNode("HasIcon").InnerText);

                xmlNode = rootNode.SelectSingleNode("HasDocking");
                if (xmlNode != null)
                {
                    manifestFile.HasDocking = Convert.ToBoolean(xmlNode.InnerText);
                }

                xmlNode = rootNode.SelectSingleNode("ContextName");
                if (xmlNode != null)
                {
                    manifestFile.ContextName = xmlNode.InnerText;
                }

                xmlNode = rootNode.SelectSingleNode("ResourceName");
                if (xmlNode != null)
                {
                    manifestFile.ResourceName = xmlNode.InnerText;
                }

                xmlNode = rootNode.SelectSingleNode("PreferredIconPosition");
                if (xmlNode != null)
                {
                    // Non-numeric text here throws FormatException, which reaches the outer catch
                    // and discards the whole manifest.
                    manifestFile.PreferredIconPosition = Convert.ToInt32(xmlNode.InnerText);
                }

                // NodeOptionPage gets its default, the name plus "Defaults" ("Trend" gives
                // "TrendDefaults"), whenever the HasOptionPage node exists, even if its value is
                // false. A NodeOptionPage node is read only in that case.
                xmlNode = rootNode.SelectSingleNode("HasOptionPage");
                if (xmlNode != null)
                {
                    manifestFile.HasOptionPage = Convert.ToBoolean(xmlNode.InnerText);
                    manifestFile.NodeOptionPage = manifestFile.Name + "Defaults";
                    xmlNode = rootNode.SelectSingleNode("NodeOptionPage");
                    if (xmlNode != null)
                    {
                        manifestFile.NodeOptionPage = xmlNode.InnerText;
                    }
                }

                xmlNode = rootNode.SelectSingleNode("Folder");
                if (xmlNode != null)
                {
                    manifestFile.Folder = xmlNode.InnerText;
                }

                xmlNode = rootNode.SelectSingleNode("NameFileAssembly");
                if (xmlNode != null)
                {
                    manifestFile.NameFileAssembly = xmlNode.InnerText;
                }

                // HasContribution is cleared first and set only when StartPageContrib exists.
                // Inside that node, every child and attribute read below except Show is required.
                // A missing one throws and the outer catch turns the result into null.
                manifestFile.Contribution.HasContribution = false;
                xmlNode = rootNode.SelectSingleNode("StartPageContrib");
                if (xmlNode != null)
                {
                    manifestFile.Contribution.HasContribution = true;
                    manifestFile.Contribution.Description = xmlNode.SelectSingleNode("Description").Attributes["value"].Value;
                    manifestFile.Contribution.ManagedExtension = xmlNode.SelectSingleNode("Open").SelectSingleNode("ManagedExtension").Attributes["value"].Value;
                    manifestFile.Contribution.OpenAction = xmlNode.SelectSingleNode("Open").SelectSingleNode("PluginAction").Attributes["value"].Value;
                    manifestFile.Contribution.FilenameParam = xmlNode.SelectSingleNode("Open").SelectSingleNode("FilenameParam").Attributes["value"].Value;
                    manifestFile.Contribution.CreateAction = xmlNode.SelectSingleNode("Create").SelectSingleNode("PluginAction").Attributes["value"].Value;
                    manifestFile.Contribution.IconName = xmlNode.SelectSingleNode("Create").SelectSingleNode("Contribution").Attributes["Icon"].Value;

                    // Without a Show node, the start page contribution is shown and points at this
                    // plugin's own name.
                    XmlNode xmlNode1 = xmlNode.SelectSingleNode("Show");
                    if (xmlNode1 != null)
                    {
                        manifestFile.Contribution.DoShow = Convert.ToBoolean(xmlNode1.Attributes["doshow"].Value);
                        manifestFile.Contribution.PluginToShow = xmlNode1.Attributes["plugin"].Value;
                    }
                    else
                    {
                        manifestFile.Contribution.DoShow = true;
                        manifestFile.Contribution.PluginToShow = manifestFile.Name;
                    }
                }

                xmlNode = rootNode.SelectSingleNode("References");
                if (xmlNode != null)
                {
                    // Each Item is parsed in its own try block, so a failing item is logged and
                    // dropped while the remaining items continue. Items with no attributes at all
                    // are skipped without a log entry.
                    foreach (XmlNode reference in xmlNode.SelectNodes("Item"))
                    {
                        if (reference.Attributes.Count > 0)
                        {
                            try
                            {
                                ReferenceFile rf = new ReferenceFile();
                                rf.Name = "-";
                                if (reference.Attributes["Name"] != null)
                                {
                                    rf.Name = reference.Attributes["Name"].Value;
                                }

                                try
                                {
                                    string version = "0.0.0.0";
                                    if (reference.Attributes["Version"] != null)
                                    {
                                        version = reference.Attributes["Version"].Value;
                                    }

                                    rf.Version = new Version(version);
                                }
                                catch (Exception)
                                {
                                    log.Error("Node error version: Parse xml manifest - Exception while converting node [Version]");
                                    rf.Version = new Version("0.0.0.0");
                                }

                                try
                                {
                                    // A missing Type attribute throws here. The error is logged
                                    // and TypeReference keeps its initial value, while the item is
                                    // still added.
                                    rf.TypeReference = StringUtility.ParseEnum<ETypeReference>(reference.Attributes["Type"].Value);
                                }
                                catch (Exception)
                                {
                                    log.Error("Node error version: Parse xml manifest - Exception while converting node [Version]");
                                }

                                try
                                {
                                    // ShowAll defaults to true when the attribute is missing or is
                                    // not "true" or "false".
                                    rf.ShowAll = Convert.ToBoolean(reference.Attributes["ShowAll"].Value);
                                }
                                catch (Exception)
                                {
                                    rf.ShowAll = true;
                                }

                                manifestFile.References.Add(rf);
                            }
                            catch (Exception ex)
                            {
                                log.Error("Exception parsing node reference: ", ex);
                            }
                        }
                    }
                }

                xmlNode = rootNode.SelectSingleNode("Environment");
                if (xmlNode != null)
                {
                    foreach (XmlNode contrib in xmlNode.SelectNodes("Contrib"))
                    {
                        // The key and value attributes are required for every Contrib. A missing
                        // one throws, and the outer catch returns null after earlier Contrib
                        // entries have already been written to OTEnvironment. An empty key still
                        // runs substitution but stores nothing.
                        string key = contrib.Attributes["key"].Value;
                        string value = contrib.Attributes["value"].Value;
                        value = this.SubstituteAliases(value, manifestFile);

                        if (!string.IsNullOrEmpty(key))
                        {
                            OTEnvironment.Set(key, value);
                        }
                    }
                }

                xmlNode = rootNode.SelectSingleNode("EnvironmentLibraries");
                if (xmlNode != null)
                {
                    foreach (XmlNode contrib in xmlNode.SelectNodes("Contrib"))
                    {
                        string key = contrib.Attributes["key"].Value;
                        string value = contrib.Attributes["value"].Value;
                        value = this.SubstituteAliases(value, manifestFile);

                        // The dictionary is created fresh for each Contrib. If FindLibs throws,
                        // for example because the library folder does not exist, it stays empty
                        // and only the key/value pair itself is stored.
                        Dictionary<string, string> libs = new Dictionary<string, string>();
                        if (!string.IsNullOrEmpty(key))
                        {
                            OTEnvironment.Set(key, value);

                            ////add library files if not loaded
                            try
                            {
                                // FindLibs ignores the value passed in and always scans the folder
                                // derived from the "librarybasepath" environment entry, so every
                                // Contrib with a non-empty key repeats the same scan.
                                libs = this.FindLibs(value);
                            }
                            catch (Exception ex)
                            {
                                log.Error("Exception occurs during parsing library file path: ", ex);
                            }

                            foreach (KeyValuePair<string, string> kvp in libs)
                            {
                                // Each standard library is stored as a Lib-typed key, and its file
                                // name is linked to this manifest.
                                OTEnvironment.Set(kvp.Key, kvp.Value, OTEnvironment.KeyType.Lib);
                                OTEnvironment.AddRelationShip(kvp.Value, manifestFile);
                            }
                        }
                    }

                    ////Always add user library .. even if not existing - that task is left to the linker
                    const string UserlibraryName = USERLIBRARY_NAME;
                    // This check runs only when an EnvironmentLibraries node exists, and it adds
                    // the user library only if no earlier manifest or Contrib has already
                    // registered that Lib key.
                    if (!OTEnvironment.ContainsKey(UserlibraryName, OTEnvironment.KeyType.Lib))
                    {
                        OTEnvironment.Set(USERLIBRARY_NAME, USERLIBRARY_FILE_NAME, OTEnvironment.KeyType.Lib);
                        OTEnvironment.AddRelationShip(USERLIBRARY_FILE_NAME, manifestFile);
                    }
                }

                // Help Books Contributajotns
                xmlNode = rootNode.SelectSingleNode("HelpBooks");
                // Help book entries that lack either the name or the value attribute are skipped.
                // The rest are stored in HelpBooks, keyed by name.
                if (xmlNode != null)
                {
                    foreach (XmlNode contrib in xmlNode.SelectNodes("Contrib"))
                    {
                        string name = string.Empty;
                        string value = string.Empty;
                        if (contrib.Attributes["name"] != null && contrib.Attributes["value"] != null)
                        {
                            name = contrib.Attributes["name"].Value;
                            value = contrib.Attributes["value"].Value;
                            manifestFile.HelpBooks[name] = value;
                        }
                    }
                }

                return manifestFile;
            }
            catch (Exception ex)
            {
                // Any exception not caught by the inner handlers ends up here. It is logged with
                // the exception, and the method falls through to return null.
                log.Error("Exception during manifest parsing", ex);
            }

            return null;
        }

        /// <summary>
        /// Determines whether the given library is a standard reference library
        /// </summary>
        /// <param name="libraryName">Unknown library file name</param>
        /// <returns>True if it is a standard reference library</returns>
        private bool IsLoadedLibrary(string libraryName)
        {
            // The answer comes only from the file name string: a case-insensitive prefix match or
            // an exact name match. For example, "atoms_base.zip" and "MODSTD.zip" pass,
            // "core_st.zip" passes by exact match, and "Core_ST_v2.zip" fails because the core and
            // virtual macroblock names must match whole.
            bool isLibraryLoaded = false;
            
            // Check if is a standard library 
            if (libraryName.StartsWith(LIBRARY_ATOMS_PREFIX, StringComparison.OrdinalIgnoreCase) ||
                libraryName.StartsWith(LIBRARY_ATOMS_ET_PREFIX, StringComparison.OrdinalIgnoreCase) ||
                libraryName.StartsWith(LIBRARY_MACROBLOCKS_PREFIX, StringComparison.OrdinalIgnoreCase) ||
                libraryName.StartsWith(LIBRARY_MACROBLOCKS_ET_PREFIX, StringComparison.OrdinalIgnoreCase) ||
                libraryName.StartsWith(LIBRARY_MODSTD_PREFIX, StringComparison.OrdinalIgnoreCase) ||
                libraryName.Equals(VIRTUALMACROBLOCK_FILE_NAME, StringComparison.OrdinalIgnoreCase) ||
                libraryName.Equals(CORE_ST_FILE_NAME, StringComparison.OrdinalIgnoreCase))
            { 
                // These names are reserved for standard objectstore reference libraries 
                isLibraryLoaded = true;
            }

            // The two "_ET" prefixes start with their shorter counterparts, so the shorter checks
            // already accept every name that the "_ET" checks would.
            return isLibraryLoaded;
        }

        /// <summary>
        /// Find the standard libraries in the library base folder of the plugins.
        /// </summary>
        /// <param name="libsFolder">The library folder value of the manifest (not used)</param> 
        /// <returns>The key and name of library</returns>
        private Dictionary<string, string> FindLibs(string libsFolder)
        {
            // The library folder is the plugin base combined with the "librarybasepath"
            // environment entry, resolved against the application base directory. If that entry is
            // a rooted path, Path.Combine returns it unchanged.
            Dictionary<string, string> libs = new Dictionary<string, string>();

            //// get the actual plugin root folder path 
            string path = Path.Combine(ManifestFile.PluginBase, OTEnvironment.Get("librarybasepath"));

            //// get the full path
            path = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path);
            // Only zip files directly in the folder are listed. If the folder is missing, GetFiles
            // throws, and the caller logs the error and registers no libraries.
            string[] filepaths = Directory.GetFiles(path, "*.zip", SearchOption.TopDirectoryOnly);

            string key = string.Empty;
            string value = string.Empty;
            if (filepaths != null)
            {
                foreach (string filepath in filepaths)
                {
                    // Normalize the key 
                    key = System.IO.Path.GetFileNameWithoutExtension(filepath);

                    // Remove the underscores
                    key = key.Replace("_", string.Empty);

                    // Retaining only file name as value
                    value = System.IO.Path.GetFileName(filepath);

                    // Check if the file is a standard library
                    if (IsLoadedLibrary(value))
                    {
                        // Keys are file names with the extension and underscores removed, for
                        // example "Atoms_ET.zip" becomes key "AtomsET". If "Atoms_ET.zip" and
                        // "AtomsET.zip" both exist, the second Add throws ArgumentException. The
                        // whole result is then lost, because the caller catches the exception and
                        // keeps its empty dictionary.
                        libs.Add(key, value);
                    }
                }
            }

            // The dictionary maps the normalized key to the plain file name with its extension,
            // not to a full path.
            return libs;
        }

        /// <summary>
        /// substitute aliases
        /// </summary>
        /// <param name="value">The node value.</param>
        /// <param name="myif">The manifest file.</param>
        /// <returns>The node value where of aliases have been substituted</returns> 
        private string SubstituteAliases(string value, ManifestFile myif)
        {
            // The fixed aliases are replaced first, using case-sensitive ordinal matching. If a
            // field is null, String.Replace removes the alias entirely; for example,
            // "%FOLDER%\cfg" with a null Folder becomes "\cfg", and with Folder "Trend" becomes
            // "Trend\cfg".
            value = value.Replace("%NAME%", myif.Name);
            value = value.Replace("%FOLDER%", myif.Folder);
            value = value.Replace("%NAMEFILECONFIG%", myif.NameFileConfig);
            value = value.Replace("%NAMEFILEASSEMBLY%", myif.NameFileAssembly);
            // Reads the "startuppath" entry from OTEnvironment, which must already be set for this
            // alias to expand.
            value = value.Replace("%STARTUPPATH%", OTEnvironment.Get("startuppath"));

            // Substitute aliases found in the environment table
            foreach (string environmentKey in OTEnvironment.Keys)
            {   
                // Every current environment key is tried as an alias. For example, key "datapath"
                // matches the text "%datapath%", and case must match exactly. Because value is
                // updated on each pass, text inserted for one key can itself be expanded if its
                // alias key comes later in the enumeration.
                string key = string.Format("%{0}%", environmentKey);
                if (value.Contains(key))
                {
                    value = value.Replace(key, OTEnvironment.Get(environmentKey));
                }
            }

            // Aliases with no matching field or environment key remain in the returned text
            // unchanged.
            return value;
        }
    }
}
