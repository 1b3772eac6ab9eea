/*
 * Finds plugin assemblies in a folder, reads a manifest for each plugin class they contain, and
 * then orders those manifests and flags their dependency problems. The constructor does the scan:
 * it loads each matching file as an assembly, finds candidate types, instantiates them and asks
 * each AbstractManifest to parse the sibling manifest file. Each parsed manifest goes into one
 * shared CollectionManifestFile. SortAndCheckDepend then works on that collection in place, in a
 * fixed order, because each marking step reads flags set by the step before it. Search wires the
 * two phases together for AbstractManifest plugins.
 */
#region Using directives

using System;
using System.Collections;
using System.IO;
using System.Reflection;

using ObjectStore.log;

#endregion


namespace ObjectStore.pluginbase
{
	#region class SearchTypeManifest
	/// <summary>
    /// documentazione spostata in import_it.xml
	/// </summary>
	/// 
	//      <version>
	//          1.0.0.0
	//    	</version>
	//      <date>
	//          2007-08-20
	//      </date>
	public class SearchTypeManifest 
	{
		#region ATTRIBUTI
        /// <summary>
        /// Can be null; the constructor and SearchType check it before logging.
        /// </summary>
        private LogWrapper log = null;
		private String mPath = "";
		private String mExtension = "";
		private TypeToSearch[] mTypeToSearch = null;
		private CollectionManifestFile myCollectionManifestFile = null;
		/// <summary>
		/// Helper whose SearchClassType supplies the candidate plugin types for each loaded
		/// assembly.
		/// </summary>
		private SearchType  sType = null;
		#endregion
		#region COSTRUTTORE
        /// <summary>
        /// A failure in one file is logged and skipped, so the scan goes on with the next file.
        /// Only a failure to list the folder ends the whole scan, and it is logged at the bottom.
        /// </summary>
        public SearchTypeManifest(String pPath, String pExtension,TypeToSearch[] pTypeToSearch, String pExtensionManifest, Type pInterfaceManifest, string pNameSchemaValidator, LogWrapper log)
		{
            this.log = log;
			mTypeToSearch         = pTypeToSearch;
			mExtension            = pExtension;
			mPath                 = pPath;
			sType                 = new SearchType();
            myCollectionManifestFile = new CollectionManifestFile();
			try
			{
				// costante di percorso
				String[] a = Directory.GetFiles(pPath,"*" + pExtension);
				
				//array di stringhe
				for(int j=0; j<a.Length; j++)
				{
					String pathXmlOrg      = a[j];
					// Used later for the manifest's folder and for error messages.
					FileInfo fi = new FileInfo(pathXmlOrg); 
					try
					{
						String pathLibrary     = pathXmlOrg.Replace(pExtension,".xml");

						#region SEARCH_TYPE
						Assembly myAssembly = null;
						try
						{
							// A fixed list of file names in the folder is never loaded as an
							// assembly; those files are skipped without logging.
							if( 
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"BiosEngine.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"Pribero_TTF_Converter.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"etkeymng32.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"HardwareID.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"zlib.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"OTResourceHelper.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"CModemTapi.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"CompilerST.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"LogEdit.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"MSVCRTD.DLL")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"PcoLoad.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"Read_PVT.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"unzip5.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"Interop.Excel.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"LiteUnzip.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C1BIOS.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C1BIOS_esp.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C2BIOS.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C7BIOS.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C8BIOS.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C9BIOS.dll")) &&
								(!pathXmlOrg.EndsWith(Path.DirectorySeparatorChar+"C10BIOS.dll")) 
							)
								myAssembly   = Assembly.LoadFrom(pathXmlOrg);
							else
								continue;
						}
						catch(BadImageFormatException e)
						{
							// The file is not a managed assembly (for example a native library),
							// so it is skipped silently.
							continue;
						}
						catch(Exception e)
						{
							// Any other load failure also skips the file without logging.
							continue;
						}
						
						System.Collections.ArrayList myList = null;
						for(int i=0; i<pTypeToSearch.Length; i++)
						{
							TypeToSearch myTypeToSearch = pTypeToSearch[i];
							// Each TypeToSearch entry is searched on its own, with the type's full
							// name plus its public and abstract flags.
							myList = sType.SearchClassType(myAssembly,myTypeToSearch.TypeObject.ToString(),myTypeToSearch.Pubblic,myTypeToSearch.Abstract, pathXmlOrg);
							if(myList.Count > 0)
							{
								for(int q=0; q<myList.Count; q++)
								{
									// Manifest path is the assembly's folder plus its base name
									// plus pExtensionManifest; with plugins/Foo.dll and ".xml"
									// this gives plugins/Foo.xml.
									string configFile = Path.Combine(Path.GetDirectoryName(fi.FullName), Path.GetFileNameWithoutExtension(pathXmlOrg)) + pExtensionManifest;
									Type myClassType   = ((TypeAndDllPath)myList[q]).GetTypeObject;
									// The type is looked up again in this assembly by full name
									// before it is instantiated.
									Type refClass = myAssembly.GetType(myClassType.ToString());
									// Needs a parameterless constructor; if it throws, the outer
									// catch logs "Error loading plugin file" and the rest of this
									// file's types are skipped.
									object mo = System.Activator.CreateInstance(refClass);
									ManifestFile sMan = null;
									// A type that is not an AbstractManifest leaves sMan null,
									// which leads to the "Error parsing file" log below.
									if (mo as AbstractManifest != null)
										sMan = (mo as AbstractManifest).ParseManifest(configFile, pNameSchemaValidator, log);
									if(sMan != null)
									{
                                        #region [EG DEVEL] Il codice viene messo nel try-catch per gestire
                                        //  l'errore "Impossibile trovare la proprietà RefFile. " sollevato
                                        //  in caso che la classe settings non abbia il menbro statico Default

                                        try
                                        {
                                            // Looks for the type "<assembly
                                            // name>.Properties.Settings"; the false argument makes
                                            // a missing type return null instead of throwing.
                                            Type type = myAssembly.GetType(myAssembly.GetName().Name + ".Properties.Settings", false);

                                            if (type != null)
                                            {
                                                // A null member name combined with CreateInstance
                                                // calls the Settings type's constructor.
                                                object appsett = type.InvokeMember(null, BindingFlags.DeclaredOnly |
                                                    BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance |
                                                    BindingFlags.CreateInstance, null, null, null);

                                                if (appsett != null)
                                                {
                                                    // Reads the Default property from the new instance;
                                                    // if there is no such property, InvokeMember throws
                                                    // and the empty catch lets the manifest through
                                                    // without settings.
                                                    object defaultSettings = appsett.GetType().InvokeMember("Default",
                                                        BindingFlags.DeclaredOnly | BindingFlags.Public | BindingFlags.Static |
                                                        BindingFlags.Instance | BindingFlags.GetProperty, null, appsett, null);
                                                    // The as cast leaves Settings null when Default is
                                                    // not an ApplicationSettingsBase.
                                                    sMan.Settings = defaultSettings as System.Configuration.ApplicationSettingsBase;
                                                }
                                            }
                                        }
                                        catch (Exception e)
                                        {
                                        }
                                        finally
                                        {
                                            // Runs whether or not the settings step worked, so a
                                            // parsed manifest is always stored and its folders
                                            // added to probing.
                                            if (sMan != null)
                                            {
                                                // Adds the plugin's folder and its "Lib" subfolder
                                                // to the application domain's private probing paths.
                                                // This lets the plugin's own dependencies be found
                                                // when they are loaded.
                                                myCollectionManifestFile.Add(sMan);
                                                // aggiunge ai path di ricerca delle assembly da caricare
                                                // la directory in cui è memorizzata l'assembly di interesse.
                                                AppDomain.CurrentDomain.AppendPrivatePath(Path.GetDirectoryName(sMan.PathAbsoluteAssembly));
                                                // aggiunge ai path di ricerca delle assembly da caricare
                                                // la subdirectory "Lib" in cui sono memorizzate le assembly
                                                // di interesse.
                                                AppDomain.CurrentDomain.AppendPrivatePath(Path.Combine(Path.GetDirectoryName(sMan.PathAbsoluteAssembly), "Lib"));
                                            }
                                        }
                                        #endregion
										// Once one manifest has been parsed, further matching
										// types for this TypeToSearch entry in the same assembly
										// are not tried.
										if (sMan != null)
											break;
									}
									else
									{
                                        if (log != null)
                                        	log.Error("Error parsing file:" + fi.FullName);
									}
								}
							}
							myList = null;
						}
						#endregion
					}
					catch(Exception e)
					{
						if (log != null)
							log.Error("Error loading plugin file:" + pathXmlOrg, e);
					}
				}
			}
			catch(Exception e)
			{
				if (log != null)
					log.Error("Error searching plugin files in:" + pPath, e);
			}
		}
		#endregion

        #region METODI
		/// <summary>
		/// restituisce la collezione dei manifest trovati
		/// </summary>
		/// <returns></returns>
		public CollectionManifestFile ListManifest 
		{
			get {
				// The constructor always creates the collection, so this getter returns the same
				// instance that the Mark and Sort methods change.
				if(myCollectionManifestFile == null)
					myCollectionManifestFile = new CollectionManifestFile();
				return myCollectionManifestFile;
			}
		}
		/// <summary>
		/// esegue la ricerca di tutte le classi di un particolare tipo
		/// in un particolare assembly 
		/// e restituisce un array di stringhe con i nomi
		/// </summary>
		/// <param name="myAssembly"></param>
		/// <param name="nameInterface"></param>
		/// <param name="isPublicType"></param>
		/// <param name="isAbstractType"></param>
		/// <returns></returns>
		public System.Collections.ArrayList SearchType(System.Reflection.Assembly myAssembly, System.String nameInterface, System.Boolean isPublicType, System.Boolean isAbstractType)
		{
			// Keeps only the types whose IsPublic and IsAbstract both equal the requested flags
			// and that implement an interface with the given name. The name match ignores case.
			System.Collections.ArrayList myList = new System.Collections.ArrayList();
			System.Type[] typesInAssembly = null;
			try
			{
				typesInAssembly = myAssembly.GetTypes();
			}
			catch (ReflectionTypeLoadException rize)
			{
				// When some types fail to load, the file names of FileNotFoundException loader
				// errors are gathered into the log message and an empty list is returned.
				String errore = "";
				foreach(System.Exception e in rize.LoaderExceptions) 
				{
					System.IO.FileNotFoundException FNFe = e as System.IO.FileNotFoundException;
					if (FNFe != null)
						errore += FNFe.FileName+"\n\n";
				}
                if (this.log != null)
                    this.log.Error("Assembly.GetTypes: Error while get types, check the file" + errore, rize);
				return myList;
									
			}

			foreach (Type type in typesInAssembly)
			{
				if( (type.IsPublic == isPublicType) && (type.IsAbstract == isAbstractType) )
				{
					Type iface = type.GetInterface(nameInterface, true);
					if (iface != null) {
						// find the class
						myList.Add(type);
					}
				}
			}
			return myList;
		}
		/// <summary>
		/// Order matters. Missing-dependency propagation at 360 reads IsMissingDependency set at
		/// 359, and 365 reads IsCircularlyDependent set at 364. SetReferenceLoadOnStartUp runs
		/// last, once the list order is settled.
		/// </summary>
		public void SortAndCheckDepend(String sFirstPluginToLoad)
		{
			CollectionManifestFile coInformationFile = ListManifest;
			try
			{
				this.MarkManifestFilesThatAreMissingDependencies(coInformationFile);
				this.MarkManifestFilesThatHaveDependenciesThatAreMissingADependency(coInformationFile);

				this.Sort(coInformationFile, true); // sorts dependent files, so they are checked last for missing dependencies

				this.MarkManifestFilesThatAreCircularlyDependent(coInformationFile);
				this.MarkManifestFilesThatHaveDependenciesThatAreCircularlyDependent(coInformationFile);

				this.SetReferenceLoadOnStartUp(coInformationFile, sFirstPluginToLoad);
			}
			catch(Exception e) {}
		}
		public void MarkManifestFilesThatAreMissingDependencies(CollectionManifestFile coInformationFile)
		{
			foreach(ManifestFile oManifestFile in coInformationFile)
			{
				// Each manifest checks its own references against the whole collection.
				oManifestFile.DetermineIfAnyDependenciesAreMissing(coInformationFile);
			}
		}
		/// <summary>
		/// Works in a single pass. The named plugin is flagged, then each flagged manifest that
		/// CanStart flags the manifests it references, matched by name and logical type. Flags pass
		/// down a chain only in list order: in [A, B, C], where A is the first plugin and
		/// references B and B references C, both B and C are flagged. In [C, B, A], C has already
		/// been passed when B is flagged.
		/// </summary>
		public void SetReferenceLoadOnStartUp(CollectionManifestFile coInformationFile, String sFirstPluginToLoad)
		{
			foreach(ManifestFile oManifestFile in coInformationFile)//tutti i manifestFile
			{
				if(oManifestFile.Name == sFirstPluginToLoad) oManifestFile.LoadOnStartUp = true;
				if(oManifestFile.LoadOnStartUp && oManifestFile.CanStart) //se se stesso è da caricare e se può essere caricato
					foreach(ReferenceFile myReferenceFile in oManifestFile.References) //per ogni sua reference
						foreach(ManifestFile myManifestFile in coInformationFile)//cerca i vari manifestfile da caricare
							if(
								(myReferenceFile.Name == myManifestFile.Name) && 
								(myManifestFile.LogicalType == myReferenceFile.TypeReference.ToString())
								) 
							{
								myManifestFile.LoadOnStartUp = true;// e aggiornali
							}
			}
		}
		/// <summary>
		/// A pairwise exchange pass rather than a full topological sort; how the list ends up
		/// depends on its starting order.
		/// </summary>
		public void Sort(CollectionManifestFile coInformationFile, bool leastDependentFirst)
		{
			try
			{
				for(int i = 0; i < coInformationFile.Count - 1; i++)
				{
					for(int j = i + 1; j < coInformationFile.Count; j++)
					{
						// With leastDependentFirst true, the items swap when the later one depends
						// on the earlier one. For [A, B] with B depending on A, i=0 and j=1 give
						// [B, A]. With false, they swap when the earlier one depends on the later
						// one.
						if(leastDependentFirst ? (coInformationFile[j] as ManifestFile).DependsOn((coInformationFile[i] as ManifestFile)) : (coInformationFile[i] as ManifestFile).DependsOn((coInformationFile[j] as ManifestFile)))
						{
							ManifestFile myManifestFile = (coInformationFile[j] as ManifestFile);
							coInformationFile[j] = coInformationFile[i];
							coInformationFile[i] = myManifestFile;
						}
					}//end for 2
				}// end for 1
			}
			catch(Exception e)
			{
				this.log.Error(this.ToString() + " method Sort in exception " + e.Message, e);
			}
		}
		/// <summary>
		/// Finds only direct two-member cycles, where A references B and B references A, both
		/// matched by name and logical type. A longer cycle such as A→B→C→A is not flagged here.
		/// </summary>
		public void MarkManifestFilesThatAreCircularlyDependent(CollectionManifestFile coInformationFile)
		{
			foreach(ManifestFile oManifestFile in coInformationFile)
			{
				foreach(ReferenceFile reference in oManifestFile.References)
				{
					foreach(ManifestFile oInformationFile2 in coInformationFile)
					{
						if((oInformationFile2.Name == reference.Name) && 
							(reference.TypeReference.ToString() == oInformationFile2.LogicalType))
						{
							foreach(ReferenceFile reference2 in oInformationFile2.References)
							{
								if((oManifestFile.Name == reference2.Name) && 
									(oManifestFile.LogicalType == reference2.TypeReference.ToString()))
								{
									oManifestFile.IsCircularlyDependent = true;
									break;
								}
							}
							// Stops searching once this manifest is marked.
							if(oManifestFile.IsCircularlyDependent == true)
								break;
						}
					}
				}
			}
		}
		/// <summary>
		/// Propagates one level only: a manifest is flagged if a direct reference has
		/// IsCircularlyDependent set. Dependents of flagged dependents are not flagged.
		/// </summary>
		public void MarkManifestFilesThatHaveDependenciesThatAreCircularlyDependent(CollectionManifestFile coInformationFile)
		{
			foreach(ManifestFile oManifestFile in coInformationFile)
			{
				foreach(ReferenceFile reference in oManifestFile.References)
				{
					foreach(ManifestFile oInformationFile2 in coInformationFile)
					{
						if((oInformationFile2.Name == reference.Name) && 
							(oInformationFile2.LogicalType == reference.TypeReference.ToString()))
						{
							if(oInformationFile2.IsCircularlyDependent == true)
							{
								oManifestFile.IsDependentOnTypeThatIsCircularlyDependent = true;
							}
							if(oManifestFile.IsDependentOnTypeThatIsCircularlyDependent == true)
								break;
						}
					}
					if(oManifestFile.IsDependentOnTypeThatIsCircularlyDependent == true)
						break;
				}
			}
		}
		/// <summary>
		/// Same one-level propagation for IsMissingDependency. A manifest two steps from the
		/// missing one is not flagged, because this pass reads IsMissingDependency and not the flag
		/// it sets.
		/// </summary>
		public void MarkManifestFilesThatHaveDependenciesThatAreMissingADependency(CollectionManifestFile coInformationFile)
		{
			foreach (ManifestFile oManifestFile in coInformationFile)
			{
				foreach (ReferenceFile reference in oManifestFile.References)
				{
					foreach (ManifestFile oInformationFile2 in coInformationFile)
					{
						if ((oInformationFile2.Name == reference.Name) && 
							(oInformationFile2.LogicalType == reference.TypeReference.ToString()))
						{
							if(oInformationFile2.IsMissingDependency == true)
							{
								oManifestFile.IsDependentOnTypeThatIsMissingDependency = true;
							}
							if(oManifestFile.IsDependentOnTypeThatIsMissingDependency == true)
								break;
						}
					}
					if(oManifestFile.IsDependentOnTypeThatIsMissingDependency == true)
						break;
				}
			}
		}
		#endregion METODI

		/// <summary>
		/// effettua la ricerca e restituisce un manifest file
		/// </summary>
		/// <param name="StartupPath"></param>
		/// <param name="LibExtension"></param>
        /// <param name="XmlExtension"></param>
        /// <param name="NameSchemaValidator"></param>
        /// <param name="FirstPluginToLoad"></param>
		/// <returns></returns>
		public static SearchTypeManifest Search(String StartupPath, 
			String LibExtension, 
            String XmlExtension,
			String NameSchemaValidator,
            string FirstPluginToLoad,
            ObjectStore.log.LogWrapper log)
		{
			// One search entry, for concrete public types (the flags are public true, abstract
			// false) that derive from AbstractManifest.
			TypeToSearch[] typeSearched = {new TypeToSearch(typeof(AbstractManifest),true,false)};
			SearchTypeManifest search   = new SearchTypeManifest(StartupPath, LibExtension, typeSearched, XmlExtension, typeof(IManifestInformation), NameSchemaValidator, log);
			// The manifests are ordered and flagged before the caller gets them, and
			// FirstPluginToLoad seeds the LoadOnStartUp propagation.
			search.SortAndCheckDepend(FirstPluginToLoad);
			return search;
		}

	}
	#endregion
}
