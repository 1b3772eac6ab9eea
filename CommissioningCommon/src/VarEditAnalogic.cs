/*
 * Edits an analog value held as a raw integer together with a number of decimals, converting with
 * Util.Int2Dec and Util.Dec2Int. SetVal keeps a numeric up-down, a text box, a progress bar and a
 * track bar in step for one value. The ValueChanged handlers use suspendEvents so the value
 * changes made inside SetVal do not start another pass. Typed text is checked in InRange, which
 * starts a blink when the value is out of range.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Globalization;

namespace CommissioningCommon
{
    public class VarEditAnalogic : VarEditInteger
    {
        public VarEditAnalogic()
        {
            InitializeComponent();
        }

        /// <summary>
        /// An out-of-range value is replaced by Min rather than clamped, so with Min 0 and Max 100
        /// an input of 150 shows as 0.
        /// </summary>
        protected override void SetVal(int val)
        {
            if (val > this.var.Max || val < this.var.Min)
            {
                val = (int)this.var.Min;
            }

            decimal dVal = Util.Int2Dec(val, this.var.Decimals);
            this.lblMin.Text = Util.Int2Dec((int)this.var.Min, this.var.Decimals).ToString(this.var.ViewFormat);
            this.lblMax.Text = Util.Int2Dec((int)this.var.Max, this.var.Decimals).ToString(this.var.ViewFormat);

            this.nudVal.Minimum = Util.Int2Dec((int)this.var.Min, this.var.Decimals);
            this.nudVal.Maximum = Util.Int2Dec((int)this.var.Max, this.var.Decimals);
            this.nudVal.DecimalPlaces = this.var.Decimals;
            this.nudVal.Value = dVal;

            // While manualEdit is set, the text uses a plain decimal ToString. Otherwise it uses
            // the variable's ViewFormat.
            if (this.manualEdit)
            {
                this.txtVal.Text = dVal.ToString();
            }
            else
            {
                this.txtVal.Text = dVal.ToString(this.var.ViewFormat);
            }


            // ProgressBar does not accept a negative Minimum, so ranges that include negatives are
            // shifted to start at zero. For Min -50, Max 150 and val 20, the bar gets 0..200 with
            // value 70. For Min -100, Max -20 and val -60, it gets 0..80 with value 40.
            int pMin, pMax, pVal;
            if (this.var.Min >= 0 && this.var.Min >= 0)
            {
                pMin = (int)this.var.Min;
                pMax = (int)this.var.Max;
                pVal = val;
            }
            else if (this.var.Min < 0 && this.var.Max >= 0)
            {
                pMin = 0;
                pMax = (int)(this.var.Max - this.var.Min);
                pVal = val - (int)this.var.Min;
            }
            else if (this.var.Min < 0 && this.var.Max < 0)
            {
                pMin = 0;
                pMax = -(int)(this.var.Min - this.var.Max);
                pVal = -(int)(this.var.Min - val);
            }
            else
            {
                pMin = 0;
                pMax = 0;
                pVal = 0;
            }
            this.pbrVal.Minimum = pMin;
            this.pbrVal.Maximum = pMax;
            this.pbrVal.Value = pVal;

            
            // The track bar accepts negative limits, so it takes the raw range directly.
            this.tbrVal.Minimum = (int)this.var.Min;
            this.tbrVal.Maximum = (int)this.var.Max;
            this.tbrVal.Value = val;
        }

        /// <summary>
        /// The up-down control is the source of the value, converted back to the raw integer.
        /// </summary>
        protected override int GetVal()
        {
            base.GetVal();

            return Util.Dec2Int(this.nudVal.Value, this.var.Decimals);
        }


        /// <summary>
        /// SetVal assigns nudVal.Value again, which would raise this handler once more; the
        /// suspendEvents flag stops that. The caret is then moved to the end of the text.
        /// </summary>
        protected override void nudVal_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.suspendEvents = true;

            this.SetVal(Util.Dec2Int(this.nudVal.Value, this.var.Decimals));
            this.txtVal.SelectionStart = this.txtVal.Text.Length;

            this.suspendEvents = false;
        }

        /// <summary>
        /// Uses the same guard as nudVal_ValueChanged, because SetVal also assigns tbrVal.Value.
        /// </summary>
        protected override void tbrVal_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }
            this.suspendEvents = true;

            this.SetVal(this.tbrVal.Value);


            this.suspendEvents = false;
        }


        /// <summary>
        /// Both '.' and ',' are mapped to the culture's decimal separator, so "12.5" and "12,5"
        /// parse alike. Text that fails TryParse is treated as out of range. An
        /// out-of-range value starts a blink, or sets abortBlink if one is already running. An
        /// in-range value restores the colors and sets nudVal.Value, which raises
        /// nudVal_ValueChanged.
        /// </summary>
        protected override bool InRange(string val, int min, int max)
        {
            decimal dVal;
            string decimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            val = val.Replace(".", decimalSeparator);
            val = val.Replace(",", decimalSeparator);
            bool parsed = decimal.TryParse(val, out dVal);
            int iVal = Util.Dec2Int(dVal, this.var.Decimals);
            if (!parsed || iVal > max || iVal < min)
            {
                if (!this.blinking)
                {
                    this.Blink();
                }
                else
                {
                    this.abortBlink = true;
                }
                return false;
            }
            else
            {
                this.txtVal.ForeColor = Color.Black;
                this.txtVal.BackColor = Color.White;
                this.nudVal.Value = dVal;
                return true;
            }
        }


        /// <summary>
        /// The up-down steps by one raw unit expressed in display decimals.
        /// </summary>
        private void VarEditAnalogic_Load(object sender, EventArgs e)
        {
            this.nudVal.Increment = Util.Int2Dec(1, this.var.Decimals);
        }

        #region Inizializzazione componenti Windows
        private System.ComponentModel.IContainer components = null;
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }		
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this.nudVal)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrVal)).BeginInit();
            this.SuspendLayout();
            // 
            // VarEditAnalogic
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(335, 118);
            this.Name = "VarEditAnalogic";
            this.RightToLeftLayout = true;
            this.Load += new System.EventHandler(this.VarEditAnalogic_Load);
            ((System.ComponentModel.ISupportInitialize)(this.nudVal)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbrVal)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
