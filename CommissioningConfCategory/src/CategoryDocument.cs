/*
 * Hosts a workbench document page that shows plant variables filtered by category, using a
 * category toolbar, a filter bar, a variable list and a detail view. The container's page events,
 * matched by the name built from the plugin name and DocName, drive the lifecycle. Loading sets up
 * the variable manager and child controls and starts a one-shot timer; its tick checks the access
 * level and builds the category buttons. Clicking a button sets the shared filter category and
 * refills the list, and dropping dragged variable names on a button offers to copy or move them
 * from the current category. Adding, renaming and removing categories go through a context menu
 * that is rebuilt with the toolbar, and closing unsubscribes the page events and removes the page.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;

using CommissioningCommon;
using Help = CommissioningCommon.Help;

using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using ObjectStore.state;

namespace CommissioningConfCategory {
    /// <summary>
    /// Implements the workbench document contract; many members of that contract return fixed
    /// values or have empty bodies, so behaviour lives in the lifecycle, refresh, print and close
    /// members.
    /// </summary>
    public class CategoryDocument : Panel, IDocumentView, IManagedDocument, IModule {
        /// <summary>
        /// Tags for the top-level context menu items; menu_ItemClicked switches on them, so each
        /// value must stay distinct.
        /// </summary>
        private const string MENUNEW = "new";
        private const string MENUREN = "ren";
        private const string MENUDEL = "del";

        private System.ComponentModel.IContainer components;
        private VarListConfCategoryControl usrVarList;
        private System.Windows.Forms.ToolStrip tsCategories;
        /// <summary>
        /// One-shot timer: it is started on page load and stopped on its first tick, so category
        /// setup runs in a later message-loop pass, after loading has returned.
        /// </summary>
        private System.Windows.Forms.Timer tmrDelay;
        private CommissioningCommon.VarFilterControl usrVarFilter;
        private CommissioningCommon.VarViewControl usrVarView;

        /// <summary>
        /// Callback the host can plug in to decide whether the page may close.
        /// </summary>
        public delegate bool ApplicativeCloseImplementationDelegate(bool onClose);
        ApplicativeCloseImplementationDelegate applicativeCloseImplementation;

        private ICommissioningPlugin plugin;

        private bool working = false;
        private string docName;
        private bool isOnClose;

        // aggiunto per gestire il drag tra categorie
        private string currentCategory = "";
        /// <summary>
        /// Forces the first button click to refill the list. InitCategories writes the filter
        /// category before clicking, so without this flag the click would see an unchanged category
        /// and skip FillTable. The flag is cleared after the first click.
        /// </summary>
        private bool first = true;

        public ApplicativeCloseImplementationDelegate ApplicativeCloseImplementation {
            get {
                return applicativeCloseImplementation;
            }
            set {
                applicativeCloseImplementation = value;
            }
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            this.tsCategories = new System.Windows.Forms.ToolStrip();
            this.tmrDelay = new System.Windows.Forms.Timer(this.components);
            this.usrVarList = new VarListConfCategoryControl();
            this.usrVarFilter = new CommissioningCommon.VarFilterControl();
            this.usrVarView = new CommissioningCommon.VarViewControl();
            this.SuspendLayout();
            // 
            // tsCategories
            // 
            this.tsCategories.AllowDrop = true;
            this.tsCategories.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tsCategories.Location = new System.Drawing.Point(0, 278);
            this.tsCategories.Name = "tsCategories";
            this.tsCategories.Size = new System.Drawing.Size(720, 25);
            this.tsCategories.TabIndex = 5;
            // 
            // tmrDelay
            // 
            this.tmrDelay.Tick += new System.EventHandler(this.tmrDelay_Tick);
            // 
            // usrVarList
            // 
            this.usrVarList.ColsHidden = new bool[] {
        false,
        false};
            this.usrVarList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.usrVarList.EditInLine = false;
            this.usrVarList.Location = new System.Drawing.Point(0, 81);
            this.usrVarList.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarList.Name = "usrVarList";
            this.usrVarList.Size = new System.Drawing.Size(720, 197);
            this.usrVarList.TabIndex = 4;
            this.usrVarList.OnSelectedVariable += new VarListConfCategoryControl.OnSelectedVariableDelegate(this.usrVarList_OnSelectedVariable);
            this.usrVarList.OnNeedRefreshCategoryList += new VarListConfCategoryControl.OnNeedRefreshCategoryListDelegate(this.usrVarList_OnNeedRefreshCategoryList);
            // 
            // usrVarFilter
            // 
            this.usrVarFilter.Dock = System.Windows.Forms.DockStyle.Top;
            this.usrVarFilter.Location = new System.Drawing.Point(0, 0);
            this.usrVarFilter.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarFilter.Name = "usrVarFilter";
            this.usrVarFilter.Size = new System.Drawing.Size(720, 81);
            this.usrVarFilter.TabIndex = 6;
            this.usrVarFilter.OnChangedFilter += new CommissioningCommon.OnChangeFilterDelegate(this.usrVarFilter_OnChangedFilter);
            // 
            // usrVarView
            // 
            this.usrVarView.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.usrVarView.Location = new System.Drawing.Point(0, 303);
            this.usrVarView.Margin = new System.Windows.Forms.Padding(4);
            this.usrVarView.Name = "usrVarView";
            this.usrVarView.Size = new System.Drawing.Size(720, 82);
            this.usrVarView.TabIndex = 7;
            // 
            // CategoryDocument
            // 
            this.Controls.Add(this.usrVarList);
            this.Controls.Add(this.tsCategories);
            this.Controls.Add(this.usrVarView);
            this.Controls.Add(this.usrVarFilter);
            this.Name = "CategoryDocument";
            this.Size = new System.Drawing.Size(720, 385);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        bool IDocumentView.Visible {
            get {
                return Visible;
            }
            set { Visible = value; }
        }

        /// <summary>
        /// Subscribes to the container's shared page events. Each handler filters on the page name
        /// because the events fire for every page. The parameter must implement
        /// ICommissioningPlugin or the cast fails. ExitDoc removes the subscriptions.
        /// </summary>
        public CategoryDocument(Plugin.IPluginInterface plugin) {
            Util.LogIt(Util.LogLevel.INFO, "CategoryDocument Created");
            if (DesignMode)
                return;
            this.plugin = (ICommissioningPlugin)plugin;

            InitializeComponent();

            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
        }

        /// <summary>
        /// Runs activation only for this page's name; any exception it raises is discarded, so it
        /// does not reach the container's event.
        /// </summary>
        private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements) {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == name) {
                try {
                    CategoryDocument_Activated(sender);
                } catch (Exception) { };
            }
        }

        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements) {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == name) {
                CategoryDocument_FormClosing(sender, e);
            }
        }

        /// <summary>
        /// Start of initialisation: the page must be loaded before the child controls receive the
        /// variable manager.
        /// </summary>
        private void DocumentContainer_PageLoaded(IEventElementParams otherElements) {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + DocName == name) {
                CategoryDocument_Load();
            }
        }

        public GUIEngine.IGUIEngine SetGUIEngine {
            set { throw new Exception("The method or operation is not implemented."); }
        }

        public object MdiParent {
            get {
                return null;
            }
            set {
            }
        }

        public object InnerForm {
            get {
                return this;
            }
        }

        public int DocType {
            get { throw new Exception("The method or operation is not implemented."); }
        }

        public string DocName {
            get {
                return docName;
            }
            set {
                docName = value;
            }
        }

        public bool Modified {
            get {
                return true;
            }
            set {
            }
        }

        public string FileName {
            get {
                throw new Exception("The method or operation is not implemented.");
            }
            set {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        public GenericItemReference ItemReference {
            get {
                throw new Exception("The method or operation is not implemented.");
            }
            set {
                throw new Exception("The method or operation is not implemented.");
            }
        }

        /// <summary>
        /// Returns the plugged-in callback's answer, or true, allowing the close, when no callback
        /// is set.
        /// </summary>
        public bool ApplicativeClose(bool onClose) {
            if (applicativeCloseImplementation != null)
                return applicativeCloseImplementation(onClose);
            else
                return true;
        }

        public bool IsOnClose {
            get {
                return isOnClose;
            }
            set {
                isOnClose = value;
            }
        }

        public bool IsOnCancelClose {
            get { return false; }
        }


        public void ResetClosingStatus() {
        }

        public bool CanClose() {
            return true;
        }

        /// <summary>
        /// ExitDoc runs before Dispose so the event subscriptions and the container page are
        /// removed while the controls still exist.
        /// </summary>
        public void Close() {
            ExitDoc();
            this.Dispose(true);
        }

        /// <summary>
        /// Rebuilds categories only if the access level still allows the page; otherwise
        /// SetAccessLevel has already closed it.
        /// </summary>
        public void UpdateWorkspace() {
            Util.LogIt(Util.LogLevel.DEBUGHIGH, "CategoryDocument.UpdateWorkspace");

            if (SetAccessLevel())
                InitCategories();
        }

        /// <summary>
        /// Unlike UpdateWorkspace, this skips the access check. The explicit FillTable is needed
        /// because, after the first click, the programmatic click in InitCategories finds the
        /// filter category unchanged and does not refill.
        /// </summary>
        public void UpdateUserRight() {
            Util.LogIt(Util.LogLevel.DEBUGHIGH, "CategoryDocument.UpdateUserRight");

            InitCategories();
            usrVarList.FillTable();
        }

        public void EnableHelp(Help help) {
            Util.LogIt(Util.LogLevel.DEBUGHIGH, "CategoryDocument.EnableHelp");
            help.EnablePanelHelp(this);
        }

        public void UpdateView() {
            usrVarList.FillTable();
        }

        public void DisableFunctionality(Services services) {
        }

        public bool IsWorking() {
            return working;
        }

        /// <summary>
        /// Passes the column visibility array straight through to the list control.
        /// </summary>
        public bool[] ColsHidden {
            get {
                return this.usrVarList.ColsHidden;
            }
            set {
                this.usrVarList.ColsHidden = value;
            }
        }

        public void UpdateFromOT() {
            // non utilizzato
        }

        /// <summary>
        /// The child controls share the plugin's variable manager, so the filter they use is the
        /// same CurrentFilter that button_Click writes.
        /// </summary>
        private void InitUserControls() {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.InitUserControls");

            this.usrVarFilter.VarManager = plugin.VarManager;
            this.usrVarFilter.Plugin = plugin;
            this.usrVarList.VarManager = plugin.VarManager;
            this.usrVarList.Plugin = plugin;
            this.usrVarView.Plugin = plugin;
        }

        /// <summary>
        /// A negative access level closes and disposes the document and returns false, so callers
        /// must not touch the controls afterwards; zero or above returns true.
        /// </summary>
        private bool SetAccessLevel() {
            Util.LogIt(Util.LogLevel.DEBUG, "CommissioningDocument.SetAccessLevel");

            bool toReturn = false;

            if (plugin.VarManager.AccessLevel < 0) {
                toReturn = false;
                Close();
            }
            else
                toReturn = true;

            return toReturn;

        }

        /// <summary>
        /// Rebuilds the toolbar from scratch. Index 0 is the caption label and category buttons
        /// follow from index 1; each button is named after its category so the Items indexer can
        /// find it by name. The filter is reset to the first category listed, the context menu is
        /// rebuilt to match, and a programmatic click selects the button. Example: categories A and
        /// B give the items [label, A, B], filter A, and a click on A.
        /// </summary>
        private void InitCategories() {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.InitCategories");
            tsCategories.Items.Clear();
            ToolStripLabel categories = new ToolStripLabel(" " + T.Get("%CATEGORY.CATEGORIES%", "Categories :"));
            categories.ForeColor = System.Drawing.Color.DarkBlue;
            tsCategories.Items.Add(categories);

            string firstCategory = "";
            Dictionary<string, Category> categoriesList = null;
            categoriesList = plugin.VarManager.GetCategories();
            foreach (string category in categoriesList.Keys) {
                if (firstCategory == "")
                    firstCategory = category;
                ToolStripButton btn = new ToolStripButton(category);
                // Non-erasable categories get a marker tag; InitContextMenu also leaves them out
                // of the remove and rename submenus.
                if (categoriesList[category].Erasable == false)
                    btn.Tag = "locked";
                btn.Name = category;
                btn.AllowDrop = true;
                btn.Click += new EventHandler(button_Click);
                btn.DragDrop += new DragEventHandler(button_DragDrop);
                btn.DragEnter += new DragEventHandler(button_DragEnter);
                btn.DragOver += new DragEventHandler(button_DragOver);
                tsCategories.Items.Add(btn);
            }

            // With no categories, the filter and currentCategory keep their previous values.
            if (firstCategory != "") {
                plugin.VarManager.CurrentFilter.Category = firstCategory;
                currentCategory = firstCategory;
            }

            ContextMenuStrip oldMenu = tsCategories.ContextMenuStrip;
            tsCategories.ContextMenuStrip = InitContextMenu();
            Util.DisposeLater(this, oldMenu);
            // Clicks the button of the filter category unless that category is hidden, otherwise
            // the first button; when only the label is present, nothing is clicked.
            if ((plugin.VarManager.CurrentFilter.Category != "") && (!plugin.VarManager.GetCategories()[plugin.VarManager.CurrentFilter.Category].Hide))
                tsCategories.Items[plugin.VarManager.CurrentFilter.Category].PerformClick();
            else {
                if (tsCategories.Items.Count > 1)
                    tsCategories.Items[1].PerformClick();
            }
        }

        /// <summary>
        /// Shows the variable names for confirmation and changes categories only on Yes.
        /// </summary>
        private void MoveVars(string[] vars, string source, string dest) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.MoveVars Vars.Length:{0} Source:{1} Dest:{2}",
                vars.Length,
                source,
                dest);


            DialogResult res = Util.MessageBoxList(T.Get("%CATEGORY.MOVEVARS%", "Move Variables"),
                                                    T.Get("%CATEGORY.VARMOVED%", "Following variables will be moved from {0} to {1}:", source, dest),
                                                    T.Get("%CATEGORY.CONTINUE%", "Continue?"),
                                                    vars);
            if (res == DialogResult.Yes) {
                foreach (string var in vars) {
                    // Adding to the destination before removing from the source keeps each
                    // variable in at least one category at every step; the list is refilled after
                    // each variable.
                    plugin.VarManager.SetVarToCategory(var, dest);
                    plugin.VarManager.RemoveVarFromCategory(var, source);
                    usrVarList.FillTable();
                }
            }
        }

        /// <summary>
        /// Copying only adds the destination, so the source category and the list showing it stay
        /// as they were, and no refill is done.
        /// </summary>
        private void CopyVars(string[] vars, string source, string dest) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.CopyVars Vars.Length:{0} Source:{1} Dest:{2}",
                vars.Length,
                source,
                dest);

            DialogResult res = Util.MessageBoxList(T.Get("%CATEGORY.COPYVAR%", "Copy Variables"),
                                                    T.Get("%CATEGORY.VARCOPIED%", "Following variables will be copied from {0} to {1}", source, dest),
                                                    T.Get("%CATEGORY.CONTINUE%", "Continue?"),
                                                    vars);
            if (res == DialogResult.Yes) {
                foreach (string var in vars) {
                    plugin.VarManager.SetVarToCategory(var, dest);
                }
            }
        }

        /// <summary>
        /// Removing handlers with new delegate instances works because delegate equality compares
        /// target and method. The page is then removed from the container under the
        /// context-qualified document name.
        /// </summary>
        public void ExitDoc() {
            usrVarList.BeforeCloseOperations();
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + "." + DocName);

        }

        /// <summary>
        /// Called from the container's PageLoaded handler; category setup is deferred to the timer
        /// tick instead of being done here.
        /// </summary>
        private void CategoryDocument_Load() {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument_Load");

            if (DesignMode)
                return;

            plugin.InitVarManager();
            InitUserControls();
            tmrDelay.Start();
        }

        /// <summary>
        /// Lets the plugin put up its menu for this page whenever it becomes the active page.
        /// </summary>
        private void CategoryDocument_Activated(object sender) {
            plugin.SetMenu(this);
        }

        /// <summary>
        /// Stopping the timer first makes the tick run only once per load.
        /// </summary>
        private void tmrDelay_Tick(object sender, EventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.tmrDelay_Tick");

            tmrDelay.Stop();
            if (SetAccessLevel())
                InitCategories();
        }

        /// <summary>
        /// currentCategory is updated on every click and becomes the source of any later drop.
        /// Afterwards only the clicked button stays checked; the as-cast skips the caption label.
        /// </summary>
        private void button_Click(object sender, EventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.button_Click");

            ToolStripButton btn = (ToolStripButton)sender;

            currentCategory = btn.Text;

            if ((plugin.VarManager.CurrentFilter.Category != btn.Text) || first) {
                plugin.VarManager.CurrentFilter.Category = btn.Text;
                usrVarList.FillTable();
            }

            foreach (ToolStripItem toolstripitem in tsCategories.Items) {
                ToolStripButton lbl = toolstripitem as ToolStripButton;

                if (lbl != null)
                    lbl.Checked = false;
            }

            btn.Checked = true;
            first = false;
        }

        /// <summary>
        /// Shows the selected row's details in the bottom view.
        /// </summary>
        private void usrVarList_OnSelectedVariable(VariableData var) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.usrVarList_OnSelectedVariable Var.Name:{0}",
                var.Name);

            usrVarView.ShowRowInfo(var);
        }

        /// <summary>
        /// Raised by the list control; the whole toolbar and context menu are rebuilt.
        /// </summary>
        private void usrVarList_OnNeedRefreshCategoryList() {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.usrVarList_OnNeedRefreshCategoryList");
            InitCategories();
        }

        private void usrVarFilter_OnChangedFilter() {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.usrVarFilter_OnChangedFilter");
            usrVarList.FillTable();
        }

        #region Form menu

        private void CategoryDocument_FormClosing(object sender, ITabControlCancelEventArgs e) {
            ExitDoc();
        }

        #endregion

        #region Top menu

        /// <summary>
        /// Builds New, plus Remove and Rename submenus that list only erasable categories by name.
        /// The submenu items carry their own Click handlers, while the menu-level ItemClicked acts
        /// only on New. Remove and Rename are disabled when no category is erasable. The menu is
        /// rebuilt on each InitCategories so its names stay current.
        /// </summary>
        private ContextMenuStrip InitContextMenu() {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.InitContextMenu");

            ContextMenuStrip cmnu = new ContextMenuStrip();

            ToolStripMenuItem itemNew = new ToolStripMenuItem(T.Get("%CATEGORY.NEW%", "New"));
            itemNew.Tag = MENUNEW;
            cmnu.Items.Add(itemNew);

            ToolStripMenuItem itemDel = new ToolStripMenuItem(T.Get("%CATEGORY.REMOVE%", "Remove"));
            itemDel.Tag = MENUDEL;

            ToolStripMenuItem itemRen = new ToolStripMenuItem(T.Get("%CATEGORY.RENAME%", "Rename"));
            itemRen.Tag = MENUREN;

            Dictionary<string, Category> categoriesList = plugin.VarManager.GetCategories();

            foreach (Category category in categoriesList.Values) {
                if (category.Erasable) {
                    ToolStripMenuItem subitemDel = new ToolStripMenuItem(category.Name);
                    subitemDel.Click += new EventHandler(itemDel_Click);
                    itemDel.DropDownItems.Add(subitemDel);

                    ToolStripMenuItem subitemRen = new ToolStripMenuItem(category.Name);
                    subitemRen.Click += new EventHandler(itemRen_Click);
                    itemRen.DropDownItems.Add(subitemRen);
                }
            }

            itemDel.Enabled = (itemDel.DropDownItems.Count > 0);
            itemRen.Enabled = (itemRen.DropDownItems.Count > 0);

            cmnu.Items.Add(itemDel);
            cmnu.Items.Add(itemRen);

            cmnu.ItemClicked += new ToolStripItemClickedEventHandler(menu_ItemClicked);

            return cmnu;
        }

        /// <summary>
        /// The menu text is the category name. Deletion is refused at the first variable found only
        /// in this category, and the message names that variable; otherwise the category is removed
        /// and the toolbar rebuilt.
        /// </summary>
        private void itemDel_Click(object sender, EventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.itemDel_Click");

            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            foreach (string var in plugin.VarManager.GetCategories()[item.Text].Variables) {
                if (plugin.VarManager.CategoryContainsTheOnlyCopyOfVar(item.Text, var)) {
                    MessageBox.Show(string.Format(T.Get("%CATEGORY.CANTDELETE%", "Cannot delete this category because contains the only copy of variable {0}. " +
                                                    "If deleted the variable will not be accessible any more", var))); //var è il nome della variabile senza alcuna chiave di lingua
                    return;
                }
            }

            plugin.VarManager.CategoryRemove(item.Text);
            InitCategories();
        }

        /// <summary>
        /// Opens a modal editor near the cursor, prefilled with the current name. The toolbar and
        /// menu are rebuilt even after Cancel.
        /// </summary>
        private void itemRen_Click(object sender, EventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.itemRen_Click");

            ToolStripMenuItem item = (ToolStripMenuItem)sender;

            SimpleTextEditor editor = new SimpleTextEditor();
            editor.Text = T.Get("%CATEGORY.CATEGORY%", "Category");
            editor.Question = T.Get("%CATEGORY.NAME%", "Name");
            editor.Value = item.Text;
            editor.Location = Util.GetSafeWinLocation(editor, Cursor.Position);
            editor.ShowDialog(this);

            if (editor.DialogResult == DialogResult.OK) {
                plugin.VarManager.CategoryRename(item.Text, editor.Value);
            }

            InitCategories();
        }

        /// <summary>
        /// New opens the same editor empty; an empty name adds nothing.
        /// </summary>
        private void menu_ItemClicked(object sender, ToolStripItemClickedEventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.menu_ItemClicked");

            switch (e.ClickedItem.Tag.ToString()) {
                case (MENUNEW): {
                        SimpleTextEditor editor = new SimpleTextEditor();
                        editor.Text = T.Get("%CATEGORY.CATEGORY%", "Category");
                        editor.Question = T.Get("%CATEGORY.NAME%", "Name");
                        editor.Location = Util.GetSafeWinLocation(editor, Cursor.Position);
                        DialogResult res = editor.ShowDialog(this);

                        if (res == DialogResult.OK)
                            if (editor.Value != "") {
                                plugin.VarManager.CategoryAdd(editor.Value);
                                InitCategories();
                            }
                        break;
                    }
                case (MENUDEL): {
                        break;
                    }
            }
        }

        /// <summary>
        /// Accepting every effect on enter and over lets any drag hover a category button; the drop
        /// handler decides what happens.
        /// </summary>
        private void button_DragEnter(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.All;
        }

        private void button_DragOver(object sender, DragEventArgs e) {
            e.Effect = DragDropEffects.All;
        }

        /// <summary>
        /// Reads the dragged variable names, takes the source from the button last clicked and the
        /// destination from the drop target, and offers Copy or Move at the drop point.
        /// DragEventArgs gives that point in screen coordinates, which is what
        /// ContextMenuStrip.Show expects. Both menu items share one tag list laid out as [source,
        /// dest, vars...]; for A to B with v1 and v2 it is [A, B, v1, v2].
        /// </summary>
        private void button_DragDrop(object sender, DragEventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.button_DragDrop");

            // The format name is the full type name of string[].
            string[] vars = (string[])e.Data.GetData("System.String[]");
            if (vars == null)
                return;

            string source = currentCategory;
            string dest = ((ToolStripButton)sender).Text;
            if (source == dest)
                return;

            List<string> allTags = new List<string>();
            allTags.Add(source);
            allTags.Add(dest);
            allTags.AddRange(vars);

            ContextMenuStrip cmnu = new ContextMenuStrip();

            ToolStripMenuItem copy = new ToolStripMenuItem(T.Get("%CATEGORY.COPY%", "Copy"));
            copy.Click += new EventHandler(copy_Click);
            copy.Tag = allTags;

            ToolStripMenuItem move = new ToolStripMenuItem(T.Get("%CATEGORY.MOVE%", "Move"));
            move.Click += new EventHandler(move_Click);
            move.Tag = allTags;

            cmnu.Items.Add(copy);
            cmnu.Items.Add(move);

            cmnu.Show(e.X, e.Y);
        }

        /// <summary>
        /// Unpacks the shared tag: entries 0 and 1 are source and destination, and RemoveRange
        /// strips them, leaving [v1, v2] in the example. This changes the list stored in the tag
        /// itself.
        /// </summary>
        private void move_Click(object sender, EventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.move_Click");

            List<string> allTags = (List<string>)((ToolStripMenuItem)sender).Tag;

            string source = allTags[0];
            string dest = allTags[1];

            allTags.RemoveRange(0, 2);

            string[] vars = allTags.ToArray();

            MoveVars(vars, source, dest);
        }

        /// <summary>
        /// Unpacks the tag the same way as move_Click, then copies instead of moving.
        /// </summary>
        private void copy_Click(object sender, EventArgs e) {
            Util.LogIt(Util.LogLevel.DEBUG, "CategoryDocument.copy_Click");

            List<string> allTags = (List<string>)((ToolStripMenuItem)sender).Tag;

            string source = allTags[0];
            string dest = allTags[1];

            allTags.RemoveRange(0, 2);
            
            string[] vars = allTags.ToArray();
            CopyVars(vars, source, dest);
        }

        #endregion
        #region printing

        /// <summary>
        /// Prints the variable list under a translated title.
        /// </summary>
        public void Print() {
            usrVarList.Print(T.Get("%CATEGORY.PRINTTITLE%", "Category list"), null, false);
        }

        #endregion


    }
}
