/*
 * Holds a loaded business engine together with its assembly path and manifest, and collects these
 * holders in a dictionary keyed case-insensitively by the engine's name. Setting the manifest
 * copies the manifest's name onto an instance that has no name yet. Add and Remove both key on
 * Instance.Name, so the name must be set before an engine is added.
 */
using System;
using System.Collections.Generic;
using BusinessEngine;
using ObjectStore.pluginbase;

namespace PluginTypes
{
   public  class AvailableBusinessEngine:IAssemblyBase
    {

       /// <summary>
       /// classe contenente i dati riguardanti l'assembly analizzato
       /// </summary>
       private ManifestFile myManifestFile = null;

       /// <summary>
       /// istanza della business engine
       /// </summary>
       private IBusinessEngine myInstance = null;
       public IBusinessEngine Instance
       {
          get
          {
            return myInstance;
          }
          set
          {
            myInstance = value;
          }
       }
       /// <summary>
       /// percorso assembly
       /// </summary>
       private string myAssemblyPath = String.Empty;
       public string AssemblyPath
       {
          get
          {
            return myAssemblyPath;
          }
          set
          {
            myAssemblyPath = value;
          }
       }
        
        /// <summary>
        /// Permette di gestire il riferimento al Manifest Associato alla Business Engine.
        /// </summary>
        public ManifestFile InternalManifestFile
        {
          get
          {
            return myManifestFile;
          }
          set
          {
            myManifestFile = value;
            // A non-null manifest needs Instance to be assigned first, because the instance's Name
            // is read here and may be filled in from the manifest.
            if (this.myManifestFile != null)
            {
              if (String.IsNullOrEmpty(this.Instance.Name))
              {
                this.Instance.Name = this.myManifestFile.Name;
              }
            }
          }
        }
    }

   public class AvailableBusinessEngines : Dictionary<string,AvailableBusinessEngine>
   {
     /// <summary>
     /// Keys match regardless of case, so "Abc" and "ABC" refer to the same entry.
     /// </summary>
     public AvailableBusinessEngines() : base(StringComparer.InvariantCultureIgnoreCase)
     {
       // do nothing
     }

     public void Add(AvailableBusinessEngine beToAdd)
     {
       // Adding a second engine whose name matches an existing key in any casing makes
       // Dictionary.Add throw ArgumentException.
       this.Add(beToAdd.Instance.Name, beToAdd);
     }

     public void Remove(AvailableBusinessEngine beToRemove)
     {
       this.Remove(beToRemove.Instance.Name);  
     }

    public AvailableBusinessEngine Find(string beNameOrPath)
    {
      AvailableBusinessEngine oBEResult = null;
      // The name is tried first as a key. If that fails, the values are scanned for a manifest
      // CompleteName equal to the argument, using case-sensitive comparison, and the first match
      // is returned; otherwise the result is null.
      if (!this.TryGetValue(beNameOrPath, out oBEResult))
      {
        // the start-up passes the manifest's CompleteName
        foreach (AvailableBusinessEngine be in this.Values)
          if (be.InternalManifestFile != null && be.InternalManifestFile.CompleteName == beNameOrPath)
            return be;
        return null;
      }
      return oBEResult;
    }
   }
}
