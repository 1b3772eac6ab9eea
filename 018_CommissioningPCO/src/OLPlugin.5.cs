using System.Windows.Forms;
using System.IO;
using Utility;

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
using ObjectStore.security.eUtron;      // manage the eUtron key
using DriverPCO;                        // DriverManager constants definition
using File2CFHelper;
using LogicPCO;                         // global identifiers
using LogicPCO.Config;
using OTWizard;
using CommissioningCommon;               // UI common functionalities
using CommissioningCommon.Connection;
using CommissioningCommon.Sound;
using Security.SecurityElement;
using Security.SecurityContext;
using CommissioningPCO.Alarms;          // Alarms Document
using CommissioningPCO.AllVariables;    // All Variables Document
using CommissioningPCO.Commissioning;   // Setup & Device Document
using CommissioningPCO.EventWatch;
using CommissioningPCO.LogEditor;       // LogEditor Document
using CommissioningPCO.Watch;
using CommissioningConfCategory;        // ConfigCategory Document
using CommissioningConfAccessLevel;     // ConfigAccessLevel Document
using Log;
using OTPGenerator;


namespace CommissioningPCO
{
	/// <summary>
	/// The plugin
	/// </summary>
	public partial class OLPlugin : AbstractPlugin, IPluginInterface, IOptionsForPlugin, ICommissioningPlugin
	{
		#region Toolbar & Menu	

		/// <summary>
		/// This is the core function.
		/// It manages every menu click.
		/// </summary>
        private void MenuManager(string action_id)
        {
            myPluginManager.GUIEngine.NewBox();              // Start Undo list.

            switch (action_id)
            {
                // NEW 2CF
                case ID_MAIN_OPEN_2CF:   // MENU CLICKED
                case ID_TB_OPEN_2CF:     // BUTTON CLICKED
                    {
                        InitVarManager(true, true); 
                        UpdateHome();
                        break;
                    }
                // NEW LEF
                case ID_MAIN_NEW_LEF:    // MENU CLICKED
                case ID_TB_NEW_LEF:      // BUTTON CLICKED
                    {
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
                        SaveLEF(true);
                        break;
                    }
                // OPEN WORKSET
                case ID_MAIN_OPEN_WS:    // MENU CLICKED
                case ID_TB_OPEN:         // BUTTON CLICKED
                    {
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
                        groupbar.SelectGroup(OTLOAD);
                        break;
                    }
                // GO To COMMISSIONING
                case ID_MOD_COMMISSIONING:
                    {
                        ShowCommissioningSetupDevice();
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
                        showHome();
                        break;
                    }
                // ESTABLISH CONNECTION USER REQUESTED
                case ID_CON_CONNECT:
                    {
                        bUserWantToDisconnect = false;
                        NotificationClear();
                        ConnectionEstablish(currentConnType);
                        break;
                    }
                // DISCONNECT CONNECTION USER REQUESTED
                case ID_CON_DISCONNECT:
                    {
                        bUserWantToDisconnect = true;
                        ConnectionClose(true);
                        break;
                    }
                // DIAL CONNECTION USER REQUESTED
                case ID_CON_DIAL:
                    {
                        ConnectionEstablish(currentConnType);
                        break;
                    }
                // HANG UP CONNECTION USER REQUESTED
                case ID_CON_HANGUP:
                    {
                        ConnectionClose(true);
                        break;
                    }
                // READ VARIABLES
                case ID_VAR_READ:
                    {
                        IReadWriteVariable wnd_read = GetCurrentDoc() as IReadWriteVariable;
                        if (wnd_read == null) break;
                        wnd_read.ReadVars();
                        break;
                    }
                // WRITE VARIABLES
                case ID_VAR_WRITE:
                    {
                        IReadWriteVariable wnd_write = GetCurrentDoc() as IReadWriteVariable;
                        if (wnd_write == null) break;
                        wnd_write.WriteVars();
                        break;
                    }
                // CONTENXT SENSITIVE HELP
                case ID_TB_HELP:
                    {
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
                case (ID_MAIN_GUIDAINLINEA):
                    {
                        string path2 = Path.Combine(Application.StartupPath, ApplicationData.getNode("Help").getAttribute("Path"));
                        if (Directory.Exists(Path.Combine(path2, PluginManager.Language)))
                            path2 = System.IO.Path.Combine(path2,PluginManager.Language);
                        else
                            path2 = System.IO.Path.Combine(path2,"IT");
                        path2 = System.IO.Path.Combine(path2,"mergedProjects/pCOManager");
                        path2 = System.IO.Path.Combine(path2,help.DefaultPage);
                        HelpContainingForm f2 = new HelpContainingForm();
                        f2.UrlString = path2;
                        f2.Show();
                        break;
                    }
                // SHOW HELP ABOUT
                case ID_MAIN_ABOUT:
                    {
                        string v = ObjectStore.configuration.OTEnvironment.Get("versionlabel");
                        AboutForm about = new AboutForm(v);
                        about.Show();
                        break;
                    }
                // CREATE STIMULUS DEVICE
                case ID_CREATESTIMULUS:
                    {
                        using (CreateStimulus s = new CreateStimulus()) {
                            s.HelpPath = help.GetHelpPath();
                            s.ShowDialog();
                        }
                        break;
                    }
                // SAVE EVENT LIST TO FILE
                case ID_SAVE_EVENT_TO_CSV:
                    {
                        SaveEventList2CSV(EventWatch.Static.EventWatch);
                        break;
                    }
                // TOGGLE STEP SUPPORT
                case ID_ENABLE_STEP:
                    {
                        ConfigStore.StepIsEnabled = !ConfigStore.StepIsEnabled;
                        menuMain.ItemChecked(ID_ENABLE_STEP, ConfigStore.StepIsEnabled);

                        var currentDoc = GetCurrentDoc();
                        if(currentDoc is WatchDocument)
                            ((WatchDocument)currentDoc).EnableStep(ConfigStore.StepIsEnabled);
                        break;
                    }
                // PRINT DOCUMENT
                case ID_PRINT_DOCUMENT:
                    {
                         GUIEngine.WorkBench.DocumentContainer.IDocumentItem activeDocument = myPluginManager.GUIEngine.WorkBench.DocumentContainer.Selected(this.context);
                         if (activeDocument == null)
                             return;

                         GUIEngine.WorkBench.DocumentContainer.IDocumentView activeView = activeDocument.Document;
                         if (activeView == null)
                             return;

                         if (activeView is Alarms.AlarmsDocument) {
                             Alarms.AlarmsDocument titlePridingDocument = (Alarms.AlarmsDocument)activeView;
                             titlePridingDocument.Print(); 
                         }
                         else if (activeView is Commissioning.CommissioningDocument) {
                             Commissioning.CommissioningDocument titlePridingDocument = (Commissioning.CommissioningDocument)activeView;
                             titlePridingDocument.Print();
                         }
                         else if (activeView is Watch.WatchDocument) {
                             Watch.WatchDocument titlePridingDocument = (Watch.WatchDocument)activeView;
                             titlePridingDocument.Print();
                         }
                         else if (activeView is AllVariables.AllVariablesDocument) {
                             AllVariables.AllVariablesDocument titlePridingDocument = (AllVariables.AllVariablesDocument)activeView;
                             titlePridingDocument.Print();
                         }
                         else if (activeView is CommissioningConfAccessLevel.AccessLevelDocument) {
                             CommissioningConfAccessLevel.AccessLevelDocument titlePridingDocument = (CommissioningConfAccessLevel.AccessLevelDocument)activeView;
                             titlePridingDocument.Print();
                         }
                         else if (activeView is CommissioningConfCategory.CategoryDocument) {
                             CommissioningConfCategory.CategoryDocument titlePridingDocument = (CommissioningConfCategory.CategoryDocument)activeView;
                             titlePridingDocument.Print();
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
            if (doc == null)
            {
                SetMenu(Win.None);
                return;
            }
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
            if (doc is EventWatch.EventWatchDocument)
            {
                SetMenu(Win.EventWatch);
            }
        }
		
		#endregion  // Toolbar & Menu Manger				
	}
}
