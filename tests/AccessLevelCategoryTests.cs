/*
 * xUnit tests that put the real pages into a workbench on a shown form, backed by a minimal
 * plug-in host over the sample project, and drive them through their tool bars and context menus.
 * Assertions then read the variable manager's dictionaries. An action that opens a modal dialog
 * blocks until the dialog closes, so each test arms Answer before that action and lets a UI timer
 * fill in and close the dialog from inside the modal loop. Protected event raisers of ToolStrip,
 * ToolStripItem and ListView are called by reflection to stand for mouse clicks, drops and
 * activation. The last test steps a two-step wizard forward and back.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommissioningCommon;
using CommissioningConfAccessLevel;
using CommissioningConfCategory;
using File2CFHelper.HighLevel;
using GUIEngine;
using GUIEngine.WorkBench.DocumentContainer;
using ObjectStore.xml;
using OTWizard;
using Plugin;
using Xunit;

namespace Tests
{
    // The access-level page (CommissioningConfAccessLevel) and the category page (CommissioningConfCategory) on the sample project, and the wizard base (OTWizard).
    public class AccessLevelCategoryTests
    {
        /// <summary>
        /// Sample files are read from a "sample" folder beside the test binaries; the Host
        /// constructor loads the .2cf, .2cd and .2ct files from there.
        /// </summary>
        static readonly string Sample = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "sample");

        // The plug-in as the pages see it: the IDE's workbench and the variable manager over the sample project.
        class Host : AbstractPlugin, ICommissioningPlugin
        {
            public Host(IGUIEngine engine)
            {
                // Context also forms the first part of the document key that Open passes to
                // DocumentContainer.Add.
                myName = Context = "CommissioningPCO";
                PluginManager = new PluginManager.PlugMan(null, engine, null, null, "en");
                File2CF cf = new File2CF(); cf.Load(Path.Combine(Sample, "sample.2cf"));
                File2CD cd = new File2CD(); cd.Load(Path.Combine(Sample, "sample.2cd"));
                File2CT ct = new File2CT(); ct.Load(Path.Combine(Sample, "sample.2ct"));
                VarManager = new LogicPCO.VarManager(cf, cd, ct, "en", "", null) { AccessLevel = 0 };
            }
            public IVarManager VarManager { get; set; }
            public string Context { get; set; }
            /// <summary>
            /// The members below do nothing or return fixed values: no connection, no new document
            /// and no menu or status bar output.
            /// </summary>
            public ImageStore Images { get; } = new ImageStore(null);
            public Connection Connection { get { return null; } }
            public bool File2CxLocked { get; set; }
            public bool InitVarManager() { return true; }
            public void SetMenu(IModule doc) { }
            public void Notification(string text, string id) { }
            public void NotificationClear() { }
            public void SetStatusBarText(string text, string name) { }
            public void SetStatusBarText(string text) { }
            public void SetStatusBarProgress(int val) { }
            public void SetStatusBarProgress(int val, int max) { }
            public void SetStatusBarProgress(int val, int max, string name) { }
            public override void Refresh(object oData, string sAction) { }
            public override IDocumentView getNewDocument(string sDocType, IXMLNode oConfiguration) { return null; }
            public override void EventSubscription() { }
        }

        // Opens the page in the workbench of an IDE-like form, as the plug-in does, and waits for its tool bar of levels or categories.
        static ToolStrip Open(bool categories, out Host host)
        {
            Form form = new Form { Width = 900, Height = 600 };
            ToolStripContainer tsc = new ToolStripContainer { Dock = DockStyle.Fill };
            form.Controls.Add(tsc);
            IGUIEngine engine = new ClGUIEngine(form);
            // The document container is given the content panel for its tabs before any page is
            // added to it.
            engine.WorkBench.DocumentContainer.InitializeTabbedMDIManagement(tsc.ContentPanel, 0);
            form.Show();
            host = new Host(engine);
            string name = categories ? "Categories" : "AccessLevel";
            Control page = categories ? new CategoryDocument(host) { DocName = name } : (Control)new AccessLevelDocument(host) { DocName = name };
            engine.WorkBench.DocumentContainer.Add(host.Context + "." + name, name, host.Context, (IDocumentView)page);
            ToolStrip bar = Find<ToolStrip>(page, categories ? "tsCategories" : "tsAccessLevels");
            // Open returns only once the bar holds more than one item; if that never happens
            // within Pump's limit, the test fails here.
            Pump(() => bar.Items.Count > 1);
            return bar;
        }

        static T Find<T>(Control parent, string name) where T : Control
        {
            // Controls.Find searches all nested controls, and indexing the empty result when no
            // control has that name throws IndexOutOfRangeException.
            return (T)parent.Controls.Find(name, true)[0];
        }

        static void Pump(Func<bool> done)
        {
            // Allows at most 250 rounds of message processing with a 20 ms sleep each, about five
            // seconds of sleep. The final assertion fails the test if the condition is still
            // false.
            for (int i = 0; i < 250 && !done(); i++) { Application.DoEvents(); System.Threading.Thread.Sleep(20); }
            Assert.True(done());
        }

        // Answers the next modal dialog (the page's own, a question box or a message box) once it shows.
        static void Answer(Action<Form> fill)
        {
            // A Windows Forms timer ticks on the UI thread, so it still fires while a modal dialog
            // runs its own message loop. The timer is disposed before fill runs, which means it
            // answers exactly one dialog: the last open form that is both modal and visible.
            Timer t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                Form f = Application.OpenForms.Cast<Form>().LastOrDefault(x => x.Modal && x.Visible);
                if (f == null) return;
                t.Dispose();
                fill(f);
            };
            t.Start();
        }

        static void Edit(Form f, string value)
        {
            ((SimpleTextEditor)f).Value = value;
            // Setting DialogResult on a modal form closes it; the cast throws InvalidCastException
            // if the dialog is not a SimpleTextEditor.
            f.DialogResult = DialogResult.OK;
        }

        // Raises the menu's ItemClicked, as a mouse click on the item does (PerformClick raises only the item's Click under Mono).
        static void ItemClicked(ToolStripItem item)
        {
            // Calls the protected ToolStrip.OnItemClicked on the item's owner, so handlers of the
            // owner's ItemClicked event run with this item.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        // The entry for one level or category in a submenu (Rename, Remove, ...) of the tool bar's context menu.
        static ToolStripItem Sub(ToolStrip bar, int menu, string name)
        {
            // Here menu is the position of a submenu in the bar's context menu. First throws
            // InvalidOperationException when no entry has that text.
            return ((ToolStripMenuItem)bar.ContextMenuStrip.Items[menu]).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == name);
        }

        // Drops variable names on a tool bar button as a drag from the variable list does.
        static void Drop(ToolStripItem target, params string[] vars)
        {
            // The variable names go in as a string array in a DataObject, with all effects allowed
            // and Move as the effect, at point 0,0 with no keys held.
            typeof(ToolStripItem).GetMethod("OnDragDrop", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(target,
                new object[] { new DragEventArgs(new DataObject(vars), 0, 0, 0, DragDropEffects.All, DragDropEffects.Move) });
        }

        // Keeps the last context menu drawn, to reach the Copy/Move menu a drop opens.
        class MenuCatcher : ToolStripProfessionalRenderer
        {
            public ContextMenuStrip Menu;
            protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
            {
                // Background rendering of any tool strip that is not a ContextMenuStrip leaves the
                // last caught menu in place.
                Menu = e.ToolStrip as ContextMenuStrip ?? Menu;
                base.OnRenderToolStripBackground(e);
            }
        }

        [Fact]
        public void AccessLevels_NewRenamePasswordLevelDelete_AndVariablesDroppedOnALevel()
        {
            ToolStrip bar = Open(false, out Host host);
            var levels = host.VarManager.GetAccessLevels();

            bool refusedTakenName = false;
            // "Service" is a level the sample already has. The dialog is expected to stay visible
            // after OK is pressed with that name, and only then is a free name with a password
            // entered.
            Answer(f =>
            {
                Find<TextBox>(f, "txtName").Text = "Service";
                Find<Button>(f, "btnOK").PerformClick();
                refusedTakenName = f.Visible;
                Find<TextBox>(f, "txtName").Text = "Tester";
                Find<TextBox>(f, "txtPassword").Text = "pw";
                Find<Button>(f, "btnOK").PerformClick();
            });
            // The first entry of the context menu creates a level; Answer fills the dialog it
            // opens.
            ItemClicked(bar.ContextMenuStrip.Items[0]);
            Assert.True(refusedTakenName);
            // The stored password is encrypted, so decrypting it must give "pw" back.
            Assert.Equal("pw", Util.DESDecrypt(levels["Tester"].Password));
            Assert.NotNull(bar.Items["Tester"]);

            Answer(f => Edit(f, "Tech"));
            // Submenu 1 renames the level; the rename must move the entry in the dictionary to the
            // new key.
            Sub(bar, 1, "Tester").PerformClick();
            Assert.True(levels.ContainsKey("Tech") && !levels.ContainsKey("Tester"));

            Answer(f => Edit(f, "secret"));
            // Submenu 3 sets the level's password.
            Sub(bar, 3, "Tech").PerformClick();
            Assert.Equal("secret", Util.DESDecrypt(levels["Tech"].Password));

            bool okOnTakenLevel = true;
            // While the number equals the one "Service" holds, OK must be disabled; with a
            // different number (7) it is accepted.
            Answer(f =>
            {
                NumericUpDown level = Find<NumericUpDown>(f, "nudLevel");
                level.Value = levels["Service"].AccessLevel;
                okOnTakenLevel = Find<Button>(f, "btnOK").Enabled;
                level.Value = 7;
                Find<Button>(f, "btnOK").PerformClick();
            });
            Sub(bar, 4, "Tech").PerformClick();
            Assert.False(okOnTakenLevel);
            Assert.Equal(7, levels["Tech"].AccessLevel);

            // Dropping a variable on a level button asks a question. Answering Yes gives the
            // variable that level's number (7).
            Answer(f => f.DialogResult = DialogResult.Yes);
            Drop(bar.Items["Tech"], "Temp_Probe");
            Assert.Equal(7, host.VarManager.GetVarData("Temp_Probe").AccessLevel);

            // Submenu 2 removes the level. No Answer is armed, so removal shows no dialog here,
            // and the button leaves the bar.
            Sub(bar, 2, "Tech").PerformClick();
            Assert.False(levels.ContainsKey("Tech"));
            Assert.Null(bar.Items["Tech"]);
            bar.FindForm().Dispose();
        }

        [Fact]
        public void AccessLevels_NewDialog_UpAndDownFromATakenLevelWithNoFreeLevelBeyond()
        {
            ToolStrip bar = Open(false, out Host host);
            host.VarManager.AccessLevelAdd("Lowest", "", 0);   // the first and the last row of the list are then taken levels
            host.VarManager.AccessLevelAdd("Highest", "", 254);
            Exception error = null;
            Answer(f =>
            {
                ListView list = Find<ListView>(f, "lstList");
                // An exception inside the timer callback is stored in error so the assertion after
                // the dialog closes can report it. The dialog is cancelled in either case.
                try
                {
                    // Row 0 is stepped up and the last row is stepped down, and each of those rows
                    // holds a taken level with no free level beyond it.
                    foreach (int row in new[] { 0, list.Items.Count - 1 })
                    {
                        list.SelectedIndices.Clear();
                        list.Items[row].Selected = true;
                        // OnItemActivate is protected; invoking it makes the dialog react as if
                        // the selected row had been activated.
                        typeof(ListView).GetMethod("OnItemActivate", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(list, new object[] { EventArgs.Empty });
                        Find<Button>(f, row == 0 ? "btnUp" : "btnDown").PerformClick();
                    }
                }
                catch (Exception e) { error = e; }
                f.DialogResult = DialogResult.Cancel;
            });
            ItemClicked(bar.ContextMenuStrip.Items[0]);
            Assert.Null(error);
            bar.FindForm().Dispose();
        }

        [Fact]
        public void Categories_NewRenameDelete_AndVariablesMovedByDragAndDrop()
        {
            ToolStrip bar = Open(true, out Host host);
            var categories = host.VarManager.GetCategories();

            Answer(f => Edit(f, "Extra"));
            // In this page the first context menu entry creates a category named by the
            // SimpleTextEditor answer.
            ItemClicked(bar.ContextMenuStrip.Items[0]);
            Assert.NotNull(bar.Items["Extra"]);

            Answer(f => Edit(f, "Spare"));
            // On the category bar, submenu 2 renames and submenu 1 deletes, the reverse of the
            // access-level bar's order.
            Sub(bar, 2, "Extra").PerformClick();
            Assert.True(categories.ContainsKey("Spare") && !categories.ContainsKey("Extra"));

            Sub(bar, 1, "Spare").PerformClick();
            Assert.False(categories.ContainsKey("Spare"));
            Assert.Null(bar.Items["Spare"]);

            // The source is the category of the current filter and the variable is its first one,
            // so the sample must give that category at least one variable. The target is the first
            // other category that lacks it.
            string source = host.VarManager.CurrentFilter.Category;
            string var = categories[source].Variables[0];
            string dest = categories.Keys.First(c => c != source && !categories[c].Variables.Contains(var));
            MenuCatcher catcher = new MenuCatcher();
            ToolStripRenderer renderer = ToolStripManager.Renderer;
            // While the renderer is swapped, every tool strip is drawn through catcher, so the
            // menu opened by the drop can be reached; the previous renderer is restored once that
            // menu shows with two entries.
            ToolStripManager.Renderer = catcher;
            Drop(bar.Items[dest], var);
            Pump(() => catcher.Menu != null && catcher.Menu.Items.Count == 2);
            ToolStripManager.Renderer = renderer;
            // The second entry of that menu moves the variable after a Yes to the question that
            // follows: it must end up in the target category and leave the source.
            Answer(f => f.DialogResult = DialogResult.Yes);
            catcher.Menu.Items[1].PerformClick();
            Assert.Contains(var, categories[dest].Variables);
            Assert.DoesNotContain(var, categories[source].Variables);
            bar.FindForm().Dispose();
        }

        class Step : BaseInteriorStep
        {
            public bool Refuse;
            public Step(string name, string prev, string next)
            {
                Name = name; PreviousStep = prev; NextStep = next;
                // Setting ValidateStep's Cancel stops the wizard from leaving the step while
                // Refuse is true.
                ValidateStep += (s, e) => e.Cancel = Refuse;
            }
        }

        class Wizard : BaseWizard
        {
            /// <summary>
            /// These properties expose the base class's protected current step and buttons to the
            /// test.
            /// </summary>
            public IBaseStep Current { get { return currentStep; } }
            public Button Next { get { return next; } }
            public Button Back { get { return back; } }
            public Button Finish { get { return finish; } }
        }

        [Fact]
        public void Wizard_StepsNextAndBack_ValidatingOnNextAndClosingOnFinish()
        {
            Wizard w = new Wizard { ShowTabs = false, FirstStepName = "A" };
            // Step A has no previous step, and B's next step is "FINISHED", which makes B the last
            // step.
            Step a = new Step("A", "", "B"), b = new Step("B", "A", "FINISHED");
            w.AddStep("A", a);
            w.AddStep("B", b);
            w.Show();
            Assert.Same(a, w.Current);
            Assert.False(w.BackEnabled);

            // Next with a refusing step must keep A current; once A accepts, B is shown, Back is
            // enabled and A's Wizard reference is null.
            a.Refuse = true;
            w.Next.PerformClick();
            Assert.Same(a, w.Current);
            a.Refuse = false;
            w.Next.PerformClick();
            Assert.Same(b, w.Current);
            Assert.True(w.BackEnabled);
            Assert.Null(a.Wizard);

            w.Back.PerformClick();
            Assert.Same(a, w.Current);
            w.Next.PerformClick();
            // Finish on the last step must leave the wizard with DialogResult.OK.
            w.Finish.PerformClick();
            Assert.Equal(DialogResult.OK, w.DialogResult);
            w.Dispose();
        }
    }
}
