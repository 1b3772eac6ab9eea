/*
 * A numeric display and edit control whose stored integer is ten times the value it shows.
 * UpdateValue turns a raw value into label text: it shows the translated option label when the
 * value is an option key, and otherwise shows the value divided by ten. EditComplete runs the
 * reverse path. It maps a typed option label back to its key, validates and range-checks the
 * entry, multiplies it by ten and sends the result through the set-value callback.
 */
using System;
using System.Windows.Forms;
using System.Globalization;

namespace CommissioningCommon.Sinoptic.Objects
{
    public class NumericValue10Obj : NumericValueObj
    {
        public NumericValue10Obj(SinItem item)
            : base(item)
        {

        }

        public override void UpdateValue(string value)
        {
            updating = true;
            if (item.ItemOptions != null && item.ItemOptions.ContainsKey(value))
            {
                lbl.Text = GetOptionsTranslation(value, item.ItemOptions[value]);
            }
            else
            {
                // Only whole-number strings parse here, so "123" is shown as 12.3.
                lbl.Text = (((int.Parse(value)) / 10f)).ToString();
            }
            updating = false;
        }
        protected override void EditComplete()
        {
            if (valueEditing)
            {
                string toCheck = txt.Text;
                if (item.ItemOptions != null)
                {
                    foreach (string key in item.ItemOptions.Keys)
                    {
                        // The entry is trimmed and compared without regard to case. If several
                        // labels match, the last match wins.
                        if (txt.Text.Trim().ToLowerInvariant() == GetOptionsTranslation(key, item.ItemOptions[key]).ToLowerInvariant())
                        {
                            // The key is divided by ten so it can share the scaling path below
                            // with typed numbers. For example, key "50" becomes "5" and is later
                            // scaled back to "50".
                            toCheck = (((int.Parse(key)) / 10f)).ToString();
                        }
                    }
                }
                {
                    if (IsValid(toCheck))
                    {
                        string newValue = toCheck;
                        if (CheckMinMax(item.ItemVarName, toCheck, ref newValue, this))
                        {
                            string sep = NumberFormatInfo.CurrentInfo.NumberDecimalSeparator;
                            // Both '.' and ',' are turned into the current culture's separator, so
                            // "2,5" and "2.5" both parse as 2.5.
                            string t2 = toCheck.Replace(".", sep).Replace(",", sep);
                            // The value is multiplied by ten and rounded to a whole number, so
                            // 2.46 becomes "25".
                            string scaled = ((int)Math.Round(double.Parse(t2) * 10d, 0)).ToString();
                            if (virtualization && item.Virtualizable)
                            {
                                // When virtualization applies to this item, the virtualize call
                                // goes out before the set-value call.
                                CallOnVirtualize(item.ItemVarName, scaled, true);
                                panVirtual.Visible = true;
                                virtualizing = true;
                            }
                            CallOnSetValue(item.ItemVarName, scaled);
                            txt.Visible = false;
                            lbl.Visible = true;
                            valueEditing = false;
                        }
                        else
                        {
                            txt.Text = newValue;
                        }
                    }
                    else
                    {
                        // Invalid input clears the box and leaves editing open, because
                        // valueEditing stays true and the text box stays visible.
                        txt.Text = "";
                    }
                }
            }
        }
    }
}
