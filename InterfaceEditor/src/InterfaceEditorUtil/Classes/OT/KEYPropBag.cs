/*
 * Holds the property key strings for terminal objects, grouped by comment into common, variable,
 * line, field, graph and text keys. Most values spell their member name exactly; SECTION,
 * SECTIONHELP and ListUsetTxt do not, so code that compares stored text must use the value and not
 * the member name. Because these are const fields, each value is copied into the code that uses it
 * when that code is compiled, so changing one requires rebuilding its users.
 */
namespace InterfaceEditorUtil.Classes.OT
{
	/// <summary>
	/// Summary description for Terminal props
	/// </summary>
	public class KEYPropBag
	{	
		/// <summary>
		/// SECTION and SECTIONHELP hold section names rather than property keys, and their values
		/// do not repeat the member names.
		/// </summary>
		public const string SECTION             	= "PropertyName";
		public const string SECTIONHELP        		= "PropertyDesc";

		public const string Name = "Name";
		public const string Variable = "Variable";
		public const string Value = "Value";

		public const string Bitmap = "Bitmap";
		/// <summary>
		/// The value ends in upper-case TXT while the member name ends in Txt; ordinal string
		/// comparison treats these as different.
		/// </summary>
		public const string ListUsetTxt = "ListUseTXT";

		// FIELD LIMIT 
		public const string FieldLimit = "FieldLimit";

		// TERMINAL X,Y,WIDTH,
		public const string Location = "Location";
		public const string X        = "X";
		public const string Y        = "Y";
		public const string Width     = "Width";
		public const string Size     = "Size";

		public const string Font     = "Font";
   		public const string Text     = "Text";
		public const string Attribute = "Attribute";

		public const string BackGround       = "BackGround";
		public const string ForeGround       = "ForeGround";
		public const string Format           = "Format";

		public const string Enable    = "Enable";

        public const string AssBool = "AssBool";
        public const string AssInt = "AssInt";

		public const string PathDisable    = "PathDisable";

		public const string Unsigned    = "Unsigned";
		
	// VARIABLE PROPERTIES
		public const string Direction     = "Direction";
		public const string DataType      = "DataType";
        public const string Template = "Template";
		
		public const string Maxvalue      = "Maxvalue";
		public const string Minvalue      = "Minvalue";

	// ADDITIONAL VALUES FOR 1.0 VERSION
        public const string SimulationValue = "SimulationValue";
   
   // COMMON 1.1 PROPERTIES
		public const string BorderColor  = "BorderColor";
 
	// LINE PROPERTIES
		public const string StartPoint = "StartPoint";
        public const string EndPoint = "EndPoint";
		public const string Color      = "Color";

	// ADDED FIELD PROPERTIES
		public const string Height =      "Height";
		public const string Animation =   "Animation"; 
		public const string GraphSchema = "GraphSchema";

// GRAPH
		public const string ListX = "ListX";
		public const string ListY = "ListY";
		public const string Variable1 = "Variable1";
		public const string Variable2 = "Variable2"; 

// TEXT ADD VALUES FOR 2.0 VERSION
		public const string Lenght = "Lenght"; 

		// must load the prop leter in the mask prop
		public const string TextImage_TextFactor = "TextImage_TextFactor";
		public const string TextImage_ProportionalCharWidth = "TextImage_ProportionalCharWidth";


	}
}
