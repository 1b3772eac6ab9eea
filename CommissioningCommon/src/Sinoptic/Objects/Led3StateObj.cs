/*
 * Three-state lamp that reuses LedObj's painting, toggling and value handling. It starts in the
 * item's not-set colour instead of the off colour, so it shows no state until the first value
 * arrives.
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon.Sinoptic.Objects
{
    public class Led3StateObj : LedObj
    {
        public Led3StateObj(SinItem item)
            : base(item)
        {
        }

        Color colorNotSet;
        public Color ColorNotSet
        {
            get { return colorNotSet; }
            set { colorNotSet = value; }
        }

        protected override void InitializeControls()
        {
            panVirtual.Visible = false;
            // Only the starting colour differs from LedObj; the inherited UpdateValue replaces it
            // with the on or off colour once a value is received.
            color = item.ItemColorNotSet;
            Invalidate();
        }

        public override void UpdateView()
        {
            base.UpdateView();
            ThisControlCanBeEnabled();
            Location = GetZoomedPoint(item.ItemPos);
            Size = GetZoomedSize(item.ItemSize);
            colorOff = item.ItemColorOff;
            colorOn = item.ItemColorOn;
            Invalidate();
            BorderStyle = item.ItemBorder ? BorderStyle.FixedSingle : BorderStyle.None;
            panVirtual.Visible = virtualizing;
        }
    }
}
