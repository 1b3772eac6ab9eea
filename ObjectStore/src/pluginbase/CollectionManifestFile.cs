using System.Collections.Generic;
using System.Collections;

namespace ObjectStore.pluginbase {
   public class CollectionManifestFile : ArrayList{
      /// <summary>
      /// Create a new collection of manifest files
      /// </summary>
      public CollectionManifestFile() {
      }
      /// <summary>
      /// Remove a manifestfile
      /// </summary>
      /// <param name="pManifestFile">ManifestFile to remove</param>
      public void Remove(ManifestFile pManifestFile) {
         base.Remove(pManifestFile);
      }
      /// <summary>
      /// Find a manifest file by its name on the collection
      /// </summary>
      /// <param name="ManifestFileName">Manifest name to search</param>
      /// <returns>ManifestFile its find or null</returns>
      public ManifestFile Find(string ManifestFileName) {
         ManifestFile oReturnMF=null;
         foreach (ManifestFile oManifestFile in this) {
            if (oManifestFile.Name == ManifestFileName ||
              oManifestFile.CompleteName == ManifestFileName) {
               oReturnMF = oManifestFile;
               break;
            }
         }
         return oReturnMF ;
      }
   }
}
