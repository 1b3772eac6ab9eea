/*
 * Commissioning variable filter panel that, on load, leaves the inherited "All" checkbox
 * unchecked, black and disabled, so every variable type cannot be selected at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CommissioningCommon;

namespace CommissioningPCO.Commissioning
{
    /// <summary>
    /// Commissioning <see cref="VarFilterControl"/>
    /// </summary>
    public partial class VarFilterCommissioning : VarFilterControl
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        public VarFilterCommissioning()
        {
            InitializeComponent();
        }

        private void VarFilterCommissioning_Load(object sender, EventArgs e)
        {
            Util.LogIt(Util.LogLevel.Trace, "VarFilterCommissioning_Load");
            chkAll.Checked = false;
            chkAll.ForeColor = System.Drawing.Color.Black;
            // Disabling after unchecking keeps the box fixed at unchecked.
            chkAll.Enabled = false;
        }

        #endregion
    }
}
