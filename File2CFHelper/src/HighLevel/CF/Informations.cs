/*
 * Holds device-level information as a map of numbered sections and a map of named info entries
 * stored as strings. Each section records a parameter start address and length. SetInfo passes
 * every incoming value through Hex2Int, so text beginning with 0x is stored in decimal form and
 * other text is stored as given. GetInfo returns the stored string, or an empty one when the entry
 * was never set.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace File2CFHelper.HighLevel.CF
{
    public class Section
    {
        #region Variables

        private int id;
        private int parameterStartAddress;
        private int parameterLength;

        #endregion

        #region Properties
        public int ID
        {
            get { return id; }
            set { id = value; }
        }
        public int ParameterStartAddress
        {
            get { return parameterStartAddress; }
            set { parameterStartAddress = value; }
        }
        public int ParameterLength
        {
            get { return parameterLength; }
            set { parameterLength = value; }
        }
        #endregion
    }

    public class DeviceInformation
    {
        #region Enums

        public enum Info
        {
            WatchdogPosition,
            WatchdogValue,
            WatchdogDelay,
            TestPosition,
            TestRefresh1,
            TestRefresh2,
            WritingTime,
            RamBaseOffset,
            EPPCommandAddr,
            EPPCommandValue,
            EPPCommandResultAddr,
            EPPCommandResultMask,
            EPPCommandResultValue
        }

        #endregion
        
        #region Variables

        private int watchdogPosition;
        private Dictionary<int, Section> sections;
        private Dictionary<Info, string> infos;

        #endregion

        #region Constructors

        public DeviceInformation()
        {
            sections = new Dictionary<int, Section>();
            infos = new Dictionary<Info, string>();
        }

        #endregion

        #region Properties
        public Dictionary<int, Section> Sections
        {
            get { return sections; }
            set { sections = value; }
        }
        /// <summary>
        /// There is no setter, so the map cannot be replaced. Callers can still change entries
        /// directly, which skips the hex conversion that SetInfo applies.
        /// </summary>
        public Dictionary<Info, string> Infos
        {
            get { return infos; }
        }

        public void SetInfo(Info info, string value)
        {
            // An existing key is overwritten instead of calling Add alone, because Add would throw
            // when the same info is set a second time.
            if (infos.ContainsKey(info)) infos[info] = Hex2Int(value);
            else infos.Add(info, Hex2Int(value));
        }

        public string GetInfo(Info info)
        {
            // A missing key gives an empty string, and so does a hex value that failed to parse,
            // so the two cases look the same to callers.
            if (infos.ContainsKey(info)) return infos[info];
            else return "";
        }

        /// <summary>
        /// Example: "0x1F" becomes "31", "0xZZ" fails to parse and becomes "", and "25" has no
        /// prefix and is returned unchanged. The prefix check is case-sensitive, so "0X1F" is also
        /// returned unchanged.
        /// </summary>
        private string Hex2Int(string value)
        {
            if (value.StartsWith("0x"))
            {
                int val;
                // AllowHexSpecifier reads hex digits but not the 0x prefix, which is why
                // Substring(2) removes it first. Eight digits are read as a 32-bit
                // two's-complement value, so "0xFFFFFFFF" is stored as "-1".
                bool flag = int.TryParse(value.Substring(2), NumberStyles.AllowHexSpecifier, CultureInfo.CurrentCulture.NumberFormat, out val);
                if (flag) return val.ToString();
                else return "";
            }
            else return value;
        }
        #endregion
    }
}
