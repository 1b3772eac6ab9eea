/*
 * Declares plain enumerations in two namespaces, with no logic of their own; members without
 * explicit values are numbered from zero in declaration order, so inserting or reordering members
 * changes their underlying integers.
 */
namespace ObvaZo.Migration
{
    public enum ResourceType
    {
        Resource,
        Mod
    }

    public enum ControllerType
    {
        PCO_OEM,
        PCO_OEME,
        PCO1,
        PCO1E,
        PCO1XS,
        PCO1XSE,
        PCO2,
        PCO3,
        PCOC,
        PCOE,
        GENERIC,
        PCOVIRTUALE,
        SUPERNODE,
        UPC,
        CPP,
        PCO5,
        PCO_COMPACT,
        MULTICONTR
    }

    public enum PropertyKeys
    {
        CONTROLLER
    }

    public enum Scope
    {
        user,
        project,
        system,
        custom
    }

    public enum ProjectType
    {
        Atom,
        Module,
        Net,
        Application
    }

    public enum DisplayType
    {
        c4x20,
        pgd0,
        pgd0Ex,
        pgd1,
        pgd1Ex,
        pgd2,
        pgd3
    }

    public enum UnitType
    {
        Terminal,
        Controller
    }
}

namespace SolteLin
{
    public enum ModuleImportedMode
    {
        Linked,
        Imported,
        Strategy,
        None
    }
    public enum EFormatOfPage
    {
        /// <summary>
        /// Numbering starts at 1, so default(EFormatOfPage) is 0 and matches no named member.
        /// </summary>
        Normal = 1,
        DoubleWidth = 2,
        DoubleHeight = 3,
        DoubleSize = 4,
        QuadrupleSize = 5
    };
    public enum ETypeOfTask
    {
        Main = 0,
        User = 1,

    }
    public enum BreakpointCondition
    {
        EQ = 0,
        GT = 1,
        LT = 2,
        GE = 3,
        LE = 4,
        NE = 5,
        /// <summary>
        /// none sits at 99, apart from the comparison codes 0 through 5, so a check for values 0 to
        /// 5 excludes it.
        /// </summary>
        none = 99
    }
}
