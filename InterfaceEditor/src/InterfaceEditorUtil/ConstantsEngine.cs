/*
 * Holds the string keys for parameters passed with editor operations, grouped by prefix into
 * select, project, add, save, new worksheet, load, move and resize keys, followed by project file
 * section names and general reference keys. Many constants in different groups share one value,
 * such as the several keys equal to OBJECTWSLIST or PROPERTIES, so the text alone does not reveal
 * which group a key came from. Because these are const fields, each value is copied into the code
 * that uses it when that code is compiled, so changing one requires rebuilding its users.
 */
namespace InterfaceEditorUtil
{
	/// <summary>
	/// Descrizione di riepilogo per ConstantsEngine.
	/// </summary>
	public class ConstantsEngine
	{
		// PARAM KEY
 public const string PARAM_SELECT_TYPE = "TYPE";
   /// <summary>
   /// Same value as PARAM_SELECT_OUTPUT_PROPERTIES and the other PROPERTIES keys of the add, move
   /// and resize groups.
   /// </summary>
   public const string PARAM_SELECT_TYPE_PROPERTIES = "PROPERTIES";

 public const string PARAM_SELECT_OBJECTWSLIST = "OBJECTWSLIST";

		public const string PARAM_SELECT_OUTPUT_PROPERTIES = "PROPERTIES";
 /// <summary>
 /// Same value as PARAM_ADD_ID.
 /// </summary>
 public const string PARAM_SELECT_ID = "ID";



		/// <summary>
		/// PARAM_PROJECT_REF and PARAM_PROJECTREFERENCE_NEW differ in text from
		/// PARAM_GEN_PROJECTREFERENCE further down, whose value is PROJECTREFERENCE.
		/// </summary>
		public const string PARAM_PROJECT = "PROJECT";
		public const string PARAM_PROJECT_REF = "PROJECTREF";
		public const string PARAM_PROJECTREFERENCE_NEW = "PROJECTREFERENCE_NEW";




		/// <summary>
		/// Same value as PARAM_SELECT_OBJECTWSLIST, PARAM_LOAD_OUT_OBJECTWSLIST,
		/// PARAM_MOVE_OBJECTWSLIST and PARAM_RESIZE_OBJECTWSLIST.
		/// </summary>
		public const string PARAM_ADD_OBJECTWSLIST = "OBJECTWSLIST";
     /// <summary>
     /// Same value as PARAM_ADD_OUT_CONN_MASK; the value does not repeat the member name.
     /// </summary>
     public const string PARAM_ADD_CONN_MASK = "CONN_MASK_REFERENCE";
		/// <summary>
		/// Same value as PARAM_LOAD_FILENAME.
		/// </summary>
		public const string PARAM_ADD_FILENAME = "FILENAME";
		/// <summary>
		/// Same value as PARAM_RESIZE_SIZE.
		/// </summary>
		public const string PARAM_ADD_SIZE = "SIZE";
		public const string PARAM_ADD_POSITION  = "POSITION";
		public const string PARAM_ADD_NAME = "NAME";
		public const string PARAM_ADD_ID = "ID";
		/// <summary>
		/// Same value as PARAM_SELECT_TYPE.
		/// </summary>
		public const string PARAM_ADD_TYPE = "TYPE";
		/// <summary>
		/// Unlike the other keys of this group, the value keeps the ADD_ prefix.
		/// </summary>
		public const string PARAM_ADD_DUMMY = "ADD_DUMMY";
		/// <summary>
		/// Start and end keys come in matching pairs for position, orientation, name, id and type.
		/// </summary>
		public const string PARAM_ADD_START_POS  = "START_POS";
        public const string PARAM_ADD_END_POS = "END_POS";
        public const string PARAM_ADD_START_ORIENT = "START_ORIENT";
        public const string PARAM_ADD_END_ORIENT = "END_ORIENT";		
		public const string PARAM_ADD_START_NAME = "START_NAME";
		public const string PARAM_ADD_END_NAME = "END_NAME";
		public const string PARAM_ADD_START_ID = "START_ID";
		public const string PARAM_ADD_END_ID = "END_ID";
		public const string PARAM_ADD_START_TYPE = "START_TYPE";
		public const string PARAM_ADD_END_TYPE = "END_TYPE";
		public const string PARAM_ADD_DESCRIPTION = "DESCRIPTION";
		public const string PARAM_ADD_MASK_TYPE = "MASK_TYPE";
		public const string PARAM_ADD_IMGKEY = "IMGKEY";
		public const string PARAM_ADD_XMLPROPERTIES  = "XMLPROPERTIES";
		public const string PARAM_ADD_OUT_OBJECTWSREFERENCE = "OBJECTWSREFERENCE";
   		public const string PARAM_ADD_OUT_CONN_MASK = "CONN_MASK_REFERENCE";
		public const string PARAM_ADD_OUT_PROPERTIES = "PROPERTIES";
		public const string PARAM_ADD_OUT_OUTPUTOBJECTWS = "OUTPUTOBJECTWS";
		/// <summary>
		/// The value drops the OUTPUT_ part of the member name and keeps only MASKPHYSICAL.
		/// </summary>
		public const string PARAM_ADD_OUT_OUTPUT_MASKPHYSICAL = "MASKPHYSICAL";
		public const string PARAM_ADD_LOOP = "LOOP";
		public const string PARAM_ADD_MASK = "MASK";
        /// <summary>
        /// Same value as PARAM_WORKSHEET below.
        /// </summary>
        public const string PARAM_ADD_WORKSHEET = "WORKSHEET";
		public const string PARAM_ADD_WIRE = "WIRE";
		public const string PARAM_ADD_FIELD = "FIELD";
		
		/// <summary>
		/// Same value as PARAM_LOAD_LIBRARYVERSION.
		/// </summary>
		public const string PARAM_SAVE_LIBRARYVERSION = "LIBRARYVERSION";
		public const string PARAM_SAVE_PROJECTCONTENT = "PROJECTCONTENT";
        public const string PARAM_SAVE_PROJECTPATH = "PROJECTPATH"; // .OT full path
		public const string PARAM_DONTSENDSAVEEVENT = "DONTSENDSAVEEVENT";
		

		/// <summary>
		/// Both new-worksheet keys and PARAM_LOAD_OUT_WORKSHEETPROPERTIES share the value
		/// WORKSHEETPROPERTIES.
		/// </summary>
		public const string PARAM_NEWWRKSH_WORKSHEETPROP = "WORKSHEETPROPERTIES";
		public const string PARAM_NEWWRKSH_OUT_WRKSHPROPERTIES = "WORKSHEETPROPERTIES";


		public const string PARAM_LOAD_FILENAME = "FILENAME";
		public const string PARAM_LOAD_LIBRARY = "LIBRARY";
		public const string PARAM_LOAD_LIBRARYVERSION = "LIBRARYVERSION";
		public const string PARAM_LOAD_ERRIMAGE = "ERRIMAGE";
		public const string PARAM_LOAD_OUT_OBJECTWSLIST = "OBJECTWSLIST";
 	    /// <summary>
 	    /// This key holds ITEMLIST while PARAM_LOAD_OUT_ITEMLIST holds MASKLIST, so each value
 	    /// matches the other member's name; lookups go by the value.
 	    /// </summary>
 	    public const string PARAM_LOAD_OUT_MASKLIST = "ITEMLIST";  
        public const string PARAM_LOAD_OUT_LOOPLIST = "LOOPLIST";  
		public const string PARAM_LOAD_OUT_VALUES = "VALUES";
        public const string PARAM_LOAD_OUT_ITEMLIST = "MASKLIST";
		public const string PARAM_LOAD_OUT_WORKSHEETPROPERTIES = "WORKSHEETPROPERTIES";
		/// <summary>
		/// Same value as PARAM_GEN_WORKSHEETREFERENCE.
		/// </summary>
		public const string PARAM_LOAD_OUT_WORKSHEETREFERENCE = "WORKSHEETREFERENCE";

        /// <summary>
        /// These three keys, unlike most here, keep the LOAD_OUT_ prefix inside their values.
        /// </summary>
        public const string PARAM_LOAD_OUT_SEPARATED_LIST_MASK = "LOAD_OUT_SEPARATED_LIST_MASK";
        public const string PARAM_LOAD_OUT_SEPARATED_LIST_WIRE = "LOAD_OUT_SEPARATED_LIST_WIRE";
        public const string PARAM_LOAD_OUT_SEPARATED_LIST_LOOP = "LOAD_OUT_SEPARATED_LIST_LOOP";
        public const string PARAM_DICTIONARY_TERMINAL_LOOPNAME = "DICTIONARY_TERMINAL_LOOPNAME";



		public const string PARAM_MOVE_OBJECTWSLIST = "OBJECTWSLIST";
		/// <summary>
		/// Same value as PARAM_RESIZE_MOVEMENT.
		/// </summary>
		public const string PARAM_MOVE_MOVEMENT = "MOVEMENT";
		public const string PARAM_MOVE_OUT_PROPERTIES = "PROPERTIES";



		public const string PARAM_RESIZE_OBJECTWSLIST = "OBJECTWSLIST";
		public const string PARAM_RESIZE_SIZE = "SIZE";
		public const string PARAM_RESIZE_MOVEMENT = "MOVEMENT";
		public const string PARAM_RESIZE_OUT_PROPERTIES = "PROPERTIES";


 	    public const string PARAM_SAVEFILENAME = "SAVEFILENAME";
		

	// PROPERTIES-----

 	    public const string PROJECTFILE_ROOT_SECT = "Project";
        /// <summary>
        /// The project file section names are written as capitalized words rather than in the
        /// upper-case style of the parameter keys above.
        /// </summary>
        public const string PROJECTFILE_INTERFACE_SECT = "Interface";
		public const string PROJECTFILE_WORKSHEET_SECT = "WorkSheet";
        public const string PROJECTFILE_TERMINAL_SECT = "Terminal";

		/// <summary>
		/// The three worksheet sections Mask, Loop and Wire, in the same capitalized style.
		/// </summary>
		public const string WORKSHEET_MASK_SECT = "Mask";
		public const string WORKSHEET_LOOP_SECT = "Loop";
		public const string WORKSHEET_WIRE_SECT = "Wire";


	    public const string PROJECTFILE_ITEMS_SECT = "Items";
  	    public const string PROJECTFILE_ITEM_DYNPROP = "DynamicProperties";
		

		// specifici passati dal rule
		public const string PARAM_DIZ_CHECK_GUID  = "DIZ_CHECK_GUID";


        public const string PARAM_GEN_ACTIVEWORKSHEET = "ACTIVEWORKSHEET";
        public const string PARAM_GEN_WORKSHEETREFERENCE = "WORKSHEETREFERENCE";
        public const string PARAM_WORKSHEET_LOADMODULE_EXTRAINFO = "WORKSHEET_LOADMODULE_EXTRAINFO";
        public const string PARAM_XML_NODE_WORKSHEET ="XML_NODE_WORKSHEET";

        /// <summary>
        /// These values drop the PARAM_GEN_ part of the member name and keep the REFERENCE suffix.
        /// </summary>
        public const string PARAM_GEN_MASKREFERENCE = "MASKREFERENCE";
        public const string PARAM_GEN_FIELDREFERENCE = "FIELDREFERENCE";
        public const string PARAM_GEN_LOOPREFERENCE = "LOOPREFERENCE";
        public const string PARAM_GEN_ENCODING = "ENCODING";

        public const string PARAM_WORKSHEET = "WORKSHEET";
		/// <summary>
		/// The value is TERMINALREFERENCE, which adds REFERENCE to the member name's last part.
		/// </summary>
		public const string PARAM_GEN_TERMINAL = "TERMINALREFERENCE";
		public const string PARAM_GEN_PROJECTREFERENCE = "PROJECTREFERENCE";
		public const string PARAM_DICT_ZOOMMODE_TERMINAL = "DICTZOOMMODETERMINAL";

		public const string PARAM_GEN_DOCUMENTTRANSLATEDREFERENCE  = "DOCUMENTTRANSLATEDREFERENCE";
		public const string PARAM_RESOURCEPROJECT_FULLPATH = "RESOURCEPROJECT_FULLPATH";

        public const string PARAM_FIELDBYDIALOG = "FIELDBYDIALOG";
        public const string PARAM_FOREGROUNDCONTEXT = "FOREGROUNDCONTEXT";



	//alignment in the document
		public const string PARAM_ALIGNMENT_LANG_PRJ_MOD  = "ALIGNMENT_LANG_PRJ_MOD";
	

	}
}
