using System;
using System.Reflection;


namespace BusinessEngine
{
	/// <summary>
	/// Costanti
	/// </summary>
	public class Constants
	{
		// migration global parameters attributes
		public const string PROP_MIG_GLO_ASSBOOL = "ASSBOOL";
		public const string PROP_MIG_GLO_ASSINT = "ASSINT";
		public const string PROP_MIG_GLO_RESIDENTFONT = "RESIDENTFONT";
		public const string PROP_MIG_GLO_BEGIN_FROM_MASK = "BEGIN_FROM_MASK";
		public const string PROP_MIG_GLO_ENABLE = "ENABLE";
		public const string PROP_MIG_GLO_GLOBALKEY = "GLOBALKEY";
		// constants for migration variables type
		public const string PROP_MIG_BEGIN_FROM = "BEGIN_FROM";
		public const string PROP_MIG_STRING = "STRING";
		public const string PROP_MIG_DISPMODE = "DISPMODE";
		public const string PROP_MIG_USE_FIELD = "USE_FIELD";
		public const string PROP_MIG_SIGNAL = "SIGNAL";
		public const string PROP_MIG_REFER_TO = "REFER_TO";

		// constants for migration
		public const string PROP_MIG_TXT = "TXT";
		public const string PROP_MIG_USE_TXT = "USE_TXT";
		public const string PROP_MIG_USE_TOUCH_SCHEMA = "USE_TOUCH_SCHEMA";
		public const string PROP_MIG_USE_FIELD_STORED = "USE_FIELD_STORED";
		public const string PROP_MIG_BACKGROUND = "BACKGROUND";
		public const string PROP_MIG_DEFAULT_MASK_PROP = "DEFAULT_MASK_PROP";
		public const string PROP_MIG_RECTANGLE = "RECTANGLE";
		public const string PROP_MIG_LINE = "LINE";
		public const string PROP_MIG_PLACE_IMAGE = "IMAGE_PLACE";
		public const string PROP_MIG_PLACE_ANIMATION = "ANIMATION_PLACE";
        public const string PROP_MIG_PLACE_TOUCH_KEY = "TOUCH_KEY_PLACE";

		public const string PROP_MIG_ORDER_USE_FIELD = "ORDER_USE_FIELD";
		public const string PROP_MIG_ORDER_USE_FIELD_STORED = "ORDER_USE_FIELD_STORED";
		public const string PROP_MIG_ORDER_TXT = "ORDER_TXT";
		public const string PROP_MIG_ORDER_BACKGROUND = "ORDER_BACKGROUND";
		public const string PROP_MIG_ORDER_PLACE_ANIMATION = "ORDER_PLACE_ANIMATION";
		public const string PROP_MIG_ORDER_PLACE_IMAGE = "ORDER_PLACE_IMAGE";
		public const string PROP_MIG_ORDER_RECTANGLE = "ORDER_RECTANGLE";
		public const string PROP_MIG_ORDER_LINE = "ORDER_LINE";
        public const string PROP_MIG_ORDER_PLACE_TOUCH_KEY = "ORDER_PLACE_TOUCH_KEY";
		// constants for global key
		public const string PARAM_GK_KEYCODE = "KEYCODE";
		public const string PARAM_GK_CODE = "CODE";
		public const string PARAM_GK_VARIABLE = "VARIABLE";

		// Field Properties Constants...
		public const string PROP_FLD_PATHDISABLE = "PATHDISABLE";
		public const string PROP_FLD_DATATYPE = "DataType";
		public const string PROP_FLD_DIRECTION = "Direction";
		public const string PROP_FLD_FRACT_DIGITS = "FractionalDigits";
		public const string PROP_FLD_INT_DIGITS = "IntegralDigits";
		public const string PROP_FLD_SIGNED = "Signed";
		public const string PROP_FLD_TEXT = "Text";


		//send function parameters inizialization
		public const string PARAM_WNAME = "NAME";
		public const string PARAM_WREF = "REF";
		public const string PARAM_WTYPE = "TYPE";
		//send MASK PROPERTY 
		public const string PARAM_MPOS = "POS";
		public const string PARAM_MROW = "ROW";
		public const string PARAM_MCOL = "COL";
		public const string PARAM_MINDENT = "INDENT";

		public const string PARAM_MRGB = "RGB";

		public const string PARAM_MTYPE = "TYPE";

		public const string PARAM_MLANGUAGE = "LANGUAGE";

		public const string PARAM_MPROPERTY = "PROPERTY";

		public const string PARAM_MCODE = "CODE";



		/// <summary>
		/// Managed SHOW_ONLY_GENERIC_GRAPH action property
		/// </summary>
		public const string PROPM_SHOW_GENERIC_GRAPH = "SHOW_GENERIC_GRAPH";
		/// <summary>
		/// Managed SHOW_ONLY_LOG_GRAPH action property
		/// </summary>
		public const string PROPM_SHOW_LOG_GRAPH = "SHOW_LOG_GRAPH";

		//Used to represent the implemented properties of the touch keys behaviour form UI

		public const string PROP_TOUCHKEY_LOC_X = "TOUCHKEY_LOC_X";
		public const string PROP_TOUCHKEY_LOC_Y = "TOUCHKEY_LOC_Y";
		public const string PROP_TOUCHKEY_SIZE_H = "TOUCHKEY_SIZE_H";
		public const string PROP_TOUCHKEY_SIZE_W = "TOUCHKEY_SIZE_W";
		public const string PROP_PLACE_TOUCH_KEY = "PLACE_TOUCH_KEY";
		public const string PROP_TOUCHKEY_RES_NORM = "TOUCHKEY_RES_NORM";
		public const string PROP_TOUCHKEY_RES_PRESS = "TOUCHKEY_RES_PRESS";
		public const string PROP_TOUCHKEY_KEY = "KEY";
		public const string PROP_TOUCHKEY_ISPRESS = "ISPRESSED";


		// for st
		public const string ST_PLUGIN_NAME = "STEditor";
		public const string ST_CORE_LIB_NAME = "Core_ST";
		public const string ST_CALL_NAME = "St_Call";
		public const string PAGE_ST_EXTENSION = ".st";
		public const string PAGE_ST_INFO_EXTENSION = ".stinfo";
		public const string SUBROUTINE_ST = "Subroutine_ST";
		public const string SUBROUTINE_ST_FOR_USER = "Subroutine ST";
		public const string ST_VV_XML_TMP = "STVV.tmp";
		public const string ST_OUT_XML_TMP = "STXML.tmp";

		public const string ST_SYS_LIBRARY = "library.st";

		public const string PARAM_MBK_ATTRIB = "RefMacroBlock";

		public const string PARAM_ENTITY = "ENTITY";
		public const string PARAM_PRINTER_SETTING = "PRINTER_SETTING";
		public const string PARAM_CALL_CHANGEPROPERTY_NEUTRAL = "CALL_CHANGEPROPERTY_NEUTRAL";
		public const string PARAM_OTHER_PARAM_ACTION = "OTHER_PARAM_ACTION";
		public const string PARAM_PROPERTY_NAME = "PROPERTY_NAME";
		public const string PARAM_PROPERTY_VALUE = "PROPERTY_VALUE";
		public const string PARAM_PROPERTY_INDEX = "PROPERTY_INDEX";
		public const string PARAM_FORCE_VISIBLE_ROW = "FORCE_VISIBLE_ROW";
		public const string PARAM_WORKSHEET_REFERENCE = "WORKSHEETREFERENCE";
		public const string PARAM_DICTIONARY_MASK = "DICTIONARY_MASK";
		public const string PARAM_DICTIONARY_LOOP = "DICTIONARY_LOOP";
		public const string PARAM_REQUEST_DICTIONARY_MASK_LOOP = "REQUEST_DICTIONARY_MASK_LOOP";
		public const string PARAM_OBJ_TOSHOW_PROPERTY = "OBJTOSHOWPROPERTY";
		public const string PARAM_SETPROPERTIESASREADONLY = "SETPROPERTIESASREADONLY";
		public const string PARAM_DONTSETLASTPRJECTONGETELEMENT = "DONTSETLASTPRJECTONGETELEMENT";

		public const string PARAM_GETINFOONLYWORKSHEET = "GETINFOONLYWORKSHEET";

		public const string PARAM_GET_INFO_ONLY_MASK = "GET_INFO_ONLY_MASK";
		public const string PARAM_GET_INFO_ONLY_LOOP = "GET_INFO_ONLY_LOOP";

		//add for control shape on form//
		public const string PARAM_ENABLED = "ENABLED";
		public const string PARAM_ADDRESS = "ADDRESS";

		public const string PARAM_IEFORM = "IEFORM";
		public const string PARAM_PATHDICTIONARYXML_LIST_WS = "PATHDICTIONARYXML_LIST_WS";
        public const string PARAM_SOLUTION_PATHDICTIONARYXML_LIST_WS = "SOLUTION_PATHDICTIONARYXML_LIST_WS";  

		public const string PARAM_SET_FOCUS_MESSAGE_CONTROL = "SET_FOCUS_MESSAGE_CONTROL";
		public const string PARAM_DICTIONARY_USER_FORMATOT = "DICTIONARY_USER_FORMATOT";
		public const string PARAM_DICTIONARY_SYS_FORMATOT = "DICTIONARY_SYS_FORMATOT";
		public const string PARAM_DICTIONARY_FORMATOT = "DICTIONARY_FORMATOT";
        public const string PARAM_DICTIONARY_FONT_REPLACED = "DICTIONARY_FONT_REPLACED";

		// for code
		public const string PARAM_DICTIONARYCODE = "DICTIONARYCODE";
		public const string PARAM_TITLEFORCODEEDITOR = "TITLEFORCODEEDITOR";
		public const string PARAM_KEYLISTFORDICTIONARYCODE = "KEYLISTFORDICTIONARYCODE";
		public const string PARAM_LISTBREAKPOINT = "LISTBREAKPOINT";
		public const string PARAM_LISTBREAKPOINT_DISABLE = "LISTBREAKPOINT_DISABLE";

		public const string PARAM_KEYNAME = "KEYNAME";
		public const string PARAM_LANGUAGE = "LANGUAGE";

		public const string PARAM_REQUESTLISTFIELDSYSTEM = "REQUESTLISTFIELDSYSTEM";
		public const string PARAM_REQUESTLISTFIELDUSER = "REQUESTLISTFIELDUSER";
		public const string PARAM_LISTFIELDSYSTEM = "LISTFIELDSYSTEM";
		public const string PARAM_LISTFIELDUSER = "LISTFIELDUSER";
		public const string PARAM_FIELDREFERENCE = "FIELDREFERENCE";
		public const string PARAM_FIELDVARIABLEASSOCIATIONREFERENCE = "FIELDVARIABLEASSOCIATIONREFERENCE";
		public const string PARAM_FIELDINTOMASKPHNREFERENCE = "FIELDINTOMASKPHNREFERENCE";
		public const string PARAM_FIELD_PROPERTY_NAME = "FIELD_PROPERTY_NAME";
		public const string PARAM_FIELD_OLD_REPLACE = "FIELD_OLD_REPLACE";
		public const string PARAM_FIELD_NEW_REPLACE = "FIELD_NEW_REPLACE";
		public const string PARAM_FIELD = "FIELD";
		public const string PARAM_FIELD_TYPE_REPLACE = "FIELD_TYPE_REPLACE";
		public const string PARAM_LIST_FIELDS_MASK = "LIST_FIELDS_MASK";
		public const string PARAM_LIST_GENERIC_FIELD = "LIST_GENERIC_FIELD";
		public const string PARAM_LIST_MASK_PH = "LIST_MASK_PH";
		public const string PARAM_LOOP = "LOOP";
		public const string PARAM_LISTLOOP = "LISTLOOP";
		public const string PARAM_LISTMASK = "LISTMASK";
		public const string PARAM_LISTMASKORPHAN = "LISTMASKORPHAN";
		public const string PARAM_DICTIONARY_MASKNAME_GENERIC = "DICTIONARY_MASKNAME_GENERIC";
		public const string PARAM_LIST_INDEX_MASKS_TO_REALIGN_REFERTO = "LIST_INDEX_MASKS_TO_REALIGN_REFERTO";
		public const string PARAM_LISTREFERENCE = "LISTREFERENCE";
		public const string PARAM_DICTIONARY_WORKSHEET = "DICTIONARY_WORKSHEET";
		public const string PARAM_DICTIONARY_TOUCHSCHEMA = "DICTIONARY_TOUCHSCHEMA";
		public const string PARAM_TOUCHSCHEMA = "TOUCHSCHEMA";
		public const string PARAM_TOUCHSCHEMA_NAME = "TOUCHSCHEMA_NAME";
		public const string PARAM_TOUCHSCHEMA_REFERENCE = "TOUCHSCHEMA_REFERENCE";
		public const string PARAM_MODULETERM_VIRTUAL_KEY_TABLE = "MODULETERM_VIRTUAL_KEY_TABLE";
		public const string PARAM_MODULETERM_KEYPAD_KEY_LIST = "MODULETERM_KEYPAD_KEY_LIST";
		public const string PARAM_GRAPHSCHEMA = "GRAPHSCHEMA";
		public const string PARAM_DICTIONARY_GRAPHSCHEMA = "DICTIONARY_GRAPHSCHEMA";
		public const string PARAM_GRAPHSCHEMA_REFERENCE = "GRAPHSCHEMA_REFERENCE";
		public const string PARAM_ISLOGGRAPHSCHEMA = "ISLOGGRAPHSCHEMA";
		public const string PARAM_GRAPHSINTOMASK = "GRAPHSINTOMASK";
		public const string PARAM_DONT_RESET_SELECTION = "DONT_RESET_SELECTION";
		public const string PARAM_PHYSICAL_MASK_REFERENCE = "PHYSICAL_MASK_REFERENCE";
		public const string PARAM_NAME = "NAME";
		public const string PARAM_NAMEWITHDESC = "NAMEWITHDESC";//Sviluppo proxy 19/01/2005 -> aggiunto parametro
		public const string PARAM_DESCRIPTION = "DESCRIPTION";
		public const string PARAM_STRUCTURE_ID = "STRUCTURE_ID";
		public const string PARAM_EXIST_RESOURCE = "EXIST_RESOURCE";

		// returned if null or invalid reference
		public const int EMPTY_DOC_REFERENCE = -1;

		public const string BUSINESS_ACTIONS = "BusinessActions";

		public const string LOGGING = "Logging";
		public const string LOGGING_FILE = "file";
		public const string LOGGING_LOGGER = "logger";
		public const string LOGGING_LOGGER_NAME = "name";

		public const string APPLICATIVE_EVENTS = "ApplicativeEvents";
		public const string EVENT_NAME = "name";
		public const string EVENT_DELEGATEMATHOD = "delegateMethod";
		public const string ACTION_ITEM = "action";
		public const string ACTION_ID = "actid";
		public const string ACTION_BE = "targetBE";
		public const string ACTION_EXECTYPE = "exectype";
		public const string ACTION_METHOD = "method";
		public const string ACTION_CLASS = "class";
		public const string ACTION_LIB = "lib";
		public const string ACTION_UNDO = "undo";
		public const string ACTION_EXITONERR = "exitonerr";
		public const string ACTION_DESCRIPTION = "description";

		public const string ACTION_EXEC_METHOD = "METHOD";
		public const string ACTION_EXEC_INTCL = "INTERNAL";
		public const string ACTION_EXEC_EXTCL = "EXTERNAL";
		public const string ACTION_EXEC_EXTPI = "OTHERPLUGIN";
		public const string ACTION_EXEC_RESEVED_CUT = "CUT";
		public const string ACTION_EXEC_RESEVED_COPY = "COPY";
		public const string ACTION_EXEC_RESEVED_PASTE = "PASTE";
		public const string ACTION_EXEC_RESEVED_UNDO = "UNDO";
		public const string ACTION_EXEC_RESEVED_REDO = "REDO";

		public const string PARAM_NEW_DATATYPE_SUPPORTED = "NEW_DATATYPE_SUPPORTED";
		public const string PARAM_SKIP_CHECK_DUPLICATE = "SKIP_CHECK_DUPLICATE";
		public const string PARAM_GET_ONLY_VAR = "GET_ONLY_VAR";

		//consentire agli utenti la definizione di variabili  fantasma
		public const string PARAM_ALLOWGHOSTVARIABLES = "ALLOWGHOSTVARIABLES";

		public const string PARAM_GUID_LIBRARY = "GUID_LIBRARY";
		// ask for guid library trough Document properties
		public const string PARAM_GUID_HAVEPARTMASK = "GUID_HAVEPARTMASK";
		// ask for cadpages visible without task
		public const string PARAM_NEWDOC_DOCPROPERTIES = "DOCPROPERTIES";
		public const string PARAM_GEN_DOCREFERENCE = "DOCREFERENCE";

		//search replace
		public const string PARAM_ADDKEYCODEGLOBALEMPTY = "ADDKEYCODEGLOBALEMPTY";
		// for projects
		public const string PARAM_PROJECTREFERENCE = "PROJECTREFERENCE";
		//search replace
		public const string PARAM_PROJECTREFERENCE_NEW = "PROJECTREFERENCE_NEW";
		// the concrete type of project
		//It should be a module or an atom
		public const string PARAM_CONCRETETYPE = "CONCRETETYPE";
		public const string PARAM_PROJECTNAME = "PROJECTNAME";
		public const string PARAM_SKIP_BINARY_GENERATION = "SKIP_BINARY_GENERATION";
		public const string PARAM_REQUEST_ALL_PAGE = "REQUEST_ALL_PAGE";
		public const string PARAM_EXPORTEDXMLFILENAME = "Export.xml";

		// in the XML imported file if the key does not exists considered correct as if it is the exported xml export.xml
		public const string PARAM_EXPORTEDFULLFILENAME = "ExporedFileFullName"; // where the file export resides
		public const string PARAM_EXPORTEDFOLDER = "ExporedFolder"; // the folder where is possible to find ExporedFileFullName
		public const string PARAM_EXPORTEDFILE = "TWK_FILE"; // add it directly in the props

		//  parametro list richiesta immagini
		public const string PARAM_IMAGELIST = "IMAGELIST";

		// parametro gestione errori
		public const string PARAM_ERRORMSG = "ErrorMsg";

		public const string PARAM_DELEGATE_STRING = "DELEGATE_STRING";

		// parametri per la creazione indici bms
		public const string PARAM_LIST_INDEX_BMS_BOOL = "LIST_INDEX_BMS_BOOL";
		public const string PARAM_LIST_INDEX_BMS_INT = "LIST_INDEX_BMS_INT";
		public const string PARAM_LIST_INDEX_BMS_ANALOGIC = "LIST_INDEX_BMS_ANALOGIC";

		public const string PARAM_REQUEST_BY_VIRTUAL = "REQUEST_BY_VIRTUAL";

		public const string PARAM_TASKREFERENCE = "TASKREFERENCE";
		public const string PARAM_PAGEREFERENCE = "PAGEREFERENCE";

		public const string PARAM_MAKE_MASTER_FROM_LIB = "MAKE_MASTER_FROM_LIB";

		public const string PARAM_PAGEREFERENCELIST = "PAGEREFERENCELIST";
		public const string PARAM_TERMINAL_REFERENCE = "TERMINALREFERENCE";
		public const string PARAM_ACTION_PASTE_CADPAGE = "ACTION_PASTE_CADPAGE";
		public const string PARAM_ADD_BY_KEYPAD = "ADD_BY_KEYPAD";
		public const string PARAM_START = "START";
		public const string PARAM_CADITEMREFERENCE = "CADITEMREFERENCE";
		public const string PARAM_CADTEXTREFERENCE = "CADTEXTREFERENCE";
		public const string PARAM_REQUEST_GRAPHSCHEMA = "REQUEST_GRAPHSCHEMA";
		public const string PARAM_LIST_VARIABLES = "VARIABLESLIST";

		public const string PARAM_MACROBLOCKINTERNALNAME = "MACROBLOCKINTERNALNAME";

		public const string PARAM_CLONERESULT = "CLONERESULT";
		public const string PARAM_NEWCADITEMREFERENCE = "NEWCADITEMREFERENCE";

		public const string PARAM_LIST_SEQUENCE_VAR_MASK = "LIST_SEQUENCE_VAR_MASK"; //from xml with list of dictionary mask
		public const string PARAM_NUM_MASK_ALARM = "NUM_MASK_ALARM";
		public const string PARAM_LADDEROBJECT = "LADDEROBJECT";
		public const string PARAM_LADDERNETWORKINDEX = "LADDERNETWORKINDEX";
		public const string PARAM_NEED_TO_CLOSE_SOLUTION = "NEED_TO_CLOSE_SOLUTION";
		public const string PARAM_MANAGE_DO_EVENT_AS_ERROR = "MANAGE_DO_EVENT_AS_ERROR";

		public const string PARAM_CADITEM = "CADITEM";

		public const string PARAM_LIBPREVIEWFILE = "LIBPREVIEWFILE";
		public const string PARAM_MODULEBACKGROUNDIMAGE = "MODULEBACKGROUNDIMAGE";
		public const string PARAM_MODULELIBRARYIMAGE = "MODULELIBRARYIMAGE";

		public const string PARAM_VARIABLENAME = "VARIABLENAME";
		public const string PARAM_VARIABLEFULLNAME = "VARIABLEFULLNAME";

		public const string PARAM_NEEDTOCREATEMASTER = "NEEDTOCREATEMASTERVARIABLE";
		public const string PARAM_NETWORK = "NETWORKSHEET";
		public const string PARAM_MASTERVARIABLEREFERENCE = "MASTERVARIABLEREFERNCE";
		public const string PARAM_OBJECTREFERENCE = "OBJECTREFERENCE";

		public const string PARAM_HTPROJECTS = "HTPROJECTS";
		public const string PARAM_CONTROLLER = "CONTROLLER";
		public const string PARAM_NUMBER = "NUMBER";
		public const string PARAM_PLANS = "PLANS";

		public const string PARAM_SAVESEARCHRESULTS = "SAVESEARCHRESULTS";
		public const string PARAM_LISTLOOKFOR = "LISTLOOKFOR";

		public const string PARAM_SIMPATH = "SIMPATH";

		public const string PARAM_IDAUTOCONNECTION = "IDAUTOCONNECTION";

		public const string PARAM_LINENUMBER = "LINENUMBER";

		public const string PARAM_NEEDREMOVE = "NEEDREMOVE";

		public const string PARAM_DONTLOADPRECOMP = "DONTLOADPRECOMP";
	
		//20081019 mod rinumerazione alias automatici
		public const string PARAM_MATCHWHOLEWORD = "MATCHWHOLEWORD";
		public const string PARAM_XML = "XML";
		public const string PARAM_STFUNCTIONNAME = "STFUNCTIONNAME";
		public const string PARAM_STENTITYTYPE = "STENTITYTYPE";

		public const string PARAM_SILENT = "SILENT";

		public const string PARAM_OLDMASTERREFERENCE = "OLDMASTERREFERENCE";
		public const string PARAM_NEWMASTERREFERENCE = "NEWMASTERREFERENCE";

		public const string PARAM_OLDSIMPATH = "OLDSIMPATH";
		public const string PARAM_NEWSIMPATH = "NEWSIMPATH";
		public const string PARAM_DECREMENTALIAS = "DECREMENTALIAS";
		public const string PARAM_CANCEL = "CANCEL";
		// 20081202  ricerca e sostituisci
		public const string PARAM_ERROR_FIELDNAME = "ERROR";
		public const string PARAM_REPLACE_FIELD_NEW_REF = "FIELD_NEW_REF"; //per le stringhe 
		public const string PARAM_IS_SYSTEM_FIELDFORMAT = "IS_SYSTEM_FIELDFORMAT";
		public const string PARAM_NEW_NAME_SF = "NEWUNIQUENAME"; // per le stringhe
		public const string PARAM_FIELD_FORMAT = "FIELDFORMATOT";

		public const string PARAM_FIELDMASK_ADDED = "FIELDMASK_ADDED";
		public const string PARAM_FIELDMSK_REMOVED = "FIELDMSK_REMOVED";
		public const string PARAM_MODE_CHAIN = "MODE_CHAIN";
		public const string PARAM_FIELDMSK_REF = "FIELDINTOMASKPHNREFERENCE";
		public const string PARAM_FIELDMASK_LIMHIGH = "FIELDMASK_LIMHIGH";
		public const string PARAM_FIELDMASK_LIMLOW = "FIELDMASK_LIMLOW";

		public const string PARAM_PARENT_REF = "PARENTREFERENCE";
		public const string PARAM_MASKPH_REFERENCE = "MASKPH_REFERENCE";
		public const string PARAM_ALIGN_INFO_FROM_BE = "ALIGN_INFO_FROM_BE";

		public const string PARAM_MASK_PH = "MASKPH";

		public const string PARAM_OBJ_FORPREVIEW = "OBJFORPREVIEW";

		public const string PARAM_ADDFIELD_FORALLMASKPH = "ADDFIELDFORALLMASKPH";
		public const string PARAM_DICTIONARYLOGICALMASK = "DICTIONARYLOGICALMASK";
		public const string PARAM_DICTIONARYLOGICALLOOP = "DICTIONARYLOGICALLOOP";
		public const string PARAM_CHECKFORNEWELEMENT = "CHECKFORNEWELEMENT";
		public const string PARAM_FIELDMASK_NAME = "FIELDMASKNAME"; //nome da condizionale

		//search replace
		public const string PARAM_NEWFIELD_FORMATOT = "NEWFIELDFORMATOT";
		public const string PARAM_NEW_FORMATOT = "NEWFORMATOT";
		public const string PARAM_OLD_FORMATOT = "OLD_FIELDFORMATOT";
		public const string PARAM_FIELDMASKOT = "FIELDMASKOT";
		public const string PARAM_NEW_DICTIONARY = "NEWDICTIONARY"; //sosstituttore
		public const string PARAM_DICTIONARY_CODE = "DICTIONARYCODE"; //sostituito
		public const string PARAM_NEW_NAME_SPECF = "NEW_NAME_SF"; // per le strighe
		public const string PARAM_OLD_NAME_SPECF = "OLD_NAME_SF";
		public const string PARAM_IS_NEW_FIELDFORMAT = "IS_NEW_FIELDFORMAT"; // in use in field for new format

		public const string PARAM_EVENT_CHANGE_PROPERTY = "EVENTCHANGEPROPERTY";
		public const string PARAM_ACTION = "ACTION";

		public const string PARAM_ADD_FOR_PASTE_ACTION = "ADD_FOR_PASTE_ACTION";

		public const string PARAM_PLUGIN_NAME = "PLUGIN";
		public const string PARAM_DICTIONARY_OPTION_MASK = "DICTIONARY_OPTION_MASK";
		// loading solution with global key
		public const string PARAM_SAVEREQUESTFROMLIBRARY = "SAVEREQUESTFROMLIBRARY";

		public const string NAME_SOLUTION_EXTENSION = "ots";

		//proxy twk file desc
		public const string PARAM_SOLUTION_ALREADY_LOADED = "SOLUTION_ALREADY_LOADED";
		public const string PARAM_NOTSAVEFLAG = "NOTSAVEFLAG";
		
		public const string PARAM_SOLTELIN = "SolteLin";
		public const string NAME_TASKMAIN = "Task-Main";

		//Proxy Tab
		//Notify the engine object if a plugin want to update the Tab
		public const string PARAM_NOTIFY = "NOTIFY";

		//stampe su file remoto
		public const string PARAM_GEN_ENCODING = "ENCODING";

		// skip write flag project saved.
		public const string PARAM_SKIP_WRITE_FLAG_PROJECT_SAVED = "SKIP_WRITE_FLAG_PROJECT_SAVED";

		// add maskloopwire
		public const string PARAM_ADDMASKLOOPWIRE = "ADDMASKLOOPWIRE";

		/// <summary>
		/// Parametro per le proprieta' di un activity
		/// </summary>
		public const string PARAM_PROPERTIES = "PROPERTIES";
		/// <summary>
		/// Parametro utilizzato per il riferimento all'oggetto sul quale 
		/// l'activity dovra' operare
		/// </summary>
		public const string PARAM_REFERENCE = "REFERENCE";
		/// <summary>
		/// Parametro per specificare se l'activity dovra' avere un ordine di esecuzione
		/// </summary>
		public const string PARAM_EXECUTIONORDER = "EXECUTIONORDER";
		///<summary>
		///Indica se l'operazione deve essere annullabile o meno
		///</summary>
		public const string PARAM_ISOPERATIONREVERSABLE = "ISOPERATIONREVERSABLE";

		//webtoos sync
		public const string PARAM_TYPENODE = "TYPENODE";

		// riferimenti per parametrici
		public const string PARAM_LIMIT_TO_MASKLOGIC = "LIMIT_TO_MASKLOGIC";
		public const string PARAM_PARENT_REFERENCE = "PARENT_REFERENCE";
		public const string PARAM_EQUALOPERATION = "EQUALOPERATION";
		public const string PARAM_DONTCLONE = "DONTCLONE";

		// Solution
		public const string PARAM_SOLUTION = "SOLUTION";
		public const string PARAM_SOLUTIONNEEDSAVE = "SOLUTIONNEEDSAVE";

		// Module
		public const string PARAM_MODULE = "MODULE";

		//Project
		public const string PARAM_PROJECT = "PROJECT";
		public const string PARAM_PROJECT_TYPE = "PROJECT_TYPE";
		public const string PARAM_PROJECT_TYPE_LANGUAGE = "PROJECT_TYPE_LANGUAGE";
		public const string PARAM_PROJECT_IMPORTED = "ISIMPORTED";
		public const string PARAM_RESOURCE_PATH = "RESOURCE_PATH";

		// Task
		public const string PARAM_TASK = "TASK";
		public const string PARAM_TASKNAME = "TASKNAME";

		// Page
		public const string PARAM_PAGE = "PAGE";
		public const string PARAM_PAGERECT = "PAGERECT";
		// mod 241209 Pagename dovrebbe sostituire CADUR
		public const string PARAM_PAGENAME = "PAGENAME";
		// end mod 231209
		public const string PARAM_CADUR = "CADUR";
		// Node Project
		public const string PARAM_NODE_PROJECT = "NODE_PROJECT";

		// Terminal
		public const string PARAM_TERMINALDISPLAY = "TERMINAL_DISPLAY";
		public const string PARAM_TERMINALLAYOUT = "TERMINAL_LAYOUT";
		public const string PARAM_TERMINALPROPERTIES = "TERMINALPROPERTIES";

		//New
		public const string PARAM_WORKSHEET = "WORKSHEET";
		public const string PARAM_WORKSHEET_NODE = "WORKSHEETNODE";
		public const string PARAM_TERMINAL = "TERMINAL";
		public const string PARAM_DELETE_PERMANENTLY = "DELETE_PERMANENTLY";

		public const string PARAM_WORKSHEETPROPERTIES = "WORKSHEETPROPERTIES";
		public const string PARAM_PLACEHOLDER = "PLACEHOLDER";
		public const string PARAM_SHOW_NONE_RES = "SHOW_NONE_RES";
		public const string PARAM_WIRE = "WIRE";
		public const string PARAM_WIREPARENTTYPE = "WIREPARENTTYPE";
		public const string PARAM_OBJECTSLIST = "OBJECTSLIST";

		// Property
		public const string PROPERTY_NAME = "PROPERTYNAME";
		public const string PROPERTY_VALUE = "PROPERTYVALUE";
		public const string PROPERTY_GUID = "GUID";
		public const string FIRST_PROPERTY_NAME = "Name";
		public const string FIRST_PROPERTY_REFERENCE = "Reference";

		//parametri usati nella richiesta di dizionario per la findreplace
		public const string LOOK_FOR = "LOOKFOR";
		public const string LOOK_IN = "LOOKIN";
		public const string LOOK_FOR_ALL = "ALL";
		public const string SEARCH_FOR_WHAT = "SEARCHFORWHAT";
		public const string FOCUS_IF_EMPTY = "FOCUSIFEMPTY";

		public const string PARAM_LIST_WORKSHEET = "LIST_WORKSHEET";

		//wizard constants
		public const string STEP_FINISHED = "FINISHED";
		public const string STEP_GENERAL = "StepGeneral";
		public const string STEP_COMMISSIONING = "StepCommiss";
		public const string STEP_COMUNICATION = "StepLimiti";
		public const string STEP_PIN = "StepPin";
		public const string STEP_LOG = "StepLog";
		public const string STEP_EXTEND = "StepVarExt";
		public const string STEP_DEVICES = "StepDevices";
		public const string STEP_SETTING = "StepSetting";
		public const string STEP_INTRO_TERM = "StepIntroNewTerminal";
		public const string STEP_LANG_SUPPORT = "StepLanguageSupported";
		public const string STEP_HARDWARE = "StepHardware";
		public const string STEP_NEW_SOLUTION = "StepNewSolution";
		public const string STEP_NEW_PROJECT = "StepNewProject";
		public const string STEP_ADD_PROJECT = "StepAddProjects";
		public const string STEP_NEW_PROJECT_TEMPLATE = "StepNewProjectTemplate";

		public const string PRIBERO_ICO_JPG = "Pribero.jpg";

		//Linguaggi
		public const string ITALIAN_LANGUAGE = "IT";
		public const string ENGLISH_LANGUAGE = "EN";

		public const string LANGUAGES_PARAM = "LANGUAGES";

		public const string WIZARD_KEY = "WIZARD";

		//Tipi progetti
		public const string PROJECT_TYPE_ATOM = "Atom";
		public const string PROJECT_TYPE_MODULE = "Module";
		public const string PROJECT_TYPE_APPLICATION = "Application";

		public const string PROJECT_OPEN = "IS_OPENING";

		public const string OLDVARIABLE = "OLDVARIABLE";
		
		/// <summary>
		/// Variabili
		/// </summary>
		public const string ENTITY_VARIABLE = "VARIABLE";
		public const string PARAM_OLD_VARIABLE = "OLDVARIABLE";
		public const string PARAM_VARIABLE = "VARIABLE";
		public const string PARAM_VARIABLE_LIST = "VARIABLE_LIST";
		public const string PARAM_VAR_NAME = "VAR_NAME";

		public const string PARAM_VAR_TYPE = "VAR_TYPE";

		public const string PARAM_DICT_VARS_NAME = "DICT_VARS_NAME";
		public const string PARAM_MACROBLOCK_REF = "MB_REF";
		public const string PARAM_MB_INT_NAME = "MACROBLOCK_INT_NAME";

		public const string PARAM_MASK = "MASK";

		public const string PARAM_MACROBLOCK_VARLIST = "LISTVARMACROBLOCK";
		public const string PARAM_VAR_MEMORY = "VARIABLE_MEMORY";
		public const string PARAM_VAR_DATATYPE = "VARIABLE_DATATYPE";

		public const string PARAM_NOEVENTSEXECUTION = "NOEVENTSEXECUTION";
		public const string PARAM_NOEVENTSEXECUTION_FORUNUSEDRESOURCE = "NOEVENTSEXECUTION_FORUNUSEDRESOURCE";

		//used to avoid asking for closing open documents, when
		//a data is modified while entire solution structure is being
		//erased: related to multiplex and task multiplexing
		//Used in searh/replace -> added PARAM_DONT_CLOSE_WS on 19/11/08
		public const string PARAM_DONT_CLOSE_WS = "DONT_CLOSE_WS";

		//twk
		public const string PARAM_PROJECTFILENAME = "PROJECTFILENAME";
		public const string PARAM_RECTANGLE = "RECTANGLE";
		public const string PARAM_ARC = "ARC";
		public const string PARAM_LINE = "LINE";
		public const string PARAM_TEXT = "TEXT";
		public const string PARAM_IMAGE = "IMAGE";
		public const string PARAM_GRAPHICSDATA = "GRAPHICSDATA";
		public const string PARAM_REFERENCE_TABLE = "REFTABLE";
		public const string PARAM_PROJECTPATH = "PROJECTPATH";
		public const string PARAM_PROJECTABSOLUTPATH = "PROJECTABSOLUTPATH";
		public const string PARAM_PROJECTXMLDEFINITION = "PROJECTXMLDEFINITION";
		public const string PARAM_SOLUTIONPATH = "SOLUTIONPATH";

		// multiselezione
		public const string PARAM_PAGE_ELEMENTS_LIST = "PAGEELEMENTSLIST";
		public const string PARAM_MOVE_ITEMLIST = "MOVEITEMLIST";
		public const string PARAM_MOVE_MOVEMENT = "MOVEMOVEMENT";

		// Resource - Module
		public const string PARAM_MODULE_REFERENCE = "PARAMMODULEREFERENCE";

		public const string PARAM_LIBFILE = "LIBFILENAME";

		public const string PARAM_DATATYPE = "DATATYPE";

		public const string PARAM_ITEMSPACE = "ITEMSPACE";

		public const string PARAM_COMMAND = "COMMAND";

		// Pin
		public const string PARAM_PINNAME = "PINNAME";
		/// <summary>
		/// add 11/01/07 BugID 185 - collezione dei pin
		/// </summary>
		public const string PARAM_PINCOLLECTION = "PINCOLLECTION";
		public const string PARAM_CUSTOMPINCOLLECTION = "CUSTOMPINCOLLECTION";

		public const string PARAM_GENERALOBJECT = "GENERALOBJECT";
		public const string PARAM_ALIAS_BLOCK = "ALIAS_BLOCK";

		// duplicati aggiunti nell'area di copmilazione alla rimozione di una macroblocco
		public const string PARAM_DUPPLICATEDCADS = "DUPPLICATEDCADS";
		public const string PARAM_NEEDDUPPLICATESCONTROL = "NEEDDUPPLICATESCONTROL";

		//usato per dire all'engine di salvare gli elementi trovati in ricerca
		public const string PARAM_SAVEDSEARCHRESULTS = "SAVEDSEARCHRESULTS";
		public const string PARAM_NEXTSEARCHCICLE = "NEXTSEARCHCICLE";
		public const string PARAM_MODIFYVARIABLEVALUE = "MODIFYVARIABLEVALUE";
		public const string PARAM_VARIABLEREFERENCE = "VARIABLEREFERENCE";
		
		//Duplicate function
		public const string PARAM_CADRECTANGLEREFERENCE = "CADRECTANGLEREFERENCE";
		public const string PARAM_SINGLEVARIABLECHANGE = "SINGLEVARIABLECHANGE";
		public const string PARAM_VARIABLEISPUBBLIC = "VARIABLEISPUBBLIC";
		public const string PARAM_VARIABLEISMACROBLOCK = "VARIABLEISMACROBLOCK";

		// per cambio relativo risorse progetti
		public const string PARAM_RESOURCESRELATIVEPATH = "RESOURCES_RELATIVE_PATH";

		// NetTerminal
		public const string PARAM_NETTERMINAL = "NETTERMINAL";
		public const string PARAM_NETWORKSHEETREFERENCE = "NETWORKSHEETREFERENCE";
		public const string PARAM_SKIP_RAISE_EVENT_ADD_RES = "SKIP_RAISE_EVENT_ADD_RES";

		// ladder
		public const string PARAM_PIN = "PIN";
		public const string PARAM_PINSTART = "PINSTART";
		public const string PARAM_PINEND = "PINEND";
		public const string PARAM_PARENTITEM = "PARENTITEM";

		//World
		public const string PARAM_BEGIN_FROM_MASK = "BEGIN_FROM_MASK";

		// per compilazione da reuqest toolbox et. 
		public const string PARAM_COMPILECONFIGURATION = "COMPILECONFIGURATION";

		//informazioni di errore in compilazione
		public const string PARAM_COMPILERPROJECTREFERENCE = "COMPILERPROJECTREFERENCE";
		public const string PARAM_COMPILERTASKREFERENCE = "COMPILERTASKREFERENCE";
		public const string PARAM_COMPILERPAGEREFERENCE = "COMPILERPAGEREFERENCE";
		public const string PARAM_COMPILERITEMREFERENCE = "COMPILERITEMREFERENCE";
		public const string PARAM_COMPILERPAGENAME = "COMPILERPAGENAME";
		public const string PARAM_COMPILERTASKNAME = "COMPILERTASKNAME";
		// generico
		public const string PARAM_COMPILERREFERENCE = "COMPILERREFERENCE";

		//flag che indica la presenza di informazioni sull'errore in compilazione
		public const string PARAM_HASCOMPILERINFO = "HASCOMPILERINFO";

		//Manage Library GUID
		public const string PARAM_OBJECTGUID = "OBJECTGUID";
		public const string PARAM_OBJECTNEWGUID = "OBJECTNEWGUID";
		public const string PARAM_LIBRARYNAME = "LIBRARYNAME";
		public const string PARAM_ITEMNAME = "ITEMNAME";
		public const string PARAM_REPLACEDISABLEDITEMS = "REPLACEDIABLEDITEMS";
		public const string PARAM_FORCELOADCACHE = "FORCELOADCACHE";
		public const string PARAM_LIST_CADITEM_TOREPLACE = "LIST_CADITEM_TOREPLACE";

		// usato per indicare all'engine di riallineare informazioni aggiuntive di un macroblocco
		public const string PARAM_REALIGN_INFO_FROM_MODULE = "REALIGN_INFO_FROM_MODULE";

		// task action
		public const string PARAM_OBJECT = "OBJECT";

		//GENERIC PARAM removed from unused
		public const string PARAM_GEN_PROPERTYNAME = "Name";
		public const string PARAM_GEN_LIBVERSION = "libversion";

		//for editor

		//Richieste variabili
		public const string PARAM_REQUESTLISTVARIABLESYSTEM = "REQUESTLISTVARIABLESYSTEM";
		public const string PARAM_REQUESTLISTVARIABLEUSER = "REQUESTLISTVARIABLEUSER";
		public const string PARAM_REQUESTLISTVARIABLENEWLANGUAGE = "REQUESTLISTVARIABLENEWLANGUAGE";
		public const string PARAM_REQUESTLISTVARIABLEMACROB = "REQUESTLISTVARIABLEMACROB";
		public const string PARAM_REQUESTLISTVARIABLE_IEC = "REQUESTLISTVARIABLE_IEC";
		//19/09/07 Creazione parametri per selezionare numero ed indirizzo solo da.
		public const string PARAM_REQUESTLISTONLYVAR_USER = "REQUESTLISTONLYVAR_USER";
		public const string PARAM_REQUESTLISTONLYVAR_MB = "REQUESTLISTONLYVAR_MB";
		public const string PARAM_REQUESTDIZVARIABLESYSTEM = "REQUESTDIZVARIABLESYSTEM";
		public const string PARAM_REQUESTDIZVARIABLEUSER = "REQUESTDIZVARIABLEUSER";

		//request to find mask not visible
		public const string PARAM_DICTIONARYINDEXTERMINALBEGINFROMMASK = "DICTIONARYINDEXTERMINALBEGINFROMMASK";
		//Liste delle variabili 
		public const string PARAM_LISTVARIABLES = "LISTVARIABLES";
		public const string PARAM_LISTVARIABLESUSER = "LISTVARIABLESUSER";
		public const string PARAM_LISTVARIABLESNEWLANGUAGE = "LISTVARIABLESNEWLANGUAGE";
		public const string PARAM_LISTVARIABLESSYSTEM = "LISTVARIABLESSYSTEM";
		public const string PARAM_LISTVARIABLESMACROB = "LISTVARIABLESMACROB";
		public const string PARAM_LISTVARIABLES_IEC = "LISTVARIABLES_IEC";
		//19/09/07 Lista dei campi intomask phn del task.
		public const string PARAM_LISTFIELDPRESENTOINTOMASKPH = "LISTFIELDPRESENTOINTOMASKPH";
		//Dizionario delle variabili
		public const string PARAM_DIZVARIABLESUSER = "DIZVARIABLESUSER";
		public const string PARAM_DIZVARIABLESSYSTEM = "DIZVARIABLESSYSTEM";

		// Resources
		public const string PARAM_TYPE_RESOURCE = "TYPE_RESOURCE";

		public const string PARAM_LIST_FONTS = "LIST_FONTS"; //new font

		// parametro per richiedere le macro di supporto alla ricerca e sostituisci
		public const string PARAM_LIST_SEARCH_OBJ = "LIST_SEARCH_OBJ";
		// if you want to remember the remove variable mb setting
		public const string PARAM_IS_REM_VAR_MB_NO_MORE_ASK = "IS_REM_VAR_MB_NO_MORE_ASK";

		public const string OLDKEY_NAME = "OldKey";
		public const string OLDKEY_DESC = "Old Key";
		public const string OLDKEY_TXT = "Text";
		public const string LIBVER_NAME = "LibVer";
		public const string LIBVER_DESC = "Library Version";
		public const string LIBVER_TXT = "Text";

		/// <summary>
		/// mark string without font replace to be writtend on old format, the title
		/// </summary>
		public const string PARAM_FONT = "FONT";

		public const string PARAM_SYSLIBPATH = "SYSLIBPATH";
		public const string PARAM_USRLIBPATH = "USRLIBPATH";
		public const string PARAM_DESTINATION_PATH = "DESTINATION_PATH";


		/// <summary>
		/// parametri utilizzati per capire se la richiesta proviene da un editor UI.
		/// </summary>
		public const string PARAM_FROM_UI = "FROM_UI";
		/// <summary>
		/// parametri utilizzati per addbinding di un errore
		/// </summary>
		public const string PARAM_ERROR_PROXY_CHANGE_PROPERTY = "ERROR_PROXY_CHANGE_PROPERTY";
		#region Codici di ritorno delle engine
		public const int BUSENG_RET_OK = 0; // Ritorno OK
		public const int BUSENG_RET_UNKNOWN = -1; // Errore non definito
		public const int BUSENG_RET_ERROR_LOADING_BE_UNKNOWN = -2; // Errore nel caricamento di una business entity
		// motivo non descritto
		public const int BUSENG_RET_ERROR_LOADING_BE_MISSING_REFERENCE = -3;// Errore nel caricamento di una business entity
		// motivo riferimento mancante
		public const int BUSENG_RET_PLANFULL = -4; //errore piano pieno
		public const int BUSENG_RET_DUPPLICATEZEROADDRESS = -5; // riferimento dello zero address gia' usato
		public const int BUSENG_RET_NOALOCATEDADDRESSES = -6; // non ci sono indirizzi allocati nel piano
		public const int BUSENG_RET_PLANHASPLACEHOLDER = -7; // il piano contiene ancora placeholder
		public const int PARAM_DUPPLICATEREFERENCESONTHEPAGE = -8; //ci sono delle reference duppicate nella pagina
		public const int BUSENG_RET_ERROR_NEEDRECOMPILATION = -9; //il task deve essere ricompilato per poter effettuare l'operazione richiesta.
		public const int BUSENG_RET_ERROR_NOTALOWEDNESTEDMASK = -11; //non e' possibile annidare una maschera all'interno di un'altra.
		public const int BUSENG_RET_CORRUPTEDOBJECT = -12; //il documento caricato contiene alcuni oggetti corrotti.
		public const int BUSENG_RET_ERROR_NEEDTOBESAVED = -13; //il documento attuale deve essere salvato per poter effertuare l'operazione
		public const int BUSENG_RET_SAME_VERSION_DOCUMENT = -14; //il documento e' della stessa verisone del tool
		public const int BUSENG_RET_OLD_VERSION_DOCUMENT = -15; //il documento e' di una versione vecchia del tool
		public const int BUSENG_RET_CONTROLLER_NOT_SUPPORTED = -16; //progetti importati
		public const int BUSENG_NOT_VALID_NAME_FORVAR = -17; //impossibile creare variabile con il nome indicato.
		public const int BUSENG_NOT_COMPATIBLE_LIB_CONTENT = -18; //ritornato in fase di caricamento della libreria globale e della verifica sulla sua compatiblita.
		public const int BUSENG_PATH_TOO_LONG = -19; //path too long for windows
		public const int BUSENG_RET_DUPLICATE_RESOURCE = -20; // item already imported

		public const int EVENT_CANCELED = -10;


		//per logboxfield
		public const string PARAM_PARENTREFERENCE = "PARENTREFERNCE";
		public const string PARAM_SIMULATOR_RUNNING = "SIMULATORRUNNING";
		public const string PARAM_TERMINALSIMULATOR = "TERMINALSIMULATOR";
		public const string PARAM_SIMULATORWASPAUSED = "SIMULATORWASPAUSED";

		// generico numero
		public const string PARAM_INTVALUE = "VALUE";

		//Get Intarface Library View
		public const string PARAM_GET_ILIBRARYVIEW = "GET_ILIBRARYVIEW";

		public const string PARAM_GET_IMAGE_OFFESET_DICTIONARY = "GET_IMAGE_OFFESET_DICTIONARY";

		public const string PARAM_CONTEXTSLIST = "CONTEXTSLIST";
		public const string PARAM_MASK_IMPORTED_MODE = "MASK_IMPORTED_MODE";
		//for import preconfigured template types

		//20110117 - ex- 20091103 mod for keep import mask list
		public const string PARAM_IMPORTONLYMISSEDMASKS = "IMPORTONLYMISSEDMASKS";

		//context-sensitive help (url param)

		public const string PARAM_HELP_URL = "HELP_URL";
		public const string PARAM_HELP_ACTIVE_CXT = "ACTIVE_CTX_URL";
		public const string PARAM_HELP_CADOBJECTNAME = "HELPCADOBJECTNAME";
		public const string PARAM_HELP_CADOBJECTLIBRARYNAME = "HELPCADOBJECTLIBRARYNAME";
		public const string PARAM_HELP_VARIABLE = "HELPVARIABLE";
		public const string PARAM_HELP_CSHARPTOKEN = "CSHARPTOKEN";
		public const string PARAM_HELP_SENDER_CONTROL = "SENDER_CONTROL";

		public const string PARAM_LIST_PAGEST = "LIST_PAGEST";

		public const string PARAM_ORDER = "ORDER";
		public const string PARAM_DUPLICATE = "DUPLICATE";

		public const string PARAM_SAVE_FOR_SHAPE = "SAVE_FOR_SHAPE";

		public const string PARAM_PRESS_CTRL = "PRESS_CTRL";


		// Error count
		public const string PARAM_ERRORSCOUNT = "ERRORSCOUNT";

		public const string PARAM_FORCE_DONT_SET_FLAG_SAVE = "FORCE_DONT_SET_FLAG_SAVE";

		public const string PARAM_FUNCTION_NAME = "FUNCTION_NAME";

		public const string PARAM_LIST_RESOURCES = "LIST_RESOURCES";

		public const string PARAM_EXCLUDE_RESOURCES_MB = "EXCLUDE_RESOURCES_MB";

		//mod reimport macroblock - sostituisci risorse con path diverso
		public const string PARAM_REPLACE_RESOURCE_LIST = "REPLACE_RESOURCE_LIST";
		public const string PARAM_REPLACE_RESOURCE_NAME = "REPLACE_RESOURCE_NAME";

		public const string PARAM_LIST_RESOURCES_FILTER_EXT = "LIST_RESOURCES_FILTER_EXT";

		//add 20101117 - es "finecorsa" exported with 4.5.1.0 reimporting in 4.5.1.3
		public const string PARAM_FILTER_ONLY_HIDDEN_PINS = "FILTER_ONLY_HIDDEN_PINS";
		
		//20111229 - SG 2
		public const string PARAM_ALIGNMENT_LANG_PRJ_MOD = "ALIGNMENT_LANG_PRJ_MOD";
		public const string PARAM_MODULE_LINKED_TABLE = "MODULE_LINKED_TABLE";

		//proxy mab slice sostituz. aliases
		public const string MACROBLOCK_ALIAS = "MACROBLOCK_ALIAS";

		//delete for replace - solo cancellazione mb
		public const string DELETE_FOR_REPLACE = "DELETE_FOR_REPLACE";

		public const string CHANGE_AFTER_SAVE_TO_LIB = "CHANGE_AFTER_SAVE_TO_LIB";
		public const string CHANGE_AFTER_COPY_TO_LIB = "CHANGE_AFTER_COPY_TO_LIB";

		//usato nella riaggancianabilità - scelta aliases 
		public const string PARAM_SOURCE_MACROBLOCK_ALIAS = "SOURCE_MACROBLOCK_ALIAS";
		//mantieni layout originario.
		public const string PARAM_MAINTAIN_LAYOUT = "MAINTAIN_LAYOUT";

		//20101110
		public const string PARAM_REPLACING_MACROBLOCK_GUID = "REPLACING_MACROBLOCK_GUID";
		public const string FORCE_MERGE = "FORCE_MERGE";

		//20101130.
		public const string PARAM_SAVE_MASK_DECORATION = "SAVE_MASK_DECORATION";

		// serve a indicare se la risorsa va copiata e richiede la cartella; 
		// quando richiede cartella se true lo fa direttamente - usato su import twk
		// per legare ima e animazioni con bass e scheda (oltre 150 pag)
		public const string PARAM_COPY_LOCALLY_RESOURCE = "COPY_LOCALLY_RESOURCE";

		//Gestione Campi Moduli Riusabilità
		public const string PARAM_MODULE_IMPORTED_MODE = "MODULE_IMPORTED_MODE";

		public const string PARAM_MASK_LOGIC_REF = "MASK_LOGIC_REF";

		//mod 17/04/09 - Workaround Aggiunta flag a informazioni di grafico worksheet
		public const string PARAM_WS_GRAPH = "WORKSHEET_GRAPH";

		//add 120609 - 987 - Workaround 3
		public const string PARAM_SKIP_REMOVE_NODE_FROM_SOLUTIONEXPLORER = "SKIP_REMOVE_NODE_FROM_SOLUTIONEXPLORER";

		public const string PARAM_ADD_EXISTING_PROJECT = "ADDEXISTINGPROJECT";

		//add 20091103 - si gestisce la multiselezione nel solution explorer
		public const string PARAM_MULTI_ROWSEL = "MULTI_ROWSEL";

		//add 20091103 - gestione YESTOALL nei dialoghi di salvataggio e chiusura
		public const string PARAM_YES_TOALL = "YES_TOALL";

		//add 20091103 - al posto di NodeProject
		public const string PARAM_PROJECTSLIST = "PROJECTSLIST";

		//gestione selezione campi riusabilità inglobato vecchio PARAM_MODULE_IMPORTED_MODE delle 3.1
		public const string PARAM_MUST_SELECT = "MUST_SELECT";

		//add 20091103 - per l'indissociabilità tra oggetto e motivo della proprietà.
		public const string PARAM_REQUIRE_OBJECT = "REQUIRE_OBJECT";
		public const string PARAM_REQUIRE_NAME = "REQUIRE_NAME";

		//mod 20101124 - per richiedere la compilazione e salvataggio del mab nella libreria locale
		public const string PARAM_COMPILE_SAVE = "COMPILE_SAVE";

		//mod 20110117 - ex- 20091103 mod for show levels with bios compatibility
		public const string PARAM_SHOW_ONLY_BIOS_COMPATIBLE_FOR_CA_ST_LD = "SHOW_ONLY_BIOS_COMPATIBLE_FOR_CA_ST_LD";

		//mod 20110118 - ex- 06/2009 shape elements
		public const string PARAM_NEW_SHAPE = "NEW_SHAPE";
		public const string PARAM_SHAPE_ELEMENT = "SHAPE_ELEMENT_XML"; //stringa xml
		public const string PARAM_NEW_SHAPE_ELEMENT = "PARAM_NEW_SHAPE_ELEMENT";
		public const string PARAM_SHAPE_OBJ = "SHAPE_OBJ";
		public const string EXECUTE_NEW_SHAPE = "EXECUTE_NEW_SHAPE";

		//mod 20110118 - ex- 20091103 - per fare caricare il tw per intero
		public const string PARAM_LOADTW = "PARAM_LOADTW";

		//mod 20100814
		//Enhancement n° 52 "Icone per ogni oggetto configurazione" 
		public const string PARAM_PARENT_PATH = "PARENT_PATH";
		public const string PARAM_FULLPATH_IMAGE = "FULLPATH_IMAGE";
		public const string PARAM_VERY_FULLPATH_IMAGE = "VERY_FULLPATH_IMAGE";
		public const string PARAM_REF_IMAGE = "REF_IMAGE";
		public const string PARAM_IMAGE_OF_PROJECT = "IMAGE_OF_PROJECT";
		public const string PARAM_IMAGE_OF_SOLUTION = "IMAGE_OF_SOLUTION";

		//safe save backup
        public const string PARAM_SAVING_SOLUTION = "SAVING_SOLUTION";
		public const string PARAM_BACKUP_PROJECT_IS_NEEDED= "PARAM_BACKUP_PROJECT_IS_NEEDED";
		public const string PARAM_BACKUP_SOLUTION_IS_NEEDED = "PARAM_BACKUP_SOLUTION_IS_NEEDED";
		public const string BACKUP_SOLUTION = " -s";
		public const string BACKUP_PROJECT = " -p";
		public const string XCOPY_LOG_FILE = "xCopy.log";
		public const string XCOPY_LOG_DIR = "Log";
		
		public const string FRAMEWORK_DIR = "Framework";
		public const string PARAM_BACKUP_PATH = "BackupPath";
		public const string PARAM_ITEM_TO_BACKUP = "Item_To_Backup";
		public const string DUPLICATED_UR_EXISTING = "DuplicatedUR_Existing";
        public const string BACKUPFAILED_ASK_ALTERNATIVE_PATH = "%SAFESAVE.BACKUPFAILED_ASK_ALTERNATIVE_PATH%";
        public const string BACKUPFAILED_PROJECT_CONTINUE = "%SAFESAVE.BACKUPFAILED_PROJECT_CONTINUE%";
        public const string BACKUPFAILED_SOLUTION_CONTINUE = "%SAFESAVE.BACKUPFAILED_SOLUTION_CONTINUE%";
        public const string BACKUPFAILED_WARNING = "%SAFESAVE.BACKUPFAILED_WARNING%";
        public const string BACKUPFAILED_ERROR = "%SAFESAVE.BACKUPFAILED_ERROR%";
        public const string BACKUPPING_SOLUTION = "%SAFESAVE.BACKUPPING_SOLUTION%";
        public const string BACKUPPING_PROJECT = "%SAFESAVE.BACKUPPING_PROJECT%";
		public const string BACKUPFAILED_PATH_TOO_LONG = "%SAFESAVE.BACKUPFAILED_PATH_TOO_LONG%";
        public const string CLOSING1TOOL = "%SAFESAVE.CLOSING1TOOL%";

		public const string EXTENSION_KEY_LAYOUT = "1kl";
		//Reimport programmes
		public const string PARAM_RELOAD_FROM_BE = "RELOAD_FROM_BE";

		// mod twk programma terminali
		public const string PARAM_FILENAME = "FILENAME";
		public const string PARAM_BREAKPOINTCROSSTABLE_ORDERED = "BREAKPOINTCROSSTABLE_ORDERED";
		public const string PARAM_BREAKPOINTCROSSTABLE_DISPLAY_LANGUAGE = "BREAKPOINTCROSSTABLE_DISPLAY_LANGUAGE";
		public const string PARAM_BREAKPOINTCROSSTABLE_LADDER_OFFSET = "BREAKPOINTCROSSTABLE_LADDER_OFFSET";
		//14/11/2010
		public const string PARAM_PLANID = "PLANID";
		public const string PARAM_UNITADDRESS = "UNITADDRESS";
		public const string PARAM_NETLINKLIST = "NETLINKLIST";
		public const string PARAM_LINK = "NETLINK";
		public const string PARAM_PARAMETRIC = "PARAMETRIC";
		public const string PARAM_PLANS_LIST = "NETPLANSLIST";
		public const string PARAM_NETPLANID = "NETPLANID";
		public const string PARAM_NETPLANADDRESS = "NETPLANADDRESS";
		public const string PARAM_NETPLACEHODER = "NETPLACEHODER";
		public const string PARAM_MAX_PLAN_NUMBER = "MAX_PLAN_NUMBER";
		public const string PARAM_ADD_PLAN_VARIABLES = "ADD_PLAN_VARIABLES";

		#endregion
	}
}
