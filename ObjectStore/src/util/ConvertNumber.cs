/*
 * Parses and formats float, decimal and double with the invariant culture, so results do not
 * depend on the machine's regional settings. Each parse first turns every comma into the invariant
 * decimal separator, which lets both 123.45 and 123,45 read as 123.45, and a failed parse gives
 * zero instead of an exception. The one-argument overloads pick a default NumberStyles and pass on
 * to the two-argument form.
 */
using System;

using System.Globalization;


namespace ObjectStore.util
{
    public class ConvertNumber
    {
        /// <summary>
        /// Convert number (eg. 123.45) string to float
        /// </summary>
        public static float ToFloat(string numberString)
        {
            // NumberStyles.Float allows surrounding whitespace, a leading sign, a decimal point
            // and an exponent, but no thousands separators.
            return ToFloat(numberString, NumberStyles.Float);
        }
        /// <summary>
        /// Convert number (eg. 123.45) string to float
        /// </summary>
        /// <param name="numberString"></param>
        /// <param name="pNumberStyles"></param>
        public static float ToFloat(string numberString, NumberStyles pNumberStyles)
        {
            float re = 0f;
            // A null numberString throws NullReferenceException here. Because commas are never
            // group separators after this step, 1,234.5 becomes 1.234.5, which does not parse, so
            // 0 is returned.
            numberString = numberString.Replace(",", NumberFormatInfo.InvariantInfo.CurrencyDecimalSeparator);
            // On failure TryParse sets re to 0, and that value is returned, so a caller cannot
            // tell an unparsable string from a real zero.
            float.TryParse(numberString, pNumberStyles, CultureInfo.InvariantCulture, out re);

            return re;
        }
        /// <summary>
        /// Convert float to string
        /// </summary>
        public static string FromFloat(float number)
        {
            // The invariant culture always writes a dot as the decimal separator, which matches
            // what the To methods read.
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert number (eg. 123.45) string to decimal
        /// </summary>
        public static decimal ToDecimal(string numberString)
        {
            // NumberStyles.Number allows a sign, a decimal point and thousands separators but no
            // exponent, so "1e5" returns 0.
            return ToDecimal(numberString, NumberStyles.Number);
        }
        /// <summary>
        /// Convert number (eg. 123.45) string to decimal
        /// </summary>
        /// <param name="numberString"></param>
        /// <param name="pNumberStyles"></param>
        public static decimal ToDecimal(string numberString, NumberStyles pNumberStyles)
        {
            decimal re = new Decimal(0);
            numberString = numberString.Replace(",", NumberFormatInfo.InvariantInfo.CurrencyDecimalSeparator);
            Decimal.TryParse(numberString, pNumberStyles, CultureInfo.InvariantCulture, out re);

            return re;
        }
        /// <summary>
        /// Convert decimal to string
        /// </summary>
        public static string FromDecimal(decimal number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Convert number (eg. 123.45) string to double
        /// </summary>
        public static double ToDouble(string numberString)
        {
            // Uses NumberStyles.Number like ToDecimal and not Float, so exponent text such as
            // 1.5E3 returns 0 from this overload.
            return ToDouble(numberString, NumberStyles.Number);
        }
        /// <summary>
        /// Convert number (eg. 123.45) string to double
        /// </summary>
        /// <param name="numberString"></param>
        /// <param name="pNumberStyles"></param>
        public static double ToDouble(string numberString, NumberStyles pNumberStyles)
        {
            double re = 0.0;
            numberString = numberString.Replace(",", NumberFormatInfo.InvariantInfo.CurrencyDecimalSeparator);
            Double.TryParse(numberString, pNumberStyles, CultureInfo.InvariantCulture, out re);

            return re;
        }
        /// <summary>
        /// Convert double to string
        /// </summary>
        public static string FromDouble(double number)
        {
            return number.ToString(CultureInfo.InvariantCulture);
        }
    }
}
