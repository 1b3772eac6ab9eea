/*
 * One loaded plug-in: its instance, its assembly path and its manifest. Written from its callers
 * (AvailablePlugins, IDELinker, the Starter's ManifestFileWindow) after Executor's AvailableBusinessEngine.
 */
using System;
using ObjectStore.pluginbase;
using Plugin;

namespace PluginTypes
{
    public class AvailablePlugin : IAssemblyBase
    {
        private ManifestFile myManifestFile = null;

        /// <summary>
        /// The plug-in instance
        /// </summary>
        public IPluginInterface Instance { get; set; }

        /// <summary>
        /// The plug-in assembly path
        /// </summary>
        public string AssemblyPath { get; set; } = String.Empty;

        /// <summary>
        /// The plug-in manifest; a plug-in without a name takes the manifest's one
        /// </summary>
        public ManifestFile InternalManifestFile
        {
            get { return myManifestFile; }
            set
            {
                myManifestFile = value;
                AbstractPlugin plugin = Instance as AbstractPlugin;
                if (myManifestFile != null && plugin != null && String.IsNullOrEmpty(plugin.Name))
                    plugin.Name = myManifestFile.Name;
            }
        }
    }
}
