using System;
using System.Collections.Generic;

namespace InterfaceEditor.Constants
{
    public class ParameterName
    {
        /// <summary>
        /// Type
        /// </summary>
        public const string TYPE = "TYPE";
               
        /// <summary>
        /// Name
        /// </summary>
        public const string NAME = "NAME";

        /// <summary>
        /// Professional Real Name
        /// </summary>
        public const string REALNAME = "REALNAME";

        /// <summary>
        /// Description
        /// </summary>
        public const string DESCRIPTION = "DESCRIPTION";

        /// <summary>
        /// Description Dictionary
        /// </summary>
        public const string DESCRIPTIONDICTIONARY = "DESCRIPTIONDICTIONARY";        

        /// <summary>
        /// Background
        /// </summary>
        public const string BACKGROUND = "BACKGROUND";

        /// <summary>
        /// ImageName
        /// </summary>
        public const string IMAGENAME = "IMAGENAME";

        /// <summary>
        /// Coordinate
        /// </summary>
        public const string COORDINATE = "COORDINATE";

        /// <summary>
        /// Diameter
        /// </summary>
        public const string DIAMETERLOOP = "DIAMETERLOOP";

        /// <summary>
        /// Macro include into Logical folder
        /// </summary>
        public const string ISLOGICALELEMENT = "ISLOGICALELEMENT";

        /// <summary>
        /// Local placeholder dictionary
        /// </summary>
        public const string DICTIONARYPLACEHOLDERLOCAL = "DICTIONARYPLACEHOLDERLOCAL";

        /// <summary>
        /// Global placeholder dictionary
        /// </summary>
        public const string DICTIONARYPLACEHOLDERGLOBAL = "DICTIONARYPLACEHOLDERGLOBAL";

        /// <summary>
        /// Dictionary Code
        /// </summary>
        public const string DICTIONARYCODE = "DICTIONARYCODE";

        /// <summary>
        /// Width
        /// </summary>
        public const string WIDTH = "WIDTH";

        /// <summary>
        /// Height
        /// </summary>
        public const string HEIGHT = "HEIGHT";

        /// <summary>
        /// HeightCollapse
        /// </summary>
        public const string HEIGHTCOLLAPSE = "HEIGHTCOLLAPSE";

        /// <summary>
        /// MaskCurve
        /// </summary>
        public const string MASKCURVE = "MASKCURVE";    

        /// <summary>
        /// Mask index
        /// </summary>
        public const string MASKINDEX = "MASKINDEX";

        /// <summary>
        /// MaskPhysical
        /// </summary>
        public const string MASK_PHYSICAL = "MASKPHYSICAL";
                
        /// <summary>
        /// ListMaskPhysics
        /// </summary>
        public const string LISTMASKPHYSICS = "LISTMASKPHYSICS";

        /// <summary>
        /// ItemReference
        /// </summary>
        public const string ITEMREFERENCE = "ITEMREFERENCE";

        /// <summary>
        /// bool property to indicate wether linked-object inside protject in On or Off
        /// </summary>
        public const string IMPORTED = "IMPORTED";

        /// <summary>
        /// LANG
        /// e.g. TerminalType -> EN,IT...
        /// </summary>
        public const string LANG = "LANG";

        /// <summary>
        /// PROPERTY_OT
        /// </summary>
        public const string PROPERTY_OT = "DictionaryPropertyOT";

        public const string ENABLE = "Enable";       
   

        public const string SIGNALALARMVARIABLE = "SignalAlarmVariable";
        public const string SIGNALALARMMEMORYVARIABLE = "SignalAlarmMemoryVariable";

        public const string ASSBOOL = "AssBool";
        
        public const string ASSINT = "AssInt";

        public const string REFERTO = "ReferTo";

        public const string LISTFIELDMASKOT = "ListFieldMaskOT";

        /// <summary>
        /// References to the multiple terminal mode reference
        /// </summary>
        public const string DISPMODEFONTCODE = "DispModeFontCode";
        public const string DISPMODEZOOMCODE = "DispModeZoomCode";

        public const string LOGGRAPHMASK = "LogGraphMaskOT";
        public const string GRAPHMASK = "GraphMaskOT";

        public const string STARTCONNECTION = "startconnection";
        public const string ENDCONNECTION = "endconnection";

        public const string ENABLEDRAGISTRUCTION = "ENABLEDRAGISTRUCTION";
        public const string PATHDISABLE = "PathDisableOT";  
        public const string LISTUSERTXT = "ListUsetxtOT";

        public const string TERMINALREFERENCE = "TERMINALREFERENCE";
        public const string PROJECTREFERENCE = "PROJECTREFERENCE";
        
        public const string BEGINFROMCURSOR = "BeginFromCursorOT";

        public const string FUNZVAR = "FunctionsVariables";
        public const string ICONVAR = "IconsVariables";
        public const string ALARMVAR = "AlarmsVariables";
        public const string SCHVAR = "SchedulerVariables";
        public const string PARVAR = "ParameterVariables";
        public const string TYPEPOSITION = "TypePosition";        
        public const string MACROBLOCKREFERENCE = "MacroBlockReference";
    }
}
