/*
 * Tests for the ObjectStore library covering plug-in manifest scanning, localized dictionary
 * lookup and XML translation, controller memory-segment files, XML node parsing and cloning,
 * event-log save and reload, a property-getter delegate, per-property ini files, and state-list
 * cloning. Several tests first write their input to a fresh temporary folder, so each run reads
 * only its own files. Scan copies this test assembly next to a manifest, points
 * ManifestFile.ApplicationStartup at that folder and searches it; later asserts build expected
 * paths from that static value. EventLogger, OTEnvironment and ApplicationStartup are
 * process-wide, so tests that touch them use unique keys or fresh folders.
 */
using System.IO;
using ObjectStore.configuration;
using ObjectStore.dictionary;
using ObjectStore.entities;
using ObjectStore.events;
using ObjectStore.log;
using ObjectStore.pluginbase;
using ObjectStore.reflection;
using ObjectStore.xml;
using Xunit;

namespace Tests
{
    /// <summary>The manifest marker that SearchTypeManifest looks for in Tests.dll.</summary>
    public class TestPluginManifest : AbstractManifest
    {
    }

    /// <summary>A base type whose property a derived type overrides, for the property delegate tests.</summary>
    public class ShapeItem
    {
        /// <summary>
        /// Virtual so that CircleItem can override it; the delegate test reads it through the base
        /// type.
        /// </summary>
        public virtual string Kind { get { return "shape"; } }
    }

    /// <summary>
    /// Derived type whose override must win when the getter is bound to ShapeItem.
    /// </summary>
    public class CircleItem : ShapeItem
    {
        public override string Kind { get { return "circle"; } }
    }

    public class ObjectStoreTests
    {
        /// <summary>
        /// Format template where {0} is the slot for the CompleteName node, and an empty string
        /// leaves it out. The single reference names a BE engine called Missing, which nothing
        /// installs. The Contrib value holds the %FOLDER% and %NAMEFILECONFIG% placeholders that
        /// the parsed manifest must expand.
        /// </summary>
        private const string MANIFEST =
            "<Manifest><Name>TestPlugin</Name>{0}<LogicalType>PL</LogicalType>" +
            "<Version>1.2.0.0</Version><Author>me</Author><LoadOnStartUp>false</LoadOnStartUp>" +
            "<NeverShow>false</NeverShow><AlwaysShow>true</AlwaysShow><HasIcon>false</HasIcon>" +
            "<Folder>TestFolder</Folder><NameFileAssembly>TestPlugin.dll</NameFileAssembly>" +
            "<References><Item Name=\"Missing\" Version=\"1.0.0.0\" Type=\"BE\"><ListObjects/></Item></References>" +
            "<Environment><Contrib key=\"testplugin.cfg\" value=\"%FOLDER%-%NAMEFILECONFIG%\"/></Environment></Manifest>";

        /// <summary>Copies Tests.dll with the given manifest XML beside it into a new folder and scans it.</summary>
        private static CollectionManifestFile Scan(string manifest)
        {
            // A random name gives each scan a new, empty folder, so files from earlier tests are
            // never picked up.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // The copied assembly is this test assembly, so the scanned dll contains
            // TestPluginManifest.
            File.Copy(typeof(TestPluginManifest).Assembly.Location, Path.Combine(dir, "Tests.dll"));
            // The manifest shares the dll's base name and differs only in extension, matching the
            // ".dll"/".xml" pair passed to Search.
            File.WriteAllText(Path.Combine(dir, "Tests.xml"), manifest);
            // Must be set before Search and before the path asserts, which combine it with Folder
            // and NameFileAssembly.
            ManifestFile.ApplicationStartup = dir;
            // The schema path names a file that is never created in the folder.
            return SearchTypeManifest.Search(dir, ".dll", ".xml", Path.Combine(dir, "none.xsd"), "TestPlugin", new LogWrapper()).ListManifest;
        }

        [Fact]
        public void PluginManifestIsFoundAndParsed()
        {
            // Fills {0} with a CompleteName node, giving a complete manifest.
            CollectionManifestFile list = Scan(string.Format(MANIFEST, "<CompleteName>Test.Plugin</CompleteName>"));

            // Single fails unless exactly one manifest was found, and IsType requires the exact
            // ManifestFile type.
            ManifestFile m = Assert.IsType<ManifestFile>(Assert.Single(list));
            Assert.Equal("Test.Plugin", m.CompleteName);
            Assert.Equal(new System.Version(1, 2, 0, 0), m.Version);
            // Absolute paths are startup folder + Folder + NameFileAssembly, and the config path
            // swaps the extension: TestPlugin.dll gives TestPlugin.xml.
            Assert.Equal(Path.Combine(ManifestFile.ApplicationStartup, "TestFolder", "TestPlugin.dll"), m.PathAbsoluteAssembly);
            Assert.Equal(Path.Combine(ManifestFile.ApplicationStartup, "TestFolder", "TestPlugin.xml"), m.PathAbsoluteXMLConfig);
            // Worked expansion: %FOLDER% becomes TestFolder and %NAMEFILECONFIG% becomes
            // TestPlugin.xml, joined by the literal dash.
            Assert.Equal("TestFolder-TestPlugin.xml", OTEnvironment.Get("testplugin.cfg"));
            // The referenced business engine is not installed, so the plug-in cannot start.
            Assert.Equal(ReferenceFile.ETypeReference.BE, ((ReferenceFile)Assert.Single(m.References)).TypeReference);
            Assert.True(m.IsMissingDependency);
            Assert.False(m.CanStart);
        }

        [Fact]
        public void ManifestWithoutRequiredNodeIsSkipped()
        {
            // With an empty string in {0} there is no CompleteName node, and the scan returns no
            // entries at all.
            Assert.Empty(Scan(string.Format(MANIFEST, "")));
        }

        private static LocalizedDictionary Dictionary()
        {
            // Builds a dictionary named IDE with an OPTIONS section holding two items, only the
            // first with an "it" translation, plus one item outside any section.
            IXMLNode node = new XMLNodeFactory().parseFromString(
                "<dictionary name=\"IDE\"><section name=\"OPTIONS\">" +
                "<item key=\"LBL_CRON_HOUR\" value=\"Hour\"><translation><lang code=\"it\" value=\"Ora\"/></translation></item>" +
                "<item key=\"LBL_CRON_MINUTE\" value=\"Minute\"/></section>" +
                "<item key=\"SYNOPTIC_COPYITEM\" value=\"Copy\"/></dictionary>", false);
            // The language "it" selects which translation a lookup returns.
            return new LocalizedDictionary(node, "it", true);
        }

        [Fact]
        public void DictionaryLooksUpKeysInItsLanguage()
        {
            LocalizedDictionary dict = Dictionary();

            Assert.Equal("IDE", dict.Name);
            // Keys are SECTION.KEY, with or without surrounding % signs. LBL_CRON_HOUR has an "it"
            // translation and yields Ora, while LBL_CRON_MINUTE has none and falls back to its
            // value, Minute.
            Assert.Equal("Ora", dict.GetCompleteItem("%OPTIONS.LBL_CRON_HOUR%"));
            Assert.Equal("Minute", dict.GetCompleteItem("OPTIONS.LBL_CRON_MINUTE"));
            Assert.Equal("Ora", dict.GetDefaultItem("OPTIONS", "LBL_CRON_HOUR"));
            // An item outside any section is addressed by its key alone.
            Assert.Equal("Copy", dict.GetCompleteItem("%SYNOPTIC_COPYITEM%"));
            // An unknown key yields an empty string here.
            Assert.Equal("", dict.GetCompleteItem("%OPTIONS.UNKNOWN%"));
        }

        [Fact]
        public void DictionaryTranslatesXmlPlaceholders()
        {
            IXMLNode menu = new XMLNodeFactory().parseFromString(
                "<IDEComponents><Menu Text=\"%OPTIONS.LBL_CRON_HOUR% / %OPTIONS.UNKNOWN%\">%SYNOPTIC_COPYITEM%</Menu></IDEComponents>", false);

            IXMLNode translated = Dictionary().TranslateXML("it", menu);

            // Unlike GetCompleteItem, an unknown placeholder is left as written, while a known one
            // in the same attribute is replaced.
            Assert.Equal("Ora / %OPTIONS.UNKNOWN%", translated.getNode("Menu").getAttribute("Text"));
            // Placeholders in element text are translated too, not only attributes.
            Assert.Equal("Copy", translated.getNode("Menu").TextValue);
        }

        [Fact]
        public void PcoSystemGivesSegmentSizeOfController()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // Load returns false while the configuration file does not exist yet.
            var segments = PcoSystem.PcoSystem.CreateMemorySegments();
            Assert.False(segments.Load(dir));

            // Writes to the path the segments object reports, so the next Load reads this file.
            // The numbers are read as hex: BASE_ADDR 248A80 becomes 0x248A80, DIMENSION 400
            // becomes 0x400, and DIMENSION 100 becomes 0x100.
            File.WriteAllText(segments.GetConfigurationFilePath(dir),
                "<?xml version=\"1.0\"?><MEMORY><CONTROLLERS><CONTROLLER NAME=\"PCO3\"><MEMORY_SEGMENTS>" +
                "<SEG_X_ALL BASE_ADDR=\"0\" DIMENSION=\"100\"></SEG_X_ALL>" +
                "<SEG_T_ALL BASE_ADDR=\"248A80\" DIMENSION=\"400\"></SEG_T_ALL>" +
                "</MEMORY_SEGMENTS></CONTROLLER></CONTROLLERS></MEMORY>");

            Assert.True(segments.Load(dir));
            // The lowercase "pco3" still finds controller PCO3, and SEG_T_ALL answers for
            // SmallIntegerVariable.
            Assert.Equal(0x400, segments.GetSize("pco3", ETypeMemory.SmallIntegerVariable.ToString()));
            Assert.Equal(0x248A80, segments.GetBaseAddress("PCO3", ETypeMemory.SmallIntegerVariable.ToString()));
            // Address 0x50 lies inside SEG_X_ALL (base 0, size 0x100), so it maps to
            // BufferVariable.
            Assert.Equal(ETypeMemory.BufferVariable.ToString(), segments.GetMemoryName("PCO3", 0x50));
            // No segment is defined for Flag, so its size is -1.
            Assert.Equal(-1, segments.GetSize("PCO3", ETypeMemory.Flag.ToString()));
        }

        [Fact]
        public void PcoSystemSegmentsLoadWithACommentInTheSegmentList()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            var segments = PcoSystem.PcoSystem.CreateMemorySegments();
            // An XML comment node before the first segment must not stop the list from loading.
            File.WriteAllText(segments.GetConfigurationFilePath(dir),
                "<?xml version=\"1.0\"?><MEMORY><CONTROLLERS><CONTROLLER NAME=\"PCO3\"><MEMORY_SEGMENTS>" +
                "<!-- buffer variables --><SEG_X_ALL BASE_ADDR=\"0\" DIMENSION=\"100\"></SEG_X_ALL>" +
                "</MEMORY_SEGMENTS></CONTROLLER></CONTROLLERS></MEMORY>");

            Assert.True(segments.Load(dir));
            Assert.Equal(0x100, segments.GetSize("PCO3", ETypeMemory.BufferVariable.ToString()));
        }

        [Fact]
        public void ElementAfterTextIsKept()
        {
            // Mixed content: the text x comes before the child elements.
            IXMLNode node = new XMLNodeFactory().parseFromString("<a>x<b/><c>y</c></a>", false);

            Assert.Equal("x", node.TextValue);
            // size counts only the element children b and c, not the text.
            Assert.Equal(2, node.size());
            Assert.Equal("b", node.getNode(0).NodeName);
            Assert.Equal("y", node.getNode("c").TextValue);
        }

        [Fact]
        public void CloneOfEmptiedNodeHasItsOwnChildren()
        {
            IXMLNode node = new XMLNodeFactory().parseFromString("<a><b/></a>", false);
            // Emptying the node before cloning checks that the clone does not share the emptied
            // child list.
            node.removeNodes("b");

            IXMLNode clone = (IXMLNode)node.Clone();
            clone.addNode("c", "");

            // Adding to the clone leaves the original at 0 children.
            Assert.Equal(1, clone.size());
            Assert.Equal(0, node.size());
        }

        [Fact]
        public void EventUsageLogKeepsOneEntryForCallerWithComma()
        {
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            // EventLogger is static, so a random id keeps this test's lines apart from any other
            // entries.
            string id = "TEST_USAGE_" + Path.GetRandomFileName();
            // The caller text contains a comma, which the saved format must carry through a
            // reload.
            EventLogger.AddLogInfo(LogInfoType.INFO, id, "Caller, with comma");

            // Save, Load, then Save again. Reading the first file back must not add a second
            // entry, so the second file holds exactly one line with the id.
            EventLogger.Save(Path.Combine(dir, "first.log"));
            EventLogger.Load(Path.Combine(dir, "first.log"));
            EventLogger.Save(Path.Combine(dir, "second.log"));

            Assert.Single(File.ReadAllLines(Path.Combine(dir, "second.log")), line => line.Contains(id));
        }

        [Fact]
        public void PropertyDelegateOfBaseTypeCallsTheOverride()
        {
            ShapeItem item = new CircleItem();

            // The getter is built for ShapeItem.Kind, yet called on a CircleItem it must return
            // the override's circle.
            Assert.Equal("circle", LegacyDynamicProperty.GetPropertyValueDelegate(typeof(ShapeItem), typeof(string), "Kind")(item));
        }

        [Fact]
        public void EachPropertyIsReadFromItsOwnIniFile()
        {
            // The conf folder is relative to the current directory. Each property is read from
            // conf/<name>.ini, whose whole content is the value.
            Directory.CreateDirectory("conf");
            File.WriteAllText(Path.Combine("conf", "TestFirstProperty.ini"), "first");
            File.WriteAllText(Path.Combine("conf", "TestSecondProperty.ini"), "second");

            Assert.Equal("first", ConfigLoader.findMainProperty("TestFirstProperty", "none"));
            Assert.Equal("second", ConfigLoader.findMainProperty("TestSecondProperty", "none"));
            // No ini file exists for this name, so the given default comes back.
            Assert.Equal("none", ConfigLoader.findMainProperty("TestMissingProperty", "none"));
        }

        [Fact]
        public void CloneOfAClosedStateListKeepsTheWholeHistory()
        {
            ObjectStore.state.ObjectStateList list = new ObjectStore.state.ObjectStateList();
            list.Add(new ObjectStore.state.ChangedStateDescriptor(1, 1));
            list.Add(new ObjectStore.state.ChangedStateDescriptor(2, 1));
            // The list is closed to further adds after two entries.
            list.AddEnabled = false;

            ObjectStore.state.ObjectStateList copy = (ObjectStore.state.ObjectStateList)list.Clone();

            // The clone keeps both entries and also carries over the closed AddEnabled flag.
            Assert.Equal(2, copy.Count);
            Assert.False(copy.AddEnabled);
        }
    }
}
