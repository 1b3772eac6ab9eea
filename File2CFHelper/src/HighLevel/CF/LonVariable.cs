/*
 * Describes one variable as mapped to a Lon network variable. It records an index, type,
 * read/write mode and conversion factor under the Pribero names, a measurement unit, and a
 * description with its key. It also records the network variable's direction, name, type and
 * virtual digital bit index and name. Only the name is set by the constructor; everything else is
 * plain get/set storage with no validation.
 */
namespace File2CFHelper.HighLevel.CF
{
    public class LonVariable
    {
        #region Variables

        private int priberoIndex;
        private string priberoType;
        /// <summary>
        /// The field starts as ReadOnly, whose value is 1, because an int default of 0 would match
        /// none of the three defined options.
        /// </summary>
        private LonPriberoRWOptions priberoRW = LonPriberoRWOptions.ReadOnly;
        /// <summary>
        /// The conversion factor is an int, so it cannot hold a fractional scale.
        /// </summary>
        private int priberoConversionFactor;
        /// <summary>
        /// While unset, this field holds 0, which is the None unit.
        /// </summary>
        private LonVariable.MeasurementUnitOptions measurementUnit;
        /// <summary>
        /// The description and its key are stored side by side, and this class never looks one up
        /// from the other.
        /// </summary>
        private string descriptionKey;
        private string description;
        private string nvDirection;
        private string nvName;
        /// <summary>
        /// nvType is a numeric code, while priberoType above is free text; the two are not linked
        /// here.
        /// </summary>
        private int nvType;
        /// <summary>
        /// The bit index is stored with no range check, and nothing here validates it against the
        /// virtual digital name.
        /// </summary>
        private int nvVirtualDigitalBitIndex;
        private string nvVirtualDigitalName;
        private string name;
        /// <summary>
        /// Every member has an explicit code, and the codes run from 0 to 60 with no gaps. Casting
        /// an int in that range gives a named unit. Casting any other int still compiles and runs
        /// but gives an unnamed value, because enum casts are not checked.
        /// </summary>
        public enum MeasurementUnitOptions
        {
            None = 0,
            A = 1,
            mA = 2,
            rad = 3,
            rad_s = 4,
            kBTU = 5,
            xMBTU = 6,
            kW_h = 7,
            W_h = 8,
            l_s = 9,
            ml_s = 10,
            m = 11,
            km = 12,
            mm = 13,
            um = 14,
            perc = 15,
            G = 16,
            Kg = 17,
            ton = 18,
            mg = 19,
            W = 20,
            kW = 21,
            ppm = 22,
            kPa = 23,
            ohm = 24,
            kohm = 25,
            dB = 26,
            m_s = 27,
            oC = 28,
            oF = 29,
            oC_min = 30,
            l = 31,
            kl = 32,
            ml = 33,
            V = 34,
            DbuV = 35,
            kV = 36,
            mV = 37,
            gsm = 38,
            Hz = 39,
            lux = 40,
            bit = 41,
            kg_m3 = 42,
            rpm = 43,
            s = 44,
            Pa = 45,
            g_Kg = 46,
            m3_h = 47,
            kJ_kg = 48,
            Vac = 49,
            Aac = 50,
            pH = 51,
            MBTU = 52,
            NTU = 53,
            uV = 54,
            kHz = 55,
            MHz = 56,
            Deg = 57,
            m2 = 58,
            min = 59,
            h = 60
        }
        /// <summary>
        /// The codes 1, 3 and 11 are not consecutive. Casting any other int gives an option with no
        /// name, and the property setter below accepts it without complaint.
        /// </summary>
        public enum LonPriberoRWOptions
        {
            ReadOnly = 1,
            ReadWrite = 3,
            ReadWriteManifacturer = 11
        }
        #endregion

        #region Constructors

        public LonVariable(string name)
        {
            this.name = name;
        }

        #endregion

        #region Properties

        public int PriberoIndex
        {
            get { return priberoIndex; }
            set { priberoIndex = value; }
        }
        public string PriberoType
        {
            get { return priberoType; }
            set { priberoType = value; }
        }
        public LonPriberoRWOptions PriberoRW
        {
            get { return priberoRW; }
            set { priberoRW = value; }
        }
        public int PriberoConversionFactor
        {
            get { return priberoConversionFactor; }
            set { priberoConversionFactor = value; }
        }
        public MeasurementUnitOptions MeasurementUnit
        {
            get { return measurementUnit; }
            set { measurementUnit = value; }
        }
        public string DescriptionKey
        {
            get { return descriptionKey; }
            set { descriptionKey = value; }
        }
        public string Description
        {
            get { return description; }
            set { description = value; }
        }
        public string NvDirection
        {
            get { return nvDirection; }
            set { nvDirection = value; }
        }
        public string NvName
        {
            get { return nvName; }
            set { nvName = value; }
        }
        public int NvType
        {
            get { return nvType; }
            set { nvType = value; }
        }
        public int NvVirtualDigitalBitIndex
        {
            get { return nvVirtualDigitalBitIndex; }
            set { nvVirtualDigitalBitIndex = value; }
        }
        public string NvVirtualDigitalName
        {
            get { return nvVirtualDigitalName; }
            set { nvVirtualDigitalName = value; }
        }
        public string Name
        {
            get { return name; }
            set { name = value; }
        }
    #endregion

    }
}
