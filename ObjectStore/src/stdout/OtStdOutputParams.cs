/*
 * Holds shared string constants: output channel names, numeric-string parameter keys and event
 * names for standard output.
 */
namespace ObjectStore.stdout
{
    public static class OtStdOutputParams
    {
        public static readonly string GENERAL_OUT_STRING = "General";
        public static readonly string BUILD_OUT_STRING = "Build";
        public static readonly string OUTPUT_STRING_PARAM = "3000";
        public static readonly string PLUGIN_NAME_PARAM = "3001";
        public static readonly string ISASYNCCALL_PARAM = "3002";
    }

    public static class OtStdOutputEvents
    {
        public static readonly string FLUSH_TO_OTSTDOUT_EVENT = "FLUSH_TO_OTSTDOUT_EVENT";
        /// <summary>
        /// The values here and below lack the FLUSH_ prefix that their field names carry.
        /// </summary>
        public static readonly string FLUSH_CLEAR_OTSTDOUT_EVENT = "CLEAR_OTSTDOUT_EVENT";
        public static readonly string FLUSH_SETVIEW_OTSTDOUT_EVENT = "SETVIEW_OTSTDOUT_EVENT";
    }
}
