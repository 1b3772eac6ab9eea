/*
 * String names for the editor's panels, the main menu bar, the toolbars and the toolbar combo
 * boxes, grouped by region. Every member is const, so its value is copied into each caller when it
 * compiles, and a change needs every referencing assembly rebuilt.
 */
namespace InterfaceEditor.Constants
{
    public class ComponentName
    {
        #region Components name

        /// <summary>
        /// Several values differ from their identifiers, such as ListView1, PropertyGrid1,
        /// MaskTerminalViewer, MainBar and NavigateToolBar, so anything matching by name must use
        /// the value.
        /// </summary>
        public const string LISTVIEW = "ListView1";
        public const string MESSAGEPARSER = "MessageParser";
        public const string PROPERTYGRID = "PropertyGrid1";
        public const string VARIABLEVIEW = "VariableView";
        public const string TERMINALVIEWER = "MaskTerminalViewer";
        public const string DOCUMENTZOOMER = "DocumentZoomer";
        public const string PLACEHOLDER = "Placeholder";
        public const string LIBRARYVIEW = "LibraryView";
        public const string BUILDIMAGELIST = "BuildImageList";
        public const string CODEEDITOR = "CodeEditor";

        #endregion // Components name

        #region Menu

        public const string MAINMENU = "MainBar";

        #endregion // Menu

        #region ToolBar
        public const string TOOLBARMAIN = "IEToolBarMain";
        public const string TOOLBARSPECIALFIELD ="IEToolBarSpecialField";
        /// <summary>
        /// Combo box identifiers carry an ID_ prefix, while toolbar identifiers do not.
        /// </summary>
        public const string CMBLANGUAGE = "ID_CMBLANGUAGE";
        public const string CMBCONFIGURATIONCOMPILER = "ID_CMBCONFIGURATIONCOMPILER";
        public const string CMBSPECIALFIELD = "ID_CMBSPECIALFIELD";
        #endregion // ToolBar

        #region ToolBar Zoom
        public const string TOOLBARZOOM = "NavigateToolBar";
        public const string CMBZOOM = "ID_CMB_ZOOM";
        #endregion // ToolBar Zoom
    }
}
