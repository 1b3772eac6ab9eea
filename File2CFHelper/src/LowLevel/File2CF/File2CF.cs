/*
 * Describes the XML document rooted at FILE_2CF as XmlSerializer classes. Unattributed public
 * fields become child elements named after the field and are written in declaration order. A null
 * field or array is left out on write and stays null on read when its element is missing. Several
 * sections share a shape through inheritance: the EEPROM key and text-file variable sections reuse
 * Variable_Description, the two checksum sections reuse E2PROM_Information, and the three
 * evaluation blocks reuse Evaluate_Read_Code, so one layout serves each under different element
 * names. VARIABLE and SV_VARIABLE nest arrays of their own type for array variables.
 */
using System.Xml.Serialization;

// The .2cf XML schema, written from its callers (HighLevel/File2CF.cs, Serialize_2cf.cs).
// Layout follows the sister schemas (.2ct, .lef): scalars are attributes, sections are elements,
// arrays are wrapped lists whose items are named after their class.
namespace File2CFHelper.LowLevel.File2CF
{
    [XmlRoot("FILE_2CF", IsNullable = false)]
    public class File2CF
    {
        /// <summary>
        /// Element names come from the field names, not the class names, so this section is written
        /// as HEADER. Likewise VARIABLES_DESCRIPTION and E2PROM_KEY_SECTION differ from the names
        /// of their types.
        /// </summary>
        public Header HEADER;
        public Device_Description DEVICE_DESCRIPTION;
        public Device_Information DEVICE_INFORMATION;
        public Variable_Description VARIABLES_DESCRIPTION;
        public E2PROM_Key_Variables E2PROM_KEY_SECTION;
        public File_Txt_Variables FILE_TXT_SECTION;
        public SV_Information SV_INFORMATION;
        public SV_VARIABLE[] SV_VARIABLES;
        public SV_EXTENDED_PORT[] SV_EXTENDED_PORTS;
        public LON_Section LON_SECTION;
        public BACNET_Section BACNET_SECTION;
        public E2PROM_Information E2PROM_INFORMATION;
        public File_Txt_Information FILE_TXT_INFORMATION;
        public Rules_Variable VARIABLE_RULES;
        /// <summary>
        /// XmlIgnore keeps this flag out of the document; it starts false, and deserializing leaves
        /// it false unless code sets it.
        /// </summary>
        [XmlIgnore] public bool Filled = false;
    }

    public class Header
    {
        /// <summary>
        /// One XmlAttribute on a multi-name declaration applies to every field in it, each
        /// attribute taking its field's name; null strings are omitted on write.
        /// </summary>
        [XmlAttribute] public string SCHEMA_VERSION, GENERATOR, GENERATION_DATE;
    }

    public class Device_Description
    {
        [XmlAttribute] public string HW_TYPE, LITTLE_BIG_ENDIAN_CONVENTION, BIOS_VERSION, BOOT_VERSION, FW_VERSION, DB_VERSION;
    }

    public class Device_Information
    {
        // An absent value reads as "", which DeviceInformation.SetInfo accepts.
        [XmlAttribute] public string WATCHDOG_POSITION = "", WATCHDOG_VALUE = "", WATCHDOG_DELAY = "", TEST_POSITION = "",
            TEST_REFRESH_1 = "", TEST_REFRESH_2 = "", WRITING_TIME = "", RAM_BASE_OFFSET = "", EEP_COMMAND_ADDR = "",
            EEP_COMMAND_VALUE = "", EEP_COMMAND_RESULT_ADDR = "", EEP_COMMAND_RESULT_MASK = "", EEP_COMMAND_RESULT_VALUE = "";
        public SECTION[] SECTIONS;
    }

    public class SECTION
    {
        /// <summary>
        /// ID, START_PARAMETERS_ADDRESS and PARAMETERS_LENGTH are value types, so they are always
        /// written, an unset one as 0, and read as 0 when absent.
        /// </summary>
        [XmlAttribute] public int ID, START_PARAMETERS_ADDRESS, PARAMETERS_LENGTH;
    }

    public class Variable_Description
    {
        public CONFIGURATION[] CONFIGURATIONS;
    }
    public class E2PROM_Key_Variables : Variable_Description { }
    public class File_Txt_Variables : Variable_Description { }

    public class CONFIGURATION
    {
        [XmlAttribute] public string NAME;
        [XmlAttribute] public int SIZE;
        public CATEGORY[] CATEGORIES;
    }

    public class CATEGORY
    {
        [XmlAttribute] public string NAME, LANGUAGE_KEY;
        public VARIABLE[] VARIABLES;
    }

    public class VARIABLE
    {
        [XmlAttribute] public string VAR_MNEMONIC_NAME, VARIABLE_DESCRIPTION, LANGUAGE_DESCRIPTION_KEY, VAR_MIN_RIF_NAME, VAR_MAX_RIF_NAME,
            VAR_VIS_FORMAT, VAR_ITEMS, VAR_ITEMS_BASES;
        [XmlAttribute] public int VAR_ADDRESS, VAR_EZ_INDEX;
        // -1: no address of its own (an array item then takes its father's visibility).
        [XmlAttribute] public int VAR_VISIBILITY_ADDRESS = -1, VAR_UPLOADABILITY_ADDRESS = -1, VAR_BOOT_VISIBILITY_ADDRESS = -1;
        /// <summary>
        /// Doubles go through XmlConvert's culture-independent form, so 1.5 is written with a dot
        /// whatever the machine's locale.
        /// </summary>
        [XmlAttribute] public double VAR_MIN, VAR_MAX, VAR_DEFAULT_VALUE;
        /// <summary>
        /// Every byte attribute must hold 0 to 255; a value such as 256 anywhere in the file makes
        /// deserialization of the whole document fail.
        /// </summary>
        [XmlAttribute] public byte VAR_TYPE, VAR_DIMENSION, VAR_LENGTH, VAR_BIT_POSITION, SIGNED_UNSIGNED, VAR_RW, ACCESS_LEVEL,
            VAR_INPUT_OUTPUT, VAR_CHANNEL, VAR_FIELD_FORMAT, VAR_ORDER, VAR_READ_SEQUENCE, VAR_WRITE_SEQUENCE, VAR_ALARM,
            VAR_ALARM_RESET, VAR_FORCE, VAR_VIRTUALIZATION, VAR_VOLATILE, VAR_FUNCTION_TYPE,
            VAR_VISIBILITY_LENGTH, VAR_VISIBILITY_BITPOSITION, VAR_DEFAULT_VISIBILITY,
            VAR_UPLOADABILITY_LENGTH, VAR_UPLOADABILITY_BITPOSITION, VAR_DEFAULT_UPLOADABILITY,
            VAR_BOOT_VISIBILITY_LENGTH, VAR_BOOT_VISIBILITY_BITPOSITION, VAR_DEFAULT_BOOT_VISIBILITY;
        /// <summary>
        /// Each evaluation block is written as its own element with a NAME attribute and a PARAMS
        /// list of PARAM items, even though the three types differ only by name.
        /// </summary>
        public Evaluate_Read_Code EVALUATE_READ_CODE;
        public Evaluate_Write_Code EVALUATE_WRITE_CODE;
        public Evaluate_Raw_Write_Code EVALUATE_RAW_WRITE_CODE;
        // Items of an array variable; null for a single variable.
        public VARIABLE[] VARIABLES;
    }

    public class Evaluate_Read_Code
    {
        [XmlAttribute] public string NAME;
        public PARAM[] PARAMS;
    }
    public class Evaluate_Write_Code : Evaluate_Read_Code { }
    public class Evaluate_Raw_Write_Code : Evaluate_Read_Code { }

    // A struct: the writer fills PARAMS[i] in place.
    public struct PARAM
    {
        [XmlAttribute] public string NAME, VALUE;
    }

    public class SV_Information
    {
        [XmlAttribute] public int HW_ID, OEM_ID;
        [XmlAttribute] public string SOFTWARE_VERSION;
    }

    public class SV_VARIABLE
    {
        /// <summary>
        /// Only the two range-name strings default to "", so they are written as empty attributes
        /// and read back as "" when absent; the other strings stay null and are omitted.
        /// </summary>
        [XmlAttribute] public string VAR_MNEMONIC_NAME, LANGUAGE_DESCRIPTION_KEY, VAR_MIN_RIF_NAME = "", VAR_MAX_RIF_NAME = "", VAR_VIS_FORMAT, VAR_VISIBILITY;
        [XmlAttribute] public int VAR_INDEX, VAR_INDEX_WRITE, VAR_CATEGORY, VAR_DEFAULT_VALUE, VAR_MIN, VAR_MAX, VAR_PRIORITY, VAR_RELAY, VAR_UNIT,
            VAR_HISTORY, VAR_HISTORY_DEPTH, VAR_HISTORY_FREQUENCY, VAR_HISTORY_VARIATION, VAR_HACCP;
        [XmlAttribute] public byte VAR_TYPE, VAR_RW, VAR_DIMENSION, VAR_LENGTH, VAR_BIT_POSITION, VAR_FIELD_FORMAT, SIGNED_UNSIGNED;
        // Items of an array variable; null for a single variable.
        public SV_VARIABLE[] SV_VARIABLES;
    }

    public class SV_EXTENDED_PORT
    {
        [XmlAttribute] public int ID;
        public SV_VARIABLE[] SV_VARIABLES;
    }

    public class LON_Section
    {
        [XmlAttribute] public string NEURON_TYPE, DRIVER_TYPE, SPID, NODE_SD_STRING;
        [XmlAttribute] public int SYSTEM_IMAGE, BOOT_ID, FLASH_SIGNATURE;
        public LON_VARIABLE[] LON_VARIABLES;
    }

    public class LON_VARIABLE
    {
        [XmlAttribute] public string SYMBOLIC_NAME, PRIBERO_TYPE, LANGUAGE_DESCRIPTION_KEY, LON_DESCRIPTION, NV_DIRECTION, NV_NAME, NV_VIR_DIG_NAME;
        [XmlAttribute] public int PRIBERO_INDEX, PRIBERO_RW, PRIBERO_CONVERSION_FACTOR, MEASUREMENT_UNIT, NV_TYPE, NV_VIR_DIG_BIT_INDEX;
    }

    public class BACNET_Section
    {
        public BACNET_VARIABLE[] BACNET_VARIABLES;
    }

    public class BACNET_VARIABLE
    {
        [XmlAttribute] public string REAL_NAME, OBJECT_TYPE, OBJECT_NAME, OBJECT_DESCRIPTION, COV_INCREMENT;
        [XmlAttribute] public int OBJECT_INSTANCE, UNITS, COMMUNICATION_DIRECTION;
    }

    public class E2PROM_Information
    {
        public CHECKSUM[] CHECKSUMS;
    }
    public class File_Txt_Information : E2PROM_Information { }

    public class CHECKSUM
    {
        [XmlAttribute] public string ID;
        [XmlAttribute] public int START_PARAMETERS_ADDRESS, PARAMETERS_LENGTH, CHECKSUM_ADDRESS;
        [XmlAttribute] public byte CHECKSUM_LENGTH;
    }

    public class Rules_Variable
    {
        public RULE[] RULES;
    }

    public class RULE
    {
        [XmlAttribute] public string NAME, RETURN_TYPE;
        /// <summary>
        /// Without XmlAttribute, the rule body is a CODE child element whose text the serializer
        /// escapes, so it may hold characters such as &lt; and &amp;.
        /// </summary>
        public string CODE;
        public RULE_PARAM[] RULE_PARAMS;
    }

    public class RULE_PARAM
    {
        [XmlAttribute] public string ID, TYPE;
    }
}
