using GUIEngine;
using GUIEngine.WorkBench;
using GUIEngine.WorkBench.MenuContainer;
using System.Windows.Forms;
using Plugin;
using System.Drawing;

using ObjectStore.dictionary;

namespace Starter
{
    public interface IAboutDlg
    {
        string Title { get; set; }
        string Product { get; set; }
        string Version { get; set; }
        string Uin { get; set; }
        string LicensesList { get; set; }
        string Email { get; set; }
        System.Drawing.Icon ProductIcon { set; }

        DialogResult ShowDialog(System.Windows.Forms.Form owner);
    }

    public enum HWKeyCheckResult
    {
        Success,
        Failed
    }
    public interface ISupport
    {
        void ConfigureGuiEngine(IGUIEngine guiEngine);

        bool FirstArgumentChecking(string[] args);

        bool VerifyHWKeyRequired();

        HWKeyCheckResult HWKeyCheckStartup(string sLanguage);

        bool HWKeyCheck();

        /// <summary>
        /// License checking
        /// </summary>
        bool LicenseCheck(string sLanguage, out string licenseMsg, bool HardLocked);

        /// <summary>
        /// Alternative actions to do when an exception is detected loading other-files
        /// </summary>
        void OnErrorAuxiliaryFileCopy(IPluginManager PluginManager, string tmpBasePath);

        /// <summary>
        /// Alternative actions to do when an exception is detected loading data-file
        /// </summary>
        void OnErrorDataFileCopy(IPluginManager PluginMnager, string tmpBasePath);

        /// <summary>
        /// Alternative actions to do when an exception is detected deleting temporary files
        /// </summary>
        void OnErrorCleanTmpFiles(string tmpBasePath);

        /// <summary>
        /// Method to manage the Application's title
        /// </summary>
        void ManageAppTitleInfo(Form form);

        /// <summary>
        /// Allows the IDE customization
        /// </summary>
        void ManageGlobalMenuItems(string menuID, IMenuItem_MenuBar mnu, Form form, IGUIEngine GUIEngine, IPluginManager PluginManager, LocalizedDictionary dictionary);

        /// <summary>
        /// Indicates if a context identified by an started ActionBlock must not allow
        /// closing the document or not before execution ends.
        /// </summary>
        bool IsAvoidClosingContext(string ctx);

        /// <summary>
        /// Implementation of the undo-redo limits
        /// </summary>
        void SetUndoRedoLimits();

        /// <summary>
        /// true if the IDE framework uses its own AboutDlg implementation,
        /// false otherwise (the IDE uses DSL own implementation)
        /// </summary>
        bool UsesFrameworkAboutDlg { get; }

        void ManageAboutDialog(IAboutDlg dlg, System.Windows.Forms.Form owner);
    }
}
