/*
 * The strip under a variable list that shows the selected variable: its name and description, then
 * its address, limits, default, decimals and access level. Written from its callers in CommissioningConfAccessLevel,
 * CommissioningConfCategory and CommissioningPCO (CommissioningPCO VarViewWatchControl adds the watch statistics below it).
 */
using System.Drawing;
using System.Windows.Forms;

namespace CommissioningCommon
{
    public class VarViewControl : UserControl
    {
        protected ICommissioningPlugin plugin;
        readonly Label lblName = new Label { Location = new Point(4, 4), AutoSize = true, Font = new Font(Control.DefaultFont, FontStyle.Bold) };
        readonly Label lblDescription = new Label { Location = new Point(4, 26), AutoSize = true };
        readonly Label lblDetails = new Label { Location = new Point(4, 48), AutoSize = true };

        public VarViewControl()
        {
            Controls.AddRange(new Control[] { lblName, lblDescription, lblDetails });
            Size = new Size(844, 80);
        }

        public ICommissioningPlugin Plugin { set { plugin = value; } }

        /// <summary>Shows the information about the variable passed as parameter (null clears it).</summary>
        public virtual void ShowRowInfo(VariableData var)
        {
            lblName.Text = var == null ? "" : var.Name;
            lblDescription.Text = var == null ? "" : var.Description;
            lblDetails.Text = var == null ? "" : string.Format("{0}: {1}   {2}: {3}   {4}: {5}   {6}: {7}   {8}: {9}   {10}: {11}",
                T.Get("%COMMON.ADDRESS%", "Address"), var.Address,
                T.Get("%COMMON.MIN%", "Min"), var.Min, T.Get("%COMMON.MAX%", "Max"), var.Max, T.Get("%COMMON.DEFAULT%", "Default"), var.Default,
                T.Get("%COMMON.DECIMALS%", "Decimals"), var.Decimals, T.Get("%COMMON.ACCESSLEVEL%", "Access level"), var.AccessLevel);
        }
    }
}
