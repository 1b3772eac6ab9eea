/*
 * Checks access levels, categories, workspace save and restore, the about box and IDE layout
 * handling by driving the started plug-in through its pages, menus and dialogs. It reuses Start,
 * Close, Gui and Click from CommissioningPcoTests, and OpenSample, Item, Answer and Shot from the
 * watch tests. Its own Find looks a control up by name, Doc fetches a page's document by key, and
 * ItemClicked raises a tool strip's ItemClicked event. Each test body runs through RunInCopyOfBin.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CommissioningPCO;
using GUIEngine.WorkBench;
using Plugin;
using Xunit;
using static LogicPCO.Config;
using static Tests.CommissioningPcoTests;
using static Tests.PcoWatchTests;

namespace Tests
{
    /// <summary>Access levels, categories, print/help/about, test mode and the workspace, from the running plug-in; the IDE's layout.</summary>
    public class PcoWorkspaceTests
    {
        /// <summary>
        /// Searches all descendants by name and takes the first hit. Indexing throws when nothing
        /// matches, and the cast throws on a wrong type.
        /// </summary>
        static T Find<T>(Control parent, string name) where T : Control { return (T)parent.Controls.Find(name, true)[0]; }
        /// <summary>
        /// Keys are given without the plug-in prefix, which is added here.
        /// </summary>
        static Control Doc(OLPlugin plugin, string key) { return (Control)Gui(plugin).WorkBench.DocumentContainer.Search("CommissioningPCO." + key).Document; }

        // Raises the menu's ItemClicked, as a mouse click on the item does.
        static void ItemClicked(ToolStripItem item)
        {
            // PerformClick on an item raises the item's Click, not the owner's ItemClicked, so the
            // owner's protected OnItemClicked is invoked by reflection for handlers wired to the
            // strip.
            typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(item.Owner, new object[] { new ToolStripItemClickedEventArgs(item) });
        }

        [Fact] public void AccessLevelMadeOnItsPageLogsInOnHomeWithItsPassword() { RunInCopyOfBin(nameof(AccessLevelCheck), typeof(PcoWorkspaceTests)); }

        public static void AccessLevelCheck()
        {
            OLPlugin plugin = Start();
            OpenSample(plugin);
            // Item 7 opens the access level page.
            Item(plugin, 7);
            ToolStrip bar = Find<ToolStrip>(Doc(plugin, "AccessLevel"), "tsAccessLevels");
            Answer(f => {
                Find<TextBox>(f, "txtName").Text = "Tester";
                Find<TextBox>(f, "txtPassword").Text = "pw";
                Find<Button>(f, "btnOK").PerformClick();
            }, () => ItemClicked(bar.ContextMenuStrip.Items[0]));
            // The new level shows as a tool strip item keyed by its name.
            Assert.NotNull(bar.Items["Tester"]);
            Shot("h6_access");

            Item(plugin, 1);
            ComboBox login = Find<ComboBox>(Doc(plugin, "Home"), "cbxAccessLevel");
            // Starts from level 99, so a refused login can be told apart from a changed one.
            plugin.SetAccessLevel(99);
            // The lambda captures this variable and reads it on each tick, so changing it between
            // the two selections supplies a different password to each prompt.
            string password = "wrong";
            Answer(f => {
                if (f is CommissioningCommon.SimpleTextEditor) ((CommissioningCommon.SimpleTextEditor)f).Value = password;
                // Every modal form is accepted; the text editor gets the current password first.
                f.DialogResult = DialogResult.OK;
            }, () => {
                login.SelectedItem = "Service";
                // The wrong password for Service leaves the level at 99.
                Assert.Equal(99, ConfigStore.UserAccessLevel);
                password = "pw";
                login.SelectedItem = "Tester";
            });
            // The right password sets the level to the one stored under Tester's name.
            Assert.Equal(plugin.VarManager.GetAccessLevelFromName("Tester"), ConfigStore.UserAccessLevel);
            Close(plugin);
        }

        [Fact] public void CategoriesMadeRenamedAndDeletedOnTheirPage() { RunInCopyOfBin(nameof(CategoryCheck), typeof(PcoWorkspaceTests)); }

        public static void CategoryCheck()
        {
            OLPlugin plugin = Start();
            OpenSample(plugin);
            // Item 8 opens the categories page.
            Item(plugin, 8);
            ToolStrip bar = Find<ToolStrip>(Doc(plugin, "Categories"), "tsCategories");
            string name = "Extra";
            // The editor gets whatever name holds at tick time: first Extra for the new category,
            // then Spare for the rename.
            Answer(f => { ((CommissioningCommon.SimpleTextEditor)f).Value = name; f.DialogResult = DialogResult.OK; }, () => {
                // Context-menu entry 0 adds a category.
                ItemClicked(bar.ContextMenuStrip.Items[0]);
                Assert.NotNull(bar.Items["Extra"]);
                // Changed before the rename click, so the rename dialog receives the new name.
                name = "Spare";
                ((ToolStripMenuItem)bar.ContextMenuStrip.Items[2]).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Extra").PerformClick();
                // After the rename, only the new key exists in the manager's categories.
                Assert.True(plugin.VarManager.GetCategories().ContainsKey("Spare") && !plugin.VarManager.GetCategories().ContainsKey("Extra"));
                Shot("h6_categories");
                ((ToolStripMenuItem)bar.ContextMenuStrip.Items[1]).DropDownItems.Cast<ToolStripItem>().First(i => i.Text == "Spare").PerformClick();
            });
            // Picking Spare in entry 1's drop-down removed the category from the strip.
            Assert.Null(bar.Items["Spare"]);
            Close(plugin);
        }

        [Fact] public void WorkspaceSavedRestoredToDefaultsAndReopened() { RunInCopyOfBin(nameof(WorkspaceCheck), typeof(PcoWorkspaceTests)); }

        public static void WorkspaceCheck()
        {
            OLPlugin plugin = Start();
            OpenSample(plugin);
            var setpoint = plugin.VarManager.GetVarData("Temp_Setpoint");
            // Writes 300 before saving, so the later reopen can be told apart from the defaults.
            setpoint.WriteValueG.SetValue(300, setpoint);
            string cw = Path.Combine(Application.StartupPath, "sample", "work.2cw");
            ConfigStore.File2CWPath = cw;
            // Only dialogs titled with 2CW are file dialogs. They get the path in their last
            // editable combo box and the Open or Save button. Other modal forms are confirmations
            // and are accepted.
            Answer(f => {
                if (f.Text.Contains("2CW")) {
                    f.Controls.OfType<ComboBox>().Last(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = cw;
                    f.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                } else f.DialogResult = DialogResult.OK;
            }, () => {
                Click(plugin, "CommissioningPCO.ID_MAIN_SAVE");
                Assert.True(File.Exists(cw));
                Click(plugin, "CommissioningPCO.ID_RESTORE_DEFAULTS");
                // Restoring defaults resets the setpoint to 215.
                Assert.Equal("215", setpoint.WriteValueG.GetValue(setpoint).ToString());
                // Reopening the saved workspace brings back the value written before the save.
                Click(plugin, "CommissioningPCO.ID_MAIN_OPEN_WS");
            });
            Assert.Equal(cw, ConfigStore.File2CWPath);
            // The value is read from freshly fetched variable data, with the earlier setpoint
            // object passed as the accessor's argument.
            Assert.Equal("300", plugin.VarManager.GetVarData("Temp_Setpoint").WriteValueG.GetValue(setpoint).ToString());
            Close(plugin);
        }

        [Fact] public void AboutFromTheHelpMenu() { RunInCopyOfBin(nameof(AboutCheck), typeof(PcoWorkspaceTests)); }

        public static void AboutCheck()
        {
            OLPlugin plugin = Start();
            Click(plugin, "CommissioningPCO.ID_MAIN_ABOUT");
            // Runs the message loop briefly so the about window appears before the screenshot.
            Pump(() => false, 500);
            Shot("h6_about");
            // Exactly one about window must be open.
            Assert.Single(Application.OpenForms.OfType<AboutForm>());
            Close(plugin);
        }

        [Fact] public void BadLayoutImportLeavesTheIdeUsable() { RunInCopyOfBin(nameof(BadImportCheck), typeof(PcoWorkspaceTests)); }

        public static void BadImportCheck()
        {
            OLPlugin plugin = Start();
            string olb = Path.Combine(Application.StartupPath, "bad.olb");
            // The file has the layout extension but content that is not a layout.
            File.WriteAllText(olb, "not a layout");
            Form main = (Form)plugin.PluginManager.ApplicationForm.WindowForm;
            bool told = false;
            Answer(f => {
                // Forms of this type are left alone.
                if (f is Starter.Helpers.ConfigFilesHandling) return;
                // A form with an empty combo box is taken as the open-file dialog; any other modal
                // form is taken as the failure message.
                ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text == "");
                if (name != null) { name.Text = olb; f.Controls.OfType<Button>().First(b => b.Text == "Open").PerformClick(); }
                else { told = true; f.DialogResult = DialogResult.OK; }
            }, () => main.MainMenuStrip.Items.OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>()).Single(i => i.Name == "GLOBAL.ID_IMPORTLAYOUT").PerformClick());
            Assert.True(told);
            // After the failed import the workbench must not be left in its updating state, and
            // the group bar must still be shown.
            Assert.False(Gui(plugin).WorkBench.Updating);
            Assert.True(Gui(plugin).WorkBench.ControlContainer.Search("CommissioningPCO.GroupBar1").Visible);
            Close(plugin);
        }

        [Fact] public void LayoutChangedBeforeExitIsRestoredAtTheNextStart() { RunInCopyOfBin(nameof(LayoutAtExitCheck), typeof(PcoWorkspaceTests)); }

        public static void LayoutAtExitCheck()
        {
            OLPlugin plugin = Start();
            // Hides the control before closing, so the layout saved at exit records it as hidden.
            Gui(plugin).WorkBench.ControlContainer.HideControl("CommissioningPCO.PropertySystem");
            Close(plugin);
            MessageBoxManager.Unregister(); // as ApplicationLoader does when the IDE ends
            plugin = Start();
            // Returns the form hosting a control, or null when the control sits in no form, which
            // is how a hidden control shows up.
            Func<string, Form> shownIn = name => ((GUIEngine.WorkBench.ControlContainer.ClControlItem)Gui(plugin).WorkBench.ControlContainer.Search("CommissioningPCO." + name)).Control.FindForm();
            Assert.NotNull(shownIn("PropertyConnection"));
            Assert.Null(shownIn("PropertySystem"));
            Close(plugin);
        }
    }
}
