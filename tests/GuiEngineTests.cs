/*
 * Drives the GUIEngine workbench through its interfaces on a real WinForms form: menu bars, tool
 * bars, popup menus, docked controls, documents, a property grid and a status strip. Bench builds
 * the host form, initialises the document, docking and menu managers in order, adds a
 * "GLOBAL.Status" control and shows the form; each test then adds items under a context name and
 * checks the visible state or the underlying WinForms component. Contexts group items, so showing
 * or disabling one context acts on every item registered with it.
 */
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using GUIEngine;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlContainer;
using GUIEngine.WorkBench.ControlContainer.CustomPropertyGrid;
using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench.MenuContainer;
using Xunit;
using DockStyle = System.Windows.Forms.DockStyle;
using DragDropEffects = System.Windows.Forms.DragDropEffects;
using IMenuItem = GUIEngine.WorkBench.MenuContainer.IMenuItem;

namespace Tests
{
    // The IDE workbench (GUIEngine.WorkBench) on a host form laid out as the IDE's main form does it.
    public class GuiEngineTests
    {
        /// <summary>
        /// Smallest document the container accepts: a Panel that ignores the engine it is handed
        /// and reports itself as its inner form.
        /// </summary>
        class Doc : Panel, IDocumentView
        {
            public IGUIEngine SetGUIEngine { set { } }
            public object InnerForm { get { return this; } }
        }

        /// <summary>
        /// Custom property type whose editor and converter types the property grid is expected to
        /// pick up.
        /// </summary>
        class Custom : ICustomDataType
        {
            public System.Type GetGridEditorType() { return typeof(UITypeEditor); }
            public System.Type GetConverterType() { return typeof(ExpandableObjectConverter); }
        }

        /// <summary>
        /// Builds a fresh workbench on its own form for each test, so no state is shared between
        /// tests.
        /// </summary>
        static IWorkBench Bench()
        {
            Form form = new Form();
            // The ToolStripContainer fills the form; its content panel hosts documents and docked
            // controls, its top panel the bars.
            ToolStripContainer tsc = new ToolStripContainer { Dock = DockStyle.Fill };
            form.Controls.Add(tsc);
            // Hidden panel added under this name beside the container, as the host layout
            // requires.
            form.Controls.Add(new Panel { Name = "HiddenToolStripContainer", Visible = false });
            IWorkBench wb = new ClGUIEngine(form).WorkBench;
            // Tabbed MDI management must be set up first: docking management is given its
            // MDIManagerControl on the next line.
            wb.DocumentContainer.InitializeTabbedMDIManagement(tsc.ContentPanel, 0);
            wb.ControlContainer.InitializeDockingManagement(tsc.ContentPanel, wb.DocumentContainer.MDIManagerControl, 0);
            wb.MenuContainer.InitializeMainFrameBarManagement(tsc.TopToolStripPanel, 0);
            // A status control for the GLOBAL context; StatusStripText_IsSetAndRead casts it to a
            // status strip item.
            wb.ControlContainer.Add("GLOBAL.Status", "Status", "GLOBAL", 11);
            // The form is shown so its controls are created and laid out before the tests read
            // sizes or visibility.
            form.Show();
            return wb;
        }

        [Fact]
        public void ShowAndHideContext_ShowsAndHidesItsMenusControlsAndDocuments()
        {
            IWorkBench wb = Bench();
            wb.MenuContainer.Add("CTX.Tools", "Tools", "CTX", IConstMenuItems.ID_TOOLBAR);
            wb.ControlContainer.Add("CTX.Tree", "Tree", "CTX", 1);
            wb.DocumentContainer.Add("CTX.Doc", "Doc", "CTX", new Doc());
            // A GUID file name gives a layout path at which no file exists yet.
            wb.ControlContainer.SetCustomLayoutFile("CTX", System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".sts"));
            IMenuItem bar = wb.MenuContainer.Search("CTX.Tools");
            IControlItem tree = wb.ControlContainer.Search("CTX.Tree");
            IDocumentItem doc = wb.DocumentContainer.Search("CTX.Doc");

            // Showing the context brings it to the foreground and must make its bar, control and
            // document visible together.
            wb.Show("CTX");
            Assert.Equal("CTX", wb.ForegroundContext);
            Assert.True(bar.Visible && tree.Visible && doc.Visible);
            // Turning the context's state off hides every item registered under it.
            wb.SetState("CTX", false);
            Assert.False(bar.Visible || tree.Visible || doc.Visible);
            // Showing again restores all three items.
            wb.Show("CTX");
            Assert.True(bar.Visible && tree.Visible && doc.Visible);
        }

        [Fact]
        public void AddedDocument_IsFoundAndSelected()
        {
            IWorkBench wb = Bench();
            Doc first = new Doc(), second = new Doc();
            wb.DocumentContainer.Add("CTX.First", "First", "CTX", first);
            wb.DocumentContainer.Add("CTX.Second", "Second", "CTX", second);

            // Lookup by name is expected to ignore case: "ctx.second" finds "CTX.Second".
            Assert.Same(second, wb.DocumentContainer.Search("ctx.second").Document);
            // Adding a document sets its Text to the caption passed to Add.
            Assert.Equal("Second", second.Text);
            // The document added last is the selected one of its context.
            Assert.Equal("CTX.Second", wb.DocumentContainer.Selected("CTX").Name);
            // Search returns null for an unknown name rather than throwing.
            Assert.Null(wb.DocumentContainer.Search("CTX.Missing"));
        }

        [Fact]
        public void MenuBarToolBarAndPopup_ItemStates()
        {
            IMenuContainer menus = Bench().MenuContainer;
            menus.Add("GLOBAL.MainBar", "Main", "GLOBAL", IConstMenuItems.ID_MENUBAR);
            menus.Add("GLOBAL.Tools", "Tools", "GLOBAL", IConstMenuItems.ID_TOOLBAR);
            menus.Add("GLOBAL.Popup", "Popup", "GLOBAL", IConstMenuItems.ID_POPUPMENU);
            IMenuItem_MenuBar bar = (IMenuItem_MenuBar)menus.Search("GLOBAL.MainBar");
            IMenuItem_ToolBar tools = (IMenuItem_ToolBar)menus.Search("GLOBAL.Tools");
            IMenuItem_PopupMenu popup = (IMenuItem_PopupMenu)menus.Search("GLOBAL.Popup");
            menus.Show("GLOBAL", false);

            // An empty parent adds a top-level item; the next call names "GLOBAL.File" as parent,
            // so Open is placed under File.
            bar.AddItem("GLOBAL", "GLOBAL.File", "", "File", "");
            bar.AddItem("GLOBAL", "GLOBAL.Open", "", "Open", "GLOBAL.File");
            bar.ItemEnable("GLOBAL.Open", false);
            Assert.False(bar.IsItemEnable("GLOBAL.Open"));
            // FindItem returns the WinForms ToolStripItem behind the entry.
            Assert.Equal("Open", ((ToolStripItem)bar.FindItem("GLOBAL.Open")).Text);

            tools.AddItem("GLOBAL", "GLOBAL.Bold", "", "Bold", "Bold");
            tools.ItemChecked("GLOBAL.Bold", true);
            Assert.True(tools.IsItemChecked("GLOBAL.Bold"));

            popup.AddItem("GLOBAL", "GLOBAL.Copy", "", "Copy");
            popup.ItemVisible("GLOBAL.Copy", false);
            Assert.False(popup.IsItemVisible("GLOBAL.Copy"));
            // Hiding an item leaves it enabled: visibility and enabled state are separate.
            Assert.True(popup.IsItemEnable("GLOBAL.Copy"));
        }

        [Fact]
        public void MenuBarItem_WithAnUnknownShortcutName_IsStillAdded()
        {
            IMenuContainer menus = Bench().MenuContainer;
            menus.Add("GLOBAL.MainBar", "Main", "GLOBAL", IConstMenuItems.ID_MENUBAR);
            IMenuItem_MenuBar bar = (IMenuItem_MenuBar)menus.Search("GLOBAL.MainBar");
            // A shortcut name the engine does not know must not stop the item being added; a
            // negative return would mean failure.
            Assert.True(bar.AddItem("GLOBAL", "GLOBAL.Edit", -1, new[] { "NoSuchShortcut", "" }) >= 0);
            Assert.NotNull(bar.FindItem("GLOBAL.Edit"));
        }

        [Fact]
        public void PopupMenu_InsertsBeforeAnItemAfterASeparatorAndReportsItsIdOnClick()
        {
            ClMenuItem_PopupMenu popup = new ClMenuItem_PopupMenu("GLOBAL.Popup", "Popup", "GLOBAL", IConstMenuItems.ID_POPUPMENU);
            popup.AddItem("GLOBAL", "GLOBAL.Cut", "", "Cut");
            popup.AddItem("GLOBAL", "GLOBAL.Copy", "", "Copy");
            // The separator is inserted before Copy, and the next call inserts Paste before Copy
            // as well, so Paste lands after the separator: Cut, separator (empty text), Paste,
            // Copy.
            popup.AddSeparator("GLOBAL.Copy");
            popup.InsertItem("GLOBAL", "GLOBAL.Paste", "", "Paste", "GLOBAL.Copy");
            ToolStripItemCollection items = ((ContextMenuStrip)popup.Component).Items;
            Assert.Equal(new[] { "Cut", "", "Paste", "Copy" }, System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Select(System.Linq.Enumerable.Cast<ToolStripItem>(items), i => i.Text)));

            object id = null;
            // The handler receives the element parameters as its third argument and keeps their
            // "ID" entry.
            popup.PopupMenuItem_Click += (sender, e, others) => id = ((EventElementParams)others)["ID"];
            // Index 2 is Paste, per the order asserted above.
            items[2].PerformClick();
            // The reported ID is the item kind the popup was built with.
            Assert.Equal(IConstMenuItems.ID_POPUPMENU, id);
        }

        [Fact]
        public void DragOfferingCopyAndMove_KeepsBothEffects()
        {
            // Wraps a WinForms drag event whose allowed effects are Copy | Move (flags 1 and 2,
            // together 3).
            GUIEngine.WorkBench.ControlEventArgs.ClDragEventArgs e = new GUIEngine.WorkBench.ControlEventArgs.ClDragEventArgs(
                new DragEventArgs(new DataObject(), 0, 0, 0, DragDropEffects.Copy | DragDropEffects.Move, DragDropEffects.None));
            // Both flags must survive translation into the engine's own enum, not just the first
            // one.
            Assert.Equal(GUIEngine.WorkBench.ControlEventArgs.GUIDragDropEffects.Copy | GUIEngine.WorkBench.ControlEventArgs.GUIDragDropEffects.Move, e.AllowedEffect);
            // Setting Effect through the wrapper must write the same two flags back into the
            // wrapped WinForms event.
            e.Effect = e.AllowedEffect;
            Assert.Equal(DragDropEffects.Copy | DragDropEffects.Move, ((DragEventArgs)e.BaseEvent).Effect);
        }

        [Fact]
        public void PopupMenu_StaysHiddenUntilItPopsUp()
        {
            IMenuContainer menus = Bench().MenuContainer;
            menus.Add("GLOBAL.Popup", "Popup", "GLOBAL", IConstMenuItems.ID_POPUPMENU);
            // A newly added popup menu must not be visible until it is opened.
            Assert.False(((ContextMenuStrip)menus.Search("GLOBAL.Popup").Component).Visible);
        }

        [Fact]
        public void ContextToolbar_GetsItsOwnRowBelowTheMenuBar()
        {
            IWorkBench wb = Bench();
            wb.MenuContainer.Add("GLOBAL.MainBar", "Main", "GLOBAL", IConstMenuItems.ID_MENUBAR);
            wb.MenuContainer.Add("CTX.Tools", "Tools", "CTX", IConstMenuItems.ID_TOOLBAR);
            ((IMenuItem_ToolBar)wb.MenuContainer.Search("CTX.Tools")).AddItem("CTX", "CTX.Bold", "", "Bold", "Bold");
            wb.Show("CTX");
            // Processes pending window messages so the layout after Show has run before heights
            // are measured.
            Application.DoEvents();
            ToolStrip bar = (ToolStrip)wb.MenuContainer.Search("GLOBAL.MainBar").Component, tools = (ToolStrip)wb.MenuContainer.Search("CTX.Tools").Component;
            // The panel holding the tool bar must be at least as tall as both strips stacked,
            // which holds only if they sit on separate rows.
            Assert.True(tools.Parent.Height >= bar.Height + tools.Height, tools.Parent.Height + " < " + (bar.Height + tools.Height));
        }

        [Fact]
        public void PropertyGridItem_ValueSetThroughTheGridIsReadBack()
        {
            IControlContainer controls = Bench().ControlContainer;
            controls.Add("GLOBAL.Props", "Props", "GLOBAL", 5);
            IControlItem_PropertyGrid grid = (IControlItem_PropertyGrid)controls.Search("GLOBAL.Props");
            // Speed is added with a flag combination that keeps it browsable; Secret, added with
            // the opposite one, must not appear in the browsable list.
            grid.AddCustomProperty("General", "Speed", 10, "Motor speed", false, true);
            grid.AddCustomProperty("General", "Secret", "x", "", true, false);
            grid.AddCustomProperty("Custom", new Custom());

            // TypeDescriptor filters with BrowsableAttribute.Yes, leaving out properties marked
            // non-browsable.
            PropertyDescriptorCollection props = TypeDescriptor.GetProperties(grid.SelectedObject, new System.Attribute[] { BrowsableAttribute.Yes });
            Assert.Null(props["Secret"]);
            // A value set through the descriptor, as the grid sets it, must be visible to
            // GetPropertyValue, and the other way round below.
            props["Speed"].SetValue(grid.SelectedObject, 25);
            Assert.Equal(25, grid.GetPropertyValue("Speed"));
            grid.SetPropertyValue("Speed", 30);
            Assert.Equal(30, props["Speed"].GetValue(grid.SelectedObject));
            // The converter and editor come from the types that Custom returns.
            Assert.IsType<ExpandableObjectConverter>(props["Custom"].Converter);
            Assert.IsType<UITypeEditor>(props["Custom"].GetEditor(typeof(UITypeEditor)));
        }

        [Fact]
        public void StatusStripText_IsSetAndRead()
        {
            IControlItem_StatusStrip status = (IControlItem_StatusStrip)Bench().ControlContainer.Search("GLOBAL.Status");
            // A text item is added under the key "Msg" and then replaced.
            status.AddText("Msg", "Ready");
            status.SetText("Msg", "Connected");
            Assert.Equal("Connected", status.GetText("Msg"));
            // SearchItem gives the index of the item in the real StatusStrip, whose Text must
            // match GetText.
            Assert.Equal("Connected", ((StatusStrip)status.StatusStripControl).Items[status.SearchItem("Msg")].Text);
        }
    }
}
