namespace TerminalEditor.Constant
{
    /// <summary>
    /// Chiavi di accesso ai parametri di configurazione dei componenti
    /// </summary>
    public class DisplayComponentParameter
    {
        /// <summary>
        /// Parametri comuni a tutti i componenti
        /// </summary>
        public const string CTLTERMINALEDITOR = "CtlTerminalEditor";
        public const string DISPLAY = "Display";

        /// <summary>
        /// Parametri specifici ai componenti
        /// </summary>
        public const string TOUCHSCHEMA = "TouchSchema";
        public const string SIZECELL = "SizeCell";
        public const string TEXT = "Text";
        public const string PARENTNODE = "ParentNode";
    }

    public class DebugMode
    {
        public const bool DEBUGMODE = false;
    }
}
