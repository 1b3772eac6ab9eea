/*
 * Splits a DateTime into separate unsigned fields for a zip entry timestamp through an implicit
 * conversion, so a DateTime can be assigned wherever a ZipDateTimeInfo is expected.
 */
namespace ObjectStore.Zip
{
    using System;

    internal struct ZipDateTimeInfo
    {
        public UInt32 Seconds;
        public UInt32 Minutes;
        public UInt32 Hours;
        public UInt32 Day;
        public UInt32 Month;
        public UInt32 Year;
        public static implicit operator ZipDateTimeInfo(System.DateTime date)
        {
            ZipDateTimeInfo info = new ZipDateTimeInfo();
            info.Seconds = (UInt32)date.Second;
            info.Minutes = (UInt32)date.Minute;
            info.Hours = (UInt32)date.Hour;
            info.Day = (UInt32)date.Day;
            // Month is stored zero-based, so March (3) becomes 2, while the day keeps its 1-based
            // value.
            info.Month = (UInt32)(date.Month - 1);
            info.Year = (UInt32)date.Year;

            return info;
        }
    }
}
