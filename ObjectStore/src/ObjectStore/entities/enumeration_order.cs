using System;
using ObjectStore.enumeration;

namespace ObjectStore.entities
{
    /// <summary>
    /// Tipo di finestra finestra del video terminale 
    /// </summary>
    public enum EModeOfTerminal
    {
        /// <summary>
        /// Finestra Define
        /// </summary>
        Define = 0,
        /// <summary>
        /// Finestra Template
        /// </summary>
        Template,
        /// <summary>
        /// Finestra elaborazione
        /// </summary>
        Design,
        /// <summary>
        /// Finestra Edit 
        /// </summary>
        Editing,
        /// <summary>
        /// Finestra di monitor
        /// </summary>
        Runtime,
        Miniature,
        /// <summary>
        /// Ancora niente .
        /// </summary>
        Nothing

    }




    /// <summary>
    /// Famiglia di display
    /// </summary>
    public enum DisplayFamily
    {
        /// <summary>
        /// Display testuale
        /// esempio Condensing Unit
        /// </summary>
        Textual = 0,
        /// <summary>
        /// Display grafico
        /// esempio uPc
        /// </summary>
        Graphics,
        /// <summary>
        /// Display testuale per il controllore uAT 
        /// </summary>
        uAT,
        /// <summary>
        /// Nessun Display 
        /// </summary>
        None

    }



    /// <summary>
    /// Presenza del Buzzer.
    /// </summary>
    public enum EPresenceOfBuzzer
    {
        /// <summary>
        /// Buzzer Normalmente Attivo
        /// </summary>
        YES = 0,
        /// <summary>
        /// Buzzer non disponibile
        /// </summary>
        NO,
        /// <summary>
        /// Buzzer opzionale
        /// </summary>
        OPTIONAL
    }



    /// <summary>
    /// Stati del led del display
    /// </summary>
    public enum EStatusOfLed
    {
        /// <summary>
        /// Led Spento
        /// </summary>
        OFF = 0,
        /// <summary>
        /// Led acceso
        /// </summary>
        ON,
        /// <summary>
        /// led Lampeggiante
        /// </summary>
        BLINK
    }




    public enum ETypeAutoconnection
    {
      
        None =-2,
        Custom= -1,

        Allarmi_Temperatura,
        Allarmi_Pressione,
        Regolazione_Temperatura,
        Regolazione_Umidita
    }

    /// <summary>
    /// Sommario:
    ///     Enumerates the subcategories a DisplayTextAttribute can apply to a member.
    /// </summary>
    public enum ETypeSubCategory
    {
        /// <summary>
        /// Sommario:
        ///     Specifies no subcategory,
        /// </summary>
        None = 0,
        Bms,
        BootBios,
        Buzzer,
        Clock,
        Component,
        CurrentTimeData,
        Info,
        InOut,
        InOutPhaseCutting,
        InOutPWM,
        Led,
        Modem,
        ModemGSM,
        Printer,
        Pst,
        Protocol,
        Relay,
        Setting
    }

    /// <summary>
    /// Sommario: Enumerates the categories a DisplayTextAttribute can apply to a membe 
    /// https://msdn.microsoft.com/it-it/library/system.componentmodel.displaytextattribute%28v=vs.90%29.aspx
    /// </summary>
    public enum ETypeCategory
    {
        /// <summary>
        /// Sommario:
        ///     Specifies no category.
        /// </summary>
        Default = 0,
        /// <summary>
        /// Sommario:
        ///     Specifies the alarms category.
        /// </summary>
        Alarm,
        /// <summary>
        /// Sommario:
        ///     Specifies the communications category.
        /// </summary>
        Comm,
        /// <summary>
        /// Sommario:
        ///     Specifies the display category.
        /// </summary>
        Display,
        /// <summary>
        /// Sommario:
        ///     Specifies the hardware category.
        /// </summary>
        HW,
        /// <summary>
        /// Sommario:
        ///     Specifies the memory category.
        /// </summary>
        Memory,
        /// <summary>
        /// Sommario:
        ///     Specifies the pLAN category.
        /// </summary>
        pLan,
        /// <summary>
        /// Sommario:
        ///     Specifies the time and date category.
        /// </summary>
        Timedata,
        /// <summary>
        /// Sommario:
        ///     Specifies the user interface category.
        /// </summary>
        UI,
        /// <summary>
        /// Sommario:
        ///     Specifies the custom category.
        /// </summary>
        Custom,


        ClockInfo,
        CommModem,
        InputOutput,
        Obsolete,
        pLanSettings,
        Printer,
        Services,
        SystemInfoBootBios


    }
    /// <summary>
    /// Tipo di connessione.
    /// </summary>
    public enum ETypeConnectRestr
    {
        None=0,
        Variable,
        Constant
    }

    /// <summary>
    /// Unità di misura.
    /// </summary>
    public enum ETypeMeasureUnit
    {
        None = 0,

        Custom = 95,
        DegC = 121,
        DegF = 120,
        BAR = 55,
        PSI = 56,
        Perc = 98,
        PercH = 29,
        mA = 2,
        V = 5,

        GradC = 62,
        GradF = 64,
        h = 71,
        min = 72,
        s = 73,

        GradC_GradF=1000,
        Pa = 1001,
        Ppm = 1002,
        num = 1003,
        day = 1004,
        month = 1005,
        year = 1006,
        Kg_h = 1007,
        us_cm = 1008,
        msec = 1009,
        amp = 1010,
        GradC_GradF_bar = 1011,
        BarG = 1012,
        K = 1013,
        steps = 1014,
        KWh=1015,
        Kcal_Kg = 1016,
        W = 1017,
        MWh = 1018,
        ohm = 1019,
        Hz = 1020,
        h_min_sec = 1021



    }

    /// <summary>
    /// Indica una unità di misura.
    /// </summary>
    public enum ETypeOfBACNetUnits
    {
        NO_UNITS = 95,
        MILLIAMPERES = 2,
        AMPERES = 3,
        OHMS = 4,
        VOLTS = 5,
        VOLT_AMPERES = 8,
        VOLT_AMPERES_REACTIVE = 11,
        JOULES = 16,
        WATT_HOURS = 18,
        KILOWATT_HOURS = 19,
        MEGAWATT_HOURS = 146,
        JOULES_PER_KILOGRAM_DRY_AIR = 23,
        KILOJOULES_PER_KILOGRAM_DRY_AIR = 149,
        MEGAJOULES_PER_KILOGRAM_DRY_AIR = 150,
        HERTZ = 27,
        MEGAHERTZ = 130,
        GRAMS_OF_WATER_PER_KILOGRAM_DRY_AIR = 28,
        PERCENT_RELATIVE_HUMIDITY = 29,
        WATTS = 47,
        KILOWATTS = 48,
        MEGAWATTS = 49,
        PASCALS = 53,
        KILOPASCALS = 54,
        BARS = 55,
        POUNDS_FORCE_PER_SQUARE_INCH = 56,
        DEGREES_CELSIUS = 62,
        DEGREES_KELVIN = 63,
        DEGREES_FAHRENHEIT = 64,
        DELTA_DEGREES_FAHRENHEIT = 120,
        DELTA_DEGREES_KELVIN = 121,
        YEARS = 67,
        MONTHS = 68,
        WEEKS = 69,
        DAYS = 70,
        HOURS = 71,
        MINUTES = 72,
        SECONDS = 73,
        MILLISECONDS = 159,
        PERCENT = 98
    }




    /// <summary>
    /// Formato di visualizzazione.
    /// </summary>
    public enum ETypeViewFormat
    {
        Sf1d1,
        Sf2d1,
        Sf3d1,
        Sf4d1,
        Sf1d0,
        Sf2d0,
        Sf3d0,
        Sf4d0,
        Sf5d0,
        Uf1d0,
        Uf2d0,
        Uf3d0,
        Uf4d0,
        Uf5d0,
        Uf1d1,
        Uf2d1,
        Uf3d1,
        Uf4d1

    }

    /// <summary>
    /// Categoria Pin
    /// </summary>
    public enum TypeObjectMask
    {
        Loop,
        Normal,
        Alarm,
        Printer,
        Sms,
        KeyPad,

        Undefinited
    }

    /// <summary>
    /// Orientamento Maschera
    /// </summary>
    public enum ETypeOrientation
    {
        None =0,
        North,
        South,
        East,
        West


    }


	/// <summary>
	/// Linguaggio
	/// </summary>
	public enum ETypeLanguage
	{
		/// <summary>
		/// FBD
		/// </summary>
		FBD = 0,
		/// <summary>
		/// ST
		/// </summary>
		ST = 1,
		/// <summary>
		/// LD
		/// </summary>
		LD = 2
	}

	/// <summary>
	/// Stato di condivisioni per le pagine ST
	/// </summary>
	public enum ETypeOfSharingStatus
	{
		/// <summary>
		/// Non condiviso
		/// </summary>
		None = 0,
		/// <summary>
		/// condiviso in scrittura e lettura 
		/// </summary>
		Shared,
		/// <summary>
		/// Privato
		/// </summary>
		Private,
		/// <summary>
		/// Condiviso per la stampante 
		/// </summary>
		SharedPrinter
	}


	/// <summary>
	/// Tipo di scope per le pagine ST
	/// </summary>
	public enum ETypeIntExt
	{
		/// <summary>
		/// Built-in 
		/// </summary>
		BuiltIn = 0,

		/// <summary>
		/// External
		/// </summary>
		External
	}

}
