/*
 * A NumericUpDown that can swallow typed decimal or group separator characters, with the choice
 * made per instance at construction. Both separators default to the first character of the current
 * culture's settings. The KeyPress handler compares each typed character against them and marks a
 * disallowed one as handled, so the control never receives it.
 */
using System.Windows.Forms;
using System.Globalization;

namespace CommissioningPCO.EventWatch
{
    public class AltNumericUpDown : NumericUpDown
    {
        private char cGroupSepatator;
        private char cDecSeparator;
        private bool bDiscardDecimalSep;
        private bool bDiscardGroupSep;

        public AltNumericUpDown(bool bAllowDecimalSeparator, bool bAllowGroupSeparator)
        {
            bDiscardDecimalSep = !bAllowDecimalSeparator;
            bDiscardGroupSep = !bAllowGroupSeparator;

            // Only the first character of each culture string is kept, so a multi-character
            // separator is matched by its first character alone.
            cDecSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator.ToCharArray()[0];
            cGroupSepatator = CultureInfo.CurrentCulture.NumberFormat.NumberGroupSeparator.ToCharArray()[0];

            this.KeyPress += new KeyPressEventHandler(MyNumericUpDown_KeyPress);
        }

        protected void MyNumericUpDown_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar ==  cGroupSepatator)
            {
                e.Handled = bDiscardGroupSep;
            }
            if (e.KeyChar == cDecSeparator)
            {
                // This check runs after the group separator check, so when both separators are the
                // same character this flag decides.
                e.Handled = bDiscardDecimalSep;
            }
        }
        public char GroupSeparator
        {
            get{ return cGroupSepatator;}
            set { cGroupSepatator = value; }
        }
        
        public char DecimalSeparator
        {
            get{ return cDecSeparator; }
            set{ cDecSeparator = value; }
        }

    }
}
