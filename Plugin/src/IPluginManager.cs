using ObjectStore.xml;
using ObjectStore.pluginbase;
using ObjectStore.log;
using Executor;
using GUIEngine;
using PluginTypes;

namespace Plugin
{
	/// <summary>
	/// Interface between a plugin and a PluginManager class instance in memory.
	/// </summary>
	public interface IPluginManager: IOptionsForPluginManager, IOptionWindowProvider
	{
		/// <summary>
		/// Access to a IGUIEngine object holding 
		/// </summary>
		IGUIEngine GUIEngine
		{
			get;
		}

		/// <summary>
		/// Access to a IExecutor object that provides calls to DLL's and business code
		/// and event handling system. 
		/// </summary>
		IExecutor Executor
		{
			get;
		}

		/// <summary>
		/// Access to a IClosableApplication object that intends usually to be a container
		/// class to some application using PluginManager.
		/// </summary>
		IClosableApplication ApplicationContainer
		{
			get;
		}

		/// <summary>
		/// Application main window, who has been set at PluginManager.
		/// </summary>
		IWindowForm ApplicationForm
		{
			get;
		}

		

	    #region Language

        /// <summary>
        /// Get or set the plugman current language
        /// </summary>
		string Language
		{
			get;
			set;
		}

	    /// <summary>
	    /// Get or set the plugman initial language
	    /// </summary>
	    string LanguageOnNotFound
		{
			get;
			set;
		}

        #endregion



		#region Events

        void ClosePlugins();

		#endregion


        /// <summary>
        /// The path where Settings.XML resides.
        /// </summary>
        string StartupPath
        {
            get;
        }

		/// <summary>
		/// Performs a complete plug-in manager initialization.
		/// </summary>
		void Initialize();

		/// <summary>
		/// Initialize a plug-in form PluginName given.
		/// </summary>
		/// <param name="PluginName"></param>
		void InitializePlugin(string PluginName);

		/// <summary>
		/// When plugin manager is closing this call dispose all plugins resources.
		/// </summary>
		void Dispose();

		/// <summary>
		/// This method is called on setup's creation with the PlugIn name, so the structures must
		/// be retrieved!
		/// </summary>
        /// <exception cref="Plugin.PluginNotFoundException">
        /// Thrown if some plugin could not be found at GACED or its path don't exist.
        /// </exception>
        IPluginInterface GetPlugin(string PluginName);

        void CleanPluginXMLCache();

		/// <summary>
		/// PlugMan feature. Returns plugin configuration section from an cached configuration file,
		/// once PluginManager has already loaded PlugIns.XML or other caching system intentions.
		/// </summary>
        /// <exception cref="Plugin.PluginNotFoundException">
        /// Thrown if some plugin could not be found at GACED or its path don't exist.
        /// </exception>
		IXMLNode GetPluginConfigurationSection(string pluginName, string sSection);

		/// <summary>
		/// PlugMan feature. Returns plugin configuration section from an cached configuration file,
		/// once PluginManager has already loaded PlugIns.XML or other caching system intentions.
		/// </summary>
		IXMLNode GetPluginConfigurationSection(IPluginInterface oPlugin, string sSection);

        /// <summary>
        /// Returns all matching plugin section nodes? Is that!!! 
        /// TO USE WITH CAUTION
        /// </summary>
        IXMLNode[] GetMultiNodePluginConfigurationSection(IPluginInterface oPlugin, string sSection);

		/// <summary>
		/// PlugMan feature. Returns plugin configuration section from an cached configuration file,
		/// once PluginManager has already loaded PlugIns.XML or other caching system intentions.
		/// </summary>
		IXMLNode GetPluginConfigurationSection(ManifestFile myif, string sSection);

        /// <summary>
        /// PlugMan feature. Returns plugin configuration section from an cached configuration file,
        /// once PluginManager has already loaded PlugIns.XML or other caching system intentions.
        /// </summary>
        IXMLNode GetPluginConfigurationSection(ManifestFile myif, string sSection, bool LoadForce);

		/// <summary>
		/// This method is called when the current plugin manager context is closing. It's called
		/// even if this instance is a child of another from the first upper. Which means that
		/// its parameters must be a pointer to the upper one to be closed.
		/// </summary>
		void CloseApplication(IPluginInterface requesterPlugin);

		/// <summary>
		/// Method to externally shut down the application using plugman.
		/// </summary>
		bool CloseApplication(IClosableApplication requesterApp, bool userExit);

		/// <summary>
		/// Retrieve a container of this plugin manager for the defined plugins.
		/// </summary>
		AvailablePlugins AvailablePlugins
		{
			get;
			set;
		}

		/// <summary>
		/// Sets the value for this property, that is actually used to store the temporary plugins xml.
		/// </summary>
		IXMLNode ForceTempPluginXML
		{
			set;
		}
	}
}
