using System;
using System.Collections.Generic;
using ObjectStore.pluginbase;

namespace PluginTypes
{
    public class AvailablePlugins : Dictionary<String, AvailablePlugin>
    {
        private CollectionManifestFile coIFile;

        #region constructors

        public AvailablePlugins()
           : base(StringComparer.InvariantCultureIgnoreCase)
        {
            coIFile = new CollectionManifestFile();
        }

        #endregion


        #region public methods
        /// <summary>
        /// Add a plugin by its internal name
        /// </summary>
        /// <param name="pluginToAdd"></param>
        public void Add(AvailablePlugin pluginToAdd)
        {
            this.Add(pluginToAdd.Instance.Name, pluginToAdd);
        }

        /// <summary>
        /// Remove a plugin by its internal name
        /// </summary>
        /// <param name="pluginToRemove"></param>
        public void Remove(AvailablePlugin pluginToRemove)
        {
            this.Remove(pluginToRemove.Instance.Name);
        }

        /// <summary>
        /// Find a plugin by its key, manifest name or install folder
        /// </summary>
        /// <param name="pluginNameOrPath"></param>
        /// <returns></returns>
        public AvailablePlugin Find(string pluginNameOrPath)
        {
            AvailablePlugin pluginRet = null;

            // assume we've been given the Name
            if (!this.TryGetValue(pluginNameOrPath, out pluginRet))
            {
                // ok, so maybe we've been given a path
                // or maybe the instance wasn't found
                foreach (AvailablePlugin availPlugin in this.Values)
                {
                    // match name or install path
                    if (availPlugin.InternalManifestFile.Name.Equals(pluginNameOrPath, StringComparison.OrdinalIgnoreCase))
                    {
                        return (availPlugin);
                    }
                    else if (availPlugin.InternalManifestFile.Folder.Equals(pluginNameOrPath, StringComparison.OrdinalIgnoreCase))
                    {
                        return (availPlugin);
                    }
                }

                return null;

            }


            return (pluginRet);
        }


        /// <summary>
        /// Get an information file to deal with.
        /// </summary>
        /// <param name="nameManifest"></param>
        /// <returns></returns>
        public ManifestFile FindInformationFile(string nameManifest)
        {
            ManifestFile focusFile = null;

            // look for the manifest file among the available plugins
            foreach (AvailablePlugin avp in this.Values)
            {
                if (avp.InternalManifestFile.Name == nameManifest || avp.InternalManifestFile.CompleteName == nameManifest)
                {
                    focusFile = avp.InternalManifestFile;
                    break;
                }
            }

            return focusFile;
        }


        #endregion
    }
}
