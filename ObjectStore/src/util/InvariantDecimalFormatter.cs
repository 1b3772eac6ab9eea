/*
 * Converts numeric text between the current culture's format and the invariant format. A static
 * constructor builds two minimal NumberFormatInfo objects, copying only the sign symbols and
 * decimal separator from each culture once, when the class is first used, so later changes to the
 * thread culture are not seen. The TryParse methods read text with one provider, and the string
 * overloads write the value back out with the other. The Convert methods wrap the decimal TryParse
 * calls and throw InvariantDecimalFormatterException on failure.
 */
using System;
using System.Globalization;

namespace ObjectStore.util
{
    public class InvariantDecimalFormatter
    {
        static NumberFormatInfo invariantProvider;
        static NumberFormatInfo currentProvider;
        static InvariantDecimalFormatter()
        {
            invariantProvider = new NumberFormatInfo();
            // Settings not copied below, such as the group separator, keep the defaults of a new
            // NumberFormatInfo rather than the culture's own.
            currentProvider = new NumberFormatInfo();
            invariantProvider.NegativeSign = CultureInfo.InvariantCulture.NumberFormat.NegativeSign;
            invariantProvider.PositiveSign = CultureInfo.InvariantCulture.NumberFormat.PositiveSign;
            invariantProvider.NumberDecimalSeparator = CultureInfo.InvariantCulture.NumberFormat.NumberDecimalSeparator;
            currentProvider.NegativeSign = CultureInfo.CurrentCulture.NumberFormat.NegativeSign;
            currentProvider.PositiveSign = CultureInfo.CurrentCulture.NumberFormat.PositiveSign;
            currentProvider.NumberDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
        }

        /// <summary>
        /// Parses with the current thread culture rather than currentProvider, so in a culture with
        /// a comma separator "12,5" becomes "12.5"; null or unparsable input returns an empty
        /// string.
        /// </summary>
        public static string ParseNumberToInvariantString(object objNum)
        {
            if (objNum == null)
                return string.Empty;
            decimal val = new Decimal(-1);

            if (Decimal.TryParse(objNum.ToString(), out val))
            {
                return val.ToString(CultureInfo.InvariantCulture);
            }
            else
                return string.Empty;
        }
        /// <summary>
        /// CurrentToInvariant reads current-culture text and InvariantToCurrent reads invariant
        /// text; the decimal produced carries no format of its own.
        /// </summary>
        public static bool TryParseDecimalCurrentToInvariant(string invalue,
            out decimal outvalue)
        {
            return decimal.TryParse(invalue, NumberStyles.Number, currentProvider, out outvalue);
        }
        public static bool TryParseDecimalInvariantToCurrent(string invalue,
            out decimal outvalue)
        {
            return decimal.TryParse(invalue, NumberStyles.Number, invariantProvider, out outvalue);
        }
        public static bool TryParseDoubleInvariantToCurrent(string invalue,
             out double outvalue)
        {
            return Double.TryParse(invalue, NumberStyles.Number, invariantProvider, out outvalue);
        }
        public static bool TryParseDoubleCurrentToInvariant(string invalue,
            out double outvalue)
        {
            return Double.TryParse(invalue, NumberStyles.Number, currentProvider, out outvalue);
        }
        /// <summary>
        /// Throws rather than returning a default, unlike the TryParse forms, and the message
        /// includes the input text.
        /// </summary>
        public static decimal ConvertToDecimalInvariantToCurrent(string invalue)
        {
            decimal outvalue = new Decimal(0);
            if(TryParseDecimalInvariantToCurrent(invalue, out outvalue))
                return outvalue;
            else
                throw new InvariantDecimalFormatterException("Fail Decimal.TryParse Value: " + invalue);
        }
        public static decimal ConvertToDecimalCurrentToInvariant(string invalue)
        {
            decimal outvalue = new Decimal(0);
            if (TryParseDecimalCurrentToInvariant(invalue, out outvalue))
                return outvalue;
            else
                throw new InvariantDecimalFormatterException("Fail Decimal.TryParse Value: " + invalue);
        }
        /// <summary>
        /// With a current culture using a comma, "1,5" parses to 1.5 and is written out as "1.5";
        /// on failure outvalue stays null and false is returned.
        /// </summary>
        public static bool TryParseDecimalCurrentToInvariant(string invalue,
            out string outvalue)
        {
            outvalue = null;
            decimal val;
            bool result = TryParseDecimalCurrentToInvariant(invalue, out val);
            if (result)
            {
                outvalue = Convert.ToString(val, invariantProvider);
            }
            return result;
        }
        /// <summary>
        /// Reverse of the method above: "1.5" is read with the dot and written with the current
        /// separator, for example "1,5".
        /// </summary>
        public static bool TryParseDecimalInvariantToCurrent(string invalue,
                out string outvalue)
        {
            outvalue = null;

            decimal val;
            bool result = TryParseDecimalInvariantToCurrent(invalue, out val);
            if (result)
            {
                outvalue = Convert.ToString(val, currentProvider);
            }
            return result;
        }

        #region == Private Fields ==
        private string formatter = "{0,22}   {1}";
        #endregion
    }
}
