/*
 * Starts every manifest marked LoadOnStartUp and CanStart, first initializing each manifest it
 * references and then the manifest itself. StartPLBE sends a manifest to the plugin manager when
 * its LogicalType is "PL" and to the executor otherwise. Its HasBeenMadeInitialization flag means
 * a manifest shared by several others is initialized only once.
 */
using ObjectStore.pluginbase;

namespace Plugin
{ 
   /// <summary>
   /// Classe per lo start-up dei plugin
   /// </summary>
   public class StarterPLBE
   {
      public enum LogicalTypeAssembly
      {
          PL,
          BE
      }

      /// <summary>
      /// Manifests are handled in collection order, and references are followed one level deep
      /// only. A reference name that Find cannot resolve stops the reference loop, and the manifest
      /// is then neither started nor marked IsStarted.
      /// </summary>
      public static void Inizializer(Executor.IExecutor oExecutor, IPluginManager oPluginManager, CollectionManifestFile myCollectionManifestFile)
      {
          ManifestFile oManifestFile = null;         
          ManifestFile oManifestFileRef = null;          
          string myRef = "";

          for (int i = 0; i < myCollectionManifestFile.Count; i++)
          {
              oManifestFile = myCollectionManifestFile[i] as ManifestFile;               
              
              // avvio se fissato in manifest o se è uno standalone
              if ( oManifestFile.LoadOnStartUp && oManifestFile.CanStart )
              {
                  bool flagRef = true;

                  // avvio prima tutte le assembly referenziate
                  for (int i2 = 0; i2 < oManifestFile.References.Count ; i2++)
                  {
                      myRef = ((myCollectionManifestFile[i] as ManifestFile).References[i2] as ReferenceFile).Name;

                      // cerco il manifest relativo all'assembly "Ref"
                      oManifestFileRef = myCollectionManifestFile.Find(myRef);
                      if (oManifestFileRef != null)
                          flagRef = flagRef && StartPLBE(oManifestFileRef, oExecutor, oPluginManager);
                      else
                          flagRef = false;

                      if (flagRef == false)
                          break;
                  }

                  // avvio la assembly
                  if (flagRef == true && StartPLBE(oManifestFile,oExecutor,oPluginManager) == true)
                      oManifestFile.IsStarted = true;
              }
            }
      }

      /// <summary>
      /// Marks the manifest before initializing it, so a repeat call returns true at once. Because
      /// it always returns true, a reference that is found never blocks the manifest that depends
      /// on it.
      /// </summary>
      public static bool StartPLBE(ManifestFile myManifestFile, Executor.IExecutor oExecutor, IPluginManager oPluginManager)
      {
         // se la assembly è già stata inizializzata non faccio nulla
         if (myManifestFile.HasBeenMadeInitialization == true)
             return true;
         
         myManifestFile.HasBeenMadeInitialization = true;

         if (myManifestFile.LogicalType == LogicalTypeAssembly.PL.ToString())
            oPluginManager.InitializePlugin(myManifestFile.CompleteName);                            
         else
            oExecutor.Initialize(myManifestFile.CompleteName);                            
                        
         return true;
      }
   }
}
