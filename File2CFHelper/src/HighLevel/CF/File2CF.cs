/*
 * Plain data holders for the rule and checksum layer: RulePar pairs an identifier with a
 * System.Type, and Checksum records an identifier plus two address and length pairs as 32-bit
 * integers. Neither class checks its values, so ranges and consistency are left to the code that
 * fills them.
 */
using System;

namespace File2CFHelper.HighLevel.CF
{
    public class RulePar
    {
        private Type parType;
        /// <summary>
        /// Starts as an empty string rather than null, so ID can be read before it is set; parType
        /// has no such default and reads null until assigned.
        /// </summary>
        private string id = "";

        public RulePar()
        {
        }

        public string ID
        {
            get { return id; }
            set { id = value; }
        }
        public Type ParType
        {
            get { return parType; }
            set { parType = value; }
        }
    }

    public class Checksum
    {
        #region Attributes
        private string id;
        private Int32 parametersAddress;
        private Int32 parametersLength;
        private Int32 checksumAddress;
        private Int32 checksumLength;
        #endregion Attributes

        #region Properties
        public string Id
        {
            get { return id; }
            set { id = value; }
        }

        public Int32 ParametersAddress
        {
            get { return parametersAddress; }
            set { parametersAddress = value; }
        }

        public Int32 ParametersLength
        {
            get { return parametersLength; }
            set { parametersLength = value; }
        }

        public Int32 ChecksumAddress
        {
            get { return checksumAddress; }
            set { checksumAddress = value; }
        }

        public Int32 ChecksumLength
        {
            get { return checksumLength; }
            set { checksumLength = value; }
        }
        #endregion Properties
    }
}
