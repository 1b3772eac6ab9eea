/*
 * Enumerations shared across the object store, covering scopes, protocols, library and controller
 * models, data and value types, entity kinds, units and line styles. Most count up from zero in
 * listed order. Several set explicit values that leave gaps or break declaration order, so code
 * converting between these enums and integers must go by the values, not by position.
 */
using System;
using System.Drawing.Drawing2D;
using SolteLin;


namespace ObjectStore.entities
{
    public enum ETypeScope
    {
        Public = 0,
        Internal,
        Private,
        MacroBlock,
        NewLanguage
    }

    public enum ETypeOutLimit
    {
        None = 0,
        Warning,
        Error
    }

    /// <summary>
    /// Both values are set explicitly: L is 0 and R is 1.
    /// </summary>
    public enum PinVariableName
    {
	    L = 0,
	    R = 1
    }
    public enum ETypeProtocol
    {
        PRIBERO = 0,
        ModBus,
        ProtocolOne,
        ProtocolTwo,
        ProtocolThree
    }

    public enum LibraryType { SystemAtoms, SystemMacroblocks, ETCompatibleSystemAtoms, ETCompatibleSystemMacroblocks, ModStd, User }

    /// <summary>
    /// File is set to 3 while Atom is 0 and Macroblock 1, so the value 2 belongs to no member.
    /// </summary>
    public enum EntryType { Atom, Macroblock, File = 3 }



    public enum ETypeOfController { PCO1, PCO1E, PCO1XS, PCO1XSE, PCO2, PCO3,PCOC, PCOE, SUPERNODE, GENERIC, UPC, CPP, PCO5, PCO_COMPACT, MULTICONTR }
    
    /// <summary>
    /// Explicit values leave gaps. QuattroX20 is 0, PGD0 is 1, PGD1 is 3 and PGD2 is 5, then the
    /// rest count on: PGD3 is 6 and so on up to uAA at 12. The values 2 and 4 are unused.
    /// </summary>
    public enum ETypeOfDisplay { QuattroX20, PGD0, PGD1 = 3, PGD2 = 5, PGD3, PSTSmall, PSTLarge, PLDSmall, PLDLarge, thTune, uAA }

    public enum ETypeOfParametricPLAN { EVD100, EVD200, EVD400, EVDEVO, ARIA, FCM, PAD }

    public enum ETypeStatus { Normal = 0, Selected, Preview }

    public enum NetLineStyle
    {
        Line = 0, 
        SEArrow, 
        ESArrow, 
        DoubleArrow
    }

    /// <summary>
    /// Same members and values as NetLineStyle, but a separate type, so moving a value between the
    /// two needs a cast.
    /// </summary>
    public enum CadLineStyle
    {
        Line = 0,
        SEArrow,
        ESArrow,
        DoubleArrow
    }


    /// <summary>
    /// Values are set one by one and not in declaration order. Word is listed before String yet
    /// String is 3 and Word 4, 5 is unused, and the IEC types run from 7 to 18.
    /// </summary>
    public enum ETypeData
    {
        Digital = 0,
        Integer = 1,
        Analog = 2,
        Word = 4,
        String = 3,
        Variant = 6,
        SINT_IEC = 7,
        INT_IEC = 8,
        DINT_IEC = 9,
        USINT_IEC = 10,
        UINT_IEC = 11,
        UDINT_IEC = 12,
        BOOL_IEC = 13,
        BYTE_IEC = 14,
        WORD_IEC = 15,
        DWORD_IEC = 16,
        REAL_IEC = 17,
        STRUCT_IEC = 18
    }

    /// <summary>
    /// These count up from 0 in listed order. Most share their number with the like-named ETypeData
    /// member: _string and String are 3, and _REAL_IEC and REAL_IEC are 17. But _digital is 5 while
    /// ETypeData.Digital is 0, the number _bool takes here.
    /// </summary>
    public enum ETypeItemValue
    {
        _bool = 0,
        _int,
        _float,
        _string,
        _word,
        _digital,
        _variant,
        _SINT_IEC,
        _INT_IEC,
        _DINT_IEC,
        _USINT_IEC,
        _UINT_IEC,
        _UDINT_IEC,
        _BOOL_IEC,
        _BYTE_IEC,
        _WORD_IEC,
        _DWORD_IEC,
        _REAL_IEC,
        _STRUCT_IEC
    }

    public enum ETypeOfEntity
    {
        None = 0,
        Variable,
        Setting,
        Constant,
        ModulPort,
        Pin,
        Mask,
        Atom,
        Macroblock,
        Loop,
        Wire,
        NetObject,
        Field,
        Terminal,
        PageST
    }

    public enum ETypeOfUnconnetedPinAction { Autoconnect = 0, ShowWarning, ShowError }

    public enum ETypePositionMask { Default = 0, First, Last }

    public enum ETypeResource { Global = 0, Local }

    /// <summary>
    /// None is 0 and the units count up from 1 in listed order, so inserting a member shifts the
    /// number of every one after it.
    /// </summary>
    public enum ETypeUnitMeasureLon
    {
        None = 0,
        A,
        mA,
        rad,
        rad_s,
        kBTU,
        xMBTU,
        kW_h,
        W_h,
        l_s,
        ml_s,
        m,
        km,
        mm,
        um,
        perc,
        G,
        Kg,
        ton,
        mg,
        W,
        kW,
        ppm,
        kPa,
        ohm,
        kohm,
        dB,
        m_s,
        oC,
        oF,
        oC_min,
        l,
        kl,
        ml,
        V,
        DbuV,
        kV,
        mV,
        gsm,
        Hz,
        lux,
        bit,
        kg_m3,
        rpm,
        s,
        Pa,
        g_Kg,
        m3_h,
        kJ_kg,
        Vac,
        Aac,
        pH,
        MBTU,
        NTU,
        uV,
        kHz,
        MHz,
        Deg,
        m2,
        min,
        h
    }

    public enum ModeReplaceField { OnlySelectedField = 0, AllFieldsWithinTheMask }

    /// <summary>
    /// Undefinited is 3, following GS1 to GS3 at 0 to 2.
    /// </summary>
    public enum TypeObjectGraphSchema { GS1 = 0, GS2, GS3, Undefinited }

    public enum TypeObjectTouchSchema { TS1 = 0, TS2, TS3, Undefinited }

    /// <summary>
    /// Ok is 0 and the other results take 1 to 3 in listed order.
    /// </summary>
    public enum XLSImportResult { Ok = 0, FileInUse, ProjectModified, OtherErrors }
}
