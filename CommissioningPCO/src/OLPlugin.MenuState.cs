/*
 * Switches the plugin's main menu, main toolbar and file toolbar to the item set that fits the
 * window about to be shown, all through one method keyed on a Win value. Two flags read from the
 * configured custom application, plus the class's isObvaZo flag, decide the items that differ
 * between installations. Each named window's branch writes the visibility of every menu and
 * file-toolbar item it covers, so the result depends on the window, the configuration and that
 * flag rather than on the window shown before. Win.None is the exception and touches only the file
 * toolbar's visibility. Nothing here reacts to configuration changes by itself, so the method has
 * to be called again whenever the window or those settings change.
 */
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Soap;
using System.Resources;

using File2CFHelper;
using static LogicPCO.Config;


using CommissioningCommon;
using CommissioningConfCategory;
using CommissioningPCO;

namespace CommissioningPCO {
    public partial class OLPlugin : Plugin.AbstractPlugin, Plugin.IPluginInterface, Plugin.IOptionsForPlugin, CommissioningCommon.ICommissioningPlugin {

        /// <summary>
        /// Applies the item layout for the given window. Each case sets the same ordered list of
        /// menuMain items, then the toolMain CSV and variable items, then the toolFile buttons and
        /// the toolFile strip, with every value either a constant or one of isLocalHome, isLifel
        /// and isObvaZo. When adding a new menu or toolbar item, give it a line in every case;
        /// otherwise it keeps whatever state the previous window left. A Win value with no case
        /// only gets the option item enabled and shown.
        /// </summary>
        public void SetMenu(Win win) {
            // Read once per call, so a change to the configured custom application takes effect
            // only on the next SetMenu. In most windows isLocalHome makes both the plain save item
            // and the file toolbar show; elsewhere it is false and they stay hidden.
            bool isLocalHome = (LogicPCO.Config.ConfigStore.CustomApp == LogicPCO.Config.Store.CustomApps.LocalHome);
            // isLifel only drives the visibility of the two CSV buttons on the main toolbar, and,
            // in Setup alone, whether they are enabled.
            bool isLifel = (LogicPCO.Config.ConfigStore.CustomApp == LogicPCO.Config.Store.CustomApps.Lifel);

            // Runs before the switch so every window starts with the option item usable. Only the
            // logEditor case hides it again afterwards, and no case disables it, so in every other
            // window it ends both enabled and visible.
            menuMain.ItemEnable("GLOBAL.ID_OPTION", true);
            menuMain.ItemVisible("GLOBAL.ID_OPTION", true);

            // Only the window decides which branch runs. The shared flags are just substituted
            // into the values, so for example SetMenu(Win.Home) with LocalHome configured shows
            // the save item and the file toolbar, while the same call on another custom
            // application hides both.
            switch(win) {
                // Home is the window with the fewest active items among the ordinary views. Print
                // stays hidden here, unlike the other views, and the variable read and write
                // buttons are disabled.
                case Win.Home:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    // The 2CF folder item follows the inverse of isObvaZo in every case, including
                    // pCOLoad and logEditor. When isObvaZo is true the item is hidden whatever
                    // window is shown.
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", false);
                    
                    // The CSV buttons on the main toolbar are shown by isLifel in every case.
                    // Whether they can be used is set separately just below, and only Setup
                    // enables them.
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    // Home allows neither reading nor writing variables from the main toolbar.
                    // Both buttons stay visible; ItemEnable only greys them out.
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", false);
                    // Although these two buttons may be visible on a Lifel configuration, they are
                    // disabled on Home, so a Lifel user sees them but cannot press them here.
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);

                    // Open 2CF, open and save on the file toolbar follow isLocalHome. The LEF
                    // buttons and the OTP button are always hidden in this window.
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    // The whole file strip shows only on LocalHome, which matches the three
                    // buttons above. On any other configuration the strip is hidden even though
                    // its item flags were just written.
                    toolFile.Visible = isLocalHome;
                break;

                // Setup is the one window that exposes the device import and export items and the
                // menu CSV import and export items. It also enables both variable buttons and, for
                // Lifel, the CSV toolbar buttons.
                case Win.Setup:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                // These device items are visible only in this case. Every other case hides them,
                // so they disappear again as soon as another window is selected.
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                    // Print is visible in Setup and in most later views, but not in Home, pCOLoad
                    // or logEditor.
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    // Setup and Alarms are the only windows that enable variable reading. Setup,
                    // Watch, EventWatch and Alarms enable writing.
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", true);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", true);
                    // Enabled exactly when visible. With isLifel true both CSV toolbar buttons are
                    // shown and usable; with it false they are hidden and disabled together.
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);

                    // Unlike the other views, Setup marks these three file buttons visible
                    // unconditionally. The strip's own Visible still follows isLocalHome below, so
                    // on other configurations the buttons are flagged visible inside a hidden
                    // strip.
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", true);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", true);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", true);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    // Same rule as in the other views: the strip follows isLocalHome whatever its
                    // item flags say.
                    toolFile.Visible = isLocalHome;
                break;

                // AccessLevels, Categories and AllVariables apply the same values item for item.
                // They differ from Home only in showing the print item.
                case Win.AccessLevels:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    // The variable buttons stay visible but disabled in this window. Only the
                    // enabled flag changes between windows, never their visibility.
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    toolFile.Visible = isLocalHome;
                break;
                
                // Same layout as AccessLevels: file, save and tool items as in Home, print shown,
                // and the variable and CSV buttons disabled.
                case Win.Categories:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    toolFile.Visible = isLocalHome;
                break;

                // Watch turns on the step item and enables variable writing but not reading. Its
                // event-to-CSV item ends up hidden.
                case Win.Watch:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                // The event-to-CSV item is written twice in this case. The second call, false, is
                // the one that stays in effect, so in Watch the item is hidden and only EventWatch
                // leaves it visible.
                menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                    // The step item is shown only in Watch and EventWatch. Every other case hides
                    // it.
                    menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    // Writing is enabled while reading stays disabled, the same pair as in
                    // EventWatch.
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", true);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    toolFile.Visible = isLocalHome;
                break;

                // EventWatch matches Watch except that the event-to-CSV item is left visible. This
                // is the one window where that item can be used.
                case Win.EventWatch:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                    // A single call here, so the item stays visible. Compare the Watch case, where
                    // a later call hides it again.
                    menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", true);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    toolFile.Visible = isLocalHome;
                break;
                
                // AllVariables uses the same values as AccessLevels and Categories, with both
                // variable buttons disabled in this view.
                case Win.AllVariables:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    toolFile.Visible = isLocalHome;
                break;

                // Alarms matches AllVariables except that both variable buttons are enabled. It is
                // the only window besides Setup where reading is allowed.
                case Win.Alarms:
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", isLocalHome);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", true);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    // Reading and writing are both enabled here, unlike Watch and EventWatch,
                    // which allow only writing.
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", true);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", true);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", isLocalHome);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    toolFile.Visible = isLocalHome;
                break;
                // pCOLoad hides the document items (open 2CF, open workspace, save, save as) and
                // all the tool items shown by the other views. It shows boot and the upload and
                // download folder items, and offers OTP opening depending on the configuration.
                case Win.pCOLoad:
                // Equivalent to "not isObvaZo and isLocalHome". For example, with isObvaZo false
                // and LocalHome configured the OTP menu item shows; if either condition fails it
                // is hidden.
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", (isObvaZo? false:isLocalHome));
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                // Boot and the upload and download folder items are visible only in this case.
                // Every other case hides all three, so leaving pCOLoad removes them.
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", true);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                    menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);
                    // Restore defaults, change log file name and create stimulus are hidden only
                    // here and in logEditor. All other named windows show them.
                    menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", false);
                menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", false);
                    
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);
                    
                    // In this window the file toolbar keeps only the OTP button. The 2CF, open,
                    // save and LEF buttons are all hidden.
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", false);
                    // The toolbar OTP button follows only isObvaZo, while the menu OTP item also
                    // needs LocalHome. With isObvaZo false on a non-LocalHome configuration the
                    // button shows but the menu item does not.
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", !isObvaZo);
                    // The strip's visibility here is the inverse of isObvaZo and ignores
                    // isLocalHome, unlike the views above. This keeps the OTP button reachable
                    // whenever it is flagged visible.
                    if (isObvaZo) {
                        toolFile.Visible = false;
                    } else {
                        toolFile.Visible = true;
                    }
                break;

                // logEditor swaps the document items for the LEF set and the LCT import. It also
                // hides the option item and forces the file toolbar on for every configuration.
                case Win.logEditor:
                // Hides the option item that was enabled and shown before the switch. Because the
                // earlier ItemEnable call stays in effect, the item is hidden but still enabled.
                menuMain.ItemVisible("GLOBAL.ID_OPTION", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_OTP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_2CF", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_WS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS", false);
                // The four LEF menu items are visible only in this case. Every other case hides
                // them.
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_NEW_LEF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_OPEN_LEF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVE_LEF", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SAVEAS_LEF", true);
                // The LCT import item appears only in logEditor.
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORT_LCT", true);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTDEV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTDEV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_IMPORTCSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_EXPORTCSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_BOOT", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_UPLOAD_DIR", false);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_DOWNLOAD_DIR", false);
                // Written from isObvaZo here too, so the 2CF folder item can remain visible while
                // the log editor is shown.
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_SET_2CF_DIR", !isObvaZo);
                menuMain.ItemVisible("CommissioningPCO.ID_MAIN_LOGIN", false);    
                menuMain.ItemVisible("CommissioningPCO.ID_RESTORE_DEFAULTS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_CHANGE_LOG_FILENAME", false);
                menuMain.ItemVisible("CommissioningPCO.ID_CREATESTIMULUS", false);
                menuMain.ItemVisible("CommissioningPCO.ID_SAVE_EVENT_TO_CSV", false);
                menuMain.ItemVisible("CommissioningPCO.ID_ENABLE_STEP", false);
                menuMain.ItemVisible("CommissioningPCO.ID_PRINT_DOCUMENT", false);
                    
                    // The CSV buttons follow isLifel for visibility but are disabled, as in every
                    // window except Setup.
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_IMPORTCSV", isLifel);
                    toolMain.ItemVisible("CommissioningPCO.ID_TB_EXPORTCSV", isLifel);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_READ", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_VAR_WRITE", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_IMPORTCSV", false);
                    toolMain.ItemEnable("CommissioningPCO.ID_TB_EXPORTCSV", false);

                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_2CF", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN", false);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE", false);
                    // The new, open and save LEF buttons are shown only in this window. The other
                    // file buttons, including OTP, are hidden.
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_NEW_LEF", true);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_LEF", true);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_SAVE_LEF", true);
                    toolFile.ItemVisible("CommissioningPCO.ID_TB_OPEN_OTP", false);
                    // Shown unconditionally, so the LEF buttons are available on every custom
                    // application, unlike the isLocalHome rule in the views.
                    toolFile.Visible = true;
                break;

                // Win.None changes nothing but the file strip. Every menu and main-toolbar item
                // keeps the state the previous SetMenu call left, apart from the option item
                // enabled and shown before the switch.
                case Win.None:
                    // Hides the file toolbar as a whole. Its item flags are left as the previous
                    // window set them, so they apply again once a later call makes the strip
                    // visible.
                    toolFile.Visible = false;
                break;
            }
        }
    }
}
