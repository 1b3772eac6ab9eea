using ObjectStore.xml;
using ObjectStore.pluginbase;

namespace Plugin
{
	/// <summary>
	/// Methods intended to be used on configuration saving and loading into
	/// the plugin manager
	/// </summary>
    public interface IOptionsForPluginManager
    {
        /// <summary>
        /// This function should be called when a plugin ask (via plugin manager)
        /// to retrieve its configuration data, through the plugin's manifest.
        /// This limitation will happen because plugin manager is the only part at this
        /// level that knows the configuration path for each plugin.
        /// </summary>
        IXMLNode LoadXMLOptionsData(ManifestFile manifest);

        /// <summary>
        /// This function should be called when a plugin ask (via plugin manager) 
        /// to save its configuration data, throrugh an XML node.
        /// The plugin manager WON'T Save these options immediately. That is, using this
        /// method just saves configuration and workbench options to memory (together with
        /// the other options saved before). To effectively save this data to the Settings.XML
        /// file, the plugin manager must be closed.
        /// </summary>
        void SaveXMLOptionsData(ManifestFile manifest, IXMLNode optionsData);
    }
}
