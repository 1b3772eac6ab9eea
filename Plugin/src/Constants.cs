/*
 * Holds the string names of settings XML elements and attributes, plus the accepted exectype
 * values that BusinessAction.Parse compares an action's exectype attribute against.
 */
namespace Plugin {
    public class Constants {

        public const string DEFAULT_BUSINESSENGINE = "DefaultBusinessEngine";
        public const string DEFAULT_BUSINESSENGINE_ATTR = "value";
        public const string NOTIFY_ACTIONS = "NotifyActions";
        public const string LOGGING = "Logging";
        public const string APPLICATIVE_EVENTS = "ApplicativeEvents";
        public const string LOGGING_FILE = "file";
        public const string LOGGING_LOGGER = "logger";
        public const string LOGGING_LOGGER_NAME = "name";
        public const string EVENT_NAME = "name";
        public const string EVENT_DELEGATEMATHOD = "delegateMethod";
        public const string ACTION_ITEM = "action";
        public const string ACTION_ID = "actid";
        public const string ACTION_BE = "targetBE";
        public const string ACTION_PI = "targetPI";
        public const string ACTION_EXECTYPE = "exectype";
        public const string ACTION_METHOD = "method";
        public const string ACTION_CLASS = "class";
        public const string ACTION_LIB = "lib";
        public const string ACTION_EXITONERR = "exitonerr";
        
        /// <summary>
        /// Accepted exectype values. Parse compares them case-sensitively with Equals, so a
        /// lowercase "method" matches none of them. OTHERPLUGIN, like any other value, passes
        /// Parse's type checks and leaves all three execution flags false.
        /// </summary>
        public const string ACTION_EXEC_METHOD = "METHOD";
        public const string ACTION_EXEC_INTCL = "INTERNAL";
        public const string ACTION_EXEC_EXTCL = "EXTERNAL";
        public const string ACTION_EXEC_EXTPI = "OTHERPLUGIN";
    
    
    }
}
