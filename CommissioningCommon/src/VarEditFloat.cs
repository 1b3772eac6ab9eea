/*
 * Edits the write value of a Float variable (a 32-bit IEEE value, not a raw integer with
 * decimals), written from its caller VarListControl.GetEditor beside VarEditAnalogic. The text
 * takes '.' or ',' as decimal point; OK is enabled only for a number within Min..Max (no limits
 * when Max is not above Min), and stores it as the variable's float value.
 */
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace CommissioningCommon
{
    public class VarEditFloat : VarEdit
    {
        readonly TextBox txtVal = new TextBox { Location = new Point(3, 40), Width = 325 };
        readonly Label lblRange = new Label { Location = new Point(3, 12), AutoSize = true };

        public VarEditFloat()
        {
            Controls.Add(txtVal);
            Controls.Add(lblRange);
            txtVal.TextChanged += delegate { double d; EnableOK(TryGetValue(out d)); };
        }

        protected override void SetVal(int val)
        {
            lblRange.Text = var.Max > var.Min ? string.Format("{0} .. {1}", var.Min, var.Max) : "";
            txtVal.Text = var.WriteValueG.GetValue(var).ToString(CultureInfo.CurrentCulture);
        }

        bool TryGetValue(out double value)
        {
            string text = txtVal.Text.Replace(",", ".");
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out value)
                && (var.Max <= var.Min || (value >= var.Min && value <= var.Max));
        }

        protected override int GetVal()
        {
            double value;
            TryGetValue(out value);
            return (int)value;
        }

        protected override void OK()
        {
            base.OK();
            double value;
            TryGetValue(out value);
            GenericValue g = new GenericValue();
            g.SetValue(value, var);
            var.WriteValueG = g;
        }
    }
}
