/*
 * Property names and section names covering identity, layout, design, plan and project metadata,
 * terminal links and alarm variables. Category values such as Data, Position and DesignNet sit in
 * the same class as the property names. Some values match ParameterName exactly, while others
 * differ from it only by an OT suffix or a plural, so the two sets must not be mixed up.
 */
namespace InterfaceEditor.Constants
{
    public class PropertyName
    {
        /// <summary>
        /// contains the name of propertyname in the catalogue take (it's the same of the DisplayComponentParameter file..
        /// </summary>
        public const string SECTION = "PropertyName";
        /// <summary>
        /// SECTIONHELP pairs with SECTION: one holds PropertyName and the other PropertyDesc.
        /// </summary>
        public const string SECTIONHELP = "PropertyDesc";
                
        /// <summary>
        /// SECTION_CATEGORY has the same value as TerminalEditor CategoryName.SECTION.
        /// </summary>
        public const string SECTION_CATEGORY = "NameCategoryProperty";                
        public const string NAME = "Name";
        public const string IMAGENAME = "ImageName";
        public const string DISPLAYCOLOR = "DisplayColor";
        public const string SHOWGRID = "ShowGrid";
        public const string BACKGROUND = "BackGround";
        public const string BACKGROUNDIMAGE = "BackGroundImage";
        public const string LAYOUTCOLOR = "LayoutColor";
        public const string HEIGHT = "Height";  
        public const string WIDTH = "Width";
        public const string X = "X";
        public const string Y = "Y";
        public const string TOOLTIP = "ToolTip";
        public const string DESCRIPTION = "Description";
        public const string CATEGORY_DATA = "Data";
        public const string CATEGORY_POSITION = "Position";
        /// <summary>
        /// CATEGORY_DESIGN is DesignNet, not Design as in TerminalEditor CategoryName.DESIGN.
        /// </summary>
        public const string CATEGORY_DESIGN = "DesignNet";

        
        public const string PLAN_NUMBER = "PlanNumber";
        public const string PLAN_ADDRESS = "PlanAddress";
        public const string PROJ_NAME = "ProjectName";
        public const string FORMAT = "Format";
        public const string AUTHOR = "Author";
        public const string CREATION_TIME = "CreationTime";
        public const string LASTCHANGE_TIME = "LastChangeTime";

        /// <summary>
        /// TerminalType
        /// </summary>
        public const string TerminalType = "TerminalType";

        /// <summary>
        /// TerminalConfiguration
        /// </summary>
        public const string TerminalConfiguration = "TerminalConfiguration";

        /// <summary>
        /// ParametricPlan_Type
        /// </summary>
        public const string ParametricPlan_Type = "ParametricPlan_Type"; 
        
        //per DialogproprietyOT
        public const string ENABLE = "Enable";

        
        public const string SIGNALALARMVARIABLE = "SignalAlarmVariable"; 
        public const string SIGNALALARMMEMORYVARIABLE = "SignalAlarmMemoryVariable";

        /// <summary>
        /// LISTFIELD is ListFieldsOT, which differs from ParameterName.LISTFIELDMASKOT
        /// (ListFieldMaskOT).
        /// </summary>
        public const string LISTFIELD = "ListFieldsOT";

        public const string DISPMODE = "DispMode";
        public const string FONTMODE = "FontMode";
        
        public const string ASSBOOL = "AssBool";
       
        public const string ASSINT = "AssInt";

        public const string REFERTO = "ReferTo";

        public const string BEGINFROMMASK = "BeginFromMask";

        /// <summary>
        /// This value is BeginFromCursor, while ParameterName.BEGINFROMCURSOR adds an OT suffix.
        /// </summary>
        public const string BEGINFROMCURSOR = "BeginFromCursor";
               

        /// <summary>
        /// TERMINAL_LINKED holds the plain word Terminal, not TerminalType or
        /// TerminalConfiguration.
        /// </summary>
        public const string TERMINAL_LINKED = "Terminal";
        public const string TYPEPOSITION = "TypePosition";
        public const string MACROBLOCKREFERENCE = "MacroBlockReference";

        public const string DISPLAYADDRESS = "DisplayAddress";        
    }
}
