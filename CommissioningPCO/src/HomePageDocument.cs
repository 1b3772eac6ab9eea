/*
 * Builds the home tab of the commissioning workbench, where the user picks the current 2CF and 2CW
 * files, sees details of the loaded 2CF, changes the access level and reads news. The constructor
 * subscribes to the document container's page events, and each handler acts only when the event's
 * NAME equals plugin.Name + ".Home"; the PageLoaded handler runs HomePageDocument_Load, which
 * finds the files, localizes labels and fills the controls. Most state lives in ConfigStore and
 * the plugin: choosing a 2CF sets ConfigStore.File2CFPath and then branches on the status
 * ConfigStore reports. The updating flag stops the combo-box handlers from reacting while code
 * sets selections itself. ExitDoc undoes the subscriptions and removes the page.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommissioningCommon;
using Help = CommissioningCommon.Help;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.ControlEventArgs;
using static LogicPCO.Config;
using ObjectStore.state;
using NewsReader;
using static LogicPCO.Config.Store;


namespace CommissioningPCO
{
    /// <summary>
    /// Home document class, implements IDocumentView
    /// </summary>
    public class HomePageDocument : Panel, GUIEngine.WorkBench.DocumentContainer.IDocumentView, IManagedDocument, IModule, IContainer, IDisposable
    {
        #region Variables

        private OLPlugin plugin;
        /// <summary>
        /// True while code fills or selects combo items itself, so cbx2CF and the access-level
        /// handlers return early instead of reloading files or asking for a password.
        /// </summary>
        private bool updating;
        /// <summary>
        /// Help provider passed to EnableHelp; stays null until then, and the F1 handler checks for
        /// null before using it.
        /// </summary>
        private Help help;
        /// <summary>
        /// Set when the save-before-exit prompt is shown and cleared again on Cancel, so IsOnClose
        /// reports whether a confirmed close is in progress.
        /// </summary>
        private bool isOnClose;
        private bool working;
        private Thread NewsThread;
        /// <summary>
        /// The news reader that the thread-pool LoadFeeds callback reads; StartFeedReader sets it
        /// before queuing the callback, because that callback takes no reader argument.
        /// </summary>
        private PriberoNewsReader feed;
        #endregion

        #region Constructor
        /// <summary>
        /// Takes the plugin interface and casts it to OLPlugin, so any other implementation throws
        /// InvalidCastException here.
        /// </summary>
        public HomePageDocument(Plugin.IPluginInterface plugin)
        {
            Util.LogIt(Util.LogLevel.WARNING, "HomePageDocument Created");

            // Skips all runtime wiring when hosted by the forms designer, where there is no plugin
            // or GUI engine.
            if (DesignMode) return;

            this.plugin = (OLPlugin)plugin;
            components = new Container();
            InitializeComponent();
            // The error provider needs the application's main form as its container to draw its
            // error icons.
            err.ContainerControl = plugin.PluginManager.ApplicationForm as ContainerControl;
            this.AutoScroll = true;

            // events from GUI
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged += new GUIEngine.WorkBench.DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            // A close request for this page ends in ExitDoc, which removes these same three
            // handlers again.
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest += new GUIEngine.WorkBench.DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded += new GUIEngine.WorkBench.DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);

            // Any failure in news setup is swallowed, so a missing NewsReader node in the
            // application data leaves only the local news shown.
            try
            {
                this.Name = "Home";
                // Load internal new first
                news.URLString = @"file://" + Path.Combine(Application.StartupPath, "LocalRSS.xml");
                news.MessageNoConnection = T.Get("%HOME.NOINTERNET%", "To get updated news be sure internet connection is established.");
                // Then load external news
                StartFeedReader(news);
                // Then points the same reader at the configured URL; this second call queues the
                // download on the thread pool, and a successful result overwrites LocalRSS.xml for
                // the next start.
                news.URLString = plugin.ApplicationData.getNode("NewsReader").getAttribute("URL");
                StartFeedReader(news);
            }
            catch (Exception)
            {
            }
            // With the pCO custom app the panel holding the radio-button file list and its access
            // combo is hidden, leaving only the table layout.
            if (ConfigStore.CustomApp == CustomApps.pCO) pan.Visible = false;
        } // CTOR
        #endregion

        #region IDocument

        /// <summary>
        /// Raised for every page switch; the name test runs the activation only for this document,
        /// and activation errors are ignored so switching tabs cannot fail.
        /// </summary>
        private void DocumentContainer_PageChanged(object sender, IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + this.DocName == name)
            {
                try
                {
                    HomePageDocument_Activated(sender);
                }
                catch (Exception) { }
            }
        }
        /// <summary>
        /// Only a close request aimed at this document unhooks it; the cancel arguments are passed
        /// on but never set here, so this page never vetoes its own close.
        /// </summary>
        private void DocumentContainer_PageCloseRequest(object sender, ITabControlCancelEventArgs e, IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + this.DocName == name)
            {
                HomePageDocument_FormClosing(sender, e);
            }
        }
        /// <summary>
        /// Starts the actual initialization; the constructor only wires events, so controls are
        /// filled when the workbench reports the page as loaded.
        /// </summary>
        private void DocumentContainer_PageLoaded(IEventElementParams otherElements)
        {
            string name = (string)otherElements["NAME"];
            if (plugin.Name + "." + this.DocName == name)
            {
                HomePageDocument_Load();
            }
        }
        /// <summary>
        /// Picks the loading path from the URL scheme: local files (prefix compared
        /// case-insensitively) load on the calling UI thread, while any other URL is fetched on a
        /// thread-pool thread.
        /// </summary>
        private void StartFeedReader(PriberoNewsReader feed)
        {
            this.feed = feed;
            if (feed.URLString.ToLowerInvariant().StartsWith("file://"))
            {
                feed.LoadFeeds();
            }
            else
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(LoadFeeds));
            }
        }
        /// <summary>
        /// Thread-pool callback: on a successful load with non-null XML it overwrites LocalRSS.xml
        /// beside the executable, and every exception, including write failures, is swallowed.
        /// </summary>
        private void LoadFeeds(object status)
        {
            try
            {
                string xml = "";
                // The reader fills xml through the ref parameter and reports success through the
                // return value; both must hold before anything is written.
                Boolean ret = feed.LoadFeeds(ref xml);
                if (ret)
                {
                    String path = Path.Combine(Application.StartupPath, "LocalRSS.xml");
                    if (xml != null)
                    {
                        // The false argument truncates the file, so the cache always holds only
                        // the latest fetched feed.
                        using (StreamWriter sw = new StreamWriter(path, false))
                        {
                            sw.Write(xml);
                        }
                    }
                }
            }
            catch (Exception)
            {
            }
        }
        private void AbortNewsThread()
        {
        }

        // Interface

        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Unhooks page events and removes the page from the container before disposing the control
        /// and its components.
        /// </summary>
        public void Close()
        {
            ExitDoc();
            Dispose(true);
        }

        /// <summary>
        /// A workspace change only refreshes the access-level list, keeping the current level
        /// (reset false).
        /// </summary>
        public void UpdateWorkspace()
        {
            InitAccessLevels(false);
        }
        public void UpdateUserRight() { }
        public void UpdateView()
        {

        }

        public bool[] ColsHidden
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        /// <summary>
        /// Stores the help object for the F1 handler and lets it attach panel help to this control.
        /// </summary>
        public void EnableHelp(CommissioningCommon.Help help)
        {
            Util.LogIt(Util.LogLevel.INFO, "HomePageDocument.EnableHelp");
            this.help = help;
            help.EnablePanelHelp(this);
        }

        public void DisableFunctionality(Services services)
        {
        }

        #endregion IDocument

        #region IDocumentView (GUIManager)

        public bool IsWorking()
        {
            return working;
        }

        /// <summary>
        /// Looks in the OT folder for a 2CF named after that folder. For example, with
        /// ApplicationOTPath "C:\ot\proj\" GetDirectoryName returns "C:\ot\proj", the last part is
        /// "proj", and the search for "proj.2cf" runs inside "C:\ot\proj\"; the first match is
        /// selected, which loads it through the 2CF combo handler unless updating is set.
        /// </summary>
        public void UpdateFromOT()
        {
            Util.LogIt(Util.LogLevel.INFO, "HomePageDocument.UpdateFromOT dir:" + ConfigStore.ApplicationOTPath);
            string dir = Path.GetDirectoryName(ConfigStore.ApplicationOTPath);
            string[] parts = dir.Split(Path.DirectorySeparatorChar);
            string lastFolder = parts[parts.Length - 1];
            string[] files = Directory.GetFiles(ConfigStore.ApplicationOTPath, lastFolder + ".2cf");
            if (files.Length > 0)
            {
                Select2Cx(files[0]);
            }
        }

        public GUIEngine.IGUIEngine SetGUIEngine
        {
            set { }
        }

        public object MdiParent
        {
            get
            {
                return null;
            }
            set { }
        }
        public object InnerForm
        {
            get { return this; }
        }
        public int DocType
        {
            get
            {
                // Returned to the workbench as the document type of this view.
                return 1; // documenti dipendono dal progetto
            }
        }
        public string DocName
        {
            get
            {
                return "Home";
            }
        }
        /// <summary>
        /// Always reports true, and assignments are ignored.
        /// </summary>
        public bool Modified
        {
            get { return true; }
            set { /* do nothing */ }
        }
        public string FileName
        {
            get
            {
                return string.Empty;
            }
            set { /* do nothing */ }
        }
        public GenericItemReference ItemReference
        {
            get { return null; }
            set { /* do nothing */ }
        }

        /// <summary>
        /// close the application and request saving is necessary 
        /// </summary>
        /// <returns></returns>
        public bool ApplicativeClose(bool onClose)
        {
            // While working is set the request is refused outright and no prompt is shown.
            if (working) return false; // disallow close button while working
            // In the Is1tool mode the application closes without asking to save.
            if (plugin.Is1tool())
            {
                // doesn't need confirm
                if (plugin.VarManager != null) plugin.VarManager.WatchStop();
                plugin.Connection.Disconnect(true);
                if (EventWatch.Static.EventWatch != null) EventWatch.Static.EventWatch.Dispose();
                ExitDoc();
                return true;
            }
            isOnClose = true;
            // Test mode skips the prompt and only disconnects and exits.
            if (!plugin.testMode)
            {
                DialogResult res = MessageBox.Show(
                    T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"),
                    T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"),
                    MessageBoxButtons.YesNoCancel,
                    MessageBoxIcon.Question);

                switch (res)
                {
                    case DialogResult.Yes:
                        // Yes saves the 2CW workspace (Save2CW with false) before the same
                        // shutdown steps that No takes.
                        plugin.Save2CW(false);
                        if (plugin.VarManager != null) plugin.VarManager.WatchStop();
                        plugin.Connection.Disconnect(true);
                        if (EventWatch.Static.EventWatch != null) EventWatch.Static.EventWatch.Dispose();
                        ExitDoc();
                        return true;
                    case DialogResult.No:
                        if (plugin.VarManager != null) plugin.VarManager.WatchStop();
                        plugin.Connection.Disconnect(true);
                        if (EventWatch.Static.EventWatch != null) EventWatch.Static.EventWatch.Dispose();
                        ExitDoc();
                        return true;
                    case DialogResult.Cancel:
                        // Cancel, or closing the dialog some other way, clears isOnClose again so
                        // IsOnClose reports no pending close.
                        isOnClose = false;
                        return false;
                    default:
                        isOnClose = false;
                        return false;
                }
            }
            else
            {
                plugin.Connection.Disconnect(true);
                ExitDoc();
                return true;
            }
        }

        public bool IsOnClose
        {
            get { return this.isOnClose; }
        }
        public bool IsOnCancelClose
        {
            get { return false; }
        }

        public void ResetClosingStatus()
        {
        }
        #endregion IDocumentView (GUIManager)

        #region IContainer Members

        void IContainer.Add(IComponent component, string name)
        {
            components.Add(component, name);
        }

        void IContainer.Add(IComponent component)
        {
            components.Add(component);
        }

        /// <summary>
        /// Copies the live components into an array because ComponentCollection is built from an
        /// array.
        /// </summary>
        ComponentCollection IContainer.Components
        {
            get
            {
                IComponent[] array = new IComponent[components.Components.Count];

                components.Components.CopyTo(array, 0);
                return new ComponentCollection(array);
            }
        }

        void IContainer.Remove(IComponent component)
        {
            components.Remove(component);
        }

        #endregion

        #region IDisposable Members

        /// <summary>
        /// Explicit IDisposable routes to Control.Dispose, which ends in the Dispose(bool) override
        /// below.
        /// </summary>
        void IDisposable.Dispose()
        {
            Dispose();
        }

        #endregion

        #region Privates

        /// <summary>
        /// Select 2cx in combobox and adjust recent
        /// </summary>
        /// <param name="path"></param>
        private void Select2Cx(string path)
        {
            // Adds the path to the combo matching its extension (case-insensitive) when it is not
            // listed yet, then selects it; paths with other extensions are ignored. Selecting a
            // new 2CF index raises cbx2CF_SelectedIndexChanged, which loads the file unless
            // updating is set, whereas the 2CW combo reacts only to SelectionChangeCommitted,
            // which programmatic selection does not raise.
            if (path == null) return;
            if (path.EndsWith(".2cf", StringComparison.OrdinalIgnoreCase))
            {
                if (!cbx2CF.Items.Contains(path)) cbx2CF.Items.Add(path);
                cbx2CF.SelectedItem = path;
            }
            else if (path.EndsWith(".2cw", StringComparison.OrdinalIgnoreCase))
            {
                if (!cbx2CW.Items.Contains(path)) cbx2CW.Items.Add(path);
                cbx2CW.SelectedItem = path;
            }
        }




        /// <summary>
        /// Init all 
        /// </summary>
        private void InitControls()
        {
            // Fills the recent-file combos, then selects the configured paths. Doing it in this
            // order keeps the selections, because UpdateCombos clears both lists.
            Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument.InitControls");

            UpdateCombos();
            Select2Cx(ConfigStore.File2CFPath);
            Select2Cx(ConfigStore.File2CWPath);

            #region Init panel for Prack
            // Only the PRACK custom app builds and selects the radio-button list of 2CF files.
            if (ConfigStore.CustomApp == CustomApps.PRACK)
            {
                FillPRack();
                UpdatePRack();
            }
            #endregion

            // updating is true here only when a 2CF was already loaded before
            // HomePageDocument_Load, so its details are shown without reloading it.
            if (updating) FillDetails2CF();

            InitAccessLevels(false);
        }
        /// <summary>
        /// populate combos with recent lists and adjust sizes
        /// </summary>
        private void UpdateCombos()
        {
            // Replaces both lists with the recent-file lists held by ConfigStore; the current
            // selections are lost until Select2Cx runs again.
            Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument.UpdateCombos");
            cbx2CF.Items.Clear();
            cbx2CF.Items.AddRange(ConfigStore.Recent2CF.GetList());
            cbx2CW.Items.Clear();
            cbx2CW.Items.AddRange(ConfigStore.Recent2CW.GetList());
        }

        /// <summary>
        /// Show 2Cf details and hardware type in label (Home)
        /// </summary>
        private void FillDetails2CF()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument.FillDetails2CF");
            // Dates come from the file system timestamps of the current 2CF path, not from its
            // content.
            lbl2CFDateCreation.Text = T.Get("%HOME.2CF_CREATION%", "Creation date: {0}", File.GetCreationTime(ConfigStore.File2CFPath).ToString("d MMMM yyyy - H:mm:ss"));
            lbl2CFDateModification.Text = T.Get("%HOME.2CF_LASTMOD%", "Last Modification date: {0}", File.GetLastWriteTime(ConfigStore.File2CFPath).ToString("d MMMM yyyy - H:mm:ss"));
            // Only a validated or loaded 2CF is added to the recent list and has its hardware type
            // read; in any other status only the error icon is set.
            if (ConfigStore.File2CFStatus == file2xxStatus.VALIDATED || ConfigStore.File2CFStatus == file2xxStatus.LOADED)
            {
                err.SetError(cbx2CF, "");
                // Stores the combo text as a recent entry, so the combo must already show the
                // current 2CF.
                ConfigStore.Recent2CF.Add(cbx2CF.Text);
                File2CFHelper.HighLevel.File2CF file2cf = ConfigStore.File2CF;
                lbl2CFHWType.Text = T.Get("%HOME.2CF_HWTYPE%", "Hardware Type: {0}", file2cf.Device.HWType);
            }
            else
            {
                err.SetError(cbx2CF, T.Get("%HOME.2CF_INVALID%", "File invalid"));
            }
        }

        /// <summary>
        /// Init combobox for access level
        /// </summary>
        private void InitAccessLevels(bool reset)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument.InitAccessLevels");
            if (ConfigStore.File2CF == null) return;
            if (plugin.VarManager == null) return;
            // Keyed by level, so the values come out in ascending level order.
            SortedDictionary<int, string> names = new SortedDictionary<int, string>(); // all and no duplicate
            foreach (UserRight ur in plugin.VarManager.GetAccessLevels().Values)
            {
                // When two users share a level the later one wins. For example, levels [2:"A",
                // 1:"B", 2:"C"] give the list B, C.
                if (names.ContainsKey(ur.AccessLevel)) names[ur.AccessLevel] = ur.UserName;
                else names.Add(ur.AccessLevel, ur.UserName);
            }
            cbxAccessLevel.Items.Clear();
            foreach (string userName in names.Values)
            {
                cbxAccessLevel.Items.Add(userName);
            }
            if (ConfigStore.CustomApp == CustomApps.PRACK)
            {
                cbxAccess.Items.Clear();
                foreach (string userName in names.Values)
                {
                    cbxAccess.Items.Add(userName);
                }
            }
            if (reset)
            {
                string userName = "";
                // Leaves userName holding the entry for the highest level, the last value in
                // sorted order; with no levels it stays empty.
                foreach (string un in names.Values)
                    userName = un;

                // A reset applies the level through the plugin directly, without asking for a
                // password.
                plugin.SetAccessLevel(plugin.VarManager.GetAccessLevelFromName(userName));
                cbxAccessLevel.SelectedItem = userName;
                if (ConfigStore.CustomApp == CustomApps.PRACK) cbxAccess.SelectedItem = userName;
            }
            else
            {
                // A negative AccessLevel means no level is set; then the combo selection is left
                // as it is and the variable count is not refreshed.
                if (plugin.VarManager.AccessLevel >= 0)
                {
                    plugin.SetAccessLevel(plugin.VarManager.AccessLevel);
                    cbxAccessLevel.SelectedItem = plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.AccessLevel);
                    if (ConfigStore.CustomApp == CustomApps.PRACK) cbxAccess.SelectedItem = plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.AccessLevel);
                    SetNrVarAvail();
                }
            }
        }
        /// <summary>
        /// Returns true only when the dialog ends with OK and the typed text equals the stored
        /// password for userName after DESDecrypt; the compare is ordinal, so case matters. A wrong
        /// password shows an error box and returns false, and so does cancelling the dialog.
        /// </summary>
        bool AskPassword(string userName)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument.AskPassword Username:{0}", userName);
            SimpleTextEditor stEd = new SimpleTextEditor();
            stEd.Text = T.Get("%HOME.PASSWORD%", "Password");
            stEd.Question = T.Get("%HOME.INSERTPASSWORD%", "Insert Password");
            stEd.Value = "";
            stEd.StartPosition = FormStartPosition.CenterScreen;
            stEd.Password = true;
            if (stEd.ShowDialog() == DialogResult.OK)
            {
                // Access levels are looked up by user name here, so the name passed in must be a
                // key of GetAccessLevels.
                if (Util.DESDecrypt(plugin.VarManager.GetAccessLevels()[userName].Password) == stEd.Value)
                {
                    MessageBox.Show(
                        string.Format((T.Get("%HOME.PASSWORDOK%", "Password Ok. You gain level {0}")), userName),
                        T.Get("%HOME.PASSWORDCHECK%", "Password check"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);
                    return true;
                }
                else
                {
                    MessageBox.Show(
                        string.Format((T.Get("%HOME.PASSWORDKO%", "Password is not correct. Password is case sensitive. Make sure you do not have press CAPS LOCK."))),
                        T.Get("%HOME.PASSWORDCHECK%", "Password check"),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Error);
                }
            }
            return false;
        }
        /// <summary>
        /// Init Language
        /// </summary>
        private void InitLang()
        {
            // Sets localized captions through T.Get, which falls back to the given English text,
            // and blanks the detail labels until a 2CF is shown.
            lbl2CF.Text = T.Get("%HOME.CURRENT2CF%", "Current 2CF file");
            lbl2CW.Text = T.Get("%HOME.CURRENT2CW%", "Current 2CW file");
            lblAccessLevel.Text = T.Get("%HOME.CURRENTACCESSLEVEL%", "Current Access Level");
            // Both access labels use the same translation key.
            lblAccess.Text = T.Get("%HOME.CURRENTACCESSLEVEL%", "Current Access Level");
            gbx2CF.Text = T.Get("%HOME.GROUP2CF%", "File 2CF - Variables definitions");
            gbx2CW.Text = T.Get("%HOME.GROUP2CW%", "File 2CW - User settings (Workspace)");
            gbxAccessLevel.Text = T.Get("%HOME.GROUPACCESSLEVEL%", "Access Level");
            gbxNews.Text = T.Get("%HOME.NEWS%", "News");
            lblSelect.Text = T.Get("%HOME.SELECT%", "Select Device to connect with");

            lbl2CFDateCreation.Text = "";
            lbl2CFDateModification.Text = "";
            lbl2CFHWType.Text = "";
            lblNrAvailableVariables.Text = "";
        }

        /// <summary>
        /// Set plugin's user access level
        /// </summary>
        /// <param name="AccessLevelName"></param>
        /// <returns></returns>
        bool SetAccessLevel(string AccessLevelName)
        {
            bool AskPwd = false;
            bool AlreadyLanded = false;
            int LevelTarget = plugin.VarManager.GetAccessLevelFromName(AccessLevelName);
            if (plugin.VarManager.AccessLevel >= 0)
            {
                // This flag is overwritten by the next test anyway, so it only matters through the
                // else branch below.
                if (plugin.VarManager.AccessLevel == LevelTarget) AlreadyLanded = true;
                if (plugin.VarManager.AccessLevel > LevelTarget) AskPwd = true;
                else AlreadyLanded = true;
            }
            else AskPwd = true;

            if (AskPwd) AlreadyLanded = AskPassword(AccessLevelName);
            if (AlreadyLanded) plugin.SetAccessLevel(LevelTarget);
            else return false;
            return true;
        }

        /// <summary>
        /// Set labal nr available variables for user access level
        /// </summary>
        void SetNrVarAvail()
        {
            // Clears the filters first so GetFiltered counts the variables visible at the access
            // level alone.
            plugin.VarManager.CurrentFilter.ResetFilters();
            int totVar = plugin.VarManager.GetVarCount();
            int ver = plugin.VarManager.GetFiltered().Count;
            int progress;
            if (totVar == 0) progress = 0;
            else progress = (ver * 100) / totVar;
            lblNrAvailableVariables.Text = T.Get("%HOME.NRAVAIL%", "Nr available variables: {0}/{1} {2}%", ver, totVar, progress);
            pbrNrAvailableVariables.Value = progress;
        }

        /// <summary>
        /// Exit plug in
        /// </summary>
        private void ExitDoc()
        {
            // events from GUI
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageChanged -= new GUIEngine.WorkBench.DocumentContainer.EventPageChangedDelegate(DocumentContainer_PageChanged);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageCloseRequest -= new GUIEngine.WorkBench.DocumentContainer.EventPageCloseRequestDelegate(DocumentContainer_PageCloseRequest);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.PageLoaded -= new GUIEngine.WorkBench.DocumentContainer.EventPageLoadedDelegate(DocumentContainer_PageLoaded);
            plugin.PluginManager.GUIEngine.WorkBench.DocumentContainer.Remove(plugin.Context, plugin.Context + ".Home");
            AbortNewsThread();
        }

        /// <summary>
        /// Initializes the page once the workbench has loaded it. It runs on the UI thread and
        /// shows a wait cursor until the controls are filled.
        /// </summary>
        private void HomePageDocument_Load()
        {
            Util.LogIt(Util.LogLevel.DEBUG, "HomePageDocument_Load");
            if (DesignMode) return;
            // If a 2CF is already loaded, updating stays true through InitControls, so selecting
            // the current paths does not reload the file and the details are shown instead.
            if (ConfigStore.File2CF != null) updating = true;

            Cursor = Cursors.WaitCursor;

            //carico 2cf
            plugin.SetStatusBarText(T.Get("%HOME.INIT%", "Initializing ..."));

            // In the Is1tool mode the OT folder decides the files: every .2cf there that differs
            // from the current path (case-insensitive) is loaded in turn, and the scan stops at
            // one equal to it.
            if (plugin.Is1tool() &&
                ConfigStore.ApplicationOTPath != null &&
                Directory.Exists(ConfigStore.ApplicationOTPath))
            {
                string[] dir_files = Directory.GetFiles(ConfigStore.ApplicationOTPath);
                bool fileNFound = true;

                foreach (string filepath in dir_files)
                {
                    if (filepath.ToLowerInvariant().EndsWith(".2cf"))
                    {
                        Cursor = Cursors.WaitCursor;
                        if (ConfigStore.File2CFPath.ToLower() != filepath.ToLower())
                        {
                            Update2cf(filepath);
                        }
                        else
                        {
                            fileNFound = false;
                            break;
                        }
                        Cursor = Cursors.Default;
                    }
                }
                // Reached only when no file in the folder matched the current 2CF; then the 2CD
                // and 2CW paths are taken from the folder, the last matching file of each kind
                // winning.
                if (fileNFound)
                {
                    // Need to find 2cw and 2cd
                    foreach (string filepath in dir_files)
                    {
                        if (filepath.ToLowerInvariant().EndsWith(".2cd")) ConfigStore.File2CDPath = filepath;
                        if (filepath.ToLowerInvariant().EndsWith(".2cw")) ConfigStore.File2CWPath = filepath;
                    }
                }
            }

            InitLang();

            InitControls();
            plugin.SetStatusBarText(T.Get("%HOME.READY%", "Ready"));
            // Cleared only after InitControls, so every selection made during initialization is
            // ignored by the change handlers.
            updating = false;
            Cursor = Cursors.Default;
        }
        //***********************************************************
        // Event Handlers
        //***********************************************************
        private void cbx2CF_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Ignores selections made by code while updating is set; a user selection loads the
            // chosen 2CF.
            if (updating) return;
            Cursor = Cursors.WaitCursor;
            Update2cf(cbx2CF.SelectedItem.ToString());
            Cursor = Cursors.Default;
        }
        /// <summary>
        /// Sets ConfigStore.File2CFPath, then reacts to the status that ConfigStore reports for the
        /// new path. INVALID and NOTFOUND show the message and disable dependent controls;
        /// VALIDATED closes other modules, checks the sibling 2CD, clears the 2CW and rebuilds the
        /// variable manager; LOADED only re-enables the controls. Other statuses change nothing.
        /// </summary>
        private void Update2cf(string file2cfPath)
        {
            tip.SetToolTip(cbx2CF, file2cfPath);

            Cursor.Current = Cursors.WaitCursor;
            string msg;
            ConfigStore.File2CFPath = file2cfPath;
            switch (ConfigStore.File2CFStatus)
            {
                case file2xxStatus.INVALID: // File2CF is Invalid !!!
                    msg = T.Get("%HOME.2CF_INVALID%", "File 2CF invalid");
                    err.SetError(cbx2CF, msg);
                    lbl2CDNotFound.Text = msg;
                    lbl2CDNotFound.Visible = true;
                    EnableControls(false);
                    FillDetails2CF();
                    break;
                case file2xxStatus.NOTFOUND:  // File2CF is Not Found !!!
                    msg = T.Get("%HOME.2CF_NOTFOUND%", "File 2CF not found");
                    err.SetError(cbx2CF, msg);
                    lbl2CDNotFound.Text = msg;
                    lbl2CDNotFound.Visible = true;
                    EnableControls(false);
                    break;
                case file2xxStatus.VALIDATED:   // File2CF has been validated
                    // Other modules are closed before the new definitions are used; the name
                    // passed in is this home document's.
                    plugin.CloseAllModules("CommissioningPCO.Home");
                    FillDetails2CF();

                    //find 2cd in folder
                    ConfigStore.File2CDPath = file2cfPath.Remove(file2cfPath.Length - 4) + ".2cd";

                    if (ConfigStore.File2CDStatus == file2xxStatus.INVALID)
                    {
                        msg = T.Get("%HOME.2CD_INVALID%", "file 2CD invalid");
                        err.SetError(cbx2CF, msg);
                        lbl2CDNotFound.Text = msg;
                        lbl2CDNotFound.Visible = true;
                        EnableControls(false);
                    }
                    else if (ConfigStore.File2CDStatus == file2xxStatus.NOTFOUND)
                    {
                        msg = T.Get("%HOME.2CD_NOTFOUND%", "file 2CD not found");
                        err.SetError(cbx2CF, msg);
                        lbl2CDNotFound.Text = msg;
                        lbl2CDNotFound.Visible = true;
                        EnableControls(false);
                    }
                    else
                    {
                        err.SetError(cbx2CF, "");
                        lbl2CDNotFound.Visible = false;
                        EnableControls(true);
                    }

                    // A new 2CF drops the current workspace, so any earlier 2CW selection must be
                    // made again after this.
                    cbx2CW.SelectedIndex = -1;
                    ConfigStore.File2CWPath = "";

                    // Access levels are rebuilt and reset to the highest level only when the
                    // variable manager initializes successfully.
                    if (plugin.InitVarManager(true, false))
                    {
                        InitAccessLevels(true);
                    }
                    break;
                case file2xxStatus.LOADED:  // File2cx has just checked
                    err.SetError(cbx2CF, "");
                    lbl2CDNotFound.Visible = false;
                    EnableControls(true);
                    break;
            }
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Disables the 2CW and access-level panels along with the commissioning functions; the
        /// sixth flag passed to the plugin is always true whatever enable is.
        /// </summary>
        private void EnableControls(bool enable)
        {
            pan2CW.Enabled = enable;
            panAccessLevel.Enabled = enable;
            plugin.EnableCommissioning(enable, enable, enable, enable, enable, true, enable, enable);
        }


        /// <summary>
        /// The plugin shows the open dialog and updates ConfigStore; selecting the resulting path
        /// then loads it through the combo handler.
        /// </summary>
        private void btnBrowse2CF_Click(object sender, EventArgs e)
        {
            plugin.Open2CF();
            Select2Cx(ConfigStore.File2CFPath);
        }

        private void btnBrowse2CW_Click(object sender, EventArgs e)
        {
            //no filename means ask for filename
            LoadWorkspace("");
        }

        /// <summary>
        /// Returns true for a validated or loaded 2CF; otherwise it explains in a message box and
        /// returns false.
        /// </summary>
        private bool File2CFIsValid()
        {
            if (ConfigStore.File2CFStatus == file2xxStatus.VALIDATED || ConfigStore.File2CFStatus == file2xxStatus.LOADED)
            {
                return true;
            }
            else
            {
                MessageBox.Show(T.Get("%PLUGIN.FILE2CFINVALIDMSG%", "File 2CF is not valid or not found. Please select a valid 2CF file before using Commissioning Tools."),
                    T.Get("%PLUGIN.FILE2CFINVALID%", "File 2CF not valid or not found"),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
            }
            return false;
        }

        /// <summary>
        /// Does nothing unless the 2CF is usable. An existing file is opened from the 2CW combo
        /// text, while a missing or empty name lets the plugin ask for a file; the combo then shows
        /// whatever path ConfigStore holds afterwards.
        /// </summary>
        private void LoadWorkspace(string filename)
        {
            if (File2CFIsValid())
            {
                //if 2CW is existing then open
                if (File.Exists(filename)) plugin.Open2CW(cbx2CW.Text);
                //else ask a File2CW path
                else plugin.Open2CW();
                Select2Cx(ConfigStore.File2CWPath);
            }
        }

        private void cbx2CW_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // An empty combo text is ignored.
            if (cbx2CW.Text != "")
            {
                LoadWorkspace(cbx2CW.Text);
            }
        }

        private void cbx2CW_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void cbx2CW_DropDownClosed(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// When the change is refused the combo text is set back to the name of the current level.
        /// </summary>
        private void cbxAccessLevel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating) return;
            if (SetAccessLevel(cbxAccessLevel.Text)) SetNrVarAvail();
            else cbxAccessLevel.Text = plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.AccessLevel);
        }
        private void cbxAccess_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (updating) return;
            if (SetAccessLevel(cbxAccess.Text)) SetNrVarAvail();
            else cbxAccess.Text = plugin.VarManager.GetAccessLevelFromValue(plugin.VarManager.AccessLevel);
        }

        private void HomePageDocument_Activated(object sender)
        {
            // Chooses the online or offline service set depending on whether a connection is
            // established.
            DisableFunctionality(plugin.ConnectionIsEstablished() ? plugin.OnLineServices : plugin.OffLineServices);
            plugin.SetMenu(OLPlugin.Win.Home);
        }

        //after confirm closing
        private void HomePageDocument_FormClosing(object sender, ITabControlCancelEventArgs e)
        {
            ExitDoc();
        }

        private void cbx2CF_DropDown(object sender, EventArgs e)
        {
            Util.AdjustDropDownWidth((ComboBox)sender);
        }

        private void cbx2CW_DropDown(object sender, EventArgs e)
        {
            Util.AdjustDropDownWidth((ComboBox)sender);
        }

        /// <summary>
        /// F1 asks the help object to show help for the control under the mouse pointer.
        /// </summary>
        private void HomePageDocument_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && help != null)
                help.ShowHelpControlUnderMouse(Control.MousePosition);
        }

        /// <summary>
        /// Re-syncs the page with ConfigStore from outside. updating suppresses the change handlers
        /// while the combos, workspace and access levels are set, and a call made while updating is
        /// already set does nothing.
        /// </summary>
        public void ForceUpdate()
        {
            if (!updating)
            {
                updating = true;
                Select2Cx(ConfigStore.File2CFPath);
                Select2Cx(ConfigStore.File2CWPath);
                LoadWorkspace(ConfigStore.File2CWPath);
                InitAccessLevels(false);
                if (plugin.VarManager != null)
                {
                    // The shown level comes from ConfigStore.UserAccessLevel, not from the
                    // variable manager's own AccessLevel.
                    cbxAccessLevel.Text = plugin.VarManager.GetAccessLevelFromValue(ConfigStore.UserAccessLevel);
                    if (ConfigStore.CustomApp == CustomApps.PRACK) cbxAccess.Text = plugin.VarManager.GetAccessLevelFromValue(ConfigStore.UserAccessLevel);
                }
                updating = false;
            }
        }
        public void SetForObvaZo()
        {

            // Hides the banner picture at the top of the page.
            picPribero.Visible = false;

        }
        //----------------------------------------------

        private void FillPRack()
        {
            // Builds one auto-sized radio button per .2cf file in the 2CF folder beside the
            // executable. Each button keeps the full path in its Tag and shows the file name
            // without extension.
            String thisdir = Path.Combine(Application.StartupPath, "2CF");
            String[] dir_files = Directory.GetFiles(thisdir, "*.2cf");
            foreach (string filepath in dir_files)
            {
               RadioButton r = new RadioButton();
                r.Tag = filepath;
                r.Text = Path.GetFileNameWithoutExtension(filepath);
                r.Click += new EventHandler(radio_Click);
                r.AutoSize = true;
                flow.Controls.Add(r);
            }
        }
        private void UpdatePRack()
        {
            // While updating, only the button whose path matches the current 2CF
            // (case-insensitive) is checked, which raises no Click. Otherwise the first button is
            // clicked, which loads its 2CF and any sibling 2CW.
            if (updating)
            {
                foreach (Control c in flow.Controls)
                {
                    RadioButton r = c as RadioButton;
                    if (r != null && r.Tag.ToString().ToLowerInvariant() == ConfigStore.File2CFPath.ToLowerInvariant())
                    {
                        r.Checked = true;
                        break;
                    }
                }
            }
            else
            {
                if (flow.Controls.Count > 0)
                {
                    RadioButton r = flow.Controls[0] as RadioButton;
                    if (r != null)
                        r.PerformClick();
                }
            }
        }

        /// <summary>
        /// Loads the 2CF named by the button's Tag and then its sibling 2CW. The 2CF must be
        /// selected first because Update2cf clears the 2CW selection and path; a missing 2CF file
        /// leaves the selection unchanged.
        /// </summary>
        private void radio_Click(object sender, EventArgs e)
        {
            RadioButton r = sender as RadioButton;
            if (r != null && r.Tag is string)
            {
                string path = r.Tag.ToString();
                if (File.Exists(path))
                {
                    Cursor.Current = Cursors.WaitCursor;
                    Select2Cx(path);
                    // Swaps the last four characters for ".2cw". For example, "C:\2CF\x.2cf"
                    // becomes "C:\2CF\x.2cw".
                    string cwPath = path.Remove(path.Length - 4) + ".2cw";
                    if (File.Exists(cwPath))
                    {
                        Select2Cx(cwPath);
                        LoadWorkspace(cwPath);
                    }
                    Cursor.Current = Cursors.Default;
                }
            }

        }

        /// <summary>
        /// Disposes the component container, which owns the error provider and tooltip, before the
        /// base control releases itself and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Designer generated code

        /// <summary>
        /// Owns the non-visual components such as the error provider and tooltip; the explicit
        /// IContainer members work on it.
        /// </summary>
        private IContainer components = null;
        private System.Windows.Forms.Button btnBrowse2CW;
        private System.Windows.Forms.ComboBox cbxAccessLevel;
        private CSharpCustomPanelControl.CustomPanel pan2CFi;
        private Label lbl2CFDateCreation;
        private Button btnBrowse2CF;
        private Label lbl2CFDateModification;
        private Label lbl2CFHWType;
        private CSharpCustomPanelControl.CustomPanel pan2CWi;
        private CSharpCustomPanelControl.CustomPanel panAccessLeveli;
        /// <summary>
        /// Shows error icons next to cbx2CF when a 2CF or 2CD is invalid or missing; an empty
        /// message clears the icon.
        /// </summary>
        private ErrorProvider err;
        private ComboBox cbx2CF;
        private ComboBox cbx2CW;
        private PictureBox picPribero;
        private CSharpCustomPanelControl.CustomPanel pan2CF;
        private CSharpCustomPanelControl.CustomPanel pan2CW;
        private CSharpCustomPanelControl.CustomPanel panAccessLevel;
        private CSharpCustomPanelControl.CustomPanel panRSS;
        private CSharpCustomPanelControl.CustomPanel gbxRSS;
        private Label lbl2CF;
        private Label gbxNews;
        private Label lblAccessLevel;
        private Label lbl2CW;
        private Label gbx2CF;
        private Label gbxAccessLevel;
        private Label gbx2CW;
        private Label lblNrAvailableVariables;
        /// <summary>
        /// Shows the full 2CF path over cbx2CF, which may be too narrow to show it.
        /// </summary>
        private ToolTip tip;
        private ProgressBar pbrNrAvailableVariables;
        /// <summary>
        /// News reader control; the constructor gives it first a local file URL and then the
        /// configured remote URL.
        /// </summary>
        private PriberoNewsReader news;
        private TableLayoutPanel tableLayoutPanel1;
        private Label lbl2CDNotFound;
        /// <summary>
        /// Holds the radio-button file list and its own access combo; hidden for the pCO custom
        /// app.
        /// </summary>
        private Panel pan;
        /// <summary>
        /// Filled by FillPRack with one radio button per 2CF file.
        /// </summary>
        private FlowLayoutPanel flow;
        private Label lblSelect;
        private Label lblAccess;
        /// <summary>
        /// Second access-level combo, filled and kept in step with cbxAccessLevel only for the
        /// PRACK custom app.
        /// </summary>
        private ComboBox cbxAccess;

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.err = new System.Windows.Forms.ErrorProvider(this.components);
            this.picPribero = new System.Windows.Forms.PictureBox();
            this.panRSS = new CSharpCustomPanelControl.CustomPanel();
            this.gbxNews = new System.Windows.Forms.Label();
            this.gbxRSS = new CSharpCustomPanelControl.CustomPanel();
            this.news = new NewsReader.PriberoNewsReader();
            this.pan = new System.Windows.Forms.Panel();
            this.lblAccess = new System.Windows.Forms.Label();
            this.cbxAccess = new System.Windows.Forms.ComboBox();
            this.lblSelect = new System.Windows.Forms.Label();
            this.flow = new System.Windows.Forms.FlowLayoutPanel();
            this.pan2CF = new CSharpCustomPanelControl.CustomPanel();
            this.gbx2CF = new System.Windows.Forms.Label();
            this.pan2CFi = new CSharpCustomPanelControl.CustomPanel();
            this.lbl2CF = new System.Windows.Forms.Label();
            this.cbx2CF = new System.Windows.Forms.ComboBox();
            this.lbl2CFHWType = new System.Windows.Forms.Label();
            this.lbl2CFDateModification = new System.Windows.Forms.Label();
            this.lbl2CFDateCreation = new System.Windows.Forms.Label();
            this.btnBrowse2CF = new System.Windows.Forms.Button();
            this.lbl2CDNotFound = new System.Windows.Forms.Label();
            this.panAccessLevel = new CSharpCustomPanelControl.CustomPanel();
            this.gbxAccessLevel = new System.Windows.Forms.Label();
            this.panAccessLeveli = new CSharpCustomPanelControl.CustomPanel();
            this.pbrNrAvailableVariables = new System.Windows.Forms.ProgressBar();
            this.lblNrAvailableVariables = new System.Windows.Forms.Label();
            this.lblAccessLevel = new System.Windows.Forms.Label();
            this.cbxAccessLevel = new System.Windows.Forms.ComboBox();
            this.pan2CW = new CSharpCustomPanelControl.CustomPanel();
            this.gbx2CW = new System.Windows.Forms.Label();
            this.pan2CWi = new CSharpCustomPanelControl.CustomPanel();
            this.lbl2CW = new System.Windows.Forms.Label();
            this.cbx2CW = new System.Windows.Forms.ComboBox();
            this.btnBrowse2CW = new System.Windows.Forms.Button();
            this.tip = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.err)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPribero)).BeginInit();
            this.panRSS.SuspendLayout();
            this.gbxRSS.SuspendLayout();
            this.pan.SuspendLayout();
            this.pan2CF.SuspendLayout();
            this.pan2CFi.SuspendLayout();
            this.panAccessLevel.SuspendLayout();
            this.panAccessLeveli.SuspendLayout();
            this.pan2CW.SuspendLayout();
            this.pan2CWi.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // picPribero
            // 
            this.picPribero.BackColor = System.Drawing.Color.Red;
            this.picPribero.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
            this.picPribero.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.picPribero.Dock = System.Windows.Forms.DockStyle.Top;
            this.picPribero.Image = global::CommissioningPCO.Properties.Resources.Pribero2;
            this.picPribero.Location = new System.Drawing.Point(0, 0);
            this.picPribero.Name = "picPribero";
            this.picPribero.Size = new System.Drawing.Size(771, 65);
            this.picPribero.TabIndex = 17;
            this.picPribero.TabStop = false;
            // 
            // panRSS
            // 
            this.panRSS.BackColor = System.Drawing.Color.Red;
            this.panRSS.BackColor2 = System.Drawing.Color.DarkRed;
            this.tableLayoutPanel1.SetColumnSpan(this.panRSS, 2);
            this.panRSS.Controls.Add(this.gbxNews);
            this.panRSS.Controls.Add(this.gbxRSS);
            this.panRSS.Curvature = 10;
            this.panRSS.CurveMode = CSharpCustomPanelControl.CornerCurveMode.BottomLeft_TopRight;
            this.panRSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panRSS.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.panRSS.Location = new System.Drawing.Point(3, 229);
            this.panRSS.Name = "panRSS";
            this.panRSS.Size = new System.Drawing.Size(765, 267);
            this.panRSS.TabIndex = 22;
            this.panRSS.Text = "*File 2CF - Variables definitions";
            // 
            // gbxNews
            // 
            this.gbxNews.AutoSize = true;
            this.gbxNews.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxNews.ForeColor = System.Drawing.Color.White;
            this.gbxNews.Location = new System.Drawing.Point(12, 2);
            this.gbxNews.Name = "gbxNews";
            this.gbxNews.Size = new System.Drawing.Size(52, 17);
            this.gbxNews.TabIndex = 15;
            this.gbxNews.Text = "*News";
            // 
            // gbxRSS
            // 
            this.gbxRSS.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxRSS.BackColor = System.Drawing.Color.Gainsboro;
            this.gbxRSS.Controls.Add(this.news);
            this.gbxRSS.Curvature = 10;
            this.gbxRSS.CurveMode = CSharpCustomPanelControl.CornerCurveMode.BottomLeft_TopRight;
            this.gbxRSS.Location = new System.Drawing.Point(3, 22);
            this.gbxRSS.Name = "gbxRSS";
            this.gbxRSS.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.gbxRSS.Size = new System.Drawing.Size(759, 242);
            this.gbxRSS.TabIndex = 13;
            this.gbxRSS.Text = "*File 2CF - Variables definitions";
            // 
            // news
            // 
            this.news.BackColor = System.Drawing.Color.Gainsboro;
            this.news.Dock = System.Windows.Forms.DockStyle.Fill;
            this.news.Location = new System.Drawing.Point(0, 0);
            this.news.Margin = new System.Windows.Forms.Padding(4);
            this.news.MessageNoConnection = "";
            this.news.Name = "news";
            this.news.Size = new System.Drawing.Size(759, 232);
            this.news.TabIndex = 0;
            // 
            // pan
            // 
            this.pan.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pan.Controls.Add(this.lblAccess);
            this.pan.Controls.Add(this.cbxAccess);
            this.pan.Controls.Add(this.lblSelect);
            this.pan.Controls.Add(this.flow);
            this.pan.Location = new System.Drawing.Point(0, 65);
            this.pan.Name = "pan";
            this.pan.Size = new System.Drawing.Size(771, 489);
            this.pan.TabIndex = 1;
            // 
            // lblAccess
            // 
            this.lblAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblAccess.Location = new System.Drawing.Point(523, 25);
            this.lblAccess.Name = "lblAccess";
            this.lblAccess.Size = new System.Drawing.Size(100, 21);
            this.lblAccess.TabIndex = 3;
            this.lblAccess.Text = "*Access Level";
            this.lblAccess.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // cbxAccess
            // 
            this.cbxAccess.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxAccess.FormattingEnabled = true;
            this.cbxAccess.Location = new System.Drawing.Point(629, 25);
            this.cbxAccess.Name = "cbxAccess";
            this.cbxAccess.Size = new System.Drawing.Size(121, 24);
            this.cbxAccess.TabIndex = 2;
            this.cbxAccess.SelectedIndexChanged += new System.EventHandler(this.cbxAccess_SelectedIndexChanged);
            // 
            // lblSelect
            // 
            this.lblSelect.AutoSize = true;
            this.lblSelect.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblSelect.Location = new System.Drawing.Point(23, 28);
            this.lblSelect.Name = "lblSelect";
            this.lblSelect.Size = new System.Drawing.Size(267, 20);
            this.lblSelect.TabIndex = 1;
            this.lblSelect.Text = "*Select Device to connect with";
            // 
            // flow
            // 
            this.flow.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.flow.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.flow.Location = new System.Drawing.Point(23, 59);
            this.flow.Name = "flow";
            this.flow.Size = new System.Drawing.Size(727, 405);
            this.flow.TabIndex = 0;
            // 
            // pan2CF
            // 
            this.pan2CF.BackColor = System.Drawing.Color.Red;
            this.pan2CF.BackColor2 = System.Drawing.Color.DarkRed;
            this.pan2CF.Controls.Add(this.gbx2CF);
            this.pan2CF.Controls.Add(this.pan2CFi);
            this.pan2CF.Curvature = 15;
            this.pan2CF.CurveMode = CSharpCustomPanelControl.CornerCurveMode.TopRight;
            this.pan2CF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2CF.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Vertical;
            this.pan2CF.Location = new System.Drawing.Point(3, 3);
            this.pan2CF.Name = "pan2CF";
            this.pan2CF.Size = new System.Drawing.Size(415, 134);
            this.pan2CF.TabIndex = 18;
            this.pan2CF.Text = "*File 2CF - Variables definitions";
            // 
            // gbx2CF
            // 
            this.gbx2CF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.gbx2CF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbx2CF.ForeColor = System.Drawing.Color.White;
            this.gbx2CF.Location = new System.Drawing.Point(52, 2);
            this.gbx2CF.Name = "gbx2CF";
            this.gbx2CF.Size = new System.Drawing.Size(360, 17);
            this.gbx2CF.TabIndex = 15;
            this.gbx2CF.Text = "*File 2CF - Variables definitions";
            this.gbx2CF.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pan2CFi
            // 
            this.pan2CFi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pan2CFi.BackColor = System.Drawing.Color.White;
            this.pan2CFi.BackColor2 = System.Drawing.Color.Gainsboro;
            this.pan2CFi.Controls.Add(this.lbl2CF);
            this.pan2CFi.Controls.Add(this.cbx2CF);
            this.pan2CFi.Controls.Add(this.lbl2CFHWType);
            this.pan2CFi.Controls.Add(this.lbl2CFDateModification);
            this.pan2CFi.Controls.Add(this.lbl2CFDateCreation);
            this.pan2CFi.Controls.Add(this.btnBrowse2CF);
            this.pan2CFi.Controls.Add(this.lbl2CDNotFound);
            this.pan2CFi.Curvature = 15;
            this.pan2CFi.CurveMode = CSharpCustomPanelControl.CornerCurveMode.TopRight;
            this.pan2CFi.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Horizontal;
            this.pan2CFi.Location = new System.Drawing.Point(3, 22);
            this.pan2CFi.Name = "pan2CFi";
            this.pan2CFi.Size = new System.Drawing.Size(409, 109);
            this.pan2CFi.TabIndex = 13;
            this.pan2CFi.Text = "*File 2CF - Variables definitions";
            // 
            // lbl2CF
            // 
            this.lbl2CF.AutoSize = true;
            this.lbl2CF.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2CF.Location = new System.Drawing.Point(14, 10);
            this.lbl2CF.Name = "lbl2CF";
            this.lbl2CF.Size = new System.Drawing.Size(127, 17);
            this.lbl2CF.TabIndex = 14;
            this.lbl2CF.Text = "*Current File2CF";
            // 
            // cbx2CF
            // 
            this.cbx2CF.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx2CF.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx2CF.FormattingEnabled = true;
            this.cbx2CF.Location = new System.Drawing.Point(12, 28);
            this.cbx2CF.Name = "cbx2CF";
            this.cbx2CF.Size = new System.Drawing.Size(346, 24);
            this.cbx2CF.TabIndex = 27;
            this.cbx2CF.SelectedIndexChanged += new System.EventHandler(this.cbx2CF_SelectedIndexChanged);
            this.cbx2CF.DropDown += new System.EventHandler(this.cbx2CF_DropDown);
            // 
            // lbl2CFHWType
            // 
            this.lbl2CFHWType.AutoSize = true;
            this.lbl2CFHWType.Location = new System.Drawing.Point(9, 91);
            this.lbl2CFHWType.Name = "lbl2CFHWType";
            this.lbl2CFHWType.Size = new System.Drawing.Size(122, 17);
            this.lbl2CFHWType.TabIndex = 8;
            this.lbl2CFHWType.Text = "*Hardware Type : ";
            // 
            // lbl2CFDateModification
            // 
            this.lbl2CFDateModification.AutoSize = true;
            this.lbl2CFDateModification.Location = new System.Drawing.Point(9, 75);
            this.lbl2CFDateModification.Name = "lbl2CFDateModification";
            this.lbl2CFDateModification.Size = new System.Drawing.Size(160, 17);
            this.lbl2CFDateModification.TabIndex = 7;
            this.lbl2CFDateModification.Text = "*File Modification Date : ";
            // 
            // lbl2CFDateCreation
            // 
            this.lbl2CFDateCreation.AutoSize = true;
            this.lbl2CFDateCreation.Location = new System.Drawing.Point(9, 58);
            this.lbl2CFDateCreation.Name = "lbl2CFDateCreation";
            this.lbl2CFDateCreation.Size = new System.Drawing.Size(138, 17);
            this.lbl2CFDateCreation.TabIndex = 6;
            this.lbl2CFDateCreation.Text = "*File Creation Date : ";
            // 
            // btnBrowse2CF
            // 
            this.btnBrowse2CF.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse2CF.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.btnBrowse2CF.Location = new System.Drawing.Point(380, 27);
            this.btnBrowse2CF.Name = "btnBrowse2CF";
            this.btnBrowse2CF.Size = new System.Drawing.Size(26, 23);
            this.btnBrowse2CF.TabIndex = 5;
            this.btnBrowse2CF.Text = "...";
            this.btnBrowse2CF.UseVisualStyleBackColor = true;
            this.btnBrowse2CF.Click += new System.EventHandler(this.btnBrowse2CF_Click);
            // 
            // lbl2CDNotFound
            // 
            this.lbl2CDNotFound.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lbl2CDNotFound.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2CDNotFound.ForeColor = System.Drawing.Color.DarkBlue;
            this.lbl2CDNotFound.Location = new System.Drawing.Point(223, 52);
            this.lbl2CDNotFound.Name = "lbl2CDNotFound";
            this.lbl2CDNotFound.Size = new System.Drawing.Size(135, 39);
            this.lbl2CDNotFound.TabIndex = 28;
            this.lbl2CDNotFound.Text = "*File 2cd not found or invalid";
            this.lbl2CDNotFound.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lbl2CDNotFound.Visible = false;
            // 
            // panAccessLevel
            // 
            this.panAccessLevel.BackColor = System.Drawing.Color.Red;
            this.panAccessLevel.BackColor2 = System.Drawing.Color.DarkRed;
            this.tableLayoutPanel1.SetColumnSpan(this.panAccessLevel, 2);
            this.panAccessLevel.Controls.Add(this.gbxAccessLevel);
            this.panAccessLevel.Controls.Add(this.panAccessLeveli);
            this.panAccessLevel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panAccessLevel.GradientMode = CSharpCustomPanelControl.LinearGradientMode.BackwardDiagonal;
            this.panAccessLevel.Location = new System.Drawing.Point(3, 143);
            this.panAccessLevel.Name = "panAccessLevel";
            this.panAccessLevel.Size = new System.Drawing.Size(765, 80);
            this.panAccessLevel.TabIndex = 21;
            this.panAccessLevel.Text = "*File 2CF - Variables definitions";
            // 
            // gbxAccessLevel
            // 
            this.gbxAccessLevel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbxAccessLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbxAccessLevel.ForeColor = System.Drawing.Color.White;
            this.gbxAccessLevel.Location = new System.Drawing.Point(0, 2);
            this.gbxAccessLevel.Name = "gbxAccessLevel";
            this.gbxAccessLevel.Size = new System.Drawing.Size(675, 17);
            this.gbxAccessLevel.TabIndex = 17;
            this.gbxAccessLevel.Text = "*Access Level";
            // 
            // panAccessLeveli
            // 
            this.panAccessLeveli.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panAccessLeveli.BackColor2 = System.Drawing.Color.Gainsboro;
            this.panAccessLeveli.Controls.Add(this.pbrNrAvailableVariables);
            this.panAccessLeveli.Controls.Add(this.lblNrAvailableVariables);
            this.panAccessLeveli.Controls.Add(this.lblAccessLevel);
            this.panAccessLeveli.Controls.Add(this.cbxAccessLevel);
            this.panAccessLeveli.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Horizontal;
            this.panAccessLeveli.Location = new System.Drawing.Point(3, 22);
            this.panAccessLeveli.Name = "panAccessLeveli";
            this.panAccessLeveli.Size = new System.Drawing.Size(759, 55);
            this.panAccessLeveli.TabIndex = 16;
            this.panAccessLeveli.Text = "*Access Level";
            // 
            // pbrNrAvailableVariables
            // 
            this.pbrNrAvailableVariables.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pbrNrAvailableVariables.Location = new System.Drawing.Point(156, 37);
            this.pbrNrAvailableVariables.Name = "pbrNrAvailableVariables";
            this.pbrNrAvailableVariables.Size = new System.Drawing.Size(588, 11);
            this.pbrNrAvailableVariables.TabIndex = 19;
            // 
            // lblNrAvailableVariables
            // 
            this.lblNrAvailableVariables.AutoSize = true;
            this.lblNrAvailableVariables.Location = new System.Drawing.Point(153, 19);
            this.lblNrAvailableVariables.Name = "lblNrAvailableVariables";
            this.lblNrAvailableVariables.Size = new System.Drawing.Size(157, 17);
            this.lblNrAvailableVariables.TabIndex = 18;
            this.lblNrAvailableVariables.Text = "*Nr available variables: ";
            // 
            // lblAccessLevel
            // 
            this.lblAccessLevel.AutoSize = true;
            this.lblAccessLevel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblAccessLevel.Location = new System.Drawing.Point(12, 9);
            this.lblAccessLevel.Name = "lblAccessLevel";
            this.lblAccessLevel.Size = new System.Drawing.Size(109, 17);
            this.lblAccessLevel.TabIndex = 17;
            this.lblAccessLevel.Text = "*Access Level";
            // 
            // cbxAccessLevel
            // 
            this.cbxAccessLevel.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxAccessLevel.FormattingEnabled = true;
            this.cbxAccessLevel.Location = new System.Drawing.Point(15, 27);
            this.cbxAccessLevel.Name = "cbxAccessLevel";
            this.cbxAccessLevel.Size = new System.Drawing.Size(128, 24);
            this.cbxAccessLevel.TabIndex = 12;
            this.cbxAccessLevel.SelectedIndexChanged += new System.EventHandler(this.cbxAccessLevel_SelectedIndexChanged);
            // 
            // pan2CW
            // 
            this.pan2CW.BackColor = System.Drawing.Color.Red;
            this.pan2CW.BackColor2 = System.Drawing.Color.DarkRed;
            this.pan2CW.Controls.Add(this.gbx2CW);
            this.pan2CW.Controls.Add(this.pan2CWi);
            this.pan2CW.Curvature = 15;
            this.pan2CW.CurveMode = CSharpCustomPanelControl.CornerCurveMode.TopLeft;
            this.pan2CW.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pan2CW.GradientMode = CSharpCustomPanelControl.LinearGradientMode.BackwardDiagonal;
            this.pan2CW.Location = new System.Drawing.Point(424, 3);
            this.pan2CW.Name = "pan2CW";
            this.pan2CW.Padding = new System.Windows.Forms.Padding(3, 15, 3, 3);
            this.pan2CW.Size = new System.Drawing.Size(344, 134);
            this.pan2CW.TabIndex = 20;
            this.pan2CW.Text = "*File 2CF - Variables definitions";
            // 
            // gbx2CW
            // 
            this.gbx2CW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.gbx2CW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.gbx2CW.ForeColor = System.Drawing.Color.White;
            this.gbx2CW.Location = new System.Drawing.Point(3, 2);
            this.gbx2CW.Name = "gbx2CW";
            this.gbx2CW.Size = new System.Drawing.Size(330, 17);
            this.gbx2CW.TabIndex = 18;
            this.gbx2CW.Text = "*File 2CW - User settings (Workspace)";
            // 
            // pan2CWi
            // 
            this.pan2CWi.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.pan2CWi.BackColor2 = System.Drawing.Color.Gainsboro;
            this.pan2CWi.Controls.Add(this.lbl2CW);
            this.pan2CWi.Controls.Add(this.cbx2CW);
            this.pan2CWi.Controls.Add(this.btnBrowse2CW);
            this.pan2CWi.Curvature = 15;
            this.pan2CWi.CurveMode = CSharpCustomPanelControl.CornerCurveMode.TopLeft;
            this.pan2CWi.GradientMode = CSharpCustomPanelControl.LinearGradientMode.Horizontal;
            this.pan2CWi.Location = new System.Drawing.Point(3, 22);
            this.pan2CWi.Margin = new System.Windows.Forms.Padding(0);
            this.pan2CWi.Name = "pan2CWi";
            this.pan2CWi.Size = new System.Drawing.Size(338, 109);
            this.pan2CWi.TabIndex = 15;
            this.pan2CWi.Text = "*File 2CW - User settings (Workspace)";
            // 
            // lbl2CW
            // 
            this.lbl2CW.AutoSize = true;
            this.lbl2CW.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lbl2CW.Location = new System.Drawing.Point(14, 10);
            this.lbl2CW.Name = "lbl2CW";
            this.lbl2CW.Size = new System.Drawing.Size(132, 17);
            this.lbl2CW.TabIndex = 16;
            this.lbl2CW.Text = "*Current File2CW";
            // 
            // cbx2CW
            // 
            this.cbx2CW.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cbx2CW.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbx2CW.FormattingEnabled = true;
            this.cbx2CW.Location = new System.Drawing.Point(12, 28);
            this.cbx2CW.Name = "cbx2CW";
            this.cbx2CW.Size = new System.Drawing.Size(270, 24);
            this.cbx2CW.TabIndex = 29;
            this.cbx2CW.SelectionChangeCommitted += new System.EventHandler(this.cbx2CW_SelectionChangeCommitted);
            this.cbx2CW.SelectedIndexChanged += new System.EventHandler(this.cbx2CW_SelectedIndexChanged);
            this.cbx2CW.DropDownClosed += new System.EventHandler(this.cbx2CW_DropDownClosed);
            this.cbx2CW.DropDown += new System.EventHandler(this.cbx2CW_DropDown);
            // 
            // btnBrowse2CW
            // 
            this.btnBrowse2CW.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnBrowse2CW.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.btnBrowse2CW.Location = new System.Drawing.Point(304, 27);
            this.btnBrowse2CW.Name = "btnBrowse2CW";
            this.btnBrowse2CW.Size = new System.Drawing.Size(26, 23);
            this.btnBrowse2CW.TabIndex = 8;
            this.btnBrowse2CW.Text = "...";
            this.btnBrowse2CW.UseVisualStyleBackColor = true;
            this.btnBrowse2CW.Click += new System.EventHandler(this.btnBrowse2CW_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 421F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.panAccessLevel, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.panRSS, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.pan2CF, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.pan2CW, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 65);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 140F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(771, 489);
            this.tableLayoutPanel1.TabIndex = 23;
            // 
            // HomePageDocument
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.pan);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.picPribero);
            this.Name = "HomePageDocument";
            this.Size = new System.Drawing.Size(771, 554);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.HomePageDocument_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.err)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.picPribero)).EndInit();
            this.panRSS.ResumeLayout(false);
            this.panRSS.PerformLayout();
            this.gbxRSS.ResumeLayout(false);
            this.pan.ResumeLayout(false);
            this.pan.PerformLayout();
            this.pan2CF.ResumeLayout(false);
            this.pan2CFi.ResumeLayout(false);
            this.pan2CFi.PerformLayout();
            this.panAccessLevel.ResumeLayout(false);
            this.panAccessLeveli.ResumeLayout(false);
            this.panAccessLeveli.PerformLayout();
            this.pan2CW.ResumeLayout(false);
            this.pan2CWi.ResumeLayout(false);
            this.pan2CWi.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        #region IDocumentView Membri di

        /// <summary>
        /// Maps the interface's Visible to the control's own Visible property.
        /// </summary>
        bool GUIEngine.WorkBench.DocumentContainer.IDocumentView.Visible
        {
            get
            {
                return this.Visible;
            }
            set
            {
                this.Visible = value;
            }
        }

        #endregion
    }
}
