/*
 * Turns menu and toolbar clicks into plug-in actions and keeps the menu set matched to the active
 * document. MenuManager receives an item key, opens a new undo box and then runs the matching
 * action. A menu item and its toolbar button share one case, so both run the same code. Some
 * actions open files or documents, some change the connection or settings, and some pass the
 * request to the current document through IReadWriteVariable, IModule or a concrete document type.
 * SetMenu(IModule) maps the document's type to a Win value and calls the SetMenu overload that
 * takes that value.
 */
using System.Windows.Forms;
using System.IO;

using Microsoft.Win32;
using System.Resources;

using Plugin;                           // The interface definitions
using GUIEngine;                        // WorkBench
using GUIEngine.WorkBench;              // MenuContainer to access to Menu items
using GUIEngine.WorkBench.MenuContainer;
using GUIEngine.WorkBench.DocumentContainer;
using GUIEngine.WorkBench.ControlContainer;         // GroupBar
using ObjectStore;
using ObjectStore.configuration;        // configuration nodes
using File2CFHelper;
using LogicPCO;                         // global identifiers
using static LogicPCO.Config;
using OTWizard;
using CommissioningCommon;               // UI common functionalities
using static CommissioningCommon.Connection;
using CommissioningPCO.Alarms;          // Alarms Document
using CommissioningPCO.AllVariables;    // All Variables Document
using CommissioningPCO.Commissioning;   // Setup & Device Document
using CommissioningPCO.EventWatch;
using CommissioningPCO.LogEditor;       // LogEditor Document
using CommissioningPCO.Watch;
using CommissioningConfCategory;        // ConfigCategory Document
using CommissioningConfAccessLevel;     // ConfigAccessLevel Document


namespace CommissioningPCO
{
	/// <summary>
	/// The plugin
	/// </summary>
	public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, ICommissioningPlugin
	{
		#region Toolbar & Menu	
		// Menu and toolbar item keys: the plug-in's XML names the items, the IDE keys them "<context>.<name>".
		private const string ID_CHANGE_LOG_FILENAME = "CommissioningPCO.ID_CHANGE_LOG_FILENAME", ID_CON_CONNECT = "CommissioningPCO.ID_CON_CONNECT", ID_CON_DIAL = "CommissioningPCO.ID_CON_DIAL";
		/// <summary>
		/// Each value is "CommissioningPCO." followed by the constant's own name. They must be
		/// compile-time constants because MenuManager uses them as case labels.
		/// </summary>
		private const string ID_CON_DISCONNECT = "CommissioningPCO.ID_CON_DISCONNECT", ID_CON_HANGUP = "CommissioningPCO.ID_CON_HANGUP", ID_CREATESTIMULUS = "CommissioningPCO.ID_CREATESTIMULUS";
		private const string ID_ENABLE_STEP = "CommissioningPCO.ID_ENABLE_STEP", ID_MAIN_ABOUT = "CommissioningPCO.ID_MAIN_ABOUT", ID_MAIN_BOOT = "CommissioningPCO.ID_MAIN_BOOT";
		private const string ID_MAIN_EXIT = "CommissioningPCO.ID_MAIN_EXIT", ID_MAIN_EXPORTCSV = "CommissioningPCO.ID_MAIN_EXPORTCSV", ID_MAIN_EXPORTDEV = "CommissioningPCO.ID_MAIN_EXPORTDEV";
		private const string ID_MAIN_GUIDAINLINEA = "CommissioningPCO.ID_MAIN_GUIDAINLINEA", ID_MAIN_IMPORTCSV = "CommissioningPCO.ID_MAIN_IMPORTCSV", ID_MAIN_IMPORTDEV = "CommissioningPCO.ID_MAIN_IMPORTDEV";
		private const string ID_MAIN_IMPORT_LCT = "CommissioningPCO.ID_MAIN_IMPORT_LCT", ID_MAIN_NEW_LEF = "CommissioningPCO.ID_MAIN_NEW_LEF", ID_MAIN_OPEN_2CF = "CommissioningPCO.ID_MAIN_OPEN_2CF";
		private const string ID_MAIN_OPEN_LEF = "CommissioningPCO.ID_MAIN_OPEN_LEF", ID_MAIN_OPEN_OTP = "CommissioningPCO.ID_MAIN_OPEN_OTP", ID_MAIN_OPEN_WS = "CommissioningPCO.ID_MAIN_OPEN_WS";
		private const string ID_MAIN_SAVE = "CommissioningPCO.ID_MAIN_SAVE", ID_MAIN_SAVEAS = "CommissioningPCO.ID_MAIN_SAVEAS", ID_MAIN_SAVEAS_LEF = "CommissioningPCO.ID_MAIN_SAVEAS_LEF";
		private const string ID_MAIN_SAVE_LEF = "CommissioningPCO.ID_MAIN_SAVE_LEF", ID_MAIN_SET_2CF_DIR = "CommissioningPCO.ID_MAIN_SET_2CF_DIR", ID_MAIN_SET_DOWNLOAD_DIR = "CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR";
		private const string ID_MAIN_SET_UPLOAD_DIR = "CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", ID_MOD_COMMISSIONING = "CommissioningPCO.ID_MOD_COMMISSIONING", ID_MOD_HOME = "CommissioningPCO.ID_MOD_HOME";
		private const string ID_MOD_LOGEDITOR = "CommissioningPCO.ID_MOD_LOGEDITOR", ID_MOD_OTLOAD = "CommissioningPCO.ID_MOD_OTLOAD", ID_PRINT_DOCUMENT = "CommissioningPCO.ID_PRINT_DOCUMENT";
		private const string ID_RESTORE_DEFAULTS = "CommissioningPCO.ID_RESTORE_DEFAULTS", ID_SAVE_EVENT_TO_CSV = "CommissioningPCO.ID_SAVE_EVENT_TO_CSV", ID_TB_EXIT = "CommissioningPCO.ID_TB_EXIT";
		private const string ID_TB_EXPORTCSV = "CommissioningPCO.ID_TB_EXPORTCSV", ID_TB_EXPORTDEV = "CommissioningPCO.ID_TB_EXPORTDEV", ID_TB_HELP = "CommissioningPCO.ID_TB_HELP";
		private const string ID_TB_IMPORTCSV = "CommissioningPCO.ID_TB_IMPORTCSV", ID_TB_IMPORTDEV = "CommissioningPCO.ID_TB_IMPORTDEV", ID_TB_NEW_LEF = "CommissioningPCO.ID_TB_NEW_LEF";
		private const string ID_TB_OPEN = "CommissioningPCO.ID_TB_OPEN", ID_TB_OPEN_2CF = "CommissioningPCO.ID_TB_OPEN_2CF", ID_TB_OPEN_LEF = "CommissioningPCO.ID_TB_OPEN_LEF";
		private const string ID_TB_OPEN_OTP = "CommissioningPCO.ID_TB_OPEN_OTP", ID_TB_SAVE = "CommissioningPCO.ID_TB_SAVE", ID_TB_SAVEAS = "CommissioningPCO.ID_TB_SAVEAS";
		private const string ID_TB_SAVE_LEF = "CommissioningPCO.ID_TB_SAVE_LEF", ID_VAR_READ = "CommissioningPCO.ID_VAR_READ", ID_VAR_WRITE = "CommissioningPCO.ID_VAR_WRITE";


		/// <summary>
		/// This is the core function.
		/// It manages every menu click.
		/// </summary>
        private void MenuManager(string action_id)
        {
            // This runs before the switch, so every key opens a new undo box, even a key that
            // matches no case.
            myPluginManager.GUIEngine.NewBox();              // Start Undo list.

            // A key that matches no case falls through and does nothing more.
            switch (action_id)
            {
                // NEW 2CF
                case ID_MAIN_OPEN_2CF:   // MENU CLICKED
                case ID_TB_OPEN_2CF:     // BUTTON CLICKED
                    {
                        // When Open2CF returns false, neither the variable manager nor the home
                        // page is touched. On success the variable manager is set up before
                        // UpdateHome runs.
                        if (!Open2CF())
                            break;
                        InitVarManager(true, false);
                        UpdateHome();
                        break;
                    }
                // NEW LEF
                case ID_MAIN_NEW_LEF:    // MENU CLICKED
                case ID_TB_NEW_LEF:      // BUTTON CLICKED
                    {
                        // The wizard is opened only when InitLogManager(false) returns true. The
                        // cast then takes whichever document is current at that point.
                        bool bResult = InitLogManager(false);
                        if (!bResult)
                            break;
                        LogEditorDocument doc = GetCurrentDoc() as LogEditorDocument;
                        doc.openNewWizard();
                        break;
                    }
                // OPEN LEF
                case ID_MAIN_OPEN_LEF:   // MENU CLICKED
                case ID_TB_OPEN_LEF:     // BUTTON CLICKED
                    {
                        // The result of InitLogManager is not checked here. Nothing follows in
                        // this case, unlike the new-file case above.
                        InitLogManager(true);
                        break;
                    }
                // SAVE 2CF
                case ID_MAIN_SAVE:   // MENU CLICKED
                case ID_TB_SAVE:     // BUTTON CLICKED
                    {
                        Save2CW(false);    // normal save
                        break;
                    }
                // SAVE_AS 2CF
                case ID_MAIN_SAVEAS:   // MENU CLICKED
                case ID_TB_SAVEAS:     // BUTTON CLICKED
                    {
                        Save2CW(true);     // save as
                        break;
                    }
                // SAVE LEF
                case ID_MAIN_SAVE_LEF:   // MENU CLICKED
                case ID_TB_SAVE_LEF:     // BUTTON CLICKED
                    {
                        SaveLEF(false);
                        break;
                    }
                // SAVE AS LEF
                case ID_MAIN_SAVEAS_LEF:   // MENU CLICKED
                    {
                        // Save As for this file type has only a menu key and no toolbar key.
                        SaveLEF(true);
                        break;
                    }
                // OPEN WORKSET
                case ID_MAIN_OPEN_WS:    // MENU CLICKED
                case ID_TB_OPEN:         // BUTTON CLICKED
                    {
                        // Open2CW and UpdateHome run only when File2CFIsValid returns true.
                        if (!File2CFIsValid())
                            break;
                        Open2CW();
                        UpdateHome();
                        break;
                    }
                // OPEN OTP
                case ID_MAIN_OPEN_OTP:
                case ID_TB_OPEN_OTP:
                    {
                        OpenOTP();
                        break;
                    }
                // EXPORT DEVICE
                case ID_MAIN_EXPORTDEV:
                case ID_TB_EXPORTDEV:
                    {
                        ExportDEV();
                        break;
                    }
                // EXPORT COMMAND
                case ID_MAIN_EXPORTCSV:
                case ID_TB_EXPORTCSV:
                    {
                        ExportCSV();
                        break;
                    }
                // CONVERT LCT to LEF
                case ID_MAIN_IMPORT_LCT:
                    {
                        ConvertLCTtoLEF();
                        break;
                    }
                // IMPORT DEVICE
                case ID_MAIN_IMPORTDEV:
                case ID_TB_IMPORTDEV:
                    {
                        ImportDEV();
                        break;
                    }
                // IMPORT COMMAND
                case ID_MAIN_IMPORTCSV:
                case ID_TB_IMPORTCSV:
                    {
                        ImportCSV();
                        break;
                    }
                // SET 2CF DIR
                case ID_MAIN_SET_2CF_DIR:
                    {
                        Set2CFDir();
                        break;
                    }
                // RESTORE DEFAULTS
                case ID_RESTORE_DEFAULTS:
                    {
                        RestoreDefaults();
                        break;
                    }
                // EXIT
                case ID_MAIN_EXIT:   // MENU CLICKED
                case ID_TB_EXIT:     // BUTTON CLICKED
                    {
                        RequestForAppClose();
                        break;
                    }
                // UPLOAD BOOT
                case ID_MAIN_BOOT:
                    {
                        showUploadBoot();
                        break;
                    }
                // SET UPLOAD DIRECTORY
                case ID_MAIN_SET_UPLOAD_DIR:
                    {
                        SetUploadDir();
                        break;
                    }
                // SET DOWNLOAD DIRECTORY
                case ID_MAIN_SET_DOWNLOAD_DIR:
                    {
                        SetDownloadDir();
                        break;
                    }
                // GO To OTLOAD
                case ID_MOD_OTLOAD:
                    {
                        showCommissioningPCO();
                        // The group bar is switched to the matching group after the document is
                        // shown. The OTLOAD and LOGEDITOR constants supply the group indexes.
                        groupbar.SelectGroup(OTLOAD);
                        break;
                    }
                // GO To COMMISSIONING
                case ID_MOD_COMMISSIONING:
                    {
                        ShowCommissioningSetupDevice();
                        // This case selects group index 0 directly instead of a named constant.
                        groupbar.SelectGroup(0);
                        break;
                    }
                // GO To LOGEDITOR
                case ID_MOD_LOGEDITOR:
                    {
                        showLogEditor();
                        groupbar.SelectGroup(LOGEDITOR);
                        break;
                    }
                // GO To HOMEPAGE
                case ID_MOD_HOME:
                    {
                        // Unlike the other module keys, going home leaves the group bar selection
                        // as it is.
                        showHome();
                        break;
                    }
                // ESTABLISH CONNECTION USER REQUESTED
                case ID_CON_CONNECT:
                    {
                        // Clearing the flag before connecting marks this as a user request.
                        // Notifications are cleared so that messages from an earlier attempt do
                        // not remain.
                        bUserWantToDisconnect = false;
                        NotificationClear();
                        ConnectionEstablish(currentConnType);
                        break;
                    }
                // DISCONNECT CONNECTION USER REQUESTED
                case ID_CON_DISCONNECT:
                    {
                        // The flag is set before the close, so code that reads
                        // bUserWantToDisconnect during or after ConnectionClose sees that the user
                        // asked for it.
                        bUserWantToDisconnect = true;
                        ConnectionClose(true);
                        break;
                    }
                // DIAL CONNECTION USER REQUESTED
                case ID_CON_DIAL:
                    {
                        // Dial calls the same ConnectionEstablish as Connect, but it leaves
                        // bUserWantToDisconnect and the notifications unchanged.
                        ConnectionEstablish(currentConnType);
                        break;
                    }
                // HANG UP CONNECTION USER REQUESTED
                case ID_CON_HANGUP:
                    {
                        // Hang up closes the connection like Disconnect, but it does not set
                        // bUserWantToDisconnect.
                        ConnectionClose(true);
                        break;
                    }
                // READ VARIABLES
                case ID_VAR_READ:
                    {
                        // The "as" cast gives null for a document that does not implement
                        // IReadWriteVariable, and in that case the click does nothing.
                        IReadWriteVariable wnd_read = GetCurrentDoc() as IReadWriteVariable;
                        if (wnd_read == null) break;
                        wnd_read.ReadVars();
                        break;
                    }
                // WRITE VARIABLES
                case ID_VAR_WRITE:
                    {
                        // Writing follows the same rule as reading: only a current document that
                        // implements IReadWriteVariable receives the request.
                        IReadWriteVariable wnd_write = GetCurrentDoc() as IReadWriteVariable;
                        if (wnd_write == null) break;
                        wnd_write.WriteVars();
                        break;
                    }
                // CONTENXT SENSITIVE HELP
                case ID_TB_HELP:
                    {
                        // Documents that are not IModule are skipped. The shared help object is
                        // handed to the document so it can turn on its own help.
                        IModule doc = GetCurrentDoc() as IModule;
                        if (doc == null) break;
                        doc.EnableHelp(help);
                        break;
                    }
                // SET THE MAXIMUM NUMBER OF LINES IN THE LOG FILES
                case (ID_CHANGE_LOG_FILENAME):
                    {
                        ChangeLogFilename();
                        break;
                    }
                // The help page path is built in layers: the startup folder, the "Path" attribute
                // of the "Help" configuration node, a language folder, help.HelpPath2, and finally
                // help.DefaultPage.
                case (ID_MAIN_GUIDAINLINEA):
                    {
                        string path2 = Path.Combine(Application.StartupPath, ApplicationData.getNode("Help").getAttribute("Path"));
                        // The current PluginManager.Language is used as a subfolder only if that
                        // folder exists. For example, with Language "EN" and no "EN" folder, the
                        // "IT" folder is used instead.
                        if (Directory.Exists(Path.Combine(path2, PluginManager.Language)))
                            path2 = System.IO.Path.Combine(path2,PluginManager.Language);
                        else
                            path2 = System.IO.Path.Combine(path2,"IT");
                        path2 = System.IO.Path.Combine(path2, help.HelpPath2);
                        path2 = System.IO.Path.Combine(path2,help.DefaultPage);
                        // The help form is shown modeless, so the menu handler returns while the
                        // form stays open.
                        HelpContainingForm f2 = new HelpContainingForm();
                        f2.UrlString = path2;
                        f2.Show();
                        break;
                    }
                // SHOW HELP ABOUT
                case ID_MAIN_ABOUT:
                    {
                        // The "versionlabel" value from OTEnvironment is passed to the About form,
                        // which is shown modeless.
                        string v = ObjectStore.configuration.OTEnvironment.Get("versionlabel");
                        AboutForm about = new AboutForm(v);
                        about.Show();
                        break;
                    }
                // CREATE STIMULUS DEVICE
                case ID_CREATESTIMULUS:
                    {
                        // This dialog is modal, so the using block can dispose it once ShowDialog
                        // returns. The forms opened with Show above are not wrapped this way.
                        using (CreateStimulus s = new CreateStimulus()) {
                            s.HelpPath = help.GetHelpPath();
                            s.ShowDialog();
                        }
                        break;
                    }
                // SAVE EVENT LIST TO FILE
                case ID_SAVE_EVENT_TO_CSV:
                    {
                        // The event list saved is the one held in EventWatch.Static.EventWatch,
                        // not necessarily the list of the current document.
                        SaveEventList2CSV(EventWatch.Static.EventWatch);
                        break;
                    }
                // TOGGLE STEP SUPPORT
                case ID_ENABLE_STEP:
                    {
                        // The global step flag is flipped first, and then the menu check mark is
                        // set from the new value so the two stay in step.
                        ConfigStore.StepIsEnabled = !ConfigStore.StepIsEnabled;
                        menuMain.ItemChecked(ID_ENABLE_STEP, ConfigStore.StepIsEnabled);

                        // Only the current document, and only if it is a WatchDocument, receives
                        // the new step state here.
                        var currentDoc = GetCurrentDoc();
                        if(currentDoc is WatchDocument)
                            ((WatchDocument)currentDoc).EnableStep(ConfigStore.StepIsEnabled);
                        break;
                    }
                // PRINT DOCUMENT
                case ID_PRINT_DOCUMENT:
                    {
                         // This looks up the document item selected for this plug-in's context,
                         // not GetCurrentDoc. Returning when it is null ends MenuManager, which
                         // has no code after the switch.
                         GUIEngine.WorkBench.DocumentContainer.IDocumentItem activeDocument = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Selected(this.context);
                         if (activeDocument == null)
                             return;

                         // A document item can have no view, and then nothing is printed.
                         GUIEngine.WorkBench.DocumentContainer.IDocumentView activeView = activeDocument.Document;
                         if (activeView == null)
                             return;

                         // The first matching type wins. Any other view, such as a
                         // HomePageDocument, EventWatchDocument or LogEditorDocument, is not
                         // printed.
                         if (activeView is Alarms.AlarmsDocument) {
                             ((Alarms.AlarmsDocument)activeView).Print();
                         }
                         else if (activeView is Commissioning.CommissioningDocument) {
                             ((Commissioning.CommissioningDocument)activeView).Print();
                         }
                         else if (activeView is Watch.WatchDocument) {
                             ((Watch.WatchDocument)activeView).Print();
                         }
                         else if (activeView is AllVariables.AllVariablesDocument) {
                             ((AllVariables.AllVariablesDocument)activeView).Print();
                         }
                         else if (activeView is CommissioningConfAccessLevel.AccessLevelDocument) {
                             ((CommissioningConfAccessLevel.AccessLevelDocument)activeView).Print();
                         }
                         else if (activeView is CommissioningConfCategory.CategoryDocument) {
                             ((CommissioningConfCategory.CategoryDocument)activeView).Print();
                         }
                        break;
                    }
            }
        }

        /// <summary>
        /// Sets the menu according to the kind of the given document.
        /// </summary>
        public void SetMenu(IModule doc)
        {
            // A null document selects the Win.None menu set.
            if (doc == null)
            {
                SetMenu(Win.None);
                return;
            }
            // Checks run in order and the first matching type returns.
            if (doc is CommissioningConfAccessLevel.AccessLevelDocument)
            {
                SetMenu(Win.AccessLevels);
                return;
            }
            if (doc is Alarms.AlarmsDocument)
            {
                SetMenu(Win.Alarms);
                return;
            }
            if (doc is AllVariables.AllVariablesDocument)
            {
                SetMenu(Win.AllVariables);
                return;
            }
            if (doc is CommissioningConfCategory.CategoryDocument)
            {
                SetMenu(Win.Categories);
                return;
            }
            if (doc is HomePageDocument)
            {
                SetMenu(Win.Home);
                return;
            }
            if (doc is LogEditor.LogEditorDocument)
            {
                SetMenu(Win.logEditor);
                return;
            }
            if (doc is CommissioningPCODocument)
            {
                SetMenu(Win.pCOLoad);
                return;
            }
            if (doc is Commissioning.CommissioningDocument)
            {
                SetMenu(Win.Setup);
                return;
            }
            if (doc is Watch.WatchDocument)
            {
                SetMenu(Win.Watch);
                return;
            }
            // This check has no return because it is the last one. A document that matches no
            // listed type leaves the menu unchanged.
            if (doc is EventWatch.EventWatchDocument)
            {
                SetMenu(Win.EventWatch);
            }
        }
		
		#endregion  // Toolbar & Menu Manger				
	}
}
