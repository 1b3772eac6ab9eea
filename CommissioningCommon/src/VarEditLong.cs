/*
 * Edits a whole-number variable in a VarEdit dialog, with a text box, and a trackbar and progress
 * bar that show the value's position between the variable's Min and Max. The up-down control
 * serves only as a step button. Every text change is checked against the limits; an out-of-range
 * value makes the text box flash red through a timer, and OK keeps the window open until the value
 * fits, then writes it through WriteValueG and marks the variable modified. suspendEvents stops
 * the controls' change events from re-entering each other while SetVal updates them.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Drawing;

namespace CommissioningCommon
{
	public class VarEditLong : VarEdit
	{

		#region Member vars
		protected NumericUpDown nudVal;
		protected ProgressBar pbrVal;
		protected TrackBar tbrVal;
		protected Label lblMin;
		protected Label lblMax;
		protected TextBox txtVal;
		protected bool suspendEvents = false;
		/// <summary>
		/// True while the text box's change handler runs, so SetVal leaves the text being typed
		/// untouched.
		/// </summary>
		protected bool manualEdit = false;

		private Timer tmr;
		/// <summary>
		/// Counts timer ticks within one flash cycle.
		/// </summary>
		private int times = 0;
		protected bool blinking = false;
		protected bool abortBlink = false;
		#endregion

		#region Constructor
		public VarEditLong()
		{
			InitializeComponent();
			InitBlink();
		}
		#endregion

		#region Component Designer generated code
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			if( disposing && (tmr != null) )
			{
				tmr.Dispose();
			}
			base.Dispose( disposing );
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// The editor is never disposed by its callers, so a flash still running is stopped here.
			tmr.Stop();
			base.OnFormClosed(e);
		}

		private void InitializeComponent()
		{
			this.nudVal = new System.Windows.Forms.NumericUpDown();
			this.pbrVal = new System.Windows.Forms.ProgressBar();
			this.tbrVal = new System.Windows.Forms.TrackBar();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblMax = new System.Windows.Forms.Label();
			this.txtVal = new System.Windows.Forms.TextBox();
			((System.ComponentModel.ISupportInitialize)(this.nudVal)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrVal)).BeginInit();
			this.SuspendLayout();
			// 
			// nudVal
			// 
			this.nudVal.Location = new System.Drawing.Point(228, 12);
			this.nudVal.Minimum = new decimal(new int[] {
            100,
            0,
            0,
            -2147483648});
			this.nudVal.Name = "nudVal";
			this.nudVal.Size = new System.Drawing.Size(18, 20);
			this.nudVal.TabIndex = 2;
			this.nudVal.ValueChanged += new System.EventHandler(this.nudVal_ValueChanged);
			// 
			// pbrVal
			// 
			this.pbrVal.Location = new System.Drawing.Point(102, 38);
			this.pbrVal.Name = "pbrVal";
			this.pbrVal.Size = new System.Drawing.Size(120, 10);
			this.pbrVal.TabIndex = 3;
			// 
			// tbrVal
			// 
			this.tbrVal.Location = new System.Drawing.Point(91, 44);
			this.tbrVal.Name = "tbrVal";
			this.tbrVal.Size = new System.Drawing.Size(142, 45);
			this.tbrVal.TabIndex = 4;
			this.tbrVal.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			this.tbrVal.ValueChanged += new System.EventHandler(this.tbrVal_ValueChanged);
			// 
			// lblMin
			// 
			this.lblMin.Location = new System.Drawing.Point(0, 44);
			this.lblMin.Name = "lblMin";
			this.lblMin.Size = new System.Drawing.Size(85, 20);
			this.lblMin.TabIndex = 5;
			this.lblMin.Text = "0";
			this.lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMax
			// 
			this.lblMax.Location = new System.Drawing.Point(239, 44);
			this.lblMax.Name = "lblMax";
			this.lblMax.Size = new System.Drawing.Size(85, 20);
			this.lblMax.TabIndex = 6;
			this.lblMax.Text = "100";
			this.lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// txtVal
			// 
			this.txtVal.Location = new System.Drawing.Point(91, 11);
			this.txtVal.Name = "txtVal";
			this.txtVal.Size = new System.Drawing.Size(131, 20);
			this.txtVal.TabIndex = 7;
			this.txtVal.TextChanged += new System.EventHandler(this.txtVal_TextChanged);
			this.txtVal.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVal_KeyDown);
			this.txtVal.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVal_KeyPress);
			// 
			// VarEditLong
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 118);
			this.Controls.Add(this.txtVal);
			this.Controls.Add(this.lblMax);
			this.Controls.Add(this.lblMin);
			this.Controls.Add(this.pbrVal);
			this.Controls.Add(this.nudVal);
			this.Controls.Add(this.tbrVal);
			this.Name = "VarEditLong";
			this.Controls.SetChildIndex(this.tbrVal, 0);
			this.Controls.SetChildIndex(this.nudVal, 0);
			this.Controls.SetChildIndex(this.pbrVal, 0);
			this.Controls.SetChildIndex(this.lblMin, 0);
			this.Controls.SetChildIndex(this.lblMax, 0);
			this.Controls.SetChildIndex(this.txtVal, 0);
			((System.ComponentModel.ISupportInitialize)(this.nudVal)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tbrVal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Member functions
		public void SetVal( double val )
		{
			// An out-of-range value is replaced by Min, not clamped: with limits 0..100, 150 shows
			// as 0.
			if( val < var.Min || val > var.Max )
			{
				val = var.Min;
			}

			this.lblMin.Text = var.GetFormattedStringEx( var.Min, 5 );
			this.lblMax.Text = var.GetFormattedStringEx( var.Max, 5 );

			if( !manualEdit )
			{
				this.txtVal.Text = var.GetFormattedStringEx( val, 6 );
			}

			// The position is rounded to whole percent and scaled to 0..1000: with limits 0..200,
			// 50 gives 25 and both bars are set to 250.
			int pct = System.Convert.ToInt32( ( ( val - var.Min ) / ( var.Max - var.Min ) ) * 100 );

			this.pbrVal.Minimum = 0;
			this.pbrVal.Maximum = 1000;
			this.pbrVal.Value = pct * 10;

			// Setting the trackbar raises its ValueChanged; the flag makes tbrVal_ValueChanged
			// ignore it.
			this.suspendEvents = true;
			tbrVal.Minimum = 0;
			tbrVal.Maximum = 1000;
			tbrVal.Value = pct * 10;
			this.suspendEvents = false;
		}

		private void SetVal2(int trackVal)
		{
			// Integer division drops the last digit first, so the trackbar works in whole-percent
			// steps: with limits 0..200, 255 gives 25 and then 50.
			double val2 = trackVal / 10;
			val2 = ( val2 * ( var.Max - var.Min ) / 100 ) + var.Min;
			this.SetVal(val2);
		}

		/// <summary>
		/// Double.Parse throws if the text is not a number.
		/// </summary>
		private double GetVal(out double val)
		{
			val = Double.Parse( txtVal.Text );
			return val;
		}
		#endregion

		#region Override functions
		protected override bool CloseWin()
		{
			base.CloseWin();
			// OK sets cancelClose when the value is out of range; the flash shows why the window
			// stays open.
			if (cancelClose == true)
				Blink();
			return base.CloseWin();
		}

		public override VariableData Variable
		{
			set
			{
				this.var = value;
				this.Text = var.Name;
				// The cast to long drops any fraction before the value is shown.
				SetVal((long)this.var.WriteValueG.GetValue(this.var));
			}
		}
		#endregion

		#region Events callbacks
		protected virtual void nudVal_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents == true)
				return;

			suspendEvents = true;
			
			double val;
			if (!Double.TryParse(txtVal.Text, out val))
			{
				nudVal.Value = 0;
				suspendEvents = false;
				return;
			}
			// The up-down control is reset to 0 after each click, so its sign alone means +1 or -1
			// from the typed value.
			if (nudVal.Value > 0)
				val++;
			else if (nudVal.Value < 0)
				val--;
			SetVal(val);
			txtVal.Text = val.ToString();
			txtVal.SelectionStart = txtVal.Text.Length;
			nudVal.Value = 0;
			cancelClose = false;
			suspendEvents = false;
		}

		private void tbrVal_ValueChanged(object sender, EventArgs e)
		{
			if (suspendEvents == true)
				return;

			suspendEvents = true;

			SetVal2(tbrVal.Value);

			suspendEvents = false;
		}

		private void InitBlink()
		{
			this.tmr = new Timer();
			this.tmr.Interval = 200;
			this.tmr.Tick += new EventHandler(tmr_Tick);
		}

		private void tmr_Tick(object sender, EventArgs e)
		{
			tmr.Stop();
			// Even ticks paint red on white text, odd ticks restore the normal colors; three ticks
			// give red, normal, red.
			if (times % 2 == 0)
			{
				txtVal.BackColor = Color.Red;
				txtVal.ForeColor = Color.White;
			}
			else
			{
				txtVal.BackColor = Color.White;
				txtVal.ForeColor = Color.Black;
			}
			times++;

			if (times < 3 && !abortBlink)
			{
				tmr.Start();
				

			}
			else
			{
				times = 0;
				blinking = false;
				// Once a cycle ends, the text is checked again; if it is still out of range and
				// blinking is now false, a new cycle starts, so the box keeps flashing until the
				// value is valid.
				InRange2( txtVal.Text, (long)var.Min, (long)var.Max );
			}
		}

		protected void Blink()
		{
			blinking = true;
			abortBlink = false;
			tmr.Start();
		}

		private void txtVal_TextChanged(object sender, EventArgs e)
		{
			manualEdit = true;
			InRange2( txtVal.Text, (long)var.Min, (long)var.Max );
			manualEdit = false;
		}
		

		private bool InRange2(string val, long min, long max)
		{
			decimal val2;
			// Empty or non-numeric text is treated like a value outside the range.
			if (!decimal.TryParse( val, out val2 ) || val2 > max || val2 < min)
			{
				if (!blinking)
				{
					Blink();
				}
				else
				{
					// A further bad edit during a flash ends the cycle early; the check at its end
					// then starts a new one.
					abortBlink = true;
				}
				return false;
			}
			else
			{
				txtVal.ForeColor = Color.Black;
				txtVal.BackColor = Color.White;
				// The cast to int drops any fraction: 12.7 is shown as 12.
				SetVal((int)val2);
			}
			return true;
		}

		protected override void OK()
		{
			double val;
			if (InRange2(txtVal.Text, (long)var.Min, (long)var.Max) && Double.TryParse(txtVal.Text, out val))
			{	
				cancelClose = false;
				Util.LogIt( Util.LogLevel.RoutineDetails, "VarEdit.OK" );
				this.DialogResult = DialogResult.OK;
				
				var.WriteValueG.SetValue(GetVal(out val), var);
				var.WriteStatus = VariableData.WriteStatusOption.Modified;
			}
			else
			{
				cancelClose = true;
			}

		}

		protected override void Abort()
		{
			base.Abort();
			cancelClose = false;
		}

		private void txtVal_KeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
			{
				OK();
			}
			if (e.KeyCode == Keys.Escape)
			{
				Abort();	
			}

			// Only keys accepted by IsDigit reach the text box; Enter and Escape are acted on
			// first and then suppressed too.
			if (!IsDigit(e.KeyCode))
			{
				e.SuppressKeyPress = true ;
			}
		}

		private void txtVal_KeyPress(object sender, KeyPressEventArgs e)
		{
		}

		/// <summary>
		/// The case labels fall through to one return: it accepts digits from the main row and the
		/// numpad, numpad decimal and comma, Back, Delete, Left, Right and the numpad minus; every
		/// other key, including the main-row minus, returns false.
		/// </summary>
		private bool IsDigit(Keys key)
		{
			switch (key)
			{
				// Numero dígitos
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
				
				// Coma decimal
				case Keys.Decimal:
				case Keys.Oemcomma:
       
				// Borrar dígitos
				case Keys.Back:  
				case Keys.Delete:
            
				// Desplazamiento
				case Keys.Right:
				case Keys.Left:

				// Signo negativo
				case Keys.Subtract:
					return true;
				default:
					return false;
			}

		}
		#endregion


    }
}
