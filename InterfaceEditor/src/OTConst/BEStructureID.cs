/*
 * Integer identifiers held as public constants in one class, grouped by comments into sections
 * such as variables, network and ladder. Declaration order does not follow numeric order, and no
 * two constants share a value. Being const, each value is copied into calling assemblies when they
 * compile, so changing one means rebuilding those.
 */
namespace OTConst {
  public class BESTRUCTUREID {
    public const int PROJECTS_LIST = 1100;
    public const int WORKSHEET_LIST = 2300;

    public const int LOOP_LIST = 2400;

    public const int TERMINAL_LIST = 2100;

    public const int MASK_LIST = 2500;

    public const int MASK_PHYSICAL_LIST = 2550;

    public const int WIREMSK_LIST = 2600;

    public const int WORKSHEET_LOOP_LIST = 2700;

    public const int WORKSHEET_MASK_LIST = 2800;

    public const int WORKSHEET_WIRE_LIST = 2900;

    /// <summary>
    /// At 2850 this falls numerically between WORKSHEET_MASK_LIST (2800) and WORKSHEET_WIRE_LIST
    /// (2900), though it is declared after both.
    /// </summary>
    public const int MASK_LOGIC_PHYSICAL_LIST = 2850;

    public const int FIELD_DICTIONARY_INTO_MASKPH = 4200;

    public const int TERMINAL_WORKSHEET_ASS = 2975;

    public const int WORKSHEET_OBJECT_LIST = 3000;

    public const int OBJECT_LIST = 3100;

    public const int SELECTED_WORKSHEET = 3405;

    public const int FIELDS_SYSTEM_LIST = 3320;
    public const int FIELDS_USER_LIST = 3330;
    public const int FIELDS_INTO_MASK_PH = 3340;


    public const int GRAPHSCHEMA_LIST = 2250;

    public const int TOUCHSCHEMA_LIST = 2220;

    public const int ENTITIES_LIST = 1900;

    public const int CAD_CONNECTIONS_LIST = 1800;

    public const int CAD_PAGES = 1500;


    public const int PRIVATE_MASTER_VARIABLES_LIST = 1310;
    /// <summary>
    /// In both the private and the public pair, the image list is ten below its master list, for
    /// example 1300 against 1310.
    /// </summary>
    public const int PRIVATE_IMAGE_VARIABLES_LIST = 1300;

    public const int PUBLIC_MASTER_VARIABLES_LIST = 1210;
    public const int PUBLIC_IMAGE_VARIABLES_LIST = 1200;

    public const int MACROBLOCK_MASTER_VARIABLES_LIST = 1370;
    public const int MACROBLOCK_LIBRARY_MASTER_VARIABLES_LIST = 1371;

    public const int MACROBLOCK_IMAGE_VARIABLES_LIST = 1360;

    // Variabili estensione
    public const int EXTEND_MASTER_VARIABLES_LIST = 1375;
    /// <summary>
    /// Unlike the private and public pairs, the extension image value is one above its master: 1376
    /// against 1375.
    /// </summary>
    public const int EXTEND_IMAGE_VARIABLES_LIST = 1376;

    //Terminal for NETWORK
    public const int NET_WORKSHEET_LIST = 4000;
    /// <summary>
    /// Network values rise from 4000 in steps of ten or twenty up to 4140, all below
    /// FIELD_DICTIONARY_INTO_MASKPH at 4200.
    /// </summary>
    public const int NET_CONTROLLER_LIST = 4010;
    public const int NET_TERMINAL_LIST = 4030;
    public const int NET_PARAMETRICPLAN_LIST = 4050;
    public const int NET_WIRE_LIST = 4070;
    public const int NET_LINK_LIST = 4090;
    public const int NET_LIBRARY_RESOURCES_LIST = 4100;
    public const int NET_GRAPHICAL_OBJECTS_LIST = 4110;
    public const int NET_PLANS = 4130;
    public const int NET_PLACE_HOLDERS_LIST = 4140;


    //Terminal for MULTILIBRARY
    public const int IMAGES_LIBRARY = 2090;

    //Terminal for Document
    public const int DOCUMENT = 2086;

    //Terminal for PageST
    public const int PAGEST_LIST = 5000;
    public const int PAGEST_TASKS_ASSOCIATION = 5010;

    //Terminal for Ladder Page
    public const int LADDER_OBJECT_LIST = 8562;
    //Terminal for Ladder Networks
    public const int LADDER_NETWORKS_LIST = 8563;
    //Terminal for Ladder Connections
    public const int LADDER_CONNECTIONS_LIST = 1888;
    //Terminal for Ladder Page
    public const int LADDERPAGE_LIST = 1785;

    //Terminal for Shapes
    public const int SHAPE_LIST = 1407;
  }
}
