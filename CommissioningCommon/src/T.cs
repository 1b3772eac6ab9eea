/*
 * Resolves interface texts through a static translation table and supplies an animated busy bar
 * for Windows Forms. T holds constant lookup keys, each written as %SECTION.NAME%. A caller first
 * hands a LocalizedDictionary to Init, which stores it in one static field that every Get overload
 * reads. Get then turns a key into text, falling back to the key itself or to a supplied default
 * when no dictionary is set or an entry is missing. SetLanguageDescription walks a File2CT
 * language table to copy the texts for one key, language and order. RunBar repaints a shifting
 * gradient on each timer tick between Start and Stop.
 */
using System;
using System.Collections.Generic;

namespace CommissioningCommon
{
	/// <summary>
	/// Translation manager.
	/// <para>Initialize with <see cref="Init(ObjectStore.dictionary.LocalizedDictionary)"/> and get strings with <see cref="Get(string)"/>.</para>
	/// </summary>
	public static class T
    {
        #region Common dictionary items
		/// <summary>
		/// The dictionary is configured for that language, the description is %FILEMANAGEMENT.OVERWRITE%
		/// </summary>
		public const string FILEMANAGEMENT_OVERWRITE = "%FILEMANAGEMENT.OVERWRITE%";
		/// <summary>
		/// The password is not valid, verify password case sensitivity.
		/// </summary>
		public const string COMMON_INVALIDPASSWORD = "%COMMON.INVALIDPASSWORD%";
		/// <summary>
		/// Key looked up under COMMON.INPUTUSERNAMEPASSWORD. Like every constant here it is only a
		/// lookup key, so Get(key) returns this %...% string itself until Init has supplied a
		/// dictionary.
		/// </summary>
		public const string COMMON_INPUTUSERNAMEPASSWORD = "%COMMON.INPUTUSERNAMEPASSWORD%";
		/// <summary>
		/// Please wait...
		/// </summary>
		public const string COMMON_PLEASEWAIT = "%COMMON.PLEASEWAIT%";
		/// <summary>
		/// Ok
		/// </summary>
		public const string COMMON_OK = "%COMMON.OK%";
		/// <summary>
		/// Cancel
		/// </summary>
		public const string COMMON_CANCEL = "%COMMON.CANCEL%";
		/// <summary>
		/// Welcome
		/// </summary>
		public const string COMMON_WELLCOME = "%COMMON.WELLCOME%";
		/// <summary>
		/// New
		/// </summary>
		public const string COMMON_NEW = "%COMMON.NEW%";
		/// <summary>
		/// Open
		/// </summary>
		public const string COMMON_OPEN = "%COMMON.OPEN%";
		/// <summary>
		/// Change Password
		/// </summary>
		public const string COMMON_CHANGEPASSWORD = "%COMMON.CHANGEPASSWORD%";
		/// <summary>
		/// Message
		/// <para>The dictionary is configured for that language, description is "%COMMON.MESSAGE%"</para>
		/// </summary>
		public const string COMMON_MESSAGE = "%COMMON.MESSAGE%";
		/// <summary>
		/// New password
		/// </summary>
		public const string COMMON_NEWPASSWORD = "%COMMON.NEWPASSWORD%";
		/// <summary>
		/// Retype password
		/// </summary>
		public const string COMMON_RETYPEPASSWORD = "%COMMON.RETYPEPASSWORD%";
		#endregion

		#region Common Filter
		/// <summary>
		/// Alarms:
		/// </summary>
		public const string COMMON_FILTER_ALARMS = "%COMMON.FILTER_ALARMS%";
		/// <summary>
		/// All
		/// </summary>
		public const string COMMON_FILTER_ALL = "%COMMON.FILTER_ALL%";
		/// <summary>
		/// Analog I/O
		/// </summary>
		public const string COMMON_FILTER_ANALOGIC = "%COMMON.FILTER_ANALOGIC%";
		/// <summary>
		/// Digital I/O
		/// </summary>
		public const string COMMON_FILTER_DIGITAL = "%COMMON.FILTER_DIGITAL%";
		/// <summary>
		/// Integer I/O
		/// </summary>
		public const string COMMON_FILTER_INTEGER = "%COMMON.FILTER_INTEGER%";
		/// <summary>
		/// Selected
		/// </summary>
		public const string COMMON_FILTER_SELECTED = "%COMMON.FILTER_SELECTED%";
		/// <summary>
		/// Unselected
		/// </summary>
		public const string COMMON_FILTER_UNSELECTED = "%COMMON.FILTER_UNSELECTED%";
		/// <summary>
		/// Containing
		/// </summary>
		public const string COMMON_FILTER_CONTAINING = "%COMMON.FILTER_CONTAINING%";
		/// <summary>
		/// Starting with
		/// </summary>
		public const string COMMON_FILTER_STARTWITH = "%COMMON.FILTER_STARTWITH%";
		/// <summary>
		/// Search
		/// </summary>
		public const string COMMON_FILTER_SEARCH = "%COMMON.FILTER_SEARCH%";
		/// <summary>
		/// Actuators
		/// </summary>
		public const string COMMON_FILTER_INPUT = "%COMMON.FILTER_INPUT%";
		/// <summary>
		/// Sensors
		/// </summary>
		public const string COMMON_FILTER_OUTPUT = "%COMMON.FILTER_OUTPUT%";
		/// <summary>
		/// Watched Variables
		/// </summary>
		public const string COMMON_FILTER_WATCHED = "%COMMON.FILTER_WATCHED%";
		/// <summary>
		/// Logged Variables
		/// </summary>
		public const string COMMON_FILTER_LOGGED = "%COMMON.FILTER_LOGGED%";
		/// <summary>
		/// Volatile memory
		/// </summary>
		public const string COMMON_FILTER_VOLATILE = "%COMMON.FILTER_VOLATILE%";
		/// <summary>
		/// Permanent memory
		/// </summary>
		public const string COMMON_FILTER_PERMANENT = "%COMMON.FILTER_PERMANENT%";
		#endregion

		#region Common List
		/// <summary>
		/// No items
		/// </summary>
		public const string COMMON_LIST_NOITEMS = "%COMMON.LIST_NOITEMS%";
		/// <summary>
		/// Read
		/// </summary>
		public const string COMMON_LIST_LOADFROMHW = "%COMMON.LIST_LOADFROMHW%";
		/// <summary>
		/// Unable to define variable reading priorities.
		/// </summary>
		public const string COMMON_LIST_ADVICEUPDATEFAIL = "%COMMON.LIST_ADVICEUPDATEFAIL%";
		/// <summary>
		/// Write
		/// </summary>
		public const string COMMON_LIST_SAVETOHW = "%COMMON.LIST_SAVETOHW%";
		/// <summary>
		/// Fetching DCS data...
		/// </summary>
		public const string COMMON_LIST_FETCHING = "%COMMON.LIST_FETCHING%";
		#endregion

		#region Common Run
		/// <summary>
		/// Event
		/// </summary>
		public const string COMMON_RUN_EVENT = "%COMMON.RUN_EVENT%";
		/// <summary>
		/// Pause
		/// </summary>
		public const string COMMON_RUN_PAUSE = "%COMMON.RUN_PAUSE%";
		/// <summary>
		/// Run
		/// </summary>
		public const string COMMON_RUN_RUN = "%COMMON.RUN_RUN%";
		/// <summary>
		/// Stop
		/// </summary>
		public const string COMMON_RUN_STOP = "%COMMON.RUN_STOP%";
		/// <summary>
		/// Step
		/// </summary>
		public const string COMMON_RUN_STEP = "%COMMON.RUN_STEP%";
		/// <summary>
		/// Sample Period
		/// </summary>
		public const string COMMON_RUN_SAMPLEPERIOD = "%COMMON.RUN_SAMPLEPERIOD%";
		/// <summary>
		/// sec
		/// </summary>
		public const string COMMON_RUN_SEC = "%COMMON.RUN_SEC%";
		/// <summary>
		/// min
		/// </summary>
		public const string COMMON_RUN_MIN = "%COMMON.RUN_MIN%";
		#endregion

		#region Common Log
		/// <summary>
		/// Log Dimensions
		/// </summary>
		public const string COMMON_LOG_DIMENSION = "%COMMON.LOG_DIMENSION%";
		/// <summary>
		/// Log Memory
		/// </summary>
		public const string COMMON_LOG_MEMORY = "%COMMON.LOG_MEMORY%";
		/// <summary>
		/// Name
		/// </summary>
		public const string COMMON_LOG_NAME = "%COMMON.LOG_NAME%";
		/// <summary>
		/// Type
		/// </summary>
		public const string COMMON_LOG_TYPE = "%COMMON.LOG_TYPE%";
		/// <summary>
		/// By event
		/// </summary>
		public const string COMMON_LOG_TYPE_EVENT = "%COMMON.LOG_TYPE_EVENT%";
		/// <summary>
		/// Frequency
		/// </summary>
		public const string COMMON_LOG_TYPE_FREQ = "%COMMON.LOG_TYPE_FREQ%";
		/// <summary>
		/// Logged Variables
		/// </summary>
		public const string COMMON_LOG_LOGGEDVARS = "%COMMON.LOG_LOGGEDVARS%";
		/// <summary>
		/// Number of events
		/// </summary>
		public const string COMMON_LOG_NREVENTS = "%COMMON.LOG_NREVENTS%";
		/// <summary>
		/// Number of garanteed records
		/// </summary>
		public const string COMMON_LOG_NRGARANTRECS = "%COMMON.LOG_NRGARANTRECS%";
		/// <summary>
		/// Sample time
		/// </summary>
		public const string COMMON_LOG_SAMPLETIME = "%COMMON.LOG_SAMPLETIME%";
		/// <summary>
		/// Total time
		/// </summary>
		public const string COMMON_LOG_TOTALTIME = "%COMMON.LOG_TOTALTIME%";
		/// <summary>
		/// Stop event
		/// </summary>
		public const string COMMON_LOG_STOPEVENT = "%COMMON.LOG_STOPEVENT%";
		/// <summary>
		/// Stored data
		/// </summary>
		public const string COMMON_LOG_STOREDMEM = "%COMMON.LOG_STOREDMEM%";
		#endregion

		#region Common Area
		/// <summary>
		/// Variable used on IO, can't be removed from category.
		/// </summary>
		public const string COMMON_CANNOTREMOVEVARFROMCATEGORY = "%COMMON.CANNOTREMOVEVARFROMCATEGORY%";
		/// <summary>
		/// Variable used on IO, can't be removed.
		/// </summary>
		public const string COMMON_CANNOTREMOVEVAR = "%COMMON.CANNOTREMOVEVAR%";
		/// <summary>
		/// Record fetched!
		/// </summary>
		public const string COMMON_RECORDFETCHED = "%COMMON.RECORDFETCHED%";
		#endregion

		#region Common View
		/// <summary>
		/// Access level
		/// </summary>
		public const string COMMON_VIEW_ACCESSLEVEL = "%COMMON.VIEW_ACCESSLEVEL%";
		/// <summary>
		/// Offset address
		/// </summary>
		public const string COMMON_VIEW_ADDRESS = "%COMMON.VIEW_ADDRESS%";
		/// <summary>
		/// Bit order
		/// </summary>
		public const string COMMON_VIEW_BITPOSITION = "%COMMON.VIEW_BITPOSITION%";
		/// <summary>
		/// Configuration
		/// </summary>
		public const string COMMON_VIEW_CONFIGURATION = "%COMMON.VIEW_CONFIGURATION%";
		/// <summary>
		/// Default
		/// </summary>
		public const string COMMON_VIEW_DEFAULT = "%COMMON.VIEW_DEFAULT%";
		/// <summary>
		/// Description
		/// </summary>
		public const string COMMON_VIEW_DESCRIPTION = "%COMMON.VIEW_DESCRIPTION%";
		/// <summary>
		/// Dimension
		/// </summary>
		public const string COMMON_VIEW_DIMENSION = "%COMMON.VIEW_DIMENSION%";
		/// <summary>
		/// Length
		/// </summary>
		public const string COMMON_VIEW_LENGTH = "%COMMON.VIEW_LENGTH%";
		/// <summary>
		/// Max.
		/// </summary>
		public const string COMMON_VIEW_MAX = "%COMMON.VIEW_MAX%";
		/// <summary>
		/// Min.
		/// </summary>
		public const string COMMON_VIEW_MIN = "%COMMON.VIEW_MIN%";
		/// <summary>
		/// Order
		/// </summary>
		public const string COMMON_VIEW_ORDER = "%COMMON.VIEW_ORDER%";
		/// <summary>
		/// Read/Write
		/// </summary>
		public const string COMMON_VIEW_RW = "%COMMON.VIEW_RW%";
		/// <summary>
		/// Read Only
		/// </summary>
		public const string COMMON_VIEW_READONLY = "%COMMON.VIEW_READONLY%";
		/// <summary>
		/// Read Write
		/// </summary>
		public const string COMMON_VIEW_READWRITE = "%COMMON.VIEW_READWRITE%";
		/// <summary>
		/// Write Only
		/// </summary>
		public const string COMMON_VIEW_WRITEONLY = "%COMMON.VIEW_WRITEONLY%";
		/// <summary>
		/// Signed
		/// </summary>
		public const string COMMON_VIEW_SIGNED = "%COMMON.VIEW_SIGNED%";
		/// <summary>
		/// Unsigned
		/// </summary>
		public const string COMMON_VIEW_UNSIGNED = "%COMMON.VIEW_UNSIGNED%";
		/// <summary>
		/// Type
		/// </summary>
		public const string COMMON_VIEW_TYPE = "%COMMON.VIEW_TYPE%";
		/// <summary>
		/// Analog I/O
		/// </summary>
		public const string COMMON_VIEW_ANALOGIC = "%COMMON.VIEW_ANALOGIC%";
		/// <summary>
		/// Integer I/O
		/// </summary>
		public const string COMMON_VIEW_INTEGER = "%COMMON.VIEW_INTEGER%";
		/// <summary>
		/// Digital I/O
		/// </summary>
		public const string COMMON_VIEW_DIGITAL = "%COMMON.VIEW_DIGITAL%";
		/// <summary>
		/// Volatile memory
		/// </summary>
		public const string COMMON_VIEW_VOLATILE = "%COMMON.VIEW_VOLATILE%";
		/// <summary>
		/// Permanent memory
		/// </summary>
		public const string COMMON_VIEW_PERMANENT = "%COMMON.VIEW_PERMANENT%";
		/// <summary>
		/// IO.
		/// </summary>
		public const string COMMON_IO = "%COMMON.IO%";
		/// <summary>
		/// Auto
		/// </summary>
		public const string COMMON_AUTO = "%COMMON.AUTO%";
		/// <summary>
		/// Manual
		/// </summary>
		public const string COMMON_MANUAL = "%COMMON.MANUAL%";
		/// <summary>
		/// Stimulus
		/// </summary>
		public const string COMMON_STIMULUS = "%COMMON.STIMULUS%";
		#endregion

		#region Common tooltips
		/// <summary>
		/// <para>Manual mode.</para> <para>Once activated, variable is set to a manual value which returns automatically to its default
		/// in communications fails.</para> <para>Activate restart before deactivating.</para>
		/// </summary>
		public const string COMMON_MANUALINFO = "%COMMON.MANUALINFO%";
		/// <summary>
		/// <para>Automatic mode.</para> <para>Once activated, variable is set to its default and executes less write operations.
		/// Failover restart is required before deactivating. Results may differ from manual mode, due to a possible low
		/// communication frequency.</para>
		/// </summary>
		public const string COMMON_AUTOINFO = "%COMMON.AUTOINFO%";
		/// <summary>
		/// Description
		/// </summary>
		public const string COMMON_DESCRIPTION = "%COMMON.DESCRIPTION%";
		/// <summary>
		/// Password must be equal
		/// <para>The dictionary is configured for that language, description is "%COMMON.PASSWORDEQUAL%"</para>
		/// </summary>
		public const string COMMON_PASSWORDEQUAL = "%COMMON.PASSWORDEQUAL%";
		#endregion

		#region Graph
		/// <summary>
		/// Select the variable to be added in the graph. If some column is selected,
		/// only the ones in that rows will be added. If not, all grid's variables will be
		/// added in the graph.
		/// </summary>
		public const string COMMON_GRAPH_SELECTVAR = "%COMMON.GRAPH_SELECTVAR%";
		/// <summary>
		/// Select to use auto scale
		/// </summary>
		public const string COMMON_GRAPH_AUTOSCALE = "%COMMON.GRAPH_AUTOSCALE%";
		/// <summary>
		/// Select to smooth the graph's curves
		/// </summary>
		public const string COMMON_GRAPH_SMOOTH = "%COMMON.GRAPH_SMOOTH%";
		/// <summary>
		/// Select to sync erasing of the graph for all the graphs in the same simulation.
		/// </summary>
		public const string COMMON_GRAPH_SYNC = "%COMMON.GRAPH_SYNC%";
		/// <summary>
		/// Clear points of all variables in the graph.
		/// </summary>
		public const string COMMON_GRAPH_RESET = "%COMMON.GRAPH_RESET%";
		/// <summary>
		/// Current state will show the last read point and
		/// Full state will show all the points read from the oldest
		/// to the recent.
		/// </summary>
		public const string COMMON_GRAPH_CURRENT = "%COMMON.GRAPH_CURRENT%";
        #endregion

        #region Stimulus
		/// <summary>
		/// Open .stt file
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_OPEN%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_OPEN = "%COMMON.STIMULUS_OPEN%";
		/// <summary>
		/// <para>File header is invalid.</para>
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_INVALID%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_INVALID = "%COMMON.STIMULUS_INVALID%";
		/// <summary>
		/// %COMMON.STIMULUS_ONLYFOR%
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_ONLYFOR%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_ONLYFOR = "%COMMON.STIMULUS_ONLYFOR%";
		/// <summary>
		/// <para>File doesn't exist or can not be opened</para>
		/// <para>Variables: {0} - File name or path</para>
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_FILEINVALID%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_FILEINVALID = "%COMMON.STIMULUS_FILEINVALID%";
		/// <summary>
		/// File {0} doesn't exist anymore. Stimulus can't be executed.
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_FILENOTEXIST%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_FILENOTEXIST = "%COMMON.STIMULUS_FILENOTEXIST%";
		/// <summary>
		/// Converts {0} to {1}. Conversion formula: Destination = Origin * {3} / {2} 
		/// <para>{0} - [VARNAME] Variable Name (Element)</para>
		/// <para>{1} - [TYPE] Simulation Type (Element)</para>
		/// <para>{2} - [ERANGE] Range: Empty (Element)</para>
		/// <para>{3} - [MRANGE] Range: Empty (Element)</para>
		/// <para>{4} - [OFFSET] Offset: Empty (Element)</para>
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_INTEGER%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_INTEGER = "%COMMON.STIMULUS_INTEGER%";
		/// <summary>
		/// Variable {0} Min.: [MIN] Max.: [MAX] 
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_ANALOG%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_ANALOG = "%COMMON.STIMULUS_ANALOG%";
		/// <summary>
		/// The value of the digital variable [ID] has to be 0 or 1.
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_DIGITAL%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_DIGITAL = "%COMMON.STIMULUS_DIGITAL%";
		/// <summary>
		/// Variable type not found
		/// <para>The dictionary is configured for that language, description is "%COMMON.STIMULUS_UNKNOWN%"</para>
		/// </summary>
		public const string COMMON_STIMULUS_UNKNOWN = "%COMMON.STIMULUS_UNKNOWN%";
		#endregion

		#region Grap Menu
		/// <summary>
		/// Copy
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUCOPY%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUCOPY = "%COMMON.GRAPH_MENUCOPY%";
		/// <summary>
		/// Save As...
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUSAVEAS%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUSAVEAS = "%COMMON.GRAPH_MENUSAVEAS%";
		/// <summary>
		/// Page Setup...
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUPAGESETUP%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUPAGESETUP = "%COMMON.GRAPH_MENUPAGESETUP%";
		/// <summary>
		/// Print...
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUPRINT%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUPRINT = "%COMMON.GRAPH_MENUPRINT%";
		/// <summary>
		/// Show Values
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUSHOWPOINTS%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUSHOWPOINTS = "%COMMON.GRAPH_MENUSHOWPOINTS%";
		/// <summary>
		/// Unzoom
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUUNZOOM%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUUNZOOM = "%COMMON.GRAPH_MENUUNZOOM%";
		/// <summary>
		/// Unpan
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUUNPAN%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUUNPAN = "%COMMON.GRAPH_MENUUNPAN%";
		/// <summary>
		/// Unscroll
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUUNSCROLL%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUUNSCROLL = "%COMMON.GRAPH_MENUUNSCROLL%";
		/// <summary>
		/// Undo all Zooms/Pans...
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUUNDO%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUUNDO = "%COMMON.GRAPH_MENUUNDO%";
		/// <summary>
		/// Default Scale...
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_MENUDEFAULTSCALE%"</para>
		/// </summary>
		public const string COMMON_GRAPH_MENUDEFAULTSCALE = "%COMMON.GRAPH_MENUDEFAULTSCALE%";
		#endregion

		#region GraphForm
		/// <summary>
		/// Add
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_ADD%"</para>
		/// </summary>
		public const string COMMON_GRAPH_ADD = "%COMMON.GRAPH_ADD%";
		/// <summary>
		/// Remove
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_REMOVE%"</para>
		/// </summary>
		public const string COMMON_GRAPH_REMOVE = "%COMMON.GRAPH_REMOVE%";
		/// <summary>
		/// Set current X zoom
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_XZOOM%"</para>
		/// </summary>
		public const string COMMON_GRAPH_XZOOM = "%COMMON.GRAPH_XZOOM%";
		/// <summary>
		/// Highlight the curve marked at the grid
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_HIGHLIGHT%"</para>
		/// </summary>
		public const string COMMON_GRAPH_HIGHLIGHT = "%COMMON.GRAPH_HIGHLIGHT%";
		/// <summary>
		/// Unit
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_UNIT%"</para>
		/// </summary>
		public const string COMMON_GRAPH_UNIT = "%COMMON.GRAPH_UNIT%";
		/// <summary>
		/// s
		/// <para>The dictionary is configured for that language, description is "%COMMON.GRAPH_SECS%"</para>
		/// </summary>
		public const string COMMON_GRAPH_SECS = "%COMMON.GRAPH_SECS%";
		#endregion

		#region Common Digital
		/// <summary>
		/// Run/Stop freezed data
		/// </summary>
		public const string COMMON_RUN_RESOLUTION = "%COMMON.RUN_RESOLUTION%";
		/// <summary>
		/// Once platform is executed and monitoring activated all units with minimum sample time defined greater or equal this value will be placed in frozen mode for simulation consistence execution.
		/// Values below the mininum defined will be updated anytime in the simulation.
		/// </summary>
		public const string COMMON_RUN_STEPADVICE = "%COMMON.RUN_STEPADVICE%";
		/// <summary>
		/// Step adjustment
		/// </summary>
		public const string COMMON_RUN_STEPADVICETITLE = "%COMMON.RUN_STEPADVICETITLE%";
		/// <summary>
		/// Save grid layout
		/// </summary>
		public const string COMMON_LIST_SAVELAYOUT = "%COMMON.LIST_SAVELAYOUT%";
		/// <summary>
		/// Too much virtual signals can be versioned and fort this reason: read-only attribute was setted.
		/// </summary>
		public const string COMMON_TOOMUCHVIRT = "%COMMON.TOOMUCHVIRT%";
		/// <summary>
		/// Real
		/// <para>The dictionary is configured for that language, description is "%COMMON.VIEW_REAL%"</para>
		/// </summary>
		public const string COMMON_VIEW_REAL = "%COMMON.VIEW_REAL%";
		#endregion
        #region Connection
		/// <summary>
		/// Select a valid remote platform. System is blocked!
		/// </summary>
		public const string CONNECTION_CONNECTINGREMOTELY = "%CONNECTION.CONNECTINGREMOTELY%";
		/// <summary>
		/// 
		/// <para>Variables: {0} - {Enviroment}</para>
		/// </summary>
		public const string CONNECTION_DISCONNECTED = "%CONNECTION.DISCONNECTED%";
		/// <summary>
		/// 
		/// <para>Variables: {0} - {Enviroment}</para>
		/// </summary>
		public const string CONNECTION_CONNECTING = "%CONNECTION.CONNECTING%";
		/// <summary>
		/// Connecting to AutoPlan...
		/// </summary>
		public const string CONNECTION_CONNECTING_AUTOPLAN = "%CONNECTION.CONNECTING_AUTOPLAN%";
		/// <summary>
		/// Connecting to AutoSV...
		/// </summary>
		public const string CONNECTION_CONNECTING_AUTOSV = "%CONNECTION.CONNECTING_AUTOSV%";
		/// <summary>
		/// Connecting to USB...
		/// </summary>
		public const string CONNECTION_CONNECTING_COMMUSB = "%CONNECTION.CONNECTING_COMMUSB%";
		/// <summary>
		/// Disconnecting...
		/// </summary>
		public const string CONNECTION_DISCONNECTING = "%CONNECTION.DISCONNECTING%";
		/// <summary>
		/// 
		/// <para>Variables: {0} - {Enviroment}</para>
		/// </summary>
		public const string CONNECTION_ONLINE = "%CONNECTION.ONLINE%";
		/// <summary>
		/// Offline
		/// </summary>
		public const string CONNECTION_OFFLINE = "%CONNECTION.OFFLINE%";
		/// <summary>
		/// Error
		/// </summary>
		public const string CONNECTION_ERROR = "%CONNECTION.ERROR%";
        #endregion
        #region Eggs Wizard
		/// <summary>
		/// Help
		/// </summary>
		public const string EGGSWIZARD_HELP = "%EGGSWIZARD.HELP%";
		/// <summary>
		/// Cancel
		/// </summary>
		public const string EGGSWIZARD_CANCEL = "%EGGSWIZARD.CANCEL%";
		/// <summary>
		/// Back
		/// </summary>
		public const string EGGSWIZARD_BACK = "%EGGSWIZARD.BACK%";
		/// <summary>
		/// Next
		/// </summary>
		public const string EGGSWIZARD_NEXT = "%EGGSWIZARD.NEXT%";
		/// <summary>
		/// Finish
		/// </summary>
		public const string EGGSWIZARD_FINISH = "%EGGSWIZARD.FINISH%";
		/// <summary>
		/// Step by step guided tour
		/// </summary>
		public const string EGGSWIZARD_INTROSTEPDESCRIPTION = "%EGGSWIZARD.INTROSTEPDESCRIPTION%";
		/// <summary>
		/// These introduction-step keys carry no summary text. With Get(key, def), a missing entry
		/// is logged as an error and def is returned, so callers should pass a readable default for
		/// them.
		/// </summary>
		public const string EGGSWIZARD_INTRODESCRIPTIONTEXT = "%EGGSWIZARD.INTRODESCRIPTIONTEXT%";
		/// <summary>
		/// Same section and naming scheme as the key above; only the label number differs, and the
		/// dictionary must hold an entry with exactly this text.
		/// </summary>
		public const string EGGSWIZARD_INTROLABEL1TEXT = "%EGGSWIZARD.INTROLABEL1TEXT%";
		public const string EGGSWIZARD_INTROLABEL2TEXT = "%EGGSWIZARD.INTROLABEL2TEXT%";
		/// <summary>
		/// Disconnecting
		/// </summary>
		public const string EGGSWIZARD_DISCONNECTSTEPDESCRIPTION = "%EGGSWIZARD.DISCONNECTSTEPDESCRIPTION%";
		/// <summary>
		/// Disconnect-step keys follow the same STEPDESCRIPTION, DESCRIPTIONTEXT and LABELnTEXT
		/// pattern as the other wizard steps, so a translation file needs one entry per step and
		/// suffix.
		/// </summary>
		public const string EGGSWIZARD_DISCONNECTDESCRIPTIONTEXT = "%EGGSWIZARD.DISCONNECTDESCRIPTIONTEXT%";
		public const string EGGSWIZARD_DISCONNECTLABEL1TEXT = "%EGGSWIZARD.DISCONNECTLABEL1TEXT%";
		public const string EGGSWIZARD_DISCONNECTLABEL2TEXT = "%EGGSWIZARD.DISCONNECTLABEL2TEXT%";
		/// <summary>
		/// Saving
		/// </summary>
		public const string EGGSWIZARD_RECONNECTSTEPDESCRIPTION = "%EGGSWIZARD.RECONNECTSTEPDESCRIPTION%";
		/// <summary>
		/// Finalizing saving...
		/// </summary>
		public const string EGGSWIZARD_RECONNECTLABEL1TEXT = "%EGGSWIZARD.RECONNECTLABEL1TEXT%";
		/// <summary>
		/// Critical area!
		/// </summary>
		public const string EGGSWIZARD_RECONNECTLABEL2TEXT = "%EGGSWIZARD.RECONNECTLABEL2TEXT%";
		/// <summary>
		/// Failed
		/// </summary>
		public const string EGGSWIZARD_FAILEDSTEPDESCRIPTION = "%EGGSWIZARD.FAILEDSTEPDESCRIPTION%";
		/// <summary>
		/// Save egg operation has failed!
		/// </summary>
		public const string EGGSWIZARD_FAILEDLABEL2TEXT = "%EGGSWIZARD.FAILEDLABEL2TEXT%";
		/// <summary>
		/// Failure-step description key. The failed step has a LABEL2TEXT but no LABEL1TEXT key
		/// here, so a form using the shared pattern has nothing to look up for its first label.
		/// </summary>
		public const string EGGSWIZARD_FAILEDDESCRIPTIONTEXT = "%EGGSWIZARD.FAILEDDESCRIPTIONTEXT%";
		/// <summary>
		/// Finished
		/// </summary>
		public const string EGGSWIZARD_FINISHSTEPDESCRIPTION = "%EGGSWIZARD.FINISHSTEPDESCRIPTION%";
		/// <summary>
		/// Finish-step description key. Together with the three FINISHLABEL keys, it forms the
		/// texts of the last wizard step.
		/// </summary>
		public const string EGGSWIZARD_FINISHDESCRIPTIONTEXT = "%EGGSWIZARD.FINISHDESCRIPTIONTEXT%";
		/// <summary>
		/// The file was saved successfully
		/// </summary>
		public const string EGGSWIZARD_FINISHLABEL1TEXT = "%EGGSWIZARD.FINISHLABEL1TEXT%";
		/// <summary>
		/// Second finish label; it has no summary, so its default text has to come from the
		/// caller's def argument.
		/// </summary>
		public const string EGGSWIZARD_FINISHLABEL2TEXT = "%EGGSWIZARD.FINISHLABEL2TEXT%";
		/// <summary>
		/// All the operations were completed successfully!
		/// </summary>
		public const string EGGSWIZARD_FINISHLABEL3TEXT = "%EGGSWIZARD.FINISHLABEL3TEXT%";
		/// <summary>
		/// Do you really wanna quit saving/loading process?
		/// </summary>
		public const string EGGSWIZARD_MESSAGEEXIT = "%EGGSWIZARD.MESSAGEEXIT%";
        #endregion
        #region SinPropertiesForm

		/// <summary>
		/// Min/Max allowed
		/// </summary>
		public const string SINOPTIC_MINMAXALLOWED = "%SYNOPTIC.MINMAXALLOWED%";
		/// <summary>
		/// Left
		/// </summary>
		public const string SINOPTIC_LEFT = "%SYNOPTIC.LEFT%";
		/// <summary>
		/// Center
		/// </summary>
		public const string SINOPTIC_CENTER = "%SYNOPTIC.CENTER%";
		/// <summary>
		/// Right
		/// </summary>
		public const string SINOPTIC_RIGHT = "%SYNOPTIC.RIGHT%";
		/// <summary>
		/// Name already used
		/// </summary>
		public const string SINOPTIC_NAMEALREADYUSED = "%SYNOPTIC.NAMEALREADYUSED%";
		/// <summary>
		/// Select one image
		/// </summary>
		public const string SINOPTIC_SELECTIMAGE = "%SYNOPTIC.SELECTIMAGE%";
		/// <summary>
		/// Delete item from
		/// </summary>
		public const string SINOPTIC_ITEMDELETE = "%SYNOPTIC.ITEMDELETE%";
		/// <summary>
		/// Item Properties
		/// </summary>
		public const string SINOPTIC_ITEMPROPERTIES = "%SYNOPTIC.ITEMPROPERTIES%";
		/// <summary>
		/// Add item
		/// </summary>
		public const string SINOPTIC_ADDITEM = "%SYNOPTIC.ADDITEM%";
		/// <summary>
		/// Load .sin
		/// </summary>
		public const string SINOPTIC_LOADSIN = "%SYNOPTIC.LOADSIN%";
		/// <summary>
		/// Save .sin
		/// </summary>
		public const string SINOPTIC_SAVESIN = "%SYNOPTIC.SAVESIN%";
		/// <summary>
		/// Properties
		/// </summary>
		public const string SINOPTIC_PROPERTIES = "%SYNOPTIC.PROPERTIES%";
		/// <summary>
		/// Add item
		/// </summary>
		public const string SINOPTIC_ADDGROUP = "%SYNOPTIC.ADDGROUP%";
		/// <summary>
		/// Delete item
		/// </summary>
		public const string SINOPTIC_DELETEGROUP = "%SYNOPTIC.DELETEGROUP%";
		/// <summary>
		/// You have to select one group
		/// </summary>
		public const string SINOPTIC_SELECTGROUP = "%SYNOPTIC.SELECTGROUP%";
		/// <summary>
		/// .sin files are not saved, do you wanna quit?
		/// The dictionary is configured for that language, description is "%SYNOPTIC.SINNOTSAVED%"
		/// </summary>
		public const string SINOPTIC_SINNOTSAVED = "%SYNOPTIC.SINNOTSAVED%";
		/// <summary>
		/// .sin files are not loaded, do you wanna quit?
		/// The dictionary is configured for that language, description is "%SYNOPTIC.SINNOTLOADED%"
		/// </summary>
		public const string SINOPTIC_SINNOTLOADED = "%SYNOPTIC.SINNOTLOADED%";
		/// <summary>
		/// Choose a item
		/// The dictionary is configured for that language, description is "%SYNOPTIC.CHOOSEITEM%"
		/// </summary>
		public const string SINOPTIC_CHOOSEITEM = "%SYNOPTIC.CHOOSEITEM%";
		/// <summary>
		/// Item button image
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMBUTTONIMAGE%"
		/// </summary>
		public const string SINOPTIC_ITEMBUTTONIMAGE = "%SYNOPTIC.ITEMBUTTONIMAGE%";
		/// <summary>
		/// Item button
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMBUTTON%"
		/// </summary>
		public const string SINOPTIC_ITEMBUTTON = "%SYNOPTIC.ITEMBUTTON%";
		/// <summary>
		/// Item dynamic label
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMDINAMICLABEL%"
		/// </summary>
		public const string SINOPTIC_ITEMDINAMICLABEL = "%SYNOPTIC.ITEMDINAMICLABEL%";
		/// <summary>
		/// Item image
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMIMAGE%"
		/// </summary>
		public const string SINOPTIC_ITEMIMAGE = "%SYNOPTIC.ITEMIMAGE%";
		/// <summary>
		/// Item label
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMLABEL%"
		/// </summary>
		public const string SINOPTIC_ITEMLABEL = "%SYNOPTIC.ITEMLABEL%";
		/// <summary>
		/// Item numeric value
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMNUMERICVALUE%"
		/// </summary>
		public const string SINOPTIC_ITEMNUMERICVALUE = "%SYNOPTIC.ITEMNUMERICVALUE%";
		/// <summary>
		/// Item alarm label
		/// The dictionary is configured for that language, description is "%SYNOPTIC.ITEMALARMLABEL%"
		/// </summary>
		public const string SINOPTIC_ITEMALARMLABEL = "%SYNOPTIC.ITEMALARMLABEL%";
		/// <summary>
		/// You must select a group to be removed
		/// </summary>
		public const string SINOPTIC_SELECTGROUPTOREMOVE = "%SYNOPTIC.SELECTGROUPTOREMOVE%";
		/// <summary>
		/// Choose a new group of components
		/// </summary>
		public const string SINOPTIC_CHOOSENEWGROUP = "%SYNOPTIC.CHOOSENEWGROUP%";
		/// <summary>
		/// Back Color
		/// </summary>
		public const string SINOPTIC_BACKCOLOR = "%SYNOPTIC.BACKCOLOR%";
		/// <summary>
		/// Synoptic item property keys. They live in the SYNOPTIC section while the constant names
		/// keep the SINOPTIC prefix, so search translation files by the key text, not by the
		/// constant name.
		/// </summary>
		public const string SINOPTIC_BORDER = "%SYNOPTIC.BORDER%";
		public const string SINOPTIC_FONT = "%SYNOPTIC.FONT%";
		public const string SINOPTIC_FORECOLOR = "%SYNOPTIC.FORECOLOR%";
		public const string SINOPTIC_IMAGE = "%SYNOPTIC.IMAGE%";
		public const string SINOPTIC_NAME = "%SYNOPTIC.NAME%";
		public const string SINOPTIC_OPTIONS = "%SYNOPTIC.OPTIONS%";
		public const string SINOPTIC_READONLY = "%SYNOPTIC.READONLY%";
		public const string SINOPTIC_SIZE = "%SYNOPTIC.SIZE%";
		/// <summary>
		/// HEIGHT and WIDTH are separate keys from SIZE, so each needs its own dictionary entry.
		/// </summary>
		public const string SINOPTIC_HEIGHT = "%SYNOPTIC.HEIGHT%";
		public const string SINOPTIC_WIDTH = "%SYNOPTIC.WIDTH%";
		public const string SINOPTIC_TEXT = "%SYNOPTIC.TEXT%";
		public const string SINOPTIC_TEXTALIGN = "%SYNOPTIC.TEXTALIGN%";
		/// <summary>
		/// Type:
		/// </summary>
		public const string SINOPTIC_TYPE = "%SYNOPTIC.TYPE%";
		/// <summary>
		/// Variable name key. Further down, SINOPTIC_MINSAMPLETIME and SINOPTIC_COPYITEM are the
		/// only keys joined with an underscore instead of a dot, so their dictionary entries must
		/// use that exact text.
		/// </summary>
		public const string SINOPTIC_VARNAME = "%SYNOPTIC.VARNAME%";
		/// <summary>
		/// Del
		/// </summary>
		public const string SINOPTIC_DEL = "%SYNOPTIC.DEL%";
		/// <summary>
		/// Add
		/// </summary>
		public const string SINOPTIC_ADD = "%SYNOPTIC.ADD%";
		/// <summary>
		/// Alarm List
		/// </summary>
		public const string SINOPTIC_ALARMLIST = "%SYNOPTIC.ALARMLIST%";
		/// <summary>
		/// Min. SampleTime
		/// </summary>
		public const string SINOPTIC_MINSAMPLETIME = "%SYNOPTIC_MINSAMPLETIME%";
		/// <summary>
		/// Copy
		/// </summary>
		public const string SINOPTIC_COPYITEM = "%SYNOPTIC_COPYITEM%";
		#endregion

		/// <summary>
		/// Dictionary shared by all Get overloads. It stays null until Init runs, and every lookup
		/// tests it to decide between translating and falling back.
		/// </summary>
		private static ObjectStore.dictionary.LocalizedDictionary dict; /// <summary>
		/// Initialization
		/// </summary>
		public static void Init(ObjectStore.dictionary.LocalizedDictionary dict)
		{
			// Replaces any dictionary set earlier; passing null returns every later lookup to
			// fallback mode. Strings that callers already fetched keep their old language.
			T.dict = dict;
		}

		/// <summary>
		/// Get translation for a given key text.
		/// </summary>
		/// <param name="key">Key text.</param>
		/// <returns>Translated text, if available, or the same key string if not.</returns>
		public static string Get(string key)
		{
			// Without a dictionary, the key itself comes back; for example, Get(COMMON_OK) yields
			// "%COMMON.OK%". With one, the result is whatever GetCompleteItem returns, and this
			// overload adds no null, empty or exception handling.
			if (dict != null)
				return dict.GetCompleteItem(key);
			else
			{
				// The key doubles as the visible text, which keeps untranslated screens readable
				// enough to spot which entry is missing.
				return key;
			}
		}

		/// <summary>
		/// Get translation for given key text and a format string.
		/// </summary>
		/// <param name="key">Key text.</param>
		/// <returns>Translated text, if available, or the format string.</returns>
		public static string Get(string key, string def)
		{
			// Starting from def means every path that does not find a non-empty translation
			// returns the caller's default, including the path with no dictionary.
			var result = def;
			// With no dictionary set, def is returned silently; only lookups against a loaded
			// dictionary are logged.
			if (dict != null)
			{
				// Any exception from the dictionary is caught and logged here, so this overload
				// never throws because of a lookup.
				try
				{
					string s = dict.GetCompleteItem(key);
					// Null and empty are both treated as missing. An empty translation is logged
					// as a missing key and replaced by def, so this overload can never produce a
					// blank text from the dictionary.
					if (s != null && s != "")
						result = s;
					else
						CommissioningCommon.Util.LogIt(Util.LogLevel.Error, "Missing Translation Key:{0}", key);
				}
				catch (Exception e)
				{
					// The message and the key are both logged; result still holds def, which is
					// what the caller receives.
					CommissioningCommon.Util.LogIt(Util.LogLevel.Error, "Translation Exception {0} Key:{1}", e.Message, key);
				}
			}
			return result;
		}

        /// <summary>
        /// Get a formatted string with a fomat string and an object list.
        /// </summary>
        /// <param name="key">String key used to store and rertrieve the format string from dictionary.</param>
        /// <param name="def">String to be used if the key isn't in the dictionary.</param>
        /// <param name="pars">Params to be used in string.Format() method.</param>
        /// <returns>Result string</returns>
        public static string Get(string key, string def, params object[] pars)
		{
			// The translation, or def when it is missing, becomes the format string, so def must
			// use the same placeholders as the dictionary entry. string.Format throws
			// FormatException when a placeholder index goes past pars; for example, a text
			// containing {1} with only one argument. A text "File {0} doesn't exist anymore." with
			// pars "a.stt" gives "File a.stt doesn't exist anymore."
			return string.Format(Get(key, def), pars);
		}

		/// <summary>
		/// Retrieve the Description, LongDescription and Comment.
		/// </summary>
		/// <param name="lang">Language. If not exists for this language, the default will be used.</param>
		public static void SetLanguageDescription(File2CFHelper.HighLevel.File2CT file2ct, string lang, string languageDescriptionKey, ref string description, ref string longDescription, ref string comment)
		{
			// Passes index 0, so only translations whose Order is 0 are taken.
			SetLanguageDescription(file2ct, lang, languageDescriptionKey, ref description, ref longDescription, ref comment, 0);
		}

		/// <summary>
		/// Retrieve the Description, LongDescription and Comment.
		/// </summary>
		/// <param name="lang">Language. If not exists for this language, the default will be used.</param>
		/// <param name="index">Order index for elements that have the same key.</param>
		public static void SetLanguageDescription(File2CFHelper.HighLevel.File2CT file2ct, string lang, string languageDescriptionKey, ref string description, ref string longDescription, ref string comment, int index)
		{
			// No table means no change: the ref arguments keep whatever values the caller passed
			// in.
			if (file2ct == null)
				return;

			// The first pass only decides whether lang exists in the table; found is reused
			// afterwards for the key search.
			bool found = false;

			// ISO names are compared with ==, an ordinal, case-sensitive match, so "EN" does not
			// find "en" and falls back to the default language.
			foreach (File2CFHelper.HighLevel.CT.Language auxLanguage in file2ct.LanguagesDefinition.Languages.Values)
				if (auxLanguage.ISOName == lang)
					found = true;
			// Example: with languages en and es and DefaultISO en, a request for fr is searched as
			// en. If DefaultISO names no listed language, the second pass matches nothing and the
			// outputs stay unchanged.
			if (!found)
				lang = file2ct.LanguagesDefinition.DefaultISO;

			// Second pass over the same languages, now looking for the requested or fallback ISO
			// name.
			foreach (File2CFHelper.HighLevel.CT.Language auxLanguage in file2ct.LanguagesDefinition.Languages.Values)
			{
				if (auxLanguage.ISOName == lang)
				{
					// Reset, because found is still true from the existence check whenever the
					// requested language was present.
					found = false;
					// Keys are matched by their Name property against languageDescriptionKey,
					// again with a case-sensitive comparison.
					foreach (File2CFHelper.HighLevel.CT.Key auxKey in auxLanguage.Keys.Values)
					{
						if (languageDescriptionKey == auxKey.Name)
						{
							// All translations of the key are visited without stopping, so when
							// several share the requested Order, the last one enumerated supplies
							// the texts.
							foreach (File2CFHelper.HighLevel.CT.Translation trans in auxKey.Translations.Values)
							{
								// Example: for a key with translations of Order 0 and 1, index 1
								// copies the Order 1 texts. An index that no translation has
								// leaves the outputs as passed in.
								if (trans.Order == index)
								{
									// The three outputs are overwritten together, so they always
									// come from one translation; a null field in that translation
									// is copied as null.
									description = trans.Description;
									longDescription = trans.LongDescription;
									comment = trans.Comment;
									found = true;
								}
							}
						}
						// The key scan stops only once a translation was copied. A key whose name
						// matches but lacks the requested order lets the scan go on to later keys.
						if (found)
							break;
					}
					// Both branches leave the language loop, so only the first language with the
					// chosen ISO name is ever searched, whether or not a translation was found
					// there.
					if (found)
						break;
					else
						break;
				}
			}
		}
	}

	/// <summary>
	/// RunBar.
	/// </summary>
	public class RunBar : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Graphics created in the Paint handler; each paint replaces it with a new one.
		/// </summary>
		System.Drawing.Graphics g;
		/// <summary>
		/// redColor and bluColor start at 0 and 255 and move by equal, opposite steps, so their sum
		/// stays 255 through every tick.
		/// </summary>
		int redColor;
		int bluColor = 255;
		/// <summary>
		/// Step per tick. Because 255 is 17 × 15, each sweep lands exactly on 0 and 255 after 17
		/// ticks, and the clamping below then changes nothing.
		/// </summary>
		int speed = 15;
		/// <summary>
		/// False while redColor rises and bluColor falls; it flips each time a colour reaches its
		/// limit.
		/// </summary>
		bool reverse;
		/// <summary>
		/// Set by Start and cleared by Stop; the Paint handler draws the gradient only while it is
		/// true.
		/// </summary>
		bool running;

		#region Designer
		/// <summary>
		/// Owns tmr, so disposing this container in Dispose also disposes the timer.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// A Windows Forms timer raises Tick on the UI thread through the message loop, so tmr_Tick
		/// can repaint the control directly. InitializeComponent leaves its Interval at the default
		/// of 100 ms, which makes one full sweep take about 1.7 seconds.
		/// </summary>
		private System.Windows.Forms.Timer tmr;
		#endregion

		public RunBar()
		{
			// The timer is created stopped, so the bar stays still until Start is called.
			InitializeComponent();
		}

		/// <summary>
		/// Starts the animation and shows the control. Nothing resets redColor, bluColor or
		/// reverse, so the colours continue from where the last Stop left them.
		/// </summary>
		public void Start()
		{
			tmr.Start();
			// When Start is called on the UI thread, this flag is set before the first tick can
			// run, because ticks wait for the message loop.
			running = true;
			this.Visible = true;
		}

		/// <summary>
		/// Stops the timer and hides the control; with running false, any later paint draws no
		/// gradient.
		/// </summary>
		public void Stop()
		{
			tmr.Stop();
			// Cleared after the timer stops, so no tick repaints the bar once Stop returns.
			running = false;
			this.Visible = false;
		}

		/// <summary>
		/// Invalidate followed by Update forces an immediate, synchronous repaint of the whole area
		/// instead of waiting for the next paint message, so each tick's colour appears at once.
		/// </summary>
		private void Draw()
		{
			System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), this.Size);
			this.Invalidate(rectangle);
			this.Update();
		}
		#region Painting
		/// <summary>
		/// Draws nothing while the bar is stopped; otherwise it fills the full control size with
		/// the current gradient.
		/// </summary>
		private void RunBar_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if (running)
			{
				// Drawing goes through a fresh Graphics from CreateGraphics, not through
				// e.Graphics.
				g = this.CreateGraphics();
				System.Drawing.Rectangle rect = new System.Drawing.Rectangle(new System.Drawing.Point(0, 0), this.Size);
				// Angle 0 gives a left-to-right gradient. Since redColor + bluColor is 255, the
				// end colour equals ARGB(200, redColor, redColor, bluColor). At the start (red 0,
				// blue 255) the bar runs from opaque white to blue; at the turn (red 255, blue 0)
				// it runs from opaque black to yellow.
				System.Drawing.Brush brush = new System.Drawing.Drawing2D.LinearGradientBrush(rect,
					System.Drawing.Color.FromArgb(255, bluColor, bluColor, bluColor),
					System.Drawing.Color.FromArgb(200, 255 - bluColor, 255 - bluColor, 255 - redColor), 0f);
				// Covers the whole rectangle, so no background from a previous tick remains
				// visible.
				g.FillRectangle(brush, rect);
				brush.Dispose();
				g.Dispose();
			}
		}
		#endregion

		#region Events
		/// <summary>
		/// Each tick moves both colours one step, clamps them at their limits, reverses direction
		/// when needed, and then repaints.
		/// </summary>
		private void tmr_Tick(object sender, System.EventArgs e)
		{
			if (reverse)
			{
				// Reverse sweep: red falls and blue rises back toward the starting colours.
				redColor -= speed;
				bluColor += speed;
			}
			else
			{
				// Forward sweep: red rises by speed while blue falls by the same amount, keeping
				// their sum at 255.
				redColor += speed;
				bluColor -= speed;
			}


			// Red end reached: clamp to exactly 255 and 0 and reverse. Example from the initial
			// state: after 17 ticks redColor is 17 × 15 = 255, so this branch fires and the next
			// tick starts lowering red.
			if (redColor >= 255 || bluColor <= 0)
			{
				redColor = 255;
				bluColor = 0;
				reverse = !reverse;
			}
			else if (redColor <= 0 || bluColor >= 255)
			{
				// Blue end reached: clamp to 0 and 255 and turn back to rising red. While reverse
				// is true red only falls, so only this branch can end that sweep.
				redColor = 0;
				bluColor = 255;
				reverse = !reverse;
			}
			// Repaints on every tick, including the clamping tick, so each end colour is shown for
			// exactly one tick.
			Draw();
		}

		#endregion

		#region Disposing
		/// <summary>
		/// Disposing components also disposes tmr, so the timer is released with the control.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			// Base disposal runs in every case, including finalizer calls where disposing is false
			// and components is left alone.
			base.Dispose(disposing);
		}
		#endregion

		#region Designer
		/// <summary>
		/// Wires tmr_Tick and RunBar_Paint and sizes the control to 281 by 13 with a 3D border. The
		/// timer is created inside components so that Dispose can release it.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.tmr = new System.Windows.Forms.Timer(this.components);
			this.SuspendLayout();

			this.tmr.Tick += new System.EventHandler(this.tmr_Tick);

			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.Name = "RunBar";
			this.Size = new System.Drawing.Size(281, 13);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.RunBar_Paint);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
