namespace TerminalEditor.Constant
{
    /// <summary>
    /// Nomi delle proprietà da assegnare ai componenti
    /// </summary>
    public class PropertyName
    {
        /// <summary>
        /// contains the name of propertyname in the catalogue take (it's the same of the DisplayComponentParameter file..
        /// </summary>
        public const string SECTION = "PropertyName";
        public const string SECTIONHELP = "PropertyDesc";
        /// <summary>
        /// snap property to automatically move the object to a valid position relative to snap coordinates
        /// </summary>
        public const string SNAP = "Snap";

        /// <summary>
        /// horizontal grid spacing to be used when clipping coordinates
        /// </summary>
        public const string GRIDX = "GridX";

        /// <summary>
        /// vertical grid spacing to be used when clipping coordinates
        /// </summary>
        public const string GRIDY = "GridY";

        /// <summary>
        /// property to show or not the grid
        /// </summary>
        public const string SHOWGRID = "ShowGrid";

        /// <summary>
        /// height
        /// </summary>
        public const string HEIGHT = "Height";

        /// <summary>
        /// width
        /// </summary>
        public const string WIDTH = "Width";

        /// <summary>
        /// X
        /// </summary>
        public const string X = "X";

        /// <summary>
        /// Y
        /// </summary>
        public const string Y = "Y";

        /// <summary>
        /// Property that set if current object has a LED on itself
        /// </summary>
        public const string LEDISPRESENT = "LedIsPresent";

        /// <summary>
        /// ToolTip
        /// </summary>
        public const string TOOLTIP = "ToolTip";

        /// <summary>
        /// Description
        /// </summary>
        public const string DESCRIPTION = "Description";

        /// <summary>
        /// Code
        /// </summary>
        public const string CODE = "Code";

        /// <summary>
        /// Code Led
        /// </summary>
        public const string CODELED = "CodeLed";

        /// <summary>
        /// KeyName
        /// </summary>
        public const string KEYNAME = "KeyName";

        /// <summary>
        /// ImageCodePressed
        /// </summary>
        public const string IMAGECODEPRESSED = "ImageCodePressed";

        /// <summary>
        /// ImageCodeNormal
        /// </summary>
        public const string IMAGECODENORMAL = "ImageCodeNormal";

       
        public const string IMAGECODEPRESSED_ON = "ImageCode_Press_On";
        public const string IMAGECODEPRESSED_OFF = "ImageCode_Press_Off";

        public const string IMAGECODENOTPRESSED_ON = "ImageCode_NotPress_On";
        public const string IMAGECODENOTPRESSED_OFF = "ImageCode_NotPress_Off";

        /// <summary>
        /// ImageCodeOver
        /// </summary>
        public const string IMAGECODEOVER = "ImageCodeOver";

        /// <summary>
        /// Status
        /// </summary>
        public const string STATUS = "Status";

        /// <summary>
        /// imagecodeon
        /// </summary>
        public const string IMAGECODEON = "ImageCodeOn";

        /// <summary>
        /// imagecodeoff
        /// </summary>
        public const string IMAGECODEOFF = "ImageCodeOff";

        /// <summary>
        /// imagecodeonmouseover
        /// </summary>
        public const string IMAGECODEMOUSEOVER = "ImageCodeOnMouseOver";

        /// <summary>
        /// NormalResource
        /// </summary>
        public const string NORMALRESOURCE = "NormalResource";

        /// <summary>
        /// PressedResource
        /// </summary>
        public const string PRESSEDRESOURCE = "PressedResource";

        /// <summary>
        /// IsPressed
        /// </summary>
        public const string ISPRESSED = "IsPressed";

        /// <summary>
        /// Name
        /// </summary>
        public const string NAME = "Name";

        /// <summary>
        /// ImageBackGround
        /// </summary>
        public const string IMAGEBACKGROUND = "ImageBackGround";

        /// <summary>
        /// ImageBackGroundTrasparentColor
        /// </summary>
        public const string IMAGEBACKGROUNDTRASPARENTCOLOR = "ImageBackGroundTrasparentColor";

        /// <summary>
        /// NetImage
        /// </summary>
        public const string NETIMAGE = "NetImage";

        /// <summary>
        /// Thumbnail image for terminal
        /// </summary>
        public const string THUMBIMAGE = "ThumbImage";

        /// <summary>
        /// TypeIntExt
        /// </summary>
        public const string TERMINALEXTINT = "TypeIntExt";

        /// <summary>
        /// TypeDisplay
        /// </summary>
        public const string TYPEDISPLAY = "TypeDisplay";

        /// <summary>
        /// Rows
        /// </summary>
        public const string ROWS = "Rows";

        /// <summary>
        /// Cols
        /// </summary>
        public const string COLS = "Cols";

        /// <summary>
        /// Colors
        /// </summary>
        public const string COLORS = "Colors";

        /// <summary>
        /// Graphics
        /// </summary>
        public const string GRAPHICS = "Graphics";

        /// <summary>
        /// KeyDown
        /// </summary>
        public const string KEYDOWN = "KeyDown";

        /// <summary>
        /// KeyUp
        /// </summary>
        public const string KEYUP = "KeyUp";

        /// <summary>
        /// KeyEnter
        /// </summary>
        public const string KEYENTER = "KeyEnter";

        /// <summary>
        /// enumSim
        /// </summary>
        public const string ENUMSIM = "enumSim";
    }
}
