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
    /// Indica una direzione
    /// </summary>
    public enum ETypeDirection
    {
        Input = 0,
        Output,
        InputOutput 
    }

    public enum ETypeDisplayDirection
    {
        OnlyInput = 0,
        OnlyOutput,
        InputOutput
    }
    /// <summary>
    /// Direzione del protocollo di comunicazione
    /// </summary>
    public enum ETypeProtocolDirection
    {
        Send = 0,
        Receive,
        SendReceive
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
    /// Dominio 
    /// </summary>
    public enum ETypeDomain
    {
        User =0,
        SystemReserved = 1,
        Module = 2,
        NewLanguage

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

    public enum ETypeLon
	{
		/// <summary>
		/// 0       Non Settato
		/// </summary>
		NotSet = 0,
		/// <summary>
		/// 1       ampere
		/// </summary>
		SNVT_amp = 1,
		/// <summary>
		/// 2       milliampere
		/// </summary>
		SNVT_amp_mil = 2,
		/// <summary>
		/// 3       degrees
		/// </summary>
		SNVT_angle = 3,
		/// <summary>
		/// 4       degrees per second
		/// </summary>
		SNVT_angle_vel = 4,
		/// <summary>
		/// 5       Kbtu
		/// </summary>
		SNVT_btu_kilo = 5,
		/// <summary>
		/// 6       Mbtu
		/// </summary>
		SNVT_btu_mega = 6,
		/// <summary>7       ascii (char) value</summary>
		SNVT_char_ascii = 7,
		/// <summary>
		/// 8       no units (generic counter value), How many times an event has occurred.
		/// </summary>
		SNVT_count = 8,
		/// <summary>
		/// No units, counter where increment depends on application specific input triggers.
		/// </summary>
		SNVT_count_inc = 9,
		/// <summary>
		/// 11      0-365
		/// </summary>
		SNVT_date_day = 11,
		/// <summary>
		/// 13      sign, kilowatt hours with resolution of 0.1
		/// </summary>
		SNVT_elec_kwh = 13,
		/// <summary>
		/// 14      watt hours
		/// </summary>
		SNVT_elec_whr = 14,
		/// <summary>
		/// 15      liters / second
		/// </summary>
		SNVT_flow = 15,
		/// <summary>
		/// 16      ml / sec
		/// </summary>
		SNVT_flow_mil = 16,
		/// <summary>
		/// 17      meters
		/// </summary>
		SNVT_length = 17,
		/// <summary>
		/// 18      Kmeter
		/// </summary>
		SNVT_length_kilo = 18,
		/// <summary>
		/// 19      mm
		/// </summary>
		SNVT_length_micr = 19,
		/// <summary>
		/// 20      mm
		/// </summary>
		SNVT_length_mil = 20,
		/// <summary>
		/// Level, continuous (percentage full)
		/// </summary>
		SNVT_lev_cont = 21,
		/// <summary>
		/// Level, discrete
		/// </summary>
		SNVT_lev_disc = 22,
		/// <summary>
		/// mass grams
		/// </summary>
		SNVT_mass = 23,
		/// <summary>
		/// mass kilo
		/// </summary>
		SNVT_mass_kilo = 24,
		/// <summary>
		/// mass mega
		/// </summary>
		SNVT_mass_mega = 25,
		/// <summary>
		/// mass mils
		/// </summary>
		SNVT_mass_mil = 26,
		/// <summary>
		/// watts
		/// </summary>
		SNVT_power = 27,
		/// <summary>
		/// 28 kW
		/// </summary>
		SNVT_power_kilo = 28,
		/// <summary>
		/// Parts per million
		/// </summary>
		SNVT_ppm = 29,
		/// <summary>
		/// 30      kPa
		/// </summary>
		SNVT_press = 30,
		/// <summary>
		/// 31      ohms
		/// </summary>
		SNVT_res = 31,
		/// <summary>
		/// 32      Kilo ohms
		/// </summary>
		SNVT_res_kilo = 32,
		/// <summary>
		/// 33           dB
		/// </summary>
		SNVT_sound_db = 33,
		/// <summary>
		/// 34      meters / sec
		/// </summary>
		SNVT_speed = 34,
		/// <summary>
		/// 35      milli meters / sec
		/// </summary>
		SNVT_speed_mil = 35,
		/// <summary>
		/// 38      dB
		/// </summary>
		SNVT_telcom = 38,
		/// <summary>
		/// 39           C , F
		/// </summary>
		SNVT_temp = 39,
		/// <summary>
		/// 41           liters
		/// </summary>
		SNVT_vol = 41,
		/// <summary>
		/// 42           Kliters
		/// </summary>
		SNVT_vol_kilo = 42,
		/// <summary>
		/// 43           mliters
		/// </summary>
		SNVT_vol_mil = 43,
		/// <summary>
		/// 44           volts
		/// </summary>
		SNVT_volt = 44,
		/// <summary>
		/// 45           dB
		/// </summary>
		SNVT_volt_dbmv = 45,
		/// <summary>
		/// 46           Kilovolts
		/// </summary>
		SNVT_volt_kilo = 46,
		/// <summary>
		/// 47           millivolts
		/// </summary>
		SNVT_volt_mil = 47,

		/// <summary>
		/// 69      Configuration source
		/// </summary>
		SNVT_config_src = 69,
		/// <summary>
		/// 71      grams per square meter
		/// </summary>
		SNVT_grammage = 71,
		/// <summary>
		/// 76      hertz
		/// </summary>
		SNVT_freq_hz = 76,
		/// <summary>
		/// 77      kilohertz
		/// </summary>
		SNVT_freq_kilohz = 77,
		/// <summary>
		/// 78      millihertz
		/// </summary>
		SNVT_freq_milhz = 78,
		/// <summary>
		/// 79      lux
		/// </summary>
		SNVT_lux = 79,
		/// <summary>
		/// 81      Percentage full scale value       
		/// </summary>
		SNVT_lev_percent = 81,
		/// <summary>
		/// 82           multiplier
		/// </summary>
		SNVT_multiplier = 82,
		/// <summary>
		/// 95           switch
		/// </summary>
		SNVT_switch = 95,
		/// <summary>
		/// 97           Override
		/// </summary>
		SNVT_override = 97,
		/// <summary>
		/// 98           constant
		/// </summary>
		SNVT_pwr_fact = 98,
		/// <summary>
		/// 100      kg /m^3
		/// </summary>
		SNVT_density = 100,
		/// <summary>
		/// 102      rpm
		/// </summary>
		SNVT_rpm = 102,
		/// <summary>
		/// 103      Emergency
		/// </summary>
		SNVT_hvac_emerg = 103,
		/// <summary>
		/// 104      degrees
		/// </summary>
		SNVT_angle_deg = 104,
		/// <summary>
		/// 105      C , F
		/// </summary>
		SNVT_temp_p = 105,
		/// <summary>
		/// 107      sec
		/// </summary>
		SNVT_time_sec = 107,
		/// <summary>
		/// 108      Hvac mode
		/// </summary>
		SNVT_hvac_mode = 108,
		/// <summary>
		/// 109      occupancy status
		/// </summary>
		SNVT_occupancy = 109,
		/// <summary>
		/// 110      Square meters
		/// </summary>
		SNVT_area = 110,
		/// <summary>
		/// 113      kPa
		/// </summary>
		SNVT_press_p = 113,
		/// <summary>
		/// 114      hvac address value
		/// </summary>
		SNVT_address = 114,
		/// <summary>
		/// 118      Evap state
		/// </summary>
		SNVT_evap_state = 118,
		/// <summary>
		/// 119      HVAC air-source Heat/Cool Control Modes
		/// </summary>
		SNVT_therm_mode = 119,
		/// <summary>
		/// 120      Defrost Mode
		/// </summary>
		SNVT_defr_mode = 120,
		/// <summary>
		/// 121      Defrost Termination State
		/// </summary>
		SNVT_defr_term = 121,
		/// <summary>
		/// 122      Defrost Cycle Status
		/// </summary>
		SNVT_defr_state = 122,
		/// <summary>
		/// 123      minutes
		/// </summary>
		SNVT_time_min = 123,
		/// <summary>
		/// 124      hours
		/// </summary>
		SNVT_time_hour = 124,
		/// <summary>
		/// 125      pH
		/// </summary>
		SNVT_ph = 125,
		/// <summary>
		/// 129      Obscuration
		/// </summary>
		SNVT_smo_obscur = 129,
		/// <summary>
		/// 130      Selftest Type
		/// </summary>
		SNVT_fire_test = 130,
		/// <summary>
		/// 131      Rate of change of temperature
		/// </summary>
		SNVT_temp_ror = 131,
		/// <summary>
		/// 132      Selftest Output
		/// </summary>
		SNVT_fire_init = 132,
		/// <summary>
		/// 133      Indicate Type of Output
		/// </summary>
		SNVT_fire_indcte = 133,
		/// <summary>
		/// 138      AC Volts
		/// </summary>
		SNVT_volt_ac = 138,
		/// <summary>
		/// 139      AC Amps
		/// </summary>
		SNVT_amp_ac = 139,
		/// <summary>
		/// 143      NTU Turbidity of a liquid.
		/// </summary>
		SNVT_turbidity = 143,
		/// <summary>
		/// 145      HVAC equipment configuration
		/// </summary>
		SNVT_hvac_type = 145,
		/// <summary>
		/// 147      Temperature Differential
		/// </summary>
		SNVT_temp_diff_p = 147,
		/// <summary>
		/// 153      Enthalpy
		/// </summary>
		SNVT_enthalpy = 153,
		/// <summary>
		/// 154      GFI status
		/// </summary>
		SNVT_gfi_status = 154,
		/// <summary>
		/// 155      Motor State
		/// </summary>
		SNVT_motor_state = 155,
		/// <summary>
		/// 160      g/kg      
		/// </summary>
		SNVT_abs_humid = 160,
		/// <summary>
		/// 161      Ft^3 /sec
		/// </summary>
		SNVT_flow_p = 161,
		/// <summary>
		/// 162      IP Variable Air Volume
		/// </summary>
		SNVT_dev_c_mode = 162,
		/// <summary>
		/// 163      Damper or Valve mode
		/// </summary>
		SNVT_valve_mode = 163
	}
}
