using ObjectStore.pluginbase;

namespace Plugin
{
	/// <summary>
	/// Define an interface which marks a specific class as a PlugIn Option Window
	/// Implementation class to be recognized by the Plug-In Manager. It is used later
	/// in Plug-In Manager OptionWindow system (IOptionsForPluginManager interface)
	/// </summary>
	public interface IOptionsPageView : IOptionsPage
	{
		/// <summary>
		/// The Plug-In which has generated this Options Page and will be subject of 
		/// option window modifications.
		/// </summary>
		IPluginInterface Plugin 
		{
            get;
            set;
		}

		IPluginManager PluginManager
		{
			get;
			set;
		}
	}
}
