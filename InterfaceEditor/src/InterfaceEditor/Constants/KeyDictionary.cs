/*
 * String keys grouped by editor area: mask kinds, connection errors, message-box captions,
 * placeholder confirmations, and the insert-field dialog with its messages. Constants with SECTION
 * in their name hold group names, and the others hold entry names. Several values repeat within
 * this class or across files, so two identifiers can resolve to the same string.
 */
namespace InterfaceEditor.Constants
{
    public class KeyDictionary
    {
        public const string SECTIONMENUEDGE = "MENUEDGE";
        public const string NEWMASK = "NEWMASK";
        public const string MASKNORMAL = "MASKNORMAL";
        public const string MASKALARM = "MASKALARM";
        public const string MASKSMS = "MASKSMS";
        public const string MASKPRINTER = "MASKPRINTER";        
        public const string COMPILER = "COMPILER";

        public const string ERRORCONNECTION = "ERRORCONNECTION";
        public const string LOOP_RECURSIVE = "LOOP_RECURSIVE";

        public const string ACTION = "ACTION";
        public const string PASTENEGATE = "PASTENEGATE";

        //Error (or Warning) from catalogue if compoent (window, button) not found (for ex during language change)
        public const string SECTION_ERROR = "Error";
        /// <summary>
        /// Unlike the keys around it, this value is all lower case.
        /// </summary>
        public const string COMPONENT_NOT_FOUND = "componentnotfound";

        /// <summary>
        /// TXT_ERROR has the same value as SECTION_ERROR, so the two compare equal as strings even
        /// though one names a section and the other an entry.
        /// </summary>
        public const string TXT_ERROR = "Error";
        public const string TXT_WARNING = "Warning";
        public const string TXT_INFO = "Information";
        public const string TXT_QUESTION = "Question";

        //for TerminalEditor.cs form - LanguageChanged
        public const string COMBOLANGUAGE = "ComboLanguage";
        public const string ALL = "All";

        //for ABSTRACT_PropertyPH
        public const string PH_SECTION = "Placeholder";
        /// <summary>
        /// PH_SECTION holds Placeholder, the same value as ComponentName.PLACEHOLDER; the keys here
        /// form _title/_desc pairs for the upgrade-to-global and delete confirmations.
        /// </summary>
        public const string PH_CONFIRM_UPGRADE_GLOBAL_TITLE = "Confirm_upgrade_placeholder_global_title";
        public const string PH_CONFIRM_UPGRADE_GLOBAL_DESC = "Confirm_upgrade_placeholder_global_desc";
        public const string PH_CONFIRM_DELETING_PH_TITLE = "Confirm_deleting_placeholder_title";
        public const string PH_CONFIRM_DELETING_PH_DESC = "Confirm_deleting_placeholder_desc";

        //for DialogInsertField
        public const string SECTION_DIALOG = "DIALOG";
        /// <summary>
        /// SECTION_DIALOG equals Dialog.SECTION; the insert-field keys that follow are short
        /// generic words such as OK, Cancel and Name.
        /// </summary>
        public const string SECTION_DIALOGINSERTFIELD = "DialogInsertField";
        public const string TXT_DIALOGINSERTFIELD_TITLE = "Title";
        public const string TXT_DIALOGINSERTFIELD_TITLEWINDOW = "TitleWindow";
        public const string TXT_DIALOGINSERTFIELD_OK = "OK";
        public const string TXT_DIALOGINSERTFIELD_CANCEL = "Cancel";
        public const string TXT_DIALOGINSERTFIELD_NEW = "New";
        public const string TXT_DIALOGINSERTFIELD_RESET = "Reset";
        public const string TXT_DIALOGINSERTFIELD_DEFAULT = "Default";
        public const string TXT_DIALOGINSERTFIELD_SPECIALFIELD = "SpecField";
        public const string TXT_GROUPBY = "GroupBy";
        public const string TXT_NAME_FIELD = "Name";
        public const string TXT_DIRECTION_FIELD = "Direction";
        public const string TXT_TYPE_FIELD = "Type";
        public const string TXT_FORMAT_FIELD = "Format";
        public const string TXT_FIELD_VAR_ASSOCIATED = "Var_associated";        
        public const string LEGEND = "Legend";
        public const string USER = "User";
        /// <summary>
        /// RESET holds Reset, identical to TXT_DIALOGINSERTFIELD_RESET.
        /// </summary>
        public const string RESET = "Reset";
        public const string SYSTEM = "System";

        /// <summary>
        /// The remaining keys use mixed case, for example ErrMessDlgInsField and MustSelectVar,
        /// unlike the upper-case keys at the top of the class.
        /// </summary>
        public const string TXT_ERR_MESS = "ErrMessDlgInsField";              
        public const string ONLYAPPLICATION_START = "OnlyApplicationStart";

        public const string SELECT_CONTROLLER = "SelectController";
        public const string VAR_NOGOOD = "VarNoGood";
        public const string VAR_DELETE = "VarDelete";

        public const string MESSAGE_MUSTSELECTFIELD = "MustSelectField";
        public const string MESSAGE_MUSTSELECTVAR = "MustSelectVar";

        //for CreateExternalProgramCompiler
        public const string SECTION_STD = "STANDARD";
    }
}
