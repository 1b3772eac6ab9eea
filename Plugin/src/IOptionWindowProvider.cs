using ObjectStore.pluginbase;

namespace Plugin
{
	/// <summary>
	/// Interface class between the Option Windows and the Plug-In application
	/// </summary>
	public interface IOptionWindowProvider
	{
	   /// <summary>
	   /// Provider's method to return its plugin's respective option window
	   /// </summary>
	   /// <returns>Returns the plugin's option window</returns>
		IOptionsPageView GetOptionWindow(IPluginInterface plugin);

		/// <summary>
		/// This method is used to retrieve a list of the assemblies that
		/// have the IOptionsPageView marked with the OTOptionWindowForPlugin.
		/// This refers to all of the defined assemblies for this particular Option Window,
		/// and explicitly leaves the plugin name undefined in OTOptionWindowForPlugin.
		/// </summary>
		IOptionsPageView GetOptionWindow(ManifestFile manifest);
	}
}
