/*
 * Edits an integer variable through a text box, a spin box, a slider and a progress bar, all kept
 * to the range in @var. SetVal pushes one value into all four controls. Changes to the spin box
 * and slider come back through SetVal, guarded by suspendEvents. Typed text is checked by InRange
 * on every change, and text outside the range starts a timer-driven red flash. OK closes only for
 * text inside the range and otherwise leaves cancelClose set for CloseWin.
 */
namespace CommissioningCommon
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class VarEditInteger : VarEdit
    {
        #region Constants and Fields

        private IContainer components;

        protected System.Windows.Forms.NumericUpDown nudVal;

        protected System.Windows.Forms.ProgressBar pbrVal;

        protected System.Windows.Forms.TrackBar tbrVal;

        protected Label lblMin;

        protected Label lblMax;

        /// <summary>
        /// Set while a handler pushes a value through SetVal, so the ValueChanged events that
        /// SetVal raises on nudVal and tbrVal return at once instead of re-entering.
        /// </summary>
        protected bool suspendEvents;

        protected TextBox txtVal;

        /// <summary>
        /// True only while txtVal_TextChanged runs its range check.
        /// </summary>
        protected bool manualEdit = false;

        private Timer tmr;

        /// <summary>
        /// Counts the ticks of the current flash: even counts paint the text box red, odd counts
        /// paint it white, and it goes back to 0 after the third tick.
        /// </summary>
        private int times;

        /// <summary>
        /// True from Blink until the flash ends; InRange uses it to choose between starting a flash
        /// and ending the one already running.
        /// </summary>
        protected bool blinking = false;

        /// <summary>
        /// Set by InRange when the text is outside the range again during a flash; the next tick
        /// then ends the sequence early.
        /// </summary>
        protected bool abortBlink = false;

        #endregion

        #region Methods

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }

            if (disposing && this.tmr != null)
            {
                this.tmr.Stop();
                this.tmr.Dispose();
            }

            base.Dispose(disposing);
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Callers show the editor with ShowDialog and never dispose it; a flash still running
            // would restart itself on the closed form for as long as the text stays out of range.
            this.tmr.Stop();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            nudVal = new NumericUpDown();
            pbrVal = new ProgressBar();
            tbrVal = new TrackBar();
            lblMin = new Label();
            lblMax = new Label();
            txtVal = new TextBox();
            ((ISupportInitialize)(nudVal)).BeginInit();
            ((ISupportInitialize)(tbrVal)).BeginInit();
            SuspendLayout();
            // 
            // nudVal
            // 
            nudVal.Location = new Point(187, 11);
            nudVal.Name = "nudVal";
            nudVal.Size = new Size(17, 20);
            nudVal.TabIndex = 2;
            nudVal.ValueChanged += nudVal_ValueChanged;
            nudVal.Validating += nudVal_Validating;
            nudVal.KeyPress += nudVal_KeyPress;
            nudVal.KeyDown += nudVal_KeyDown;
            // 
            // pbrVal
            // 
            pbrVal.Location = new Point(102, 38);
            pbrVal.Name = "pbrVal";
            pbrVal.Size = new Size(120, 10);
            pbrVal.TabIndex = 3;
            // 
            // tbrVal
            // 
            tbrVal.Location = new Point(91, 44);
            tbrVal.Name = "tbrVal";
            tbrVal.Size = new Size(142, 45);
            tbrVal.TabIndex = 4;
            tbrVal.TickStyle = TickStyle.TopLeft;
            tbrVal.ValueChanged += tbrVal_ValueChanged;
            // 
            // lblMin
            // 
            lblMin.Location = new Point(0, 44);
            lblMin.Name = "lblMin";
            lblMin.Size = new Size(85, 20);
            lblMin.TabIndex = 5;
            lblMin.Text = "0";
            lblMin.TextAlign = ContentAlignment.MiddleRight;
            // 
            // lblMax
            // 
            lblMax.Location = new Point(235, 44);
            lblMax.Name = "lblMax";
            lblMax.Size = new Size(85, 20);
            lblMax.TabIndex = 6;
            lblMax.Text = "100";
            lblMax.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtVal
            // 
            txtVal.Location = new Point(115, 11);
            txtVal.Name = "txtVal";
            txtVal.Size = new Size(66, 20);
            txtVal.TabIndex = 7;
            txtVal.TextChanged += txtVal_TextChanged;
            txtVal.KeyDown += txtVal_KeyDown;
            txtVal.KeyPress += txtVal_KeyPress;
            // 
            // VarEditInteger
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(332, 118);
            Controls.Add(txtVal);
            Controls.Add(lblMax);
            Controls.Add(lblMin);
            Controls.Add(pbrVal);
            Controls.Add(nudVal);
            Controls.Add(tbrVal);
            Name = "VarEditInteger";
            Controls.SetChildIndex(tbrVal, 0);
            Controls.SetChildIndex(nudVal, 0);
            Controls.SetChildIndex(pbrVal, 0);
            Controls.SetChildIndex(lblMin, 0);
            Controls.SetChildIndex(lblMax, 0);
            Controls.SetChildIndex(txtVal, 0);
            ((ISupportInitialize)(nudVal)).EndInit();
            ((ISupportInitialize)(tbrVal)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion

        public VarEditInteger()
            : base()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            InitBlink();
        }

        protected override void SetVal(int val)
        {
            // The base receives the value before the range replacement below.
            base.SetVal(val);

            // restricte Werte auf den Bereich der Variable
            if (val < @var.Min || val > @var.Max)
            {
                // An out-of-range value is replaced by the lower bound, not by the nearer one:
                // with Min 0 and Max 100, a value of 150 shows as 0.
                val = (int)@var.Min;
            }

            this.lblMin.Text = @var.Min.ToString();
            this.lblMax.Text = @var.Max.ToString();
            // The bounds are set before Value because NumericUpDown rejects a Value outside
            // Minimum..Maximum.
            this.nudVal.Minimum = (decimal)@var.Min;
            this.nudVal.Maximum = (decimal)@var.Max;
            this.nudVal.Value = val;
            // Writing the text raises TextChanged, which runs InRange on the new text.
            this.txtVal.Text = val.ToString();

            // ProgressBar ist nur int and positive Werte gewoehnt
            int minimum;
            // The progress bar range is shifted so that it starts at 0 when Min is negative.
            int maximum;
            int es_value;
            if (@var.Min >= 0.0 && @var.Min >= 0.0)
            {
                minimum = (int)@var.Min;
                maximum = (int)@var.Max;
                es_value = val;
            }
            else if (@var.Min < 0.0 && @var.Max >= 0.0)
            {
                // Example: Min -50, Max 50, val 10 gives the range 0..100 and the bar value 60.
                minimum = 0;
                maximum = (int)(@var.Max - @var.Min);
                es_value = val - (int)@var.Min;
            }
            else if (@var.Min < 0.0 && @var.Max < 0.0)
            {
                // Example: Min -100, Max -20, val -40 gives maximum -(-80) = 80 and es_value
                // -(-60) = 60.
                minimum = 0;
                maximum = -(int)(@var.Min - @var.Max);
                es_value = -(int)(@var.Min - val);
            }
            else
            {
                minimum = 0;
                maximum = 0;
                es_value = 0;
            }

            this.pbrVal.Minimum = minimum;
            this.pbrVal.Maximum = maximum;
            this.pbrVal.Value = es_value;

            // maximaler Wertebereich des Slider
            this.tbrVal.Minimum = (int)@var.Min;
            // The slider takes the same range as the spin box; its new Value raises
            // tbrVal_ValueChanged, which returns early only when suspendEvents is set.
            this.tbrVal.Maximum = (int)@var.Max;
            this.tbrVal.Value = val;
        }

        protected override int GetVal()
        {
            base.GetVal();
            // The spin box holds the accepted value, because typed text reaches it only through
            // InRange when the text is in range. Text such as "5.5" that is in range is stored as
            // is and cut to 5 by this cast.
            return (int)this.nudVal.Value;
        }

        /// <summary>
        ///     erst mal "weiches" Schliessen (cancelClose)
        ///     implementiert das Blinkem bei falscher Eingabe oder Ausserbereichswerten
        /// </summary>
        protected override bool CloseWin()
        {
            // If cancelClose is set after the base call, as OK leaves it for out-of-range text, a
            // flash shows why the window stays open.
            base.CloseWin();
            if (this.cancelClose)
            {
                this.Blink();
            }

            return base.CloseWin();
        }

        protected virtual void nudVal_ValueChanged(object sender, EventArgs e)
        {
            if (this.suspendEvents)
            {
                return;
            }

            this.suspendEvents = true;
            this.txtVal.Text = this.nudVal.Value.ToString();
            // The caret is moved to the end so that typing continues after the digits.
            this.txtVal.SelectionStart = this.txtVal.Text.Length;
            // A spin-box value is always inside the spin box's Minimum..Maximum, so an earlier
            // rejection is cleared.
            this.cancelClose = false;
            this.SetVal((int)this.nudVal.Value);
            this.suspendEvents = false;
        }

        protected virtual void tbrVal_ValueChanged(object sender, EventArgs e)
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
        ///     Blinken bei falschem Wert
        /// </summary>
        private void InitBlink()
        {
            this.tmr = new Timer();
            // Each tick comes 200 ms after the last: red, white, red, then a final range check.
            this.tmr.Interval = 200;
            this.tmr.Tick += this.tmr_Tick;
        }

        private void tmr_Tick(object sender, EventArgs e)
        {
            // The timer is stopped on every tick and restarted only while the flash continues.
            this.tmr.Stop();
            if (this.times % 2 == 0)
            {
                this.txtVal.BackColor = Color.Red;
                this.txtVal.ForeColor = Color.White;
            }
            else
            {
                this.txtVal.BackColor = Color.White;
                this.txtVal.ForeColor = Color.Black;
            }

            this.times++;
            if (this.times < 3 && !this.abortBlink)
            {
                this.tmr.Start();
            }
            else
            {
                this.times = 0;
                this.blinking = false;
                // If the text is still out of range, this check starts a new flash, so the
                // flashing repeats until the text is corrected. If the text is in range, the check
                // paints the box white.
                this.InRange(this.txtVal.Text, (int)this.@var.Min, (int)this.@var.Max);
            }
        }

        protected void Blink()
        {
            this.blinking = true;
            this.abortBlink = false;
            // The first colour change comes on the first tick, 200 ms after the start.
            this.tmr.Start();
        }

        private void nudVal_KeyDown(object sender, KeyEventArgs e)
        {
        }

        private void nudVal_Validating(object sender, CancelEventArgs e)
        {
        }

        private void nudVal_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        private void txtVal_TextChanged(object sender, EventArgs e)
        {
            this.manualEdit = true;
            // Text that is in range is copied into nudVal. Its ValueChanged handler rewrites the
            // text, and the re-check that follows sets the same value, so no further event
            // follows.
            this.InRange(this.txtVal.Text, (int)this.@var.Min, (int)this.@var.Max);
            this.manualEdit = false;
        }

        protected virtual bool InRange(string val, int min, int max)
        {
            decimal intVal;

            // Empty or unreadable text is treated like a value outside the range and flashes.

            // bei Wert ausserhalb des Bereiches Fehlersignalisierung
            if (!decimal.TryParse(val, out intVal) || intVal > max || intVal < min)
            {
                if (!this.blinking)
                {
                    this.Blink();
                }
                else
                {
                    // The running flash ends at its next tick, and the closing re-check in
                    // tmr_Tick starts a fresh flash.
                    this.abortBlink = true;
                }

                return false;
            }
            else
            {
                this.txtVal.ForeColor = Color.Black;
                this.txtVal.BackColor = Color.White;
                this.nudVal.Value = intVal;
            }

            return true;
        }

        protected override void OK()
        {
            // Wert im Definitionsbereich ?
            if (this.InRange(this.txtVal.Text, (int)this.@var.Min, (int)this.@var.Max))
            {
                this.cancelClose = false;
                base.OK();
            }
            else
            {
                // The base OK is skipped, and cancelClose tells CloseWin to keep the window open
                // and flash.
                this.cancelClose = true;
                return;
            }
        }

        protected override void Abort()
        {
            base.Abort();
            // Cleared after the base call so that a rejection before cancelling does not carry
            // over.
            this.cancelClose = false;
        }

        private void txtVal_KeyDown(object sender, KeyEventArgs e)
        {
            // Return and Escape are not among the keys IsDigit accepts, so their key presses are
            // suppressed after OK or Abort has run.
            if (e.KeyCode == Keys.Return)
            {
                this.OK();
            }

            if (e.KeyCode == Keys.Escape)
            {
                this.Abort();
            }

            // Eingabefehler bei der Zifferneingabe bruecksichtigen
            if (!this.IsDigit(e.KeyCode))
            {
                // This also suppresses keys such as Tab, Home and the main-row minus key.
                e.SuppressKeyPress = true;
            }
        }

        private void txtVal_KeyPress(object sender, KeyPressEventArgs e)
        {
        }

        /// <summary>
        ///     true, falls Taste eine Zahl repraesentiert
        /// </summary>
        private bool IsDigit(Keys key)
        {
            // Accepts the editing and caret keys, the digits on both the main row and the numpad,
            // numpad minus, numpad decimal and the comma key. A negative value can therefore be
            // typed only with the numpad minus.
            switch (key)
            {
                case Keys.Back:
                case Keys.Left:
                case Keys.Right:
                case Keys.Delete:
                case Keys.D0:
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                case Keys.NumPad0:
                case Keys.NumPad1:
                case Keys.NumPad2:
                case Keys.NumPad3:
                case Keys.NumPad4:
                case Keys.NumPad5:
                case Keys.NumPad6:
                case Keys.NumPad7:
                case Keys.NumPad8:
                case Keys.NumPad9:
                case Keys.Subtract:
                case Keys.Decimal:
                case Keys.Oemcomma:
                    return true;
                default:
                    return false;
            }
        }
    }
}
