/*
 * A dialog for editing one VariableData as a hex number. Assigning Variable builds an input mask
 * sized from the variable's Dimension and loads its current write value into a masked text box, a
 * track bar and progress bar on a fixed 0..1000 scale, and hex min/max labels. Typing updates the
 * binary and grouped decimal readouts and, once every mask position is filled, range-checks the
 * value. Moving the track bar maps back into Min..Max and rewrites the text. An out-of-range value
 * starts a short timer-driven red blink. OK writes the parsed value back through WriteValueG and
 * marks the variable Modified.
 */
#region Using

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
using System.Timers;
using System.Collections.Generic;

#endregion

namespace CommissioningCommon
{
	/// <summary>
	/// Dialog to edit a variable as a hexadecimal value.
	/// </summary>
	public class VarEditHex : VarEdit
	{
		#region Fields

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.MaskedTextBox txtMasked;
		private System.Windows.Forms.Label lblDecimal;
		private System.Windows.Forms.Label lblBinary;
		protected System.Windows.Forms.Label lblMax;
		protected System.Windows.Forms.Label lblMin;
		protected System.Windows.Forms.ProgressBar pbrVal;
		protected System.Windows.Forms.TrackBar tbrVal;		
		/// <summary>
		/// True while SetVal pushes a value into the controls, so tbrVal_ValueChanged does not feed
		/// the value back into SetVal.
		/// </summary>
		private bool suspendEvents;
		private System.Windows.Forms.Timer tmr;
		/// <summary>
		/// Counts ticks in the current blink cycle; it is reset to 0 when the cycle ends.
		/// </summary>
		private int times;
		/// <summary>
		/// blinking stays true from Blink() until the cycle's last tick. While it is set, a failed
		/// InRange sets abortBlink instead of starting a new cycle, and abortBlink ends the cycle
		/// at the next tick.
		/// </summary>
		protected bool blinking;
		protected bool abortBlink;

		#endregion

		#region Initialization

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			
			// The blink timer is created in InitBlink outside the components container, so it is
			// disposed here separately.
			if (disposing && tmr != null)
				tmr.Dispose();
			base.Dispose( disposing );
		}		

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			txtMasked = new System.Windows.Forms.MaskedTextBox();
			lblDecimal = new System.Windows.Forms.Label();
			lblBinary = new System.Windows.Forms.Label();
			lblMax = new System.Windows.Forms.Label();
			lblMin = new System.Windows.Forms.Label();
			pbrVal = new System.Windows.Forms.ProgressBar();
			tbrVal = new System.Windows.Forms.TrackBar();
			((System.ComponentModel.ISupportInitialize)(tbrVal)).BeginInit();
			this.SuspendLayout();
			// 
			// txtMasked
			// 
			txtMasked.AllowPromptAsInput = false;
			txtMasked.AsciiOnly = true;
			txtMasked.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
			txtMasked.Location = new System.Drawing.Point(120, 12);
			txtMasked.Mask = "\\0x>AAAAA";
			txtMasked.Name = "txtMasked";
			txtMasked.Size = new System.Drawing.Size(100, 20);
			txtMasked.TabIndex = 3;
			txtMasked.KeyDown += new System.Windows.Forms.KeyEventHandler(txtMasked_KeyDown);
			txtMasked.TextChanged += new System.EventHandler(txtMasked_TextChanged);
			// 
			// lblDecimal
			// 
			lblDecimal.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblDecimal.Location = new System.Drawing.Point(12, 36);
			lblDecimal.Name = "lblDecimal";
			lblDecimal.Size = new System.Drawing.Size(96, 12);
			lblDecimal.TabIndex = 6;
			lblDecimal.Text = "*Decimal";
			// 
			// lblBinary
			// 
			lblBinary.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			lblBinary.Location = new System.Drawing.Point(90, 36);
			lblBinary.Name = "lblBinary";
			lblBinary.Size = new System.Drawing.Size(231, 12);
			lblBinary.TabIndex = 7;
			lblBinary.Text = "0000 0000 0000 0000 0000 0000 0000 0000 (32 bit)";
			lblBinary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblMax
			// 
			lblMax.Location = new System.Drawing.Point(244, 57);
			lblMax.Name = "lblMax";
			lblMax.Size = new System.Drawing.Size(85, 20);
			lblMax.TabIndex = 11;
			lblMax.Text = "100";
			lblMax.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// lblMin
			// 
			lblMin.Location = new System.Drawing.Point(9, 57);
			lblMin.Name = "lblMin";
			lblMin.Size = new System.Drawing.Size(85, 20);
			lblMin.TabIndex = 10;
			lblMin.Text = "0";
			lblMin.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// pbrVal
			// 
			pbrVal.Location = new System.Drawing.Point(111, 51);
			pbrVal.Name = "pbrVal";
			pbrVal.Size = new System.Drawing.Size(120, 10);
			pbrVal.TabIndex = 8;
			// 
			// tbrVal
			// 
			tbrVal.Location = new System.Drawing.Point(100, 57);
			tbrVal.Maximum = 100;
			tbrVal.Name = "tbrVal";
			tbrVal.Size = new System.Drawing.Size(142, 45);
			tbrVal.TabIndex = 9;
			tbrVal.TickFrequency = 10;
			tbrVal.TickStyle = System.Windows.Forms.TickStyle.TopLeft;
			tbrVal.ValueChanged += new System.EventHandler(tbrVal_ValueChanged);
			// 
			// VarEditHex
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(333, 118);
			this.Controls.Add(lblMax);
			this.Controls.Add(lblMin);
			this.Controls.Add(pbrVal);
			this.Controls.Add(tbrVal);
			this.Controls.Add(lblBinary);
			this.Controls.Add(txtMasked);
			this.Controls.Add(lblDecimal);
			this.KeyPreview = true;
			this.Name = "VarEditHex";
			this.Controls.SetChildIndex(lblDecimal, 0);
			this.Controls.SetChildIndex(txtMasked, 0);
			this.Controls.SetChildIndex(lblBinary, 0);
			this.Controls.SetChildIndex(tbrVal, 0);
			this.Controls.SetChildIndex(pbrVal, 0);
			this.Controls.SetChildIndex(lblMin, 0);
			this.Controls.SetChildIndex(lblMax, 0);
			((System.ComponentModel.ISupportInitialize)(tbrVal)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public VarEditHex()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			InitBlink();
		}

		private void SetVal(double val)
		{
			suspendEvents = true;

			txtMasked.Text = "0x" + Util.Int2Hex((uint)val, var.Dimension);			

			// This maps val linearly onto 0..1000 and clamps it. For example, with Min 0, Max 200
			// and val 50, the result is 50*1000/200 = 250. If Max is not greater than Min, the
			// result is 0.
			int newVal = var.Max > var.Min ? (int)System.Math.Max(0.0, System.Math.Min(1000.0, (val - var.Min) * 1000.0 / (var.Max - var.Min))) : 0;

			tbrVal.TickFrequency = 100;
			tbrVal.Minimum = 0;
			tbrVal.Maximum = 1000;
			tbrVal.Value = newVal;

			pbrVal.Minimum = 0;
			pbrVal.Maximum = 1000;
			pbrVal.Value = newVal;
			
			// The limits are formatted with the same Dimension as the edit box.
			lblMin.Text = Util.Int2Hex((uint)var.Min, var.Dimension);
			lblMax.Text = Util.Int2Hex((uint)var.Max, var.Dimension);

			suspendEvents = false;
		}

		public double GetVal()
		{
			return Util.Hex2Int(txtMasked.Text);
		}

		#region Protected methods

		public override VariableData Variable
		{
			set
			{
				var = value;
				Text = var.Name;

				// Dimension/4 required positions are grouped in pairs with spaces. For example,
				// Dimension 16 gives four A's and the mask "\0x> AA AA ".
				string mask = "\\0x> ";
				for (string s2 = new string('A', var.Dimension/4); s2.Length > 0; s2 = s2.Remove(0, System.Math.Min(2, s2.Length)))
				{
					mask += s2.Substring(0, System.Math.Min(2, s2.Length)) + " ";
				}

				txtMasked.Mask = mask;

				SetVal(var.WriteValueG.GetValue(var));
			}
		}

		protected override void OK()
		{
			// The value is written and the variable marked Modified only when it is within
			// Min..Max; otherwise cancelClose is set and nothing is written.
			if (InRange(txtMasked.Text, var.Min, var.Max))
			{
				cancelClose = false;

				Util.LogIt(Util.LogLevel.RoutineDetails,"VarEdit.OK");

				DialogResult = System.Windows.Forms.DialogResult.OK;			
				var.WriteValueG.SetValue(GetVal(), var);
				var.WriteStatus = VariableData.WriteStatusOption.Modified;
			}
			else
			{
				cancelClose = true;
			}
		}

		/// <summary>
		/// Check if the value in the edit box is in range.
		/// </summary>
		/// <param name="val">The value in the edit box as a string.</param>
		/// <param name="min">The minimum</param>
		/// <param name="max">The maximum</param>
		/// <returns>True if the value is in range, false otherwise.</returns>
		private bool InRange(string val, double min, double max)
		{			
			uint dblVal = Util.Hex2Int(val);
			// A first failure starts a blink. A failure during a blink, which is the re-check from
			// tmr_Tick, ends that blink instead of restarting it.
			if ((dblVal > max) || (dblVal < min))
			{
				// if we are blinking, the method has been called again
				// by Blink(). Blinking should stop
				if (!blinking)
					Blink();
				else
					abortBlink = true;
			
				return false;
			}

			// well done
			txtMasked.ForeColor = Color.Black;
			txtMasked.BackColor = Color.White;

			// Success also moves the bars and labels to the typed value.
			SetVal(dblVal);

			return true;
		}

		#endregion

		#region Blink implementation

		private void InitBlink()
		{
			tmr = new System.Windows.Forms.Timer();
			tmr.Interval = 200;
			tmr.Tick += new System.EventHandler(tmr_Tick);
		}

		private void tmr_Tick(object sender, System.EventArgs e)
		{
			tmr.Stop();
			// With a 200 ms interval there are three ticks: red (times 0), normal (1), red (2).
			// Then times reaches 3, the cycle ends and InRange repaints normal colours if the
			// value is now valid.
			if (times % 2 == 0)
			{
				txtMasked.BackColor = Color.Red;
				txtMasked.ForeColor = Color.White;
			}
			else
			{
				txtMasked.BackColor = Color.White;
				txtMasked.ForeColor = Color.Black;
			}

			++times;

			if ((times < 3) && (!abortBlink))
				tmr.Start();
			else
			{
				times = 0;
				InRange(txtMasked.Text, var.Min, var.Max);
				blinking = false;
			}
		}

		protected void Blink()
		{
			blinking = true;
			abortBlink = false;
			tmr.Start();
		}

		#endregion

		private void txtMasked_TextChanged(object sender, System.EventArgs e)
		{
			// The detail labels and the OK button follow MaskCompleted whether or not the range
			// check runs.
			if (txtMasked.MaskCompleted)
				InRange(txtMasked.Text, var.Min, var.Max);

			ShowDetails(txtMasked.MaskCompleted);
		}

		private void ShowDetails(bool enabled)
		{
			EnableOK(enabled);

			if (enabled)
			{
				string binVal = Util.ConvertHex2Bin(txtMasked.Text);
				
				string tmpBin = binVal;
				string binValSpaced = "";
				// Binary digits are split into groups of four, so "00011010" becomes "0001 1010 ".
				for (;tmpBin.Length > 0; tmpBin = tmpBin.Remove(0, 4))
				{
					binValSpaced += tmpBin.Substring(0, 4) + " ";
				}

				lblBinary.Text = string.Format("{0} bin ({1} bit)", binValSpaced, binVal.Length.ToString());

				string decVal = Util.ConvertBin2UInt(binVal).ToString();

				string decValSpaced = decVal;
				string tmpDec = "";
			
				// Digits are grouped in threes from the right, so "1234567" becomes "567 ", then
				// "234 567 ", then "1 234 567 ".
				while (decValSpaced.Length > 0) 
				{
					int take = 3;
					if (decValSpaced.Length < 3)
						take = decValSpaced.Length;
					tmpDec = decValSpaced.Substring(decValSpaced.Length - take, take) + " " + tmpDec;
					decValSpaced = decValSpaced.Remove(decValSpaced.Length - take, take);
				}

				lblDecimal.Text = string.Format("{0} dec", tmpDec);
			}
			else
			{
				lblBinary.Text = "";
				lblDecimal.Text = "";
			}
		}

		private void tbrVal_ValueChanged(object sender, System.EventArgs e)
		{
			if (suspendEvents)
				return;

			suspendEvents = true;
			
			// This is the inverse of the SetVal mapping. With Min 0 and Max 200, a track value of
			// 250 gives 0 + 250*200/1000 = 50.
			SetVal(var.Min + tbrVal.Value * (var.Max - var.Min) / 1000.0);
			suspendEvents = false;
		}

		/// <summary>
		/// Only the following keys are allowed.
		/// 0,1,2,3,4,5,6,7,8,9,A,B,C,D,E,F and
		/// arrow left, arrow right.
		/// All others will be ignored.
		/// </summary>
		private void txtMasked_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Backspace and Delete are also suppressed, so digits can only be overwritten,
			// matching the Overwrite insert mode.
			switch(e.KeyCode)
			{
				case Keys.Left:
				case Keys.Right:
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
				case Keys.A:
				case Keys.B:
				case Keys.C:
				case Keys.D:
				case Keys.E:
				case Keys.F:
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
					break;
				default:
					e.SuppressKeyPress = true;
					break;
			}
		}
	}
}
