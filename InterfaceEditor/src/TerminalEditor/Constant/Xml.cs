/*
 * Title/text token pairs for XML loading failures: malformed schema, malformed configuration,
 * malformed file, and missing library, site or dictionary, each in the form %XMLLOAD.NAME_title%
 * or %XMLLOAD.NAME_text%.
 */
namespace TerminalEditor.Constant
{
    /// <summary>
    /// Costanti per la gestione degli errori del parser xml
    /// </summary>
    public class  Xml
    {
        public const string MALFORMED_XSD_TITLE = "%XMLLOAD.MALFORMED_XSD_title%";
        public const string MALFORMED_XSD_TEXT = "%XMLLOAD.MALFORMED_XSD_text%";

        /// <summary>
        /// MALFORMEDCFG has no underscore before CFG, unlike MALFORMED_XSD, so the token must be
        /// copied exactly.
        /// </summary>
        public const string MALFORMEDCFG_TITLE = "%XMLLOAD.MALFORMEDCFG_title%";
        public const string MALFORMEDCFG_TEXT = "%XMLLOAD.MALFORMEDCFG_text%";

        public const string MALFORMED_TITLE = "%XMLLOAD.MALFORMED_title%";
        public const string MALFORMED_TEXT = "%XMLLOAD.MALFORMED_text%";

        public const string MISSINGLIB_TITLE = "%XMLLOAD.MISSINGLIB_title%";
        public const string MISSINGLIB_TEXT = "%XMLLOAD.MISSINGLIB_text%";
        public const string MISSINGSITE_TITLE = "%XMLLOAD.MISSINGSITE_title%";
        public const string MISSINGSITE_TEXT = "%XMLLOAD.MISSINGSITE_text%";
        public const string MISSINGDIC_TITLE = "%XMLLOAD.MISSINGDIC_title%";
        public const string MISSINGDIC_TEXT = "%XMLLOAD.MISSINGDIC_text%";
    }
}
