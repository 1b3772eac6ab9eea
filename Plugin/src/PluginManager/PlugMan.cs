/*
 * The plug-in manager, written from IPluginManager and its callers (StarterPLBE, AbstractPlugin,
 * IDELinker, the Starter and the plug-ins). Initialize loads each "PL" manifest's assembly and
 * creates its CompleteName type; InitializePlugin reads the plug-in's configuration XML, links its
 * IDEComponents to the workbench, then runs its Initialize and EventSubscription. Configuration
 * sections are the child nodes of the XML at the manifest's PathAbsoluteXMLConfig, kept in a cache.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Executor;
using GUIEngine;
using ObjectStore.configuration;
using ObjectStore.events;
using ObjectStore.factory;
using ObjectStore.pluginbase;
using ObjectStore.xml;
using Plugin;
using PluginTypes;

namespace PluginManager
{
    public class PlugMan : IPluginManager
    {
        private const string PLUGIN_TYPE = "PL";

        private readonly IClosableApplication myApplication;
        private readonly IGUIEngine myGUIEngine;
        private readonly IExecutor myExecutor;
        private readonly CollectionManifestFile myManifests;
        private AvailablePlugins myPlugins = new AvailablePlugins();
        /// <summary>
        /// Cache of parsed configuration XML, keyed by config path and compared case-insensitively,
        /// so two paths that differ only in letter case share one document. Only
        /// CleanPluginXMLCache empties it, and a forced load overwrites the entry for its path.
        /// </summary>
        private readonly Dictionary<string, IXMLNode> myXMLCache = new Dictionary<string, IXMLNode>(StringComparer.OrdinalIgnoreCase);
        /// <summary>
        /// Options stored by SaveXMLOptionsData, keyed by manifest name with case-sensitive
        /// comparison. LoadXMLOptionsData returns these before it asks the plug-in.
        /// </summary>
        private readonly Dictionary<string, IXMLNode> myOptions = new Dictionary<string, IXMLNode>();
        private IXMLNode myTempPluginXML;

        /// <param name="application">the application holding the manager; ApplicationForm when it is an IWindowForm</param>
        public PlugMan(IClosableApplication application, IGUIEngine guiEngine, IExecutor executor, CollectionManifestFile manifests, string language)
        {
            myApplication = application;
            myGUIEngine = guiEngine;
            myExecutor = executor;
            myManifests = manifests;
            // A null language becomes the empty string. LanguageOnNotFound starts with that same
            // value until a caller sets it.
            Language = language ?? string.Empty;
            LanguageOnNotFound = Language;
        }

        public IGUIEngine GUIEngine { get { return myGUIEngine; } }
        public IExecutor Executor { get { return myExecutor; } }
        public IClosableApplication ApplicationContainer { get { return myApplication; } }
        /// <summary>
        /// Null when the application does not implement IWindowForm.
        /// </summary>
        public IWindowForm ApplicationForm { get { return myApplication as IWindowForm; } }
        public string Language { get; set; }
        public string LanguageOnNotFound { get; set; }
        public string StartupPath { get { return ManifestFile.ApplicationStartup; } }
        /// <summary>
        /// Setting this replaces the whole collection. Find, GetPlugin, closing and Dispose then
        /// work only on the new collection, not on plug-ins that Initialize added to the old one.
        /// </summary>
        public AvailablePlugins AvailablePlugins { get { return myPlugins; } set { myPlugins = value; } }
        public IXMLNode ForceTempPluginXML { set { myTempPluginXML = value; } }

        /// <summary>
        /// Creates the plug-in of each "PL" manifest whose assembly exists
        /// </summary>
        public void Initialize()
        {
            foreach (ManifestFile manifest in myManifests)
            {
                // Manifests of another type, or whose assembly file is missing, are skipped
                // without setting LoadingHasError.
                if (manifest.LogicalType != PLUGIN_TYPE || !File.Exists(manifest.PathAbsoluteAssembly))
                    continue;
                // Assembly.GetType returns null for an unknown type name. If LoadFrom throws on a
                // bad file, the exception leaves the loop, and later manifests are not loaded.
                Type type = Assembly.LoadFrom(manifest.PathAbsoluteAssembly).GetType(manifest.CompleteName);
                // Null both when the type is missing and when the created object does not
                // implement IPluginInterface. CreateInstance throws if the type has no public
                // parameterless constructor.
                IPluginInterface plugin = type == null ? null : Activator.CreateInstance(type) as IPluginInterface;
                if (plugin == null)
                {
                    // A failed plug-in is marked on its manifest and never added, so Find cannot
                    // return it later.
                    manifest.LoadingHasError = true;
                    continue;
                }
                // Manager and manifest are set before any configuration is read, so calls such as
                // GetPluginConfigurationSection(oPlugin, ...) during InitializePlugin can reach
                // the manifest.
                plugin.PluginManager = this;
                plugin.PluginManifest = manifest;
                // Cleared so that InitializePlugin will start this plug-in; started plug-ins are
                // skipped there.
                manifest.IsStarted = false;
                myPlugins.Add(new AvailablePlugin { Instance = plugin, AssemblyPath = manifest.PathAbsoluteAssembly, InternalManifestFile = manifest });
            }
        }

        /// <summary>
        /// Starts a plug-in given by its name or its manifest's (complete) name
        /// </summary>
        public void InitializePlugin(string PluginName)
        {
            AvailablePlugin available = Find(PluginName);
            // Unknown names and plug-ins already started are ignored, so repeated calls start a
            // plug-in once.
            if (available == null || available.InternalManifestFile.IsStarted)
                return;
            ManifestFile manifest = available.InternalManifestFile;
            IPluginInterface plugin = available.Instance;
            manifest.IsStarting = true;
            // Steps run in order: configuration, then IDE linking, then Initialize, then
            // EventSubscription.
            plugin.ReadConfigurationData(manifest.PathAbsolute);
            IDELinker linker = new IDELinker();
            linker.GuiEngine = myGUIEngine;
            linker.Plugin = plugin;
            linker.Descriptor = plugin.IDEData;
            linker.Dictionary = plugin.GenericDictionary;
            // Components are linked in the current Language, so changing Language after this call
            // does not relink a started plug-in.
            linker.linkToIDE(Language);
            plugin.Initialize();
            plugin.EventSubscription();
            manifest.HasBeenMadeInitialization = true;
            // Set last, so an exception in any earlier step leaves the plug-in unstarted and a
            // later call runs all steps again.
            manifest.IsStarted = true;
        }

        /// <summary>
        /// Looks the name up among the plug-ins first. On a miss it looks up a manifest by that
        /// name and retries with the manifest's Name. For example, Find("X") misses,
        /// FindInformationFile("X") returns manifest M, and the result is myPlugins.Find(M.Name).
        /// When both lookups miss, it returns null.
        /// </summary>
        private AvailablePlugin Find(string name)
        {
            AvailablePlugin available = myPlugins.Find(name);
            ManifestFile manifest = available == null ? myPlugins.FindInformationFile(name) : null;
            return manifest == null ? available : myPlugins.Find(manifest.Name);
        }

        /// <summary>
        /// The plug-in of that name, or null
        /// </summary>
        public IPluginInterface GetPlugin(string PluginName)
        {
            AvailablePlugin available = Find(PluginName);
            return available == null ? null : available.Instance;
        }

        #region configuration sections
        public void CleanPluginXMLCache()
        {
            myXMLCache.Clear();
        }

        private IXMLNode GetPluginXML(ManifestFile manifest, bool loadForce)
        {
            string path = manifest.PathAbsoluteXMLConfig;
            IXMLNode config;
            // Without loadForce, a cached document is returned even if the file has since changed
            // or been deleted.
            if (!loadForce && myXMLCache.TryGetValue(path, out config))
                return config;
            // Existence is checked only when loading, so a missing file throws
            // FileNotFoundException with the plug-in name instead of returning null.
            if (!File.Exists(path))
                throw new FileNotFoundException("Configuration file of plug-in [" + manifest.Name + "] not found", path);
            // The XML factory type comes from the global configuration property, falling back to
            // the default implementation.
            config = (ObjectCreator.createObjectFromProperty(GlobalConfiguration.IMPL_XMLFACTORY, GlobalConfiguration.DEFAULT_IMPL_XMLFACTORY) as IXMLNodeFactory).parseFromFile(path, false);
            // A forced load replaces the cached entry, so later unforced calls get the new
            // document.
            myXMLCache[path] = config;
            return config;
        }

        /// <summary>
        /// Null for an unknown plug-in, but a known plug-in whose config file is missing throws
        /// from GetPluginXML.
        /// </summary>
        public IXMLNode GetPluginConfigurationSection(string pluginName, string sSection)
        {
            AvailablePlugin available = Find(pluginName);
            return available == null ? null : GetPluginConfigurationSection(available.InternalManifestFile, sSection);
        }

        public IXMLNode GetPluginConfigurationSection(IPluginInterface oPlugin, string sSection)
        {
            return GetPluginConfigurationSection(oPlugin.PluginManifest, sSection);
        }

        public IXMLNode GetPluginConfigurationSection(ManifestFile myif, string sSection)
        {
            return GetPluginConfigurationSection(myif, sSection, false);
        }

        public IXMLNode GetPluginConfigurationSection(ManifestFile myif, string sSection, bool LoadForce)
        {
            // Each single-section overload ends here and reads from the cached document unless
            // LoadForce is set.
            return GetPluginXML(myif, LoadForce).getNode(sSection, true);
        }

        public IXMLNode[] GetMultiNodePluginConfigurationSection(IPluginInterface oPlugin, string sSection)
        {
            IXMLNode[] nodes = GetPluginXML(oPlugin.PluginManifest, false).getNodes(sSection);
            // An empty result is turned into null, so callers test only for null.
            return nodes == null || nodes.Length == 0 ? null : nodes;
        }
        #endregion

        #region options
        public IXMLNode LoadXMLOptionsData(ManifestFile manifest)
        {
            IXMLNode options;
            // Saved options win over the plug-in's own OptionsData. With no saved options and no
            // plug-in of that name, the result is null.
            if (myOptions.TryGetValue(manifest.Name, out options))
                return options;
            IPluginInterface plugin = GetPlugin(manifest.Name);
            return plugin == null ? null : plugin.OptionsData;
        }

        public void SaveXMLOptionsData(ManifestFile manifest, IXMLNode optionsData)
        {
            // Kept in memory only; a second save for the same name replaces the first.
            myOptions[manifest.Name] = optionsData;
        }

        public IOptionsPageView GetOptionWindow(IPluginInterface plugin)
        {
            return plugin.GetOptionWindow();
        }

        public IOptionsPageView GetOptionWindow(ManifestFile manifest)
        {
            // Null when no loaded plug-in matches the manifest name.
            IPluginInterface plugin = GetPlugin(manifest.Name);
            return plugin == null ? null : plugin.GetOptionWindow();
        }
        #endregion

        #region closing
        /// <summary>
        /// A plug-in asks the application holding the manager to close
        /// </summary>
        public void CloseApplication(IPluginInterface requesterPlugin)
        {
            // The request goes to the application with the manager, not the plug-in, as the
            // caller.
            myApplication.CloseApplication(this);
        }

        /// <summary>
        /// Tells the plug-ins that the application closes (APPLICATIONCLOSE with USEREXIT), lets each
        /// started plug-in close its context, then disposes the plug-ins and the executor. False when
        /// a plug-in keeps its context open.
        /// </summary>
        public bool CloseApplication(IClosableApplication requesterApp, bool userExit)
        {
            OTAppEventArgs args = new OTAppEventArgs("PluginManager");
            args.EventData.Add("USEREXIT", userExit);
            // Raised before any plug-in is asked, so subscribers are notified even when a plug-in
            // then refuses and the close is cancelled.
            SubscriptionManager.Instance.RaiseEvent("APPLICATIONCLOSE", args);
            foreach (AvailablePlugin available in myPlugins.Values)
                if (available.InternalManifestFile.IsStarted && !available.Instance.ClosePluginContext(this))
                    return false;
            Dispose();
            return true;
        }

        public void ClosePlugins()
        {
            foreach (AvailablePlugin available in myPlugins.Values)
            {
                // Only started plug-ins are disposed. Clearing IsStarted afterwards keeps a second
                // call from disposing them again.
                if (!available.InternalManifestFile.IsStarted)
                    continue;
                available.Instance.Dispose();
                available.InternalManifestFile.IsStarted = false;
            }
        }

        public void Dispose()
        {
            ClosePlugins();
            // The executor may be null. It is disposed after the plug-ins, which may still use it
            // while they are disposed.
            if (myExecutor != null)
                myExecutor.Dispose();
        }
        #endregion
    }
}
