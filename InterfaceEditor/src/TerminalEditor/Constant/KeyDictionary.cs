/*
 * Two groups of string constants: KeyDictionary holds dialog, toolbar and layout-management keys,
 * and FontNameDisplay holds five display font names that share a pribero prefix.
 */
namespace TerminalEditor.Constant
{
    public class KeyDictionary
    {
        /// <summary>
        /// DIALOG
        /// </summary>
        public const string DIALOG = "DIALOG";
        /// <summary>
        /// The dialog keys share the DIALOG prefix, and DIALOG itself equals the InterfaceEditor
        /// Dialog.SECTION value.
        /// </summary>
        public const string DIALOGFILTER = "DIALOGFILTER";
        public const string DIALOGOPENTITLE = "DIALOGOPENTITLE";
        public const string DIALOGSAVETITLE = "DIALOGSAVETITLE";
        public const string DIALOGERRORTITLE = "DIALOGERRORTITLE";
        public const string DIALOGERROR_OUTAREA = "DIALOGERROR_OUTAREA";
        public const string DIALOGERROR_ERROR_SAVE = "DIALOGERROR_ERROR_SAVE";

        /// <summary>
        /// TOOLBAR
        /// </summary>
        public const string TOOLBAR_TXT = "TOOLBAR_TXT";
        public const string TOOLBAR_TOOLTIP = "TOOLBAR_TOOLTIP";

        /// <summary>
        /// Layout keys: the upper-case ones are single words, while the confirm-delete and
        /// duplicate-name keys come as mixed-case _text/_title pairs.
        /// </summary>
        public const string NEWLAYOUT = "NEWLAYOUT";
        public const string DELETELAYOUT = "DELETELAYOUT";
        public const string LAYOUT = "LAYOUT";
        public const string NEW = "NEW";
        public const string STDNEWNAME = "STDNEWNAME";
        public const string MESSAGECONFIRM = "MESSAGECONFIRM";        
        public const string CONFIRMDELETELAYOUT_TEXT = "ConfirmDeleteLayout_text";
        public const string CONFIRMDELETELAYOUT_TITLE = "ConfirmDeleteLayout_title";
        public const string ERRORINFO = "ERRORINFO";
        public const string NAMELAYOUTDUPLICATE_TEXT = "NameLayoutDuplicate_text";
        public const string NAMELAYOUTDUPLICATE_TITLE = "NameLayoutDuplicate_title";
    }

    /// <summary>
    /// The font names are lower case, and all but PRIBERO_PST share the pribero_term stem.
    /// </summary>
    public class FontNameDisplay
    {
        public const string PRIBERO_PST = "pribero_pst";
        public const string PRIBERO_TERM = "pribero_term";
        public const string PRIBERO_TERM_EAST = "pribero_term_east";
        public const string PRIBERO_TERM_INT = "pribero_term_int";
        public const string PRIBERO_TERM_STD = "pribero_term_std";
    }
}
