using System.Runtime.Remoting;
using GUIEngine;
using ObjectStore.state;
using ObjectStore.log;
using ObjectStore.xml;
using ObjectStore.events;
using ObjectStore.pluginbase;
using GUIEngine.WorkBench.DocumentContainer;
using ObjectStore.dictionary;

namespace Plugin
{
    /// <summary>
    /// Interface between the plugin and Plug-In Manager. For each implementation which is
    /// marked as an OTPluginInterface assembly instance together with OTPluginID with
    /// appropriate GUID, the manager will perform plugin loading over this plugin.
    /// The implementation itself must be in another namespace and will be used with reflection
    /// resources. The recommended way to create a class of this kind is adding a OTPluginBase
    /// instance to constructor's class headline.
    /// </summary>
    public interface IPluginInterface : IOptionsForPlugin
    {
        /// <summary>
        /// Access to Plugin Manager where this plugin lives
        /// </summary>
        IPluginManager PluginManager
        {
            get;
            set;
        }
        
        /// <summary>
        /// Access to Plugin manifest file where this plugin has been defined.
        /// </summary>
        ManifestFile PluginManifest
        {
            get;
            set;
        }

        /// <summary>
        /// The name of this Plugin and where it sits at PlugIns directory.
        /// </summary>
        string Name
        {
            get;
        }
        
        /// <summary>
        /// This plugin description
        /// </summary>
        string Description 
        { 
            get; 
        }
        
        /// <summary>
        /// The plugin author
        /// </summary>
        string Author
        {
            get;
        }

        /// <summary>
        /// The plugin major version
        /// </summary>
        int MajorVersion
        {
            get;
        }

        /// <summary>
        /// The plugin minor version
        /// </summary>
        int MinorVersion
        {
            get;
        }

        /// <summary>
        /// If true, this plugin will be initialized at plugin manager startup
        /// </summary>
        bool JustStart
        {
            get;
            set;
        }

        /// <summary>
        /// This plugin local absolute path
        /// </summary>
        string LocalPath
        {
            get;
        }

        LocalizedDictionary GenericDictionary
        {
            get;
        }

        LogWrapper Log
        {
            get;
        }
                
        /// <summary>
        /// Access to Plugin.Root object XML Store converted to a parsed XML in memory.
        /// </summary>
        IXMLNode ApplicationData
        {
            get;
        }

        /// <summary>
        /// Access to Plugin.IDE object stored in plugin manifest in memory
        /// </summary>
        IXMLNode IDEData
        {
            get;
        }

        bool EnableNotify
        {
            get;
            set;
        }

        bool ErrorWhileLoading
        {
            get;
        }
        
        /// <summary>
        /// This function is called when a plugin loads its configuration. Each
        /// intention to use such feature do not need to implement a new version of
        /// ReadConfigurationData because use this way is preferable due to upgrade
        /// ratio or another orthogonal instructions.
        /// </summary>
        void ReadConfigurationData(string LocalPath);


        /// <summary>
        /// Perfom complete plug-in initialization as GUI Registry read and
        /// internal cache system preparation is needed
        /// </summary>
        void Initialize();

        /// <summary>
        /// Finalize plug-in instructions.
        /// </summary>
        void Dispose();

        /// <summary>
        /// This method is called when a DataNotification is generated at OTWorkBench and
        /// its container will refresh the GUI to show data to user or else.
        /// </summary>
        /// <param name="oData">A data subject to be had refreshed.</param>
        void Refresh(object oData, string sAction);

        /// <summary>
        /// Undo current operation with contextual parameters
        /// </summary>
        int Undo(string sContext, IManagedDocument oDocument);

        /// <summary>
        /// Redo current operation with contextual parameters
        /// </summary>
        int Redo(string sContext, IManagedDocument oDocument);

        /// <summary>
        /// Cut current operation with contextual parameters
        /// </summary>
        int Cut(string sContext, IManagedDocument oDocument, string sBusinessEngine);

        /// <summary>
        /// Copy current operation with contextual parameters
        /// </summary>
        int Copy(string sContext, IManagedDocument oDocument, string sBusinessEngine);

        /// <summary>
        /// Paste current operation with contextual parameters
        /// </summary>
        int Paste(string sContext, IManagedDocument oDocument, string sBusinessEngine, object oData, bool newClonedCopy);

        /// <summary>
        /// Undo current operation 
        /// </summary>
        int Undo(IManagedDocument oDocument);

        /// <summary>
        /// Redo current operation 
        /// </summary>
        int Redo(IManagedDocument oDocument);

        /// <summary>
        /// Cut current operation 
        /// </summary>
        int Cut(IManagedDocument oDocument);

        /// <summary>
        /// Copy current operation 
        /// </summary>
        int Copy(IManagedDocument oDocument);

        /// <summary>
        /// Paste current operation 
        /// </summary>
        int Paste(IManagedDocument oDocument, object oData, bool newClonedCopy);

        /// <summary>
        /// Notify the plugin manager about an occurrence of significance
        /// (a new BE or XML, internal menu processing or any other)
        /// </summary>
        /// <param name="oDocument">The document that has raised up the event</param>
        /// <param name="oData">Any data relating to this document event</param>
        void Notify(IManagedDocument oDocument, object oData);

        /// <summary>
        /// Event to fire after Business Actions defined on Manifest are executed and could be used
        /// by business code to signal something on this moment.
        /// </summary>
        event AfterNotifyDelegate AfterNotify;

        /// <summary>
        /// If this plugin has defined event handling inside it's Actions section,
        /// this method will register all callback subscriptions from this plugin into PluginManager.XML
        /// </summary>
        void EventSubscription();
        
        /// <summary>
        /// When needed, Plugin could ask for application close using this method.
        /// </summary>
        void RequestForAppClose();

        /// <summary>
        /// This method is useful to raise synchronous events to other plugins.
        /// </summary>
        void RaiseEvent(string eventName, OTAppEventArgs eventArgs);

        /// <summary>
        /// This method is useful to raise SINGLE ASYNCHRONOUS event to other plugins.
        /// </summary>
        void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs);

        /// <summary>
        /// This method is useful to raise MULTIPLE ASYNCHRONOUS events to other plugins.
        /// </summary>
        void RaiseAsyncEvent(string eventName, OTAppEventArgs eventArgs, bool waitForAllCompleted);

        /// <summary>
        /// When some PluginContext has closed, PluginManager try to find any and call
        /// all Plugin interfaces to this matter.
        /// </summary>
        bool ClosePluginContext(IPluginManager pluginManager);

        IDocumentView getNewDocument(string sDocType, IXMLNode oConfiguration);
    }
}
