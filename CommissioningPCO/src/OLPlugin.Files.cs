/*
 * Opens and saves the commissioning files (2CF, 2CD, 2CW workspace, LEF and PVT logs, and the
 * plug-in's own settings) and switches the workbench between its commissioning views. Each Show
 * method follows one sequence: check that the 2CF is valid, close the open modules, make sure the
 * variable manager is ready, then add one document under the plug-in context. Views that talk to
 * the device also record their connection type and re-establish any active link so the new type
 * takes effect. Paths and column settings are read from and written to the shared
 * Config.ConfigStore, and workspace saves and loads can carry a reserved setup of variable values.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Runtime.Remoting;
using System.Runtime.Serialization.Formatters.Soap;
using Plugin;

using GUIEngine;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.DocumentContainer;
using CommissioningCommon;
using File2CFHelper.HighLevel;
using LogicPCO;
using CommissioningPCO.LogEditor;
using CommissioningPCO.Commissioning;
using CommissioningPCO.Watch;
using CommissioningPCO.Alarms;
using CommissioningPCO.EventWatch;
using CommissioningPCO.AllVariables;

namespace CommissioningPCO
{
    public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, ICommissioningPlugin
    {
        /// <summary>
        /// Prepares the log manager either from a LEF file chosen by the user (openfile true) or as
        /// a new, empty log (openfile false). Returns false as soon as a required file dialog
        /// fails. In both cases a PVT file must be opened, and the current document's variables are
        /// refreshed afterwards.
        /// </summary>
        public bool InitLogManager(bool openfile)
        {
            // Offers to save the current logs only when there are some; if the user declines, they
            // are dropped without saving.
            if (logManager != null && logManager.GetLogs().Count > 0 && AskSaveBeforeClosing())
                SaveLEF(false);

            if (openfile)
            {
                // The LEF must open before the PVT; if either fails, the manager is left as it is
                // and false is returned.
                if (!OpenLEF())
                    return false;

                if (!OpenPVT())
                    return false;

                logManager.Init();
                // Only the selected document is refreshed, and only if it implements
                // IReadWriteVariable; any other document is left alone.
                IReadWriteVariable rwDoc = GetCurrentDoc() as IReadWriteVariable;
                if (rwDoc != null)
                    rwDoc.UpdateVars();
            }
            else
            {
                if (!OpenPVT())
                    return false;

                // Clearing the LEF path marks the log as unsaved, and the log editor tab, if open,
                // gets the new-file title again.
                Config.ConfigStore.FileLEFPath = null;
                IDocumentItem di = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Search("CommissioningPCO.LogEditor");
                if (di != null)
                    di.Document.Text = T.Get("%PLUGIN.DOCLOGEDITOR%", "New file LEF");

                // An existing manager is kept as it is; a new one is created and initialised only
                // when none exists yet.
                if (logManager == null)
                {
                    logManager = new LogManager();
                    logManager.Init();
                }

                IReadWriteVariable rwDoc = GetCurrentDoc() as IReadWriteVariable;
                if (rwDoc != null)
                    rwDoc.UpdateVars();
            }
            return true;
        }

        /// <summary>
        /// Asks for an LCT file and then a PVT file, then converts them to LEF from the paths those
        /// dialogs stored in ConfigStore. Returns false if either dialog fails, and then nothing is
        /// converted.
        /// </summary>
        public bool ConvertLCTtoLEF()
        {
            if (!OpenLCT())
                return false;

            if (!OpenPVT())
                return false;

            LogManager.LCTtoLEFCoverter(Config.ConfigStore.FileLCTPath, Config.ConfigStore.FilePVTPath);
            return true;
        }

        public void SetOnLine(bool onLine)
        {
            // Without an on-line control the call does nothing.
            if (onLineControl != null)
                onLineControl.SetOnLine(onLine);
        }

        /// <summary>
        /// Maps each Win value to the method that opens its view; None and any value not listed
        /// open the load view.
        /// </summary>
        void ShowWin(Win win)
        {
            switch (win)
            {
                case Win.AccessLevels:
                    ShowCommissioningAccessLevels();
                    break;
                case Win.Alarms:
                    ShowCommissioningAlarms();
                    break;
                case Win.AllVariables:
                    ShowCommissioningAllVariables();
                    break;
                case Win.Categories:
                    ShowCommissioningCategories();
                    break;
                case Win.EventWatch:
                    ShowCommissioningEvent();
                    break;
                case Win.Home:
                    showHome();
                    break;
                case Win.logEditor:
                    showLogEditor();
                    break;
                case Win.pCOLoad:
                    showCommissioningPCO();
                    break;
                case Win.Setup:
                    ShowCommissioningSetupDevice();
                    break;
                case Win.Watch:
                    ShowCommissioningWatch();
                    break;
                case Win.None:
                default:
                    showCommissioningPCO();
                    break;
            }
        }

        void showUploadBoot()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowUploadBoot");

            CommissioningPCODocument doc = null;
            // Looks only at the document selected within this plug-in's context; with none
            // selected, the boot panel stays hidden.
            IDocumentItem di = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Selected(context);
            if (di != null)
                doc = (CommissioningPCODocument)(di.Document);
            
            if (doc == null) return;

            doc.BootVisible = true;
        }

        void enableUploadDownload(bool enable)
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.EnableUploadDownload Enable:{0}", enable);

            CommissioningPCODocument doc = null;
            IDocumentItem di = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Selected(context);
            // The type check means a selected document of another kind is ignored and its buttons
            // are left as they are.
            if (di != null && di.Document is CommissioningPCODocument)
                doc = (CommissioningPCODocument)(di.Document);

            if (doc == null) return;

            doc.UploadEnabled = enable;
            doc.MultipleUploadEnabled = enable;
            doc.DownloadEnabled  = enable;
        }

        

        /// <summary>
        /// Opens the load view. It needs no 2CF or variable manager, only that the other modules
        /// close.
        /// </summary>
        void showCommissioningPCO()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningPCO");
            
            // If a module refuses to close, the current view stays and nothing else changes.
            if (!CloseAllModules())
                return;
            
            GUIEngine.WorkBench.DocumentContainer.IDocumentView doc = new CommissioningPCODocument(this);
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".WinLoad", T.Get("%PLUGIN.DOCWINLOAD%", "Winload"), context, doc);
            ((IModule)doc).DisableFunctionality(Connection.IsConnected() ? onLineServices : offLineServices);

            // The type is recorded first, so that an active or pending link is reopened below in
            // load mode.
            currentConnType = Connection.ConnectionType.WINLOAD;

            if (localConnection.IsConnecting() || localConnection.IsConnected())
                ConnectionEstablish(currentConnType);

            currentWin = Win.pCOLoad;
        }

        void ShowCommissioningSetupDevice()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningSetupDevice");
            
            // An invalid 2CF shows an error and switches to the home view, so the setup view is
            // never opened without one.
            if (!File2CFIsValid())
                return;
            
            if (!CloseAllModules()) 
                return;
            
            // The variable manager is needed by the setup view; if it cannot be initialised, the
            // view is not opened.
            if (!InitVarManager()) 
                return;

            //Setup document
            CommissioningPCO.Commissioning.CommissioningDocument doc = new CommissioningPCO.Commissioning.CommissioningDocument(this);
            doc.ColsHidden = Config.ConfigStore.ColsHiddenCommissioning;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".Commissioning", T.Get("%PLUGIN.DOCSETUP%", "Setup"), context, doc);
            doc.DisableFunctionality(Connection.IsConnected() ? onLineServices : offLineServices);

            // Setup, Watch, EventWatch, AllVariables and Alarms all switch the link to ONLINE. The
            // load view uses WINLOAD instead.
            currentConnType = Connection.ConnectionType.ONLINE;

            if (localConnection.IsConnecting() || localConnection.IsConnected())
                ConnectionEstablish(currentConnType);

            currentWin = Win.Setup;

        }

        /// <summary>
        /// Opens the access-level editor. Unlike the online views, it does not change the
        /// connection type or reconnect.
        /// </summary>
        void ShowCommissioningAccessLevels()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.CommissioningAccessLevels");

            if (!File2CFIsValid())
                return;

            if (!CloseAllModules())
                return;

            if (!InitVarManager())
                return;

            //Setup document
            GUIEngine.WorkBench.DocumentContainer.IDocumentView doc = new CommissioningConfAccessLevel.AccessLevelDocument(this);
            ((CommissioningConfAccessLevel.AccessLevelDocument)doc).DocName = DOC_ACCESSLEVEL;
            ((CommissioningConfAccessLevel.AccessLevelDocument)doc).ApplicativeCloseImplementation = new CommissioningConfAccessLevel.AccessLevelDocument.ApplicativeCloseImplementationDelegate(ApplicativeCloseAccLev);
            ((IModule)doc).ColsHidden = Config.ConfigStore.ColsHiddenConfAccessLevels;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".AccessLevel", T.Get("%PLUGIN.DOCACCESSLEVEL%", "Access Levels"), context, doc);
            // The reference is kept so that ApplicativeCloseAccLev can set IsOnClose and call
            // ExitDoc on this same document.
            AccLevDocRef = (CommissioningConfAccessLevel.AccessLevelDocument)doc;

            currentWin = Win.AccessLevels;
        }

        void ShowCommissioningCategories()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningCategories");

            if (!File2CFIsValid())
                return;

            if (!CloseAllModules())
                return;

            if (!InitVarManager())
                return;

            //Setup document
            GUIEngine.WorkBench.DocumentContainer.IDocumentView doc = new CommissioningConfCategory.CategoryDocument(this);
            ((CommissioningConfCategory.CategoryDocument)doc).DocName = DOC_CATEGORIES;
            ((CommissioningConfCategory.CategoryDocument)doc).ApplicativeCloseImplementation = new CommissioningConfCategory.CategoryDocument.ApplicativeCloseImplementationDelegate(ApplicativeCloseCategories);

            ((IModule)doc).ColsHidden = Config.ConfigStore.ColsHiddenConfCategory;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".Categories", T.Get("%PLUGIN.DOCCATEGORY%", DOC_CATEGORIES), context, doc);
            // The stored reference is what ApplicativeCloseCategories works on.
            CategoriesDocRef = (CommissioningConfCategory.CategoryDocument)doc;
            
            currentWin = Win.Categories;
        }

        /// <summary>
        /// Called by the category document when it closes. Returns true to let it close and false
        /// to keep it open. In 1tool mode it only disconnects and never asks to save.
        /// </summary>
        public bool ApplicativeCloseCategories(bool onClose)
        {
            if (Is1tool())
            {
                Connection.Disconnect(true);
                return true;
            }
            else
            {
                // IsOnClose is set before the dialog and put back to false on Cancel, so the
                // document knows whether a close is in progress.
                CategoriesDocRef.IsOnClose = true;
                DialogResult res = MessageBox.Show(
                    T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"),
                    T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case DialogResult.Yes:
                        // Save2CW may still show its own dialogs; if the user cancels there, the
                        // document is still disconnected and exited.
                        Save2CW(false);
                        Connection.Disconnect(true);
                        CategoriesDocRef.ExitDoc();
                        return true;
                    case DialogResult.No:
                        Connection.Disconnect(true);
                        CategoriesDocRef.ExitDoc();
                        return true;
                    case DialogResult.Cancel:
                    // Closing the message box any other way is treated as Cancel, and the document
                    // stays open.
                    default:
                        CategoriesDocRef.IsOnClose = false;
                        return false;
                }
            }
        }

        /// <summary>
        /// The access-level counterpart of ApplicativeCloseCategories, with the same three outcomes
        /// applied to AccLevDocRef.
        /// </summary>
        public bool ApplicativeCloseAccLev(bool onClose)
        {
            if (Is1tool())
            {
                Connection.Disconnect(true);
                return true;
            }
            else
            {
                AccLevDocRef.IsOnClose = true;
                DialogResult res = MessageBox.Show(
                    T.Get("%FILEMANAGEMENT.SAVEBEFOREEXIT%", "Save project before exit?"),
                    T.Get("%FILEMANAGEMENT.SAVEPROJECT%", "Save project"),
                    MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                switch (res)
                {
                    case DialogResult.Yes:
                        Save2CW(false);
                        Connection.Disconnect(true);
                        AccLevDocRef.ExitDoc();
                        return true;
                    case DialogResult.No:
                        Connection.Disconnect(true);
                        AccLevDocRef.ExitDoc();
                        return true;
                    case DialogResult.Cancel:
                    default:
                        AccLevDocRef.IsOnClose = false;
                        return false;
                }
            }
        }
        

        void ShowCommissioningWatch()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningWatch");

            if (!File2CFIsValid())
                return;

            if (!CloseAllModules())
                return;

            if (!InitVarManager())
                return;

            CommissioningPCO.Watch.WatchDocument doc = new CommissioningPCO.Watch.WatchDocument(this);
            doc.ColsHidden = Config.ConfigStore.ColsHiddenWatch;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".Watch", T.Get("%PLUGIN.DOCWATCH%", "Variable Watch"), context, doc);
            doc.DisableFunctionality(Connection.IsConnected() ? onLineServices : offLineServices);
            // Watch is the only view that gets the saved step setting applied when it opens.
            doc.EnableStep(Config.ConfigStore.StepIsEnabled);

            currentConnType = Connection.ConnectionType.ONLINE;

            if (localConnection.IsConnecting() || localConnection.IsConnected())
                ConnectionEstablish(currentConnType);

            currentWin = Win.Watch;
        }

        void ShowCommissioningEvent()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningEvent");

            if (!File2CFIsValid())
                return;

            if (!CloseAllModules())
                return;

            if (!InitVarManager())
                return;

            CommissioningPCO.EventWatch.EventWatchDocument doc = new CommissioningPCO.EventWatch.EventWatchDocument(this);
            // This view reuses the Watch column settings, not settings of its own.
            doc.ColsHidden = Config.ConfigStore.ColsHiddenWatch;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".EventWatch", "Event Watch", context, doc);
            doc.DisableFunctionality(Connection.IsConnected() ? onLineServices : offLineServices);

            currentConnType = Connection.ConnectionType.ONLINE;

            if (localConnection.IsConnecting() || localConnection.IsConnected())
                ConnectionEstablish(currentConnType);

            // Unlike the other online views, this one also refreshes the menu for its window.
            SetMenu(Win.EventWatch);
            currentWin = Win.EventWatch;
        }

        void ShowCommissioningAllVariables()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningAllVariables");

            if (!File2CFIsValid())
                return;

            if (!CloseAllModules())
                return;

            if (!InitVarManager())
                return;

            AllVariablesDocument doc = new AllVariablesDocument(this);
            doc.ColsHidden = Config.ConfigStore.ColsHiddenAllVariables;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".AllVariables", T.Get("%PLUGIN.DOCALLVARS%", "All Variables"), context, doc);
            doc.DisableFunctionality(Connection.IsConnected() ? onLineServices : offLineServices);

            currentConnType = Connection.ConnectionType.ONLINE;

            if (localConnection.IsConnecting() || localConnection.IsConnected())
                ConnectionEstablish(currentConnType);

            currentWin = Win.AllVariables;
        }

        void ShowCommissioningAlarms()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowCommissioningAlarms");

            if (!File2CFIsValid())
                return;

            if (!CloseAllModules())
                return;

            if (!InitVarManager())
                return;

            CommissioningPCO.Alarms.AlarmsDocument doc = new CommissioningPCO.Alarms.AlarmsDocument(this);
            doc.ColsHidden = Config.ConfigStore.ColsHiddenAlarms;
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".Alarms", T.Get("%PLUGIN.DOCALARMS%", DOC_ALARMS), context, doc);
            doc.DisableFunctionality(Connection.IsConnected() ? onLineServices : offLineServices);

            currentConnType = Connection.ConnectionType.ONLINE;

            if (localConnection.IsConnecting() || localConnection.IsConnected())
                ConnectionEstablish(currentConnType);

            currentWin = Win.Alarms;
        }

        void showLogEditor()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowLogEditor");

            if (!CloseAllModules())
                return;
            
            // A manager is created when missing so the editor always has one, but it is not
            // initialised here; InitLogManager does that.
            if (logManager == null)
                logManager = new LogManager();

            GUIEngine.WorkBench.DocumentContainer.IDocumentView iDoc = new LogEditorDocument(this);
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".LogEditor", T.Get("%PLUGIN.DOCLOGEDITOR%", "New file LEF"), context, iDoc);

            currentWin = Win.logEditor;
        }

        void showHome()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.ShowHome");

            if (!CloseAllModules())
                return;

            HomePageDocument doc = new HomePageDocument(this);
            // In ObvaZo mode the home page gets its special layout before it is added.
            if (isObvaZo) doc.SetForObvaZo();
            myPluginManager.GUIEngine.WorkBench.DocumentContainer.Add(context + ".Home", T.Get("%PLUGIN.DOCHOME%", DOC_HOME), context, doc);
            SetMenu(Win.Home);
            currentWin = Win.Home;
        }

        private bool File2CFIsValid()
        {
            // Both OK and OK_2CW count as valid. Any other status warns the user, switches to home
            // and returns false, so callers just return.
            if (Config.ConfigStore.File2CFStatus == Config.Store.file2xxStatus.OK || Config.ConfigStore.File2CFStatus == Config.Store.file2xxStatus.OK_2CW)
                return true;
            MessageBox.Show(T.Get("%PLUGIN.FILE2CFINVALIDMSG%", "File 2CF is not valid or not found. Please select a valid 2CF file before using Commissioning Tools."),
                T.Get("%PLUGIN.FILE2CFINVALID%", "File 2CF not valid or not found"), MessageBoxButtons.OK, MessageBoxIcon.Error);
            showHome();
            return false;
        }

        /// <summary>
        /// Lets the user pick a 2CF file. Returns whether ConfigStore now holds a loaded 2CF. If
        /// the dialog is cancelled it still returns true when a 2CF was loaded before.
        /// </summary>
        public bool Open2CF()
        {
            Util.LogIt(Util.LogLevel.L_NOTICE, "OLPlugin.Open2CF");

            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.DefaultExt = ".2cf";
            dlg.Filter = T.Get("%PLUGIN.FILE2CF%", "File 2cf") + " (*.2cf)|*.2cf";
            // ObvaZo mode starts browsing in the application folder instead of the usual 2CF
            // folder.
            if (isObvaZo)
                dlg.InitialDirectory = Config.ConfigStore.ApplicationOTPath;
            else
                dlg.InitialDirectory = Config.ConfigStore.File2CFDefaultDir;
            dlg.Multiselect = false;
            dlg.Title = T.Get("%PLUGIN.OPEN2CF%", "Open 2CF file");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string file2cf = dlg.FileName;
                // The path is stored before the modules close; those two steps come before the 2CD
                // path is set.
                Config.ConfigStore.File2CFPath = file2cf;
                // Closes every module except the home page, so no view stays bound to the old
                // file.
                CloseAllModules("CommissioningPCO.Home");
                Config.ConfigStore.File2CDPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(file2cf), System.IO.Path.GetFileNameWithoutExtension(file2cf) + ".2cd");
            }

            if (Config.ConfigStore.File2CF != null) return true;
            return false;

        }

        /// <summary>
        /// Lets the user pick a 2CD file on its own. Returns whether ConfigStore now holds a loaded
        /// 2CD, using the same rule as Open2CF.
        /// </summary>
        public bool Open2CD()
        {
            Util.LogIt(Util.LogLevel.L_NOTICE, "OLPlugin.Open2CD");

            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.DefaultExt = ".2cd";
            dlg.Filter = T.Get("%PLUGIN.FILE2CD%", "File 2cd") + " (*.2cd)|*.2cd";
            dlg.InitialDirectory = Config.ConfigStore.File2CFDefaultDir;
            dlg.Multiselect = false;
            dlg.Title = T.Get("%PLUGIN.OPEN2CF%", "Open 2CD file");

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                string file2cd = dlg.FileName;
                Config.ConfigStore.File2CDPath = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(file2cd), System.IO.Path.GetFileNameWithoutExtension(file2cd) + ".2cd");
                CloseAllModules("CommissioningPCO.Home");
            }

            if (Config.ConfigStore.File2CD != null) return true;
            return false;

        }

        public void Open2CW()
        {
            Util.LogIt(Util.LogLevel.L_NOTICE, "OLPlugin.Open2CW");
            
            System.Windows.Forms.OpenFileDialog dlg = new System.Windows.Forms.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.DefaultExt = ".2cw";
            dlg.Filter = T.Get("%PLUGIN.FILE2CW%", "File 2cw") + " (*.2cw)|*.2cw";
            dlg.Multiselect = false;
            dlg.Title = T.Get("%PLUGIN.OPEN2CW%", "Open 2CW (Workspace) file");

            // A cancelled dialog loads nothing and changes no state.
            if (dlg.ShowDialog() == DialogResult.OK)
            {
                Open2CW(dlg.FileName);
            }
        }

        /// <summary>
        /// Loads a workspace: it sets the path, applies the workspace to the variable manager,
        /// offers the reserved setup, then tells every open module to refresh.
        /// </summary>
        public void Open2CW(string filename)
        {
            // The path goes into ConfigStore first, because File2CW on the next lines reads the
            // workspace from it.
            Config.ConfigStore.File2CWPath = filename;
            InitVarManager();
            File2CD ff = Config.ConfigStore.File2CW;
            varManager.ApplyWorkspaceKeepingValues(ff, true, false);

            // Only the 2CF file name is passed, without its folder, to match the bare name that
            // Save2CW writes into the workspace header.
            RestoreReservedSetup(ff, System.IO.Path.GetFileName(Config.ConfigStore.File2CFPath));

            IModule iModule;
            // Each open document that implements IModule is refreshed; other document types are
            // skipped.
            foreach (IDocumentView idv in GetCurrentDocs())
            {
                iModule = idv as IModule;
                if (iModule != null) iModule.UpdateWorkspace();
            }
        }

        /// <summary>
        /// Offers to load the variable values saved in the workspace under the reserved setup name.
        /// It does nothing if the workspace has no such setup.
        /// </summary>
        void RestoreReservedSetup(File2CD file2cw, string file2cfFilename)
        {
            Setup setup = new Setup("##_R_E_S_E_R_V_E_D_##");
            DialogResult res;
            if (setup.GetFromWorkspace(file2cw, "##_R_E_S_E_R_V_E_D_##"))
            {
                res = MessageBox.Show(T.Get("%PLUGIN.LOADWORKSPACECONF%", "Workspace contains a default configuration. Do you want to get it?"),
                    T.Get("%PLUGIN.LOADWORKSPACECONFTITLE%", "Load default setup"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
                if (res == DialogResult.OK)
                {
                    // File names are compared without regard to case, so UNIT.2CF matches
                    // unit.2cf; if they differ, the user must confirm a second time.
                    bool sameFile = file2cw.Header.Filename2CF.ToLowerInvariant() == file2cfFilename.ToLowerInvariant();
                    if (!sameFile)
                        res = MessageBox.Show(string.Format(T.Get("%PLUGIN.LOADWORKSPACECONFWARN%", "Warning. This workspace contains a default setup created with different 2cf file ({0}). Are you sure you want to continue?"), file2cw.Header.Filename2CF),
                            T.Get("%PLUGIN.LOADWORKSPACECONFTITLE%", "Load default setup"), MessageBoxButtons.OKCancel, MessageBoxIcon.Warning);
                    // res holds the answer to the last dialog shown, so values are applied only
                    // when every dialog that appeared was confirmed.
                    if (res == DialogResult.OK)
                    {
                        List<Setup.Variable> variablesOutOfRange = null;
                        setup.SetToVarManager(varManager, false, true, out variablesOutOfRange);
                        if (variablesOutOfRange != null && variablesOutOfRange.Count > 0)
                        {
                            string msg;
                            // Values out of range are not applied. Each one gets its own
                            // notification, keyed by the variable name.
                            foreach(Setup.Variable variable in variablesOutOfRange)
                            {
                                msg = string.Format(T.Get("%PLUGIN.LOADWORKSPACECONFOUT%", "Variable '{0}' loaded with workspace is out of range and has been skipped"), variable.Name);
                                Notification(msg, variable.Name);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Saves the current variable workspace as a 2CW file. The user is asked for a file name
        /// when saveAs is set or no path is stored yet. Without a variable manager it returns at
        /// once.
        /// </summary>
        public void Save2CW(bool saveAs)
        {
            Util.LogIt(Util.LogLevel.L_NOTICE, "OLPlugin.Save2CW SaveAs:{0}", saveAs);

            if (varManager == null) return;
            string filename = "";
            // A null or empty stored path is treated the same as Save As.
            if (saveAs || Config.ConfigStore.File2CWPath == null || Config.ConfigStore.File2CWPath == "")
            {
                System.Windows.Forms.SaveFileDialog dlg = new System.Windows.Forms.SaveFileDialog();
                dlg.DefaultExt = ".2cw";
                dlg.Filter = T.Get("%PLUGIN.FILE2CW%", "File 2cw") + " (*.2cw)|*.2cw";
                dlg.Title = T.Get("%PLUGIN.SAVE2CW%", "Save 2CW (Workspace) file");

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    filename = dlg.FileName;
                    // The chosen path is remembered before the save is attempted, so later plain
                    // saves go to it even if this one fails.
                    Config.ConfigStore.File2CWPath = filename;
                }
                else
                    return;
            }
            else
            {
                filename = Config.ConfigStore.File2CWPath;
            }
            // The workspace is built from the current 2CD and the variable manager's state.
            File2CD fc = varManager.FillWorkspace(Config.ConfigStore.File2CD);
            // Only the bare 2CF file name is recorded, which RestoreReservedSetup later compares
            // against.
            fc.Header.Filename2CF = Path.GetFileName(Config.ConfigStore.File2CFPath);
            // Asks whether to embed the current values; this happens before writing, so the answer
            // is part of the saved file.
            StoreReservedSetup(fc);
            try
            {
                fc.Save(filename);
            }
            catch (Exception ex)
            {
                // Any failure while writing shows one generic message and leaves the file as it
                // is.
                MessageBox.Show(T.Get("%PLUGIN.2CDUNABLETOSAVE%", "Unable to save file (destination file could be read only)"), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// If the user agrees, copies the current non-volatile variable values into the workspace
        /// under the reserved setup name, where RestoreReservedSetup can find them.
        /// </summary>
        void StoreReservedSetup(File2CD file2cw)
        {
            DialogResult res = MessageBox.Show(T.Get("%PLUGIN.SAVEWORKSPACECONF%", "Do you want to save on workspace also current variable values?"),
                T.Get("%PLUGIN.SAVEWORKSPACECONFTITLE%", "Save default setup"), MessageBoxButtons.OKCancel, MessageBoxIcon.Question);
            if (res == DialogResult.OK)
            {
                Setup setup = new Setup("##_R_E_S_E_R_V_E_D_##");
                // Exclude volatile variables
                List<VariableData> variablesFiltered = new List<VariableData>();
                foreach(VariableData variable in varManager.GetVariables().Values)
                {
                    // Volatile variables are left out, so only the other values are saved with the
                    // workspace.
                    if (!variable.Volatile)
                        variablesFiltered.Add(variable);
                }
                setup.GetFromVarManager((IVarManager)varManager, false, variablesFiltered);
                setup.SetToWorkspace(file2cw, false);
            }
        }

        /// <summary>
        /// Serialises obj to filename with the SOAP formatter, replacing any existing file. Returns
        /// false on any exception. The stream is closed in every case.
        /// </summary>
        private bool SaveObject(string filename, object obj)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.SaveObject Filename:{0}", filename);
            Stream wrFileStr = null;

            try
            {
                wrFileStr = File.Open(filename, FileMode.Create);
                // Use SOAP (XML) Serialization:
                SoapFormatter formatter = new SoapFormatter();
                formatter.Serialize(wrFileStr, obj);
            }
            catch (Exception) { return false; }
            finally { if (wrFileStr != null) wrFileStr.Close(); }
            return true;
        }

        /// <summary>
        /// Deserialises the file into obj. Returns false on any exception, and then obj is left
        /// unchanged. The stream is closed in every case.
        /// </summary>
        private bool LoadObject(string filename, ref object obj)
        {
            Util.LogIt(Util.LogLevel.DEBUG, "OLPlugin.LoadObject Filename:{0}", filename);
            Stream wrFileStr = null;

            try
            {
                wrFileStr = File.Open(filename, FileMode.Open);
                // Use SOAP (XML) Serialization:
                SoapFormatter formatter = new SoapFormatter();
                obj = formatter.Deserialize(wrFileStr);
            }
            catch (Exception) { return false; }
            finally { if (wrFileStr != null) wrFileStr.Close(); }
            return true;
        }

        private bool SaveCfg()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.SaveCfg");
            // The settings file is always cfg.xml in the application's startup folder.
            string CfgFileName = Path.Combine(Application.StartupPath, "cfg.xml");
            // Valid is set on the live store before it is serialised, so the saved copy is marked
            // valid.
            Config.ConfigStore.Valid = true;
            return SaveObject(CfgFileName, Config.ConfigStore);
        }

        private bool LoadCfg()
        {
            Util.LogIt(Util.LogLevel.L_INFO, "OLPlugin.LoadCfg");
            bool result = false;
            string CfgFileName = Path.Combine(Application.StartupPath, "cfg.xml");
            // Without the file, the current store stays in place and false is returned.
            if (File.Exists(CfgFileName))
                try
                {
                    object Store = new object();
                    result = LoadObject(CfgFileName, ref Store);
                    // If loading failed, Store is still a plain object and this cast throws. The
                    // catch then logs the error, and false is returned.
                    Config.ConfigStore = (Config.Store)Store;
                }
                catch (Exception ex)
                {
                    Util.LogIt(Util.LogLevel.L_ERROR, "OLPlugin.LoadCfg ({0})", ex.Message);
                }
            return result;
        }
    }
}
