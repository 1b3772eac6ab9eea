/*
 * Reads a plugin manifest XML file into a ManifestFile. ParseManifest checks that the file exists,
 * builds an XML tree through the configured factory, validates it against a schema when the schema
 * file exists, and hands the root to Parse. Parse copies required and optional nodes into the
 * ManifestFile, filling defaults for the optional ones, and collects the start page contribution,
 * references and help books. As a side effect it writes the manifest's Environment and
 * EnvironmentLibraries entries into OTEnvironment after expanding %...% placeholders through
 * SubstituteAliases. Problems are logged through the given LogWrapper and reported to the caller
 * as null.
 */
using System;
using System.IO;
using log4net;

using ObjectStore.log;
using ObjectStore.xml;
using ObjectStore.configuration;
using ObjectStore.factory;

namespace ObjectStore.pluginbase
{
    public abstract class AbstractManifest
    {

        String mPathFileManifest;
        public String PathFileManifest { get { return mPathFileManifest; } set { mPathFileManifest = value; } }
        /// <summary>
        /// Returns null for a null or childless node, or when an exception reaches the outer catch.
        /// Version, each reference, a reference's type and ShowAll have their own handlers, so one
        /// bad value is logged without losing the whole manifest.
        /// </summary>
        private ManifestFile Parse(IXMLNode xd, String filename, LogWrapper log)
        {
            ManifestFile f = new ManifestFile();
            try
            {
                
                IXMLNode xe;
                if (xd == null)
                    return null;
                if (xd.hasNodes() == false)
                {
                    log.Error("File [" + filename + "] doesn't have any node");
                    return null;
                }

                // Set name and filename
                f.Name = xd.getNode("Name").TextValue;
                // Optional node; the default is built from Name, e.g. Name "Foo" gives "Foo.xml".
                if (xd.hasNode("NameFileConfig"))
                    f.NameFileConfig = xd.getNode("NameFileConfig").TextValue;
                else
                    f.NameFileConfig = f.Name + ".xml";

                
                // Set and CompleteName Variables and Info
                f.CompleteName = xd.getNode("CompleteName").TextValue;
                // Name, CompleteName, LogicalType, Author and the boolean flags below are read
                // without a hasNode check. Any exception while reading them is caught by the outer
                // handler, which logs it and makes Parse return null.
                f.LogicalType = xd.getNode("LogicalType").TextValue;
                // A Version string that fails to parse is logged, f.Version is left unset, and
                // reading continues.
                try
                {
                    f.Version = new Version(xd.getNode("Version").TextValue);
                }
                catch (Exception ex)
                {
                    log.Error("Node error version: Check the manifest file [" + f.Name + "]"); ;
                }
                f.Author = xd.getNode("Author").TextValue;
                
                // Set loading 
                f.LoadOnStartUp = Convert.ToBoolean(xd.getNode("LoadOnStartUp").TextValue);

                
                // Check visibility
                f.NeverShow = Convert.ToBoolean(xd.getNode("NeverShow").TextValue);
                f.AlwaysShow = Convert.ToBoolean(xd.getNode("AlwaysShow").TextValue);
                f.HasIcon = Convert.ToBoolean(xd.getNode("HasIcon").TextValue);

                // Set prefered Icon position
                if (xd.hasNode("PreferredIconPosition"))
                    f.PreferredIconPosition = Convert.ToInt32(xd.getNode("PreferredIconPosition").TextValue);
                
                // Option page fields are set only when HasOptionPage is present. NodeOptionPage
                // then defaults from Name, e.g. "Foo" gives "FooDefaults".
                if (xd.hasNode("HasOptionPage"))
                {
                    f.HasOptionPage = Convert.ToBoolean(xd.getNode("HasOptionPage").TextValue);
                    if (xd.hasNode("NodeOptionPage"))
                    {
                        // define the nodepath end with / (always)
                        f.NodeOptionPage = xd.getNode("NodeOptionPage").TextValue;
                    }
                    else
                    {
                        f.NodeOptionPage = f.Name + "Defaults";
                    }
                }

                if (xd.hasNode("Folder"))
                    f.Folder = xd.getNode("Folder").TextValue;
                if (xd.hasNode("NameFileAssembly"))
                    f.NameFileAssembly = xd.getNode("NameFileAssembly").TextValue;


                //Set StartPage Contribution
                f.Contribution.HasContribution = false;
                // The contribution counts as present only when StartPageContrib has child nodes.
                // Inside it, the Description, Open and Create sub-nodes are read unconditionally,
                // while Show is optional.
                if (xd.hasNode("StartPageContrib"))
                {
                    IXMLNode strtpage = xd.getNode("StartPageContrib");

                    if (strtpage != null && strtpage.hasNodes())
                    {
                        f.Contribution.HasContribution = true;
                        f.Contribution.Description = strtpage.getNode("Description").getAttribute("value");

                        f.Contribution.ManagedExtension = strtpage.getNode("Open").getNode("ManagedExtension").getAttribute("value");
                        f.Contribution.OpenAction = strtpage.getNode("Open").getNode("PluginAction").getAttribute("value");
                        f.Contribution.FilenameParam = strtpage.getNode("Open").getNode("FilenameParam").getAttribute("value");

                        f.Contribution.CreateAction = strtpage.getNode("Create").getNode("PluginAction").getAttribute("value");
                        f.Contribution.IconName = strtpage.getNode("Create").getNode("Contribution").getAttribute("Icon");

                        if (strtpage.hasNode("Show"))
                        {
                            f.Contribution.DoShow = Convert.ToBoolean(strtpage.getNode("Show").getAttribute("doshow"));
                            f.Contribution.PluginToShow = strtpage.getNode("Show").getAttribute("plugin");
                        }
                        else
                        {
                            // Without a Show node, the contribution is shown and points at this
                            // manifest's own plugin.
                            f.Contribution.DoShow = true;
                            f.Contribution.PluginToShow = f.Name;
                        }

                    }

                }

                // Set References
                IXMLNode xn = xd.getNode("References");
                if (xn != null)
                {
                    // Only Item elements that carry attributes become references. Each is built in
                    // its own try, so a failing Item is logged and left out of f.References while
                    // the others are kept.
                    foreach (IXMLNode xe0 in xn.getNodesEnumerator("Item"))
                    {
                        xe = xe0;
                        if (xe.hasAttributes() == true)
                        {
                            try
                            {
                                ReferenceFile rf = new ReferenceFile();
                                rf.Name = xe.getAttribute("Name", "-");

                                try
                                {
                                    rf.Version = new Version(xe.getAttribute("Version", "0.0.0.0"));
                                }
                                catch (Exception ex)
                                {
                                    log.Error("Node error version: Parse xml manifest - Exception while converting node [Version]"); ;
                                    rf.Version = new Version("0.0.0.0");
                                }

                                try
                                {
                                    // The enum parse ignores case. The "-" fallback for a missing
                                    // Type matches no enum name, so that case is logged and
                                    // TypeReference keeps its initial value.
                                    rf.TypeReference = (ReferenceFile.ETypeReference)Enum.Parse(typeof(ReferenceFile.ETypeReference), xe.getAttribute("Type", "-"),true);
                                }
                                catch (Exception ex)
                                {
                                    log.Error("Node error version: Parse xml manifest - Exception while converting node [Version]"); ;
                                }

                                try
                                {
                                    // Any failure converting ShowAll sets it to true.
                                    rf.ShowAll = Convert.ToBoolean(xe.getAttribute("ShowAll"));
                                }
                                catch (Exception ex)
                                {
                                    rf.ShowAll = true;
                                }

                                IXMLNode objectRoot = xe.getNode("ListObjects");

                                if (objectRoot != null)
                                {
                                    // The list is cleared before filling, so it holds exactly the
                                    // SingleObject children of this ListObjects node.
                                    rf.ListObject.Clear();
                                    string name = string.Empty;
                                    string type = string.Empty;
                                    object o = null;
                                    // we get all obj here (without filtering with ShowAll)
                                    // to keep same file everytime
                                    foreach (IXMLNode singleObj in objectRoot.getNodesEnumerator("SingleObject"))
                                    {
                                        try
                                        {
                                            name = singleObj.getAttribute("Name", "");
                                        }
                                        catch (Exception ex)
                                        {
                                            log.Error("Node error version: Parse xml manifest - Exception while convert node [Name] in list objects");
                                            name = string.Empty;
                                        }

                                        try
                                        {
                                            type = singleObj.getAttribute("Type", "");
                                        }
                                        catch (Exception ex)
                                        {
                                            log.Error("Node error version: Parse xml manifest - Exception while convert node [Type] in list objects");
                                            type = string.Empty;
                                        }
                                        // Each object is tagged with the reference name. A Name or
                                        // Type that cannot be read becomes an empty string rather
                                        // than dropping the object.
                                        o = new SinglePluginObject(rf.Name, name, type);


                                        rf.ListObject.Add(o);
                                    }
                                }
                                
                                f.References.Add(rf);
                            }
                            catch (Exception ex)
                            {
                                log.Error("Exception parsing node reference: ", ex);
                            }
                        }
                    }

                }

                // Set Environment
                if (xd.hasNode("Environment"))
                {
                    // Each Contrib with a non-empty key is written into OTEnvironment after
                    // SubstituteAliases, so a value can use keys set by earlier entries. These
                    // writes happen during parsing and remain even if a later step makes Parse
                    // return null.
                    IXMLNode xEnv = xd.getNode("Environment");
                    if (xEnv != null)
                    {
                        foreach (IXMLNode xe0 in xEnv.getNodesEnumerator("Contrib"))
                        {
                            xe = xe0;
                            string key = xe.getAttribute("key");
                            string val = xe.getAttribute("value");
                            val = SubstituteAliases(val, f);
                            if (!string.IsNullOrEmpty(key))
                                OTEnvironment.Set(key, val);
                        }
                    }
                }

                // Set Environment libraries
                if (xd.hasNode("EnvironmentLibraries"))
                {
                    IXMLNode xEnv = xd.getNode("EnvironmentLibraries");
                    if (xEnv != null)
                    {
                        foreach (IXMLNode xe0 in xEnv.getNodesEnumerator("Contrib"))
                        {
                            xe = xe0;
                            string key = xe.getAttribute("key");
                            string val = xe.getAttribute("value");
                            val = SubstituteAliases(val, f);

                            if (!string.IsNullOrEmpty(key))
                            {
                                // Library entries are stored with KeyType.Lib and also linked to
                                // this manifest through AddRelationShip.
                                OTEnvironment.Set(key, val, OTEnvironment.KeyType.Lib);
                                OTEnvironment.AddRelationShip(val, f);
                            }
                        }
                    }
                }

                // Set Helpbooks
                if (xd.hasNode("HelpBooks"))
                {
                    IXMLNode xHelpBooks = xd.getNode("HelpBooks");
                    if (xHelpBooks != null)
                    {
                        foreach (IXMLNode xe0 in xHelpBooks.getNodesEnumerator("Contrib"))
                        {
                            xe = xe0;
                            string name = string.Empty;
                            string value = string.Empty;
                            // Help book entries missing either the name or the value attribute are
                            // skipped; the rest are stored in HelpBooks under their name.
                            if (xe.hasAttribute("name") && xe.hasAttribute("value"))
                            {
                                name = xe.getAttribute("name", "HELPFILE");
                                value = xe.getAttribute("value", string.Empty);
                                f.HelpBooks[name] = value;
                            }
                        }
                    }
                }

                return f;
            }
            catch (Exception ex)
            {
                log.Error("Exception during manifest parsing", ex);
                return null;
            }
        }

        /// <summary>
        /// Expands placeholders in a manifest value. First come the fixed ones taken from the
        /// manifest and the "startuppath" entry; then each OTEnvironment key K replaces %K%. For
        /// example, Folder "plugins\Foo" turns "%FOLDER%\bin" into "plugins\Foo\bin". Because the
        /// fixed names are replaced first, an environment key with one of those names has no effect
        /// on them.
        /// </summary>
        private string SubstituteAliases(string value, ManifestFile myif)
        {
            value = value.Replace("%NAME%", myif.Name);
            value = value.Replace("%FOLDER%", myif.Folder);
            value = value.Replace("%FOLDER%", myif.Folder);
            value = value.Replace("%NAMEFILECONFIG%", myif.NameFileConfig);
            value = value.Replace("%NAMEFILEASSEMBLY%", myif.NameFileAssembly);
            value = value.Replace("%STARTUPPATH%", OTEnvironment.Get("startuppath"));

            // This is a single pass over Keys, so a placeholder introduced by a replacement is
            // expanded only if its key is visited later in the loop.
            foreach (string s in OTEnvironment.Keys)
            {
                string keyToSearch = string.Format("%{0}%", s);
                if (value.Contains(keyToSearch))
                {
                    value = value.Replace(keyToSearch, OTEnvironment.Get(s));
                }
            }

            return value;
        }
        
        /// <summary>
        /// This function use to parse a manifest file from it's path.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns>ManifestFile object of the result from parsing or NULL if an exception occurs</returns>
        public ManifestFile ParseManifest(string fileName, string fileNameSchema, LogWrapper log)
        {
            // valid stays false unless the validator accepts the tree.
            bool valid = false;

            //Check if the file exists
            if (File.Exists(fileName) == false)
            {
                log.Error("The File manifest not found [" + fileName + "]");
                return null;
            }

            // The factory implementation is chosen from configuration, with a default. The tree
            // parsed here may be null, which is checked before Parse is called.
            IXMLNodeFactory factory = ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory;
            IXMLNode node = factory.parseFromFile(fileName, false);
            //Check Schema File:
            if (File.Exists(fileNameSchema))
            {
                // This handler covers validation and Parse only; exceptions from creating the
                // factory or from parseFromFile above go to the caller.
                try
                {
                    XMLValidator v = new XMLValidator();
                    v.AddSchema(fileNameSchema);
                    valid = v.Parse(node);

                    if (valid && node != null)
                    {
                        return Parse(node, fileName, log);
                    }
                    else
                    {
                        string error1 = string.Empty;
                        foreach (string s in v.ValidationErrorMessage)
                        {
                            error1 = error1 + s + "\n";
                        }      

                        log.Error("Invalid XML: The filename [" + fileName + "] isn't a valid xml :\n\n" + error1);
                        return null;
                    }

                }
                catch (Exception ex)
                {
                    log.Error("Exception into ParseManifest", ex);
                    return null;
                }
            }
            
            if (node != null)
            {
                return Parse(node, fileName, log);
            }
            else
            {
                return null; 
            }
        }
    }
}
