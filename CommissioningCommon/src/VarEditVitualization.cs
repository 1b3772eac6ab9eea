/*
 * Lets the user choose how one variable is driven on the device: Auto, Manual (the write value is
 * held), or Load (a stimulus waveform from a file). Setting Variable fills the texts and selects
 * the radio for the current mode, and the Load event then narrows the choices using CanVirtualize
 * and DisableStimulus, so both must be set before the form is shown. Choosing a stimulus file
 * parses it into points that the panel's Paint handler plots, or else stores a message that it
 * draws instead. OK writes the chosen mode, and for Load the file name, back into the variable.
 */
namespace CommissioningCommon
{
	using System;
	using System.Drawing;
	using System.Collections;
	using System.ComponentModel;
	using System.IO;
	using System.Windows.Forms;

	public class VarEditVitualization : System.Windows.Forms.Form
	{
		/// <summary>
		/// Variable being edited; OK() writes the chosen mode into it.
		/// </summary>
		private VariableData var;
		private bool disableStimulus;
		/// <summary>
		/// Path returned by the last file choice; copied to the variable only when OK is pressed
		/// with Load selected.
		/// </summary>
		private string stimulusFilename = "";
		/// <summary>
		/// Parsed waveform as (sample index, value) pairs; null whenever the last load failed,
		/// which makes the panel show text instead.
		/// </summary>
		private System.Drawing.Point[] points;
		/// <summary>
		/// Message painted in the stimulus panel when there are no points to plot.
		/// </summary>
		private string text = "";
		private bool canVirtualize = true;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.RadioButton radAuto;
		private System.Windows.Forms.RadioButton radManual;
		private System.Windows.Forms.RadioButton radLoad;
		private System.Windows.Forms.GroupBox gbxStimulus;
		private System.Windows.Forms.Panel panStimulus;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnOK;
		private System.Windows.Forms.GroupBox gbxManual;
		private System.Windows.Forms.Label lblManual;
		private System.Windows.Forms.GroupBox gbxAuto;
		private System.Windows.Forms.Label lblAuto;
		private System.Windows.Forms.Button btnLoad;

		public VarEditVitualization()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.CancelButton = btnCancel;
			this.AcceptButton = btnOK;
		}

		public VariableData Variable
		{
			// InitLang runs first because it formats the variable's write value into the Manual
			// label. Setting Checked raises rad_CheckedChanged, so the matching group box is shown
			// at once.
			set { var = value; InitLang(); this.Text = var.Name;
				switch(var.Mode)
				{
					case VariableData.RunMode.Auto:
						radAuto.Checked = true;
						break;

					case VariableData.RunMode.Manual:
						radManual.Checked = true;
						break;

					case VariableData.RunMode.Load:
						radLoad.Checked = true;
						break;
				}
			}
		}

		public bool DisableStimulus
		{
			get{return disableStimulus;}
			set{disableStimulus = value;}
		}

		public bool CanVirtualize
		{
			set{ canVirtualize = value;}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.radAuto = new System.Windows.Forms.RadioButton();
			this.radManual = new System.Windows.Forms.RadioButton();
			this.radLoad = new System.Windows.Forms.RadioButton();
			this.gbxStimulus = new System.Windows.Forms.GroupBox();
			this.panStimulus = new System.Windows.Forms.Panel();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnOK = new System.Windows.Forms.Button();
			this.gbxManual = new System.Windows.Forms.GroupBox();
			this.lblManual = new System.Windows.Forms.Label();
			this.gbxAuto = new System.Windows.Forms.GroupBox();
			this.lblAuto = new System.Windows.Forms.Label();
			this.gbxStimulus.SuspendLayout();
			this.panStimulus.SuspendLayout();
			this.gbxManual.SuspendLayout();
			this.gbxAuto.SuspendLayout();
			this.SuspendLayout();
			// 
			// radAuto
			// 
			this.radAuto.Appearance = System.Windows.Forms.Appearance.Button;
			this.radAuto.Location = new System.Drawing.Point(3, 6);
			this.radAuto.Name = "radAuto";
			this.radAuto.Size = new System.Drawing.Size(75, 24);
			this.radAuto.TabIndex = 2;
			this.radAuto.TabStop = true;
			this.radAuto.Text = "*Auto";
			this.radAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radAuto.UseVisualStyleBackColor = true;
			this.radAuto.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// radManual
			// 
			this.radManual.Appearance = System.Windows.Forms.Appearance.Button;
			this.radManual.Location = new System.Drawing.Point(3, 33);
			this.radManual.Name = "radManual";
			this.radManual.Size = new System.Drawing.Size(75, 23);
			this.radManual.TabIndex = 3;
			this.radManual.TabStop = true;
			this.radManual.Text = "*Manual";
			this.radManual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radManual.UseVisualStyleBackColor = true;
			this.radManual.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// radLoad
			// 
			this.radLoad.Appearance = System.Windows.Forms.Appearance.Button;
			this.radLoad.Location = new System.Drawing.Point(3, 59);
			this.radLoad.Name = "radLoad";
			this.radLoad.Size = new System.Drawing.Size(75, 23);
			this.radLoad.TabIndex = 4;
			this.radLoad.TabStop = true;
			this.radLoad.Text = "*Load";
			this.radLoad.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.radLoad.UseVisualStyleBackColor = true;
			this.radLoad.CheckedChanged += new System.EventHandler(this.rad_CheckedChanged);
			// 
			// gbxStimulus
			// 
			this.gbxStimulus.Controls.Add(this.panStimulus);
			this.gbxStimulus.Location = new System.Drawing.Point(84, 6);
			this.gbxStimulus.Name = "gbxStimulus";
			this.gbxStimulus.Size = new System.Drawing.Size(136, 76);
			this.gbxStimulus.TabIndex = 5;
			this.gbxStimulus.TabStop = false;
			this.gbxStimulus.Text = "*Stimulus Load";
			// 
			// panStimulus
			// 
			this.panStimulus.Controls.Add(this.btnLoad);
			this.panStimulus.Location = new System.Drawing.Point(6, 16);
			this.panStimulus.Name = "panStimulus";
			this.panStimulus.Size = new System.Drawing.Size(124, 57);
			this.panStimulus.TabIndex = 2;
			this.panStimulus.Paint += new System.Windows.Forms.PaintEventHandler(this.panStimulus_Paint);
			// 
			// btnLoad
			// 
			this.btnLoad.Location = new System.Drawing.Point(97, 31);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(24, 23);
			this.btnLoad.TabIndex = 7;
			this.btnLoad.Text = "...";
			this.btnLoad.UseVisualStyleBackColor = true;
			this.btnLoad.Click += new System.EventHandler(this.btnLoad_Click);
			// 
			// btnCancel
			// 
			this.btnCancel.Location = new System.Drawing.Point(145, 88);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 22);
			this.btnCancel.TabIndex = 7;
			this.btnCancel.Text = "*Cancel";
			this.btnCancel.UseVisualStyleBackColor = true;
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			this.btnOK.Location = new System.Drawing.Point(3, 88);
			this.btnOK.Name = "btnOK";
			this.btnOK.Size = new System.Drawing.Size(75, 22);
			this.btnOK.TabIndex = 6;
			this.btnOK.Text = "*OK";
			this.btnOK.UseVisualStyleBackColor = true;
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// gbxManual
			// 
			this.gbxManual.Controls.Add(this.lblManual);
			this.gbxManual.Location = new System.Drawing.Point(84, 6);
			this.gbxManual.Name = "gbxManual";
			this.gbxManual.Size = new System.Drawing.Size(136, 76);
			this.gbxManual.TabIndex = 8;
			this.gbxManual.TabStop = false;
			this.gbxManual.Text = "*Manual";
			// 
			// lblManual
			// 
			this.lblManual.Location = new System.Drawing.Point(9, 16);
			this.lblManual.Name = "lblManual";
			this.lblManual.Size = new System.Drawing.Size(118, 57);
			this.lblManual.TabIndex = 0;
			this.lblManual.Text = "*Value 10 is written and kept on device ";
			this.lblManual.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// gbxAuto
			// 
			this.gbxAuto.Controls.Add(this.lblAuto);
			this.gbxAuto.Location = new System.Drawing.Point(84, 6);
			this.gbxAuto.Name = "gbxAuto";
			this.gbxAuto.Size = new System.Drawing.Size(136, 76);
			this.gbxAuto.TabIndex = 9;
			this.gbxAuto.TabStop = false;
			this.gbxAuto.Text = "*Auto";
			// 
			// lblAuto
			// 
			this.lblAuto.Location = new System.Drawing.Point(9, 16);
			this.lblAuto.Name = "lblAuto";
			this.lblAuto.Size = new System.Drawing.Size(118, 57);
			this.lblAuto.TabIndex = 0;
			this.lblAuto.Text = "*Value is free to change according with device application";
			this.lblAuto.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// VarEditVitualization
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(225, 118);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Controls.Add(this.radLoad);
			this.Controls.Add(this.radManual);
			this.Controls.Add(this.radAuto);
			this.Controls.Add(this.gbxStimulus);
			this.Controls.Add(this.gbxAuto);
			this.Controls.Add(this.gbxManual);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.Name = "VarEditVitualization";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Load += new System.EventHandler(this.VarEditVitualization_Load);
			this.gbxStimulus.ResumeLayout(false);
			this.panStimulus.ResumeLayout(false);
			this.gbxManual.ResumeLayout(false);
			this.gbxAuto.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Shared by all three radios: shows only the group box of the checked mode and marks it in
		/// red. OK stays disabled for Load until btnLoad_Click parses a file that matches the
		/// variable's type.
		/// </summary>
		private void rad_CheckedChanged(object sender, System.EventArgs e)
		{
			radAuto.ForeColor = (radAuto.Checked) ? Color.Red : Color.Black;
			gbxAuto.Visible = radAuto.Checked;
			radManual.ForeColor = (radManual.Checked) ? Color.Red : Color.Black;
			gbxManual.Visible = radManual.Checked;
			radLoad.ForeColor = (radLoad.Checked) ? Color.Red : Color.Black;
			gbxStimulus.Visible = radLoad.Checked;
			btnOK.Enabled = !(radLoad.Checked);
		}

		private void btnOK_Click(object sender, System.EventArgs e)
		{
			OK();
		}

		private void btnCancel_Click(object sender, System.EventArgs e)
		{
			Abort();
		}

		private void OK()
		{
			if(radAuto.Checked)
			{
				var.Mode = VariableData.RunMode.Auto;
			}

			if(radManual.Checked)
			{
				var.Mode = VariableData.RunMode.Manual;
			}

			// Only the Load branch copies the file name; Auto and Manual leave the variable's
			// StimulusFilename as it was.
			if(radLoad.Checked)
			{
				var.Mode = VariableData.RunMode.Load;
				var.StimulusFilename = stimulusFilename;
			}

			DialogResult = DialogResult.OK;
		}

		private void Abort()
		{
			DialogResult = DialogResult.Cancel;
		}

		private void VarEditVitualization_Load(object sender, System.EventArgs e)
		{
			// When the device can take no more virtualized variables, a variable still in Auto may
			// only stay in Auto. A variable already in Manual or Load keeps all its choices.
			if((!canVirtualize)&&(var.Mode == VariableData.RunMode.Auto))
			{
				radLoad.Enabled = false;
				radManual.Enabled = false;
				lblAuto.Text =  T.Get("%COMMON.TOOMUCHVIRT%", "Reached max number of virtulizable variables");
			}

			if(disableStimulus)
			{
				radLoad.Enabled = false;
			}

		}

		private void InitLang()
		{
			// Button
			btnOK.Text = T.Get("%COMMON.OK%", "OK");
			btnCancel.Text = T.Get("%COMMON.CANCEL%", "Cancel");

			// Radio
			radAuto.Text = T.Get("%COMMON.AUTO%", "Auto");
			radManual.Text = T.Get("%COMMON.MANUAL%", "Manual");
			radLoad.Text = T.Get("%COMMON.STIMULUS%", "Stimulus");

			// GBox
			gbxStimulus.Text = T.Get("%COMMON.STIMULUS%", "Stimulus");
			gbxManual.Text = T.Get("%COMMON.MANUAL%", "Manual");

			// Manual
			lblManual.Text = T.Get("%COMMON.MANUALINFO%", "Value {0} is written and kept on device",
				new object [] {var.GetFormattedString(var.WriteValueG)});


			// Auto
			gbxAuto.Text = T.Get("%COMMON.AUTO%", "Auto");
			lblAuto.Text = T.Get("%COMMON.AUTOINFO%", "Value is free to change according with device application");
		}

		/// <summary>
		/// Fits the points into the control, with the smallest value at the bottom edge. Example: X
		/// values 0..9 give scaling_x 9 - 0 + 10 = 19, so on a 124-pixel panel X 9 maps to 9 * 124
		/// / 19 = 58. Multiplying before the integer division keeps small offsets from rounding to
		/// zero.
		/// </summary>
		private void DrawStimulus(Point[] points, Control ctrl)
		{
			int p = points.Length;
			int x,y;

			// Get maximums
			int min_x = Int32.MaxValue;
			int max_x = Int32.MinValue;
			int min_y = Int32.MaxValue;
			int max_y = Int32.MinValue;
			Point point;

			for(int i = 0; i < p; i++)
			{
				point = points[i];

				if(point.X > max_x) max_x = point.X;
				if(point.X < min_x) min_x = point.X;
				if(point.Y > max_y) max_y = point.Y;
				if(point.Y < min_y) min_y = point.Y;
			}

			int scaling_x = max_x - min_x + 10;
			int scaling_y= max_y - min_y + 10;

			Point[] scaled_points = (Point[])points.Clone();

			// Scale points
			for(int i = 0; i < p; i++)
			{
				x = points[i].X - min_x;
				y = points[i].Y - min_y;
				scaled_points[i].X = x * ctrl.Width/scaling_x;
				// Screen Y grows downward, so the scaled value is subtracted from the bottom row
				// to make larger values appear higher.
				scaled_points[i].Y = ctrl.Height - 1 - y * ctrl.Height/scaling_y;
			}
 
			// Draw scaled points
			using(Graphics gG = ctrl.CreateGraphics())
			using(Pen pen = new Pen(Color.Black, 1))
			{
				gG.Clear(ctrl.BackColor);
				if(scaled_points.Length > 1)
					gG.DrawCurve(pen, scaled_points);
			}
		}

		private void DrawText(string text, Control ctrl)
		{
			using(Graphics gG = ctrl.CreateGraphics())
			{
				gG.Clear(ctrl.BackColor);
				SizeF textSize = gG.MeasureString(text, ctrl.Font);
				PointF point = new PointF(
					(ctrl.Width - textSize.Width)/(2*8),
					ctrl.Height/(2*8));
				gG.DrawString(text, ctrl.Font, Brushes.Black, point);
			}
		}

		/// <summary>
		/// Any failure leaves points null and sets text, so the Invalidate at the end repaints the
		/// panel with the message and OK stays disabled.
		/// </summary>
		private void btnLoad_Click(object sender, System.EventArgs e)
		{
			stimulusFilename = Util.ChooseFile(false,
				T.Get("%COMMON.STIMULUS_OPEN%", "Open stimulus file"), "stm", true);
			bool ok = true;

			// Load stimulus shape
			if(File.Exists(stimulusFilename))
			{
				try
				{
					points = null;
					ArrayList vals = new ArrayList();

					using(StreamReader strStimulus = File.OpenText(stimulusFilename))
					{
						// The header line carries the "VAR TYPE=..." field that CheckVarType
						// compares with the variable's type.
						string line = strStimulus.ReadLine(); // Header
						string varType = "";

						//First line: Shape specifications
						//Second line: skipped
						//Rest of lines: each dot value

						// Check Value Type
						ok = CheckVarType(var, line, out varType);

						if(ok)
						{					
							// Skips the second line of the file; values start on the third.
							line=strStimulus.ReadLine();
							do
							{
								string dot = strStimulus.ReadLine();
								string[] data = dot.Split(';');
								string val = data[0];
								// Only the first ';' field counts, and its dots are removed before
								// the integer conversion, so "12.5" becomes 125. Text that does
								// not parse throws and ends in the catch below.
								vals.Add(Convert.ToInt32(val.Replace(".", "")));
							}
							while(!strStimulus.EndOfStream);
						}
						else
						{
							text = T.Get("%COMMON.STIMULUS_INVALID%", "Invalid") + "\n" +
								String.Format(T.Get("%COMMON.STIMULUS_ONLYFOR%", "Only for {0}"), varType);
						}
					}

					if(ok)
					{
						int i = 0;
						points = new Point[vals.Count];
						foreach(int v in vals)
						{
							// X is the sample's position in the file, so samples are taken as
							// equally spaced.
							points[i]= new Point(i, v);
							i++;
						}
					}
				}
				catch(Exception)
				{
					text = T.Get("%COMMON.STIMULUS_FILEINVALID%", "File invalid or in use");
					ok = false;
				}
			}
			else
			{
				text = T.Get("%COMMON.STIMULUS_FILENOTEXIST%", "File does not exist");
				points = null;
				ok = false;
			}

			panStimulus.Invalidate();
			btnOK.Enabled = ok;
		}

		/// <summary>
		/// Returns whether the file's declared type matches the variable's type. The header is
		/// split on ';', and the first field that starts with "VAR TYPE" supplies the text after
		/// '='. Matching ignores case. On return, varType holds the localized name of the file's
		/// type, or of "Unknown", for the error message.
		/// </summary>
		private bool CheckVarType(VariableData var, string header, out string varType)
		{
			bool result;
			string[] headers = header.Split(';');
			varType = "";

			foreach(string h in headers)
			{
				if(h.StartsWith(@"VAR TYPE"))
				{
					varType = h.Split('=')[1].Trim();
					break;
				}
			}

			{
				{
					switch (varType.ToLowerInvariant())
					{
						case "integer":
							result = var.Type == VariableData.VarType.Integer;
							varType = T.Get("%COMMON.STIMULUS_INTEGER%", "Integer");
							break;
						case "analog":
							result = var.Type == VariableData.VarType.Analogic;
							varType = T.Get("%COMMON.STIMULUS_ANALOG%", "Analog");
							break;
						case "digital":
							result = var.Type == VariableData.VarType.Digital;
							varType = T.Get("%COMMON.STIMULUS_DIGITAL%", "Digital");
							break;
						default:
							result = false;
							varType = T.Get("%COMMON.STIMULUS_UNKNOWN%", "Unknown");
							break;
					}
					return result;
				}
			}
		}

		/// <summary>
		/// Plots the parsed waveform when one is loaded; otherwise draws the last status message.
		/// </summary>
		private void panStimulus_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			if(points != null)
			{
				DrawStimulus(points, panStimulus);
			}
			else
			{
				DrawText(text, panStimulus);
			}
		}

	}
}
