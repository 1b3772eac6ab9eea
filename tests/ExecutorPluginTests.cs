/*
 * Drives the executor and the plug-in manager from manifests built at test time, each pointing at
 * a type of this test assembly and at a configuration XML written to its own temporary folder. The
 * executor tests load a counter business engine, run its undoable INCREMENT action, then undo and
 * redo it. Another executor test starts an engine whose XML has no ApplicationData. The plug-in
 * tests build a PlugMan around a recording application, initialize it and run
 * StarterPLBE.Inizializer. They then check lookup, subscription, configuration sections, notify
 * actions (including a composed action stopped by a failing step), an applicative event and a
 * close request.
 */
using System;
using System.Collections;
using System.IO;
using BusinessEngine;
using Executor;
using GUIEngine.WorkBench.DocumentContainer;
using ObjectStore.events;
using ObjectStore.log;
using ObjectStore.pluginbase;
using ObjectStore.state;
using ObjectStore.xml;
using Plugin;
using PluginManager;
using Xunit;

namespace Tests
{
    /// <summary>A business engine holding one counter; its INCREMENT action can be undone.</summary>
    public class ExecutorPluginCounterEngine : AbstractBusinessEngine
    {
        /// <summary>
        /// Public so the tests can read its value after Execute, Undo and Redo. It is built over
        /// the engine's object state list and stored in the structure space under key 1.
        /// </summary>
        public readonly IntegerItem Counter;

        public ExecutorPluginCounterEngine()
        {
            Counter = new IntegerItem(0, 0, 1, myObjectStateList);
            myStructureSpace[1] = Counter;
        }

        /// <summary>
        /// Private and reached only by name: the INCREMENT action in the XML binds to it with
        /// exectype METHOD. It has no undo code of its own, yet the test expects Undo to bring the
        /// counter back to 0.
        /// </summary>
        private int Increment(string id, Hashtable data, ActionResult result) { Counter.Value = Counter.Value + 1; return 0; }
        /// <summary>
        /// The remaining overrides are empty; the tests depend only on the counter.
        /// </summary>
        public override void Refresh(object oData, ObjectStateList oList) { }
        public override void UpdateClipboardReferences(ICollection oClipboardItems, bool bCloned) { }
        public override void RefreshMutualReferences(ItemTable oSelItems, object oData, ObjectStateList oList) { }
        public override void PasteModifier(IManagedDocument oDocument, ICollection oClipboardItems, bool bCloned, object oData) { }
    }

    /// <summary>A plug-in that counts its notifications and applicative events.</summary>
    public class ExecutorPluginTestPlugin : AbstractPlugin
    {
        /// <summary>
        /// Subscribed is set by EventSubscription, which the test expects to have run once the
        /// plug-in has started. Hellos and Events count calls to OnHello and OnTestEvent.
        /// </summary>
        public bool Subscribed;
        public int Hellos, Events;

        public override void Refresh(object oData, string sAction) { }
        public override IDocumentView getNewDocument(string sDocType, IXMLNode oDocumentDefinition) { return null; }
        public override void EventSubscription() { Subscribed = true; }
        /// <summary>
        /// These handlers are private and bound by name from NotifyActions and ApplicativeEvents in
        /// the XML. OnFail returns EXECUTOR_UNKNOWN instead of 0, which makes it the failing step
        /// of FAILTHENHELLO.
        /// </summary>
        private int OnHello(string id, IManagedDocument doc, object data) { Hellos++; return 0; }
        private int OnFail(string id, IManagedDocument doc, object data) { return Executor.Constants.EXECUTOR_UNKNOWN; }
        private void OnTestEvent(OTAppEventArgs e) { Events++; }
    }

    /// <summary>The application holding the plug-in manager; it records close requests.</summary>
    public class ExecutorPluginTestApp : IClosableApplication
    {
        /// <summary>
        /// Counts CloseApplication calls. The test expects exactly one after the plug-in's
        /// RequestForAppClose. The other members return empty strings or do nothing.
        /// </summary>
        public int CloseRequests;
        public void CloseApplication(IPluginManager pluginManager) { CloseRequests++; }
        public void ShowErrorMessageBox(string text, string caption) { }
        public void AddIconAssociation(string toolbarItem, string context) { }
        public string ApplicationStartupPath { get { return ""; } }
        public string ApplicationDictionaryPath { get { return ""; } }
        public string ApplicationExecutablePath { get { return ""; } }
        public LogWrapper Logger { get { return new LogWrapper(); } }
        public void AddMenuItemAssociation(string menu, string item) { }
        public void VerifyMenuItemAssociation(string itemName) { }
        public void RemoveMenuItemAssociation(string menu) { }
        public void AddItemMenuAssociation(string item, string menu) { }
        public void RemoveItemMenuAssociation(string item) { }
    }

    /// <summary>
    /// Each test builds its own manifests, executor and manager. SubscriptionManager.Instance is
    /// the one shared object the tests use.
    /// </summary>
    public class ExecutorPluginTests
    {
        /// <summary>A manifest of a type of this assembly, with its configuration XML in a temp folder.</summary>
        private static CollectionManifestFile Manifest(string name, Type type, string logicalType, string xml)
        {
            // A random folder per manifest stops configuration files of different tests from
            // overwriting each other. The file name, name + ".xml", matches NameFileConfig.
            string dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "exepl_" + Path.GetRandomFileName())).FullName;
            File.WriteAllText(Path.Combine(dir, name + ".xml"), xml);
            // NameFileAssembly points at this test assembly, so the loader finds the test types
            // there. CompleteName is the full type name that Initialize and GetPlugin are given.
            ManifestFile manifest = new ManifestFile
            {
                Name = name, CompleteName = type.FullName, LogicalType = logicalType, Folder = dir,
                NameFileAssembly = type.Assembly.Location, NameFileConfig = name + ".xml", LoadOnStartUp = true
            };
            return new CollectionManifestFile { manifest };
        }

        [Fact]
        public void ExecutorRunsAnActionThenUndoesAndRedoesIt()
        {
            // The root element matches the manifest name. INCREMENT is a METHOD action bound to
            // Increment, and undo="yes" lets it be undone.
            CollectionManifestFile manifests = Manifest("CounterBE", typeof(ExecutorPluginCounterEngine), "BE",
                "<CounterBE><ApplicationData><BusinessActions>" +
                "<action actid=\"INCREMENT\" exectype=\"METHOD\" method=\"Increment\" undo=\"yes\"/>" +
                "</BusinessActions></ApplicationData></CounterBE>");
            // "BE" matches the manifest's LogicalType.
            ExecutorEngine executor = new ExecutorEngine(manifests, "BE");
            executor.Initialize(typeof(ExecutorPluginCounterEngine).FullName); // as the start-up does: by CompleteName
            // The engine instance is reached by manifest name, which gives the test the same
            // counter the action changes.
            IntegerItem counter = ((ExecutorPluginCounterEngine)executor.AvailableBusinessEngine.Find("CounterBE").Instance).Counter;

            // Context "CTX" with no document. The data also carries the action ID under "ACTION".
            Assert.Equal(Executor.Constants.EXECUTOR_OK, executor.Execute("CTX", null, "CounterBE", "INCREMENT", new Hashtable { { "ACTION", "INCREMENT" } }));
            Assert.Equal(1, counter.Value);
            // Trace: Execute gives 1 and an undo is possible. Undo gives 0 and none remains. Redo
            // gives 1 again, and a second Redo finds nothing and returns EXECUTOR_UNKNOWN.
            Assert.True(executor.CanUndo("CTX", null));
            Assert.Equal(Executor.Constants.EXECUTOR_OK, executor.Undo("CTX", null, new Hashtable()));
            Assert.Equal(0, counter.Value);
            Assert.False(executor.CanUndo("CTX", null));
            Assert.Equal(Executor.Constants.EXECUTOR_OK, executor.Redo("CTX", null, new Hashtable()));
            Assert.Equal(1, counter.Value);
            Assert.Equal(Executor.Constants.EXECUTOR_UNKNOWN, executor.Redo("CTX", null, new Hashtable()));
        }

        [Fact]
        public void BusinessEngineWithoutApplicationDataStarts()
        {
            // The root element is empty, with no ApplicationData, yet Initialize must still mark
            // the manifest started.
            CollectionManifestFile manifests = Manifest("EmptyBE", typeof(ExecutorPluginCounterEngine), "BE", "<EmptyBE/>");
            ExecutorEngine executor = new ExecutorEngine(manifests, "BE");
            executor.Initialize(typeof(ExecutorPluginCounterEngine).FullName);
            Assert.True(manifests.Find("EmptyBE").IsStarted);
        }

        [Fact]
        public void PluginManagerLoadsAndStartsTheManifestPlugin()
        {
            // HELLO and FAIL bind to handlers. FAILTHENHELLO runs FAIL, then HELLO, both targeting
            // BE. EXECUTORPLUGIN_TEST binds to OnTestEvent. The Log section's Level is read back
            // below.
            CollectionManifestFile manifests = Manifest("ExecutorPluginTest", typeof(ExecutorPluginTestPlugin), "PL",
                "<ExecutorPluginTest><ApplicationData><NotifyActions><action actid=\"HELLO\" exectype=\"METHOD\" method=\"OnHello\"/>" +
                "<action actid=\"FAIL\" exectype=\"METHOD\" method=\"OnFail\"/><action actid=\"FAILTHENHELLO\"><action actid=\"FAIL\" targetBE=\"BE\"/><action actid=\"HELLO\" targetBE=\"BE\"/></action></NotifyActions>" +
                "<ApplicativeEvents><event name=\"EXECUTORPLUGIN_TEST\" delegateMethod=\"OnTestEvent\"/></ApplicativeEvents></ApplicationData>" +
                "<IDEComponents/><Log Level=\"INFO\"/><dictionary type=\"EXTERNAL\" file=\"none.xml\" name=\"EXECUTORPLUGINTEST\"/></ExecutorPluginTest>");
            ExecutorPluginTestApp app = new ExecutorPluginTestApp();
            // The manager gets its own executor over an empty manifest collection. The plug-in
            // comes only from the manifests passed after it.
            PlugMan pluginManager = new PlugMan(app, null, new ExecutorEngine(new CollectionManifestFile(), "BE"), manifests, "en");
            // Initialize runs before Inizializer. The assertions below expect the plug-in to be
            // loaded, subscribed and started after both.
            pluginManager.Initialize();
            StarterPLBE.Inizializer(pluginManager.Executor, pluginManager, manifests);

            // Lookup by full type name and by manifest name must return the same instance, and an
            // unknown name returns null.
            ExecutorPluginTestPlugin plugin = (ExecutorPluginTestPlugin)pluginManager.GetPlugin(typeof(ExecutorPluginTestPlugin).FullName);
            Assert.Same(plugin, pluginManager.GetPlugin("ExecutorPluginTest"));
            Assert.Equal("ExecutorPluginTest", plugin.Name);
            Assert.True(plugin.Subscribed);
            Assert.True(manifests.Find("ExecutorPluginTest").IsStarted);
            Assert.Equal("INFO", pluginManager.GetPluginConfigurationSection(plugin, "Log").getAttribute("Level"));
            Assert.Null(pluginManager.GetPlugin("NoSuchPlugin"));

            // Notify picks the action from the "ACTION" entry, so HELLO runs OnHello once.
            plugin.Notify(null, new Hashtable { { "ACTION", "HELLO" } });
            Assert.Equal(1, plugin.Hellos);
            // The failing first sub-action stops the composed action before its second.
            plugin.Notify(null, new Hashtable { { "ACTION", "FAILTHENHELLO" } });
            Assert.Equal(1, plugin.Hellos);
            // Raising the event through the shared SubscriptionManager must reach OnTestEvent.
            SubscriptionManager.Instance.RaiseEvent("EXECUTORPLUGIN_TEST", new OTAppEventArgs("test"));
            Assert.Equal(1, plugin.Events);
            plugin.RequestForAppClose();
            Assert.Equal(1, app.CloseRequests);
        }

        [Fact]
        public void PluginWithoutDictionaryStarts()
        {
            // No dictionary element and an empty ApplicationData; the plug-in must still start.
            CollectionManifestFile manifests = Manifest("NoDictionaryTest", typeof(ExecutorPluginTestPlugin), "PL",
                "<NoDictionaryTest><ApplicationData/><IDEComponents/></NoDictionaryTest>");
            PlugMan pluginManager = new PlugMan(new ExecutorPluginTestApp(), null, new ExecutorEngine(new CollectionManifestFile(), "BE"), manifests, "en");
            pluginManager.Initialize();
            StarterPLBE.Inizializer(pluginManager.Executor, pluginManager, manifests);

            Assert.True(manifests.Find("NoDictionaryTest").IsStarted);
        }
    }
}
