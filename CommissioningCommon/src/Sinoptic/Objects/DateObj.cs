/*
 * Label object that, after the base update, shows the current local time formatted with the item's
 * ItemDateFormat.
 */
using System;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects
{
    public class DateObj : LabelObj
    {
        public DateObj(SinItem item)
            : base(item)
        { }

        public override void UpdateView()
        {
            base.UpdateView();
            
            lbl.Text = DateTime.Now.ToString(item.ItemDateFormat);
        }
    }
}
