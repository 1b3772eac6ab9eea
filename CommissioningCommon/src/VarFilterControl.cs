/*
 * Presents a strip of toggle buttons and two text boxes that edit the shared filter object reached
 * through an IVarManager, then notify subscribers through OnChangedFilter. Each Click handler
 * reads the button's new Checked state and writes the matching flags into
 * varManager.CurrentFilter. It then recolours captions, red for active and black for inactive, and
 * raises the event. All is the resting state: checking it clears every other toggle, text and
 * filter flag, and AreAllFilterDisabled turns it back on whenever the last active filter is
 * switched off. VarManager must be set before the user touches any control, and setting Plugin
 * loads the button icons at once.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.ComponentModel;

namespace CommissioningCommon
{
	#region VarFilterControl
    /// <summary>
    /// The buttons are protected and AreAllFilterDisabled and InitIcons are virtual, so a derived
    /// control can read the buttons, add new ones, and widen both the all-off test and the icon
    /// loading.
    /// </summary>
    public class VarFilterControl : System.Windows.Forms.UserControl, IVarFilterControl
    {
		/// <summary>
		/// The check boxes below are drawn as toggle buttons through Appearance.Button, and a red
		/// caption marks a button whose filter is active.
		/// </summary>
		protected System.Windows.Forms.CheckBox chkDigital;
		protected System.Windows.Forms.CheckBox chkInteger;
		protected System.Windows.Forms.CheckBox chkAnalogic;
		protected System.Windows.Forms.CheckBox chkAll;

	    private System.Windows.Forms.TextBox txtStartWith;
		private System.Windows.Forms.TextBox txtContaining;
		private System.Windows.Forms.Label lblStartWith;
		private System.Windows.Forms.Label lblTextIcon;
		private System.Windows.Forms.Label lblContaining;
		protected System.Windows.Forms.CheckBox chkAlarm;
		protected System.Windows.Forms.CheckBox chkInput;
		protected System.Windows.Forms.CheckBox chkOutput;

		protected System.Windows.Forms.CheckBox chkWatched;
		protected System.Windows.Forms.CheckBox chkLogged;

		/// <summary>
		/// Backing delegate for OnChangedFilter, null until the first listener subscribes.
		/// </summary>
		private OnChangeFilterDelegate _events;

		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Source of CurrentFilter, which every handler writes without a null check, so it must be
		/// assigned through VarManager before any button or text box is used.
		/// </summary>
		protected IVarManager varManager;

		/// <summary>
		/// True if StartWith filter is defined
		/// </summary>
		protected bool startingWith;
		/// <summary>
		/// True if Contaning filter is defined
		/// </summary>
		protected bool containing;
		/// <summary>
		/// Plugin
		/// </summary>
		protected ICommissioningPlugin plugin;

        /// <summary>
        /// Releases the designer-held components only on explicit disposal; child controls in
        /// Controls are disposed by the base class.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

		#region Component Designer generated code
        /// <summary>
        /// chkAll starts checked and red, which matches a filter with every flag off. Positions are
        /// fixed pixels because AutoScaleMode is None, and both text boxes are anchored left and
        /// right.
        /// </summary>
        private void InitializeComponent()
        {
			this.chkDigital = new System.Windows.Forms.CheckBox();
			this.chkInteger = new System.Windows.Forms.CheckBox();
			this.chkAnalogic = new System.Windows.Forms.CheckBox();
			this.chkAll = new System.Windows.Forms.CheckBox();
			this.txtStartWith = new System.Windows.Forms.TextBox();
			this.txtContaining = new System.Windows.Forms.TextBox();
			this.lblStartWith = new System.Windows.Forms.Label();
			this.lblTextIcon = new System.Windows.Forms.Label();
			this.lblContaining = new System.Windows.Forms.Label();
			this.chkAlarm = new System.Windows.Forms.CheckBox();
			this.chkInput = new System.Windows.Forms.CheckBox();
			this.chkOutput = new System.Windows.Forms.CheckBox();
			this.chkWatched = new System.Windows.Forms.CheckBox();
			this.chkLogged = new System.Windows.Forms.CheckBox();
			this.SuspendLayout();
			// 
			// chkDigital
			// 
			this.chkDigital.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkDigital.AutoEllipsis = true;
			this.chkDigital.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkDigital.ImageKey = "Digital";
			this.chkDigital.Location = new System.Drawing.Point(77, 39);
			this.chkDigital.Margin = new System.Windows.Forms.Padding(4);
			this.chkDigital.Name = "chkDigital";
			this.chkDigital.Size = new System.Drawing.Size(127, 30);
			this.chkDigital.TabIndex = 26;
			this.chkDigital.Text = "*Digital";
			this.chkDigital.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkDigital.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkDigital.UseVisualStyleBackColor = true;
			this.chkDigital.Click += new System.EventHandler(this.chkDigital_Click);
			// 
			// chkInteger
			// 
			this.chkInteger.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkInteger.AutoEllipsis = true;
			this.chkInteger.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkInteger.ImageKey = "Integer";
			this.chkInteger.Location = new System.Drawing.Point(212, 2);
			this.chkInteger.Margin = new System.Windows.Forms.Padding(4);
			this.chkInteger.Name = "chkInteger";
			this.chkInteger.Size = new System.Drawing.Size(127, 30);
			this.chkInteger.TabIndex = 25;
			this.chkInteger.Text = "*Integer";
			this.chkInteger.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkInteger.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkInteger.UseVisualStyleBackColor = true;
			this.chkInteger.Click += new System.EventHandler(this.chkInteger_Click);
			// 
			// chkAnalogic
			// 
			this.chkAnalogic.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAnalogic.AutoEllipsis = true;
			this.chkAnalogic.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkAnalogic.ImageKey = "Analogic";
			this.chkAnalogic.Location = new System.Drawing.Point(77, 2);
			this.chkAnalogic.Margin = new System.Windows.Forms.Padding(4);
			this.chkAnalogic.Name = "chkAnalogic";
			this.chkAnalogic.Size = new System.Drawing.Size(127, 30);
			this.chkAnalogic.TabIndex = 24;
			this.chkAnalogic.Text = "*Analogic";
			this.chkAnalogic.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkAnalogic.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkAnalogic.UseVisualStyleBackColor = true;
			this.chkAnalogic.Click += new System.EventHandler(this.chkAnalogic_Click);
			// 
			// chkAll
			// 
			this.chkAll.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAll.Checked = true;
			this.chkAll.CheckState = System.Windows.Forms.CheckState.Checked;
			this.chkAll.ForeColor = System.Drawing.Color.Red;
			this.chkAll.ImageKey = "All";
			this.chkAll.Location = new System.Drawing.Point(5, 2);
			this.chkAll.Margin = new System.Windows.Forms.Padding(4);
			this.chkAll.Name = "chkAll";
			this.chkAll.Size = new System.Drawing.Size(64, 69);
			this.chkAll.TabIndex = 23;
			this.chkAll.Text = "*All";
			this.chkAll.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.chkAll.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.chkAll.UseVisualStyleBackColor = true;
			this.chkAll.Click += new System.EventHandler(this.chkAll_Click);
			// 
			// txtStartWith
			// 
			this.txtStartWith.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtStartWith.Location = new System.Drawing.Point(767, 7);
			this.txtStartWith.Margin = new System.Windows.Forms.Padding(4);
			this.txtStartWith.Name = "txtStartWith";
			this.txtStartWith.Size = new System.Drawing.Size(260, 22);
			this.txtStartWith.TabIndex = 30;
			this.txtStartWith.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtStartWith.TextChanged += new System.EventHandler(this.txtStartWith_TextChanged);
			// 
			// txtContaining
			// 
			this.txtContaining.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.txtContaining.Location = new System.Drawing.Point(767, 43);
			this.txtContaining.Margin = new System.Windows.Forms.Padding(4);
			this.txtContaining.Name = "txtContaining";
			this.txtContaining.Size = new System.Drawing.Size(260, 22);
			this.txtContaining.TabIndex = 32;
			this.txtContaining.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtContaining.TextChanged += new System.EventHandler(this.txtContaining_TextChanged);
			// 
			// lblStartWith
			// 
			this.lblStartWith.ImageKey = "StartWith";
			this.lblStartWith.Location = new System.Drawing.Point(655, 4);
			this.lblStartWith.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblStartWith.Name = "lblStartWith";
			this.lblStartWith.Size = new System.Drawing.Size(104, 30);
			this.lblStartWith.TabIndex = 33;
			this.lblStartWith.Text = "*Start With:";
			this.lblStartWith.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// lblTextIcon
			// 
			this.lblTextIcon.ImageKey = "StartWith";
			this.lblTextIcon.Location = new System.Drawing.Point(616, 7);
			this.lblTextIcon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblTextIcon.Name = "lblTextIcon";
			this.lblTextIcon.Size = new System.Drawing.Size(31, 59);
			this.lblTextIcon.TabIndex = 34;
			// 
			// lblContaining
			// 
			this.lblContaining.ImageKey = "StartWith";
			this.lblContaining.Location = new System.Drawing.Point(653, 39);
			this.lblContaining.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.lblContaining.Name = "lblContaining";
			this.lblContaining.Size = new System.Drawing.Size(105, 30);
			this.lblContaining.TabIndex = 35;
			this.lblContaining.Text = "*Containing:";
			this.lblContaining.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// chkAlarm
			// 
			this.chkAlarm.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkAlarm.AutoEllipsis = true;
			this.chkAlarm.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkAlarm.ImageKey = "Alarm";
			this.chkAlarm.Location = new System.Drawing.Point(212, 39);
			this.chkAlarm.Margin = new System.Windows.Forms.Padding(4);
			this.chkAlarm.Name = "chkAlarm";
			this.chkAlarm.Size = new System.Drawing.Size(127, 30);
			this.chkAlarm.TabIndex = 36;
			this.chkAlarm.Text = "*Alarm";
			this.chkAlarm.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkAlarm.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkAlarm.UseVisualStyleBackColor = true;
			this.chkAlarm.Click += new System.EventHandler(this.chkAlarm_Click);
			// 
			// chkInput
			// 
			this.chkInput.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkInput.AutoEllipsis = true;
			this.chkInput.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkInput.ImageKey = "Input";
			this.chkInput.Location = new System.Drawing.Point(347, 2);
			this.chkInput.Margin = new System.Windows.Forms.Padding(4);
			this.chkInput.Name = "chkInput";
			this.chkInput.Size = new System.Drawing.Size(127, 30);
			this.chkInput.TabIndex = 37;
			this.chkInput.Text = "*Input";
			this.chkInput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkInput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkInput.UseVisualStyleBackColor = true;
			this.chkInput.Click += new System.EventHandler(this.chkInput_Click);
			// 
			// chkOutput
			// 
			this.chkOutput.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkOutput.AutoEllipsis = true;
			this.chkOutput.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkOutput.ImageKey = "Output";
			this.chkOutput.Location = new System.Drawing.Point(347, 39);
			this.chkOutput.Margin = new System.Windows.Forms.Padding(4);
			this.chkOutput.Name = "chkOutput";
			this.chkOutput.Size = new System.Drawing.Size(127, 30);
			this.chkOutput.TabIndex = 38;
			this.chkOutput.Text = "*Output";
			this.chkOutput.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkOutput.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkOutput.UseVisualStyleBackColor = true;
			this.chkOutput.Click += new System.EventHandler(this.chkOutput_Click);
			// 
			// chkWatched
			// 
			this.chkWatched.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkWatched.AutoEllipsis = true;
			this.chkWatched.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkWatched.ImageKey = "Watched";
			this.chkWatched.Location = new System.Drawing.Point(481, 39);
			this.chkWatched.Margin = new System.Windows.Forms.Padding(4);
			this.chkWatched.Name = "chkWatched";
			this.chkWatched.Size = new System.Drawing.Size(127, 30);
			this.chkWatched.TabIndex = 40;
			this.chkWatched.Text = "*Watched";
			this.chkWatched.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkWatched.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkWatched.UseVisualStyleBackColor = true;
			this.chkWatched.Click += new System.EventHandler(this.chkWatched_Click);
			// 
			// chkLogged
			// 
			this.chkLogged.Appearance = System.Windows.Forms.Appearance.Button;
			this.chkLogged.AutoEllipsis = true;
			this.chkLogged.ImageAlign = System.Drawing.ContentAlignment.TopLeft;
			this.chkLogged.ImageKey = "Logged";
			this.chkLogged.Location = new System.Drawing.Point(481, 2);
			this.chkLogged.Margin = new System.Windows.Forms.Padding(4);
			this.chkLogged.Name = "chkLogged";
			this.chkLogged.Size = new System.Drawing.Size(127, 30);
			this.chkLogged.TabIndex = 39;
			this.chkLogged.Text = "*Logged";
			this.chkLogged.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.chkLogged.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.chkLogged.UseVisualStyleBackColor = true;
			this.chkLogged.Click += new System.EventHandler(this.chkLogged_Click);
			// 
			// VarFilterControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 16F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.chkWatched);
			this.Controls.Add(this.chkLogged);
			this.Controls.Add(this.chkInput);
			this.Controls.Add(this.chkOutput);
			this.Controls.Add(this.chkAlarm);
			this.Controls.Add(this.lblTextIcon);
			this.Controls.Add(this.lblContaining);
			this.Controls.Add(this.lblStartWith);
			this.Controls.Add(this.chkDigital);
			this.Controls.Add(this.chkInteger);
			this.Controls.Add(this.chkAnalogic);
			this.Controls.Add(this.chkAll);
			this.Controls.Add(this.txtStartWith);
			this.Controls.Add(this.txtContaining);
			this.Margin = new System.Windows.Forms.Padding(4);
			this.Name = "VarFilterControl";
			this.Size = new System.Drawing.Size(1032, 74);
			this.Load += new System.EventHandler(this.VarFilterControl_Load);
			this.Resize += new System.EventHandler(this.VarFilterControl_Resize);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Event Fired when FilterGrp modifies the current FilterVariable
		/// </summary>
		public event OnChangeFilterDelegate OnChangedFilter
		{
			// Adding and removing listeners is serialised on the control instance, so two threads
			// combining the delegate at once can't lose a subscription.
			add
			{
				lock(this)
				{
					_events += value; 
				}
			}
			remove
			{
				lock(this)
				{
					_events -= value; 
				}
			}
		}
		

		#region VarFilterControl
		public VarFilterControl()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }

        /// <summary>
        /// Runs InitLang on first load, so the designer's asterisked captions are visible only
        /// until then.
        /// </summary>
        private void VarFilterControl_Load(object sender, System.EventArgs e)
		{
			InitLang();
		}

		/// <summary>
		/// By the time Click fires, the check box has already toggled itself, so Checked holds the
		/// new state. Checking All resets the whole filter, and unchecking it is refused, so All
		/// can be left only by turning on another filter.
		/// </summary>
		private void chkAll_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterControl.chkAll_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the others filter
				chkAnalogic.Checked = false;
				chkInteger.Checked = false;
				chkDigital.Checked = false;
				chkAlarm.Checked = false;
				chkInput.Checked = false;
				chkOutput.Checked = false;
				chkLogged.Checked = false;
				chkWatched.Checked = false;
				// change the color of each label
				chkAnalogic.ForeColor = Color.Black;
				chkInteger.ForeColor = Color.Black;
				chkDigital.ForeColor = Color.Black;
				chkAlarm.ForeColor = Color.Black;
				chkInput.ForeColor = Color.Black;
				chkOutput.ForeColor = Color.Black;
				chkLogged.ForeColor = Color.Black;
				chkWatched.ForeColor = Color.Black;
				// clear txt filter
				txtContaining.Text = "";
				txtStartWith.Text = "";
				
				// Also clears FilterSelected, FilterUnselected and FilterVolatile, which have no
				// button on this control.
				varManager.CurrentFilter.FilterAnalogic = false;
				varManager.CurrentFilter.FilterInteger = false;
				varManager.CurrentFilter.FilterDigital = false;
				varManager.CurrentFilter.FilterSelected = false;
				varManager.CurrentFilter.FilterUnselected = false;
				varManager.CurrentFilter.FilterAlarm = false;
				varManager.CurrentFilter.FilterInput = false;
				varManager.CurrentFilter.FilterOutput = false;
				varManager.CurrentFilter.FilterVolatile = false;
				varManager.CurrentFilter.FilterLogged = false;
				varManager.CurrentFilter.FilterWatched = false;

				// filter control changed event
				FireOnChangedFilterEvent();

			}
			else // user tried to uncheck the button
			{
				// Putting the check back keeps All on until another filter replaces it, and no
				// event is raised on this path.
				chk.Checked = true;
			}
		}
		/// <summary>
		/// Analogic, Integer, Digital and Alarm form one exclusive group: turning one on turns the
		/// other three and All off, both on the buttons and in CurrentFilter. Input/Output and
		/// Logged/Watched are left as they are. Setting Checked in code raises CheckedChanged, not
		/// Click, so these assignments don't re-enter the other handlers. Example: with Integer and
		/// Input on, clicking Analogic leaves FilterAnalogic and FilterInput true and FilterInteger
		/// false.
		/// </summary>
		private void chkAnalogic_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterControl.chkAnalogic_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				// disable the others filter
				chkInteger.Checked = false;
				chkDigital.Checked = false;
				chkAlarm.Checked = false;

				chkAll.ForeColor = Color.Black;
				chkInteger.ForeColor = Color.Black;
				chkDigital.ForeColor = Color.Black;
				chkAlarm.ForeColor = Color.Black;
				
				varManager.CurrentFilter.FilterAnalogic = true;
				varManager.CurrentFilter.FilterInteger = false;
				varManager.CurrentFilter.FilterDigital = false;
				varManager.CurrentFilter.FilterAlarm = false;
			}
			else // User Uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterAnalogic = false;
				// Turning off the last active filter falls back to All; the flags are already
				// false, so only the button state changes.
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}

		/// <summary>
		/// Same pattern as chkAnalogic_Click, with Integer as the chosen member of the type group.
		/// </summary>
		private void chkInteger_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterControl.chkInteger_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				// disable the others filter
				chkAnalogic.Checked = false;
				chkDigital.Checked = false;
				chkAlarm.Checked = false;

				chkAll.ForeColor = Color.Black;
				chkAnalogic.ForeColor = Color.Black;
				chkDigital.ForeColor = Color.Black;
				chkAlarm.ForeColor = Color.Black;
				
				varManager.CurrentFilter.FilterAnalogic = false;
				varManager.CurrentFilter.FilterInteger = true;
				varManager.CurrentFilter.FilterDigital = false;
				varManager.CurrentFilter.FilterAlarm = false;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterInteger = false;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}

		/// <summary>
		/// Same pattern as chkAnalogic_Click, with Digital as the chosen member of the type group.
		/// </summary>
		private void chkDigital_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterControl.chkDigital_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				// disable the others filter
				chkAnalogic.Checked = false;
				chkInteger.Checked = false;
				chkAlarm.Checked = false;

				chkAll.ForeColor = Color.Black;
				chkAnalogic.ForeColor = Color.Black;
				chkInteger.ForeColor = Color.Black;
				chkAlarm.ForeColor = Color.Black;
				
				varManager.CurrentFilter.FilterAnalogic = false;
				varManager.CurrentFilter.FilterInteger = false;
				varManager.CurrentFilter.FilterDigital = true;
				varManager.CurrentFilter.FilterAlarm = false;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterDigital = false;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}
		/// <summary>
		/// Same pattern as chkAnalogic_Click, with Alarm as the chosen member of the type group.
		/// </summary>
		private void chkAlarm_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterControl.chkAlarm_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				// disable the others filter
				chkAnalogic.Checked = false;
				chkInteger.Checked = false;
				chkDigital.Checked = false;

				chkAll.ForeColor = Color.Black;
				chkAnalogic.ForeColor = Color.Black;
				chkInteger.ForeColor = Color.Black;
				chkDigital.ForeColor = Color.Black;
				
				varManager.CurrentFilter.FilterAnalogic = false;
				varManager.CurrentFilter.FilterInteger = false;
				varManager.CurrentFilter.FilterDigital = false;
				varManager.CurrentFilter.FilterAlarm = true;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterAlarm = false;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}
		/// <summary>
		/// Input and Output exclude only each other, and the type group, Logged and Watched keep
		/// their state. Example: with Digital and Output on, clicking Input gives FilterDigital and
		/// FilterInput true and FilterOutput false.
		/// </summary>
		private void chkInput_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterVControl.chkInput_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				// disable the others filter
				chkOutput.Checked = false;

				chkAll.ForeColor = Color.Black;
				chkOutput.ForeColor = Color.Black;
				
				varManager.CurrentFilter.FilterInput = true;
				varManager.CurrentFilter.FilterOutput = false;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterInput = false;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}
		/// <summary>
		/// Mirror of chkInput_Click with Output selected and Input cleared.
		/// </summary>
		private void chkOutput_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterControl.chkOutput_Click");
			CheckBox chk = (CheckBox)sender;
			if(chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				// disable the others filter
				chkInput.Checked = false;

				chkAll.ForeColor = Color.Black;
				chkInput.ForeColor = Color.Black;
				

				varManager.CurrentFilter.FilterInput = false;
				varManager.CurrentFilter.FilterOutput = true;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterOutput = false;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}

		/// <summary>
		/// Logged has no exclusive partner: setting it only turns All off, and either state
		/// combines with every other filter.
		/// </summary>
		private void chkLogged_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterAllVariables.chkLogged_Click");
			CheckBox chk = (CheckBox) sender;
			if (chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;
				chkAll.ForeColor = Color.Black;

				varManager.CurrentFilter.FilterLogged = true;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterLogged = false;
				if (AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}

		/// <summary>
		/// Same as chkLogged_Click, for FilterWatched.
		/// </summary>
		private void chkWatched_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.RoutineDetails, "VarFilterAllVariables.chkWatched_Click");
			CheckBox chk = (CheckBox) sender;
			if (chk.Checked == true)
			{
				chk.ForeColor = Color.Red;
				// disable the "All Variables" filter
				chkAll.Checked = false;

				chkAll.ForeColor = Color.Black;

				varManager.CurrentFilter.FilterWatched = true;
			}
			else // user uncheck the button
			{
				chk.ForeColor = Color.Black;
				varManager.CurrentFilter.FilterWatched = false;
				if (AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}

			}
			// filter control changed event
			FireOnChangedFilterEvent();
		}

		/// <summary>
		/// Runs on every keystroke and also when chkAll_Click clears the box. startingWith records
		/// whether the box is non-empty and is what AreAllFilterDisabled checks, since that method
		/// never reads the text. Any non-empty text, even a single space, counts as an active
		/// filter.
		/// </summary>
		private void txtStartWith_TextChanged(object sender, System.EventArgs e)
		{
			varManager.CurrentFilter.StartWith = txtStartWith.Text;
			FireOnChangedFilterEvent();
			if(txtStartWith.Text != "")
			{
				chkAll.Checked = false;
				chkAll.ForeColor = Color.Black;
				lblStartWith.ForeColor = Color.Red;
				startingWith = true;
			}
			else
			{
				startingWith = false;
				lblStartWith.ForeColor = Color.Black;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}
			}
		}

		/// <summary>
		/// Same as txtStartWith_TextChanged, for the substring filter held in CurrentFilter.Contain
		/// and the containing flag.
		/// </summary>
		private void txtContaining_TextChanged(object sender, System.EventArgs e)
		{
			varManager.CurrentFilter.Contain = txtContaining.Text;
			FireOnChangedFilterEvent();
			if(txtContaining.Text != "")
			{
				chkAll.Checked = false;
				chkAll.ForeColor = Color.Black;
				lblContaining.ForeColor = Color.Red;
				containing = true;
			}
			else
			{
				containing = false;
				lblContaining.ForeColor = Color.Black;
				if(AreAllFilterDisabled())
				{
					chkAll.Checked = true;
					chkAll.ForeColor = Color.Red;
				}
			}
		}
		
		/// <summary>
		/// Stretches both text boxes to 3 px short of the right edge. With the designer width 1032
		/// and Left 767, this gives 1032 - 767 - 3 = 262.
		/// </summary>
		private void VarFilterControl_Resize(object sender, System.EventArgs e)
		{
			txtContaining.Width = this.Width - txtContaining.Left - 3;
			txtStartWith.Width = this.Width - txtStartWith.Left - 3;
		}


		/// <summary>
		/// Write-only. Nothing here sets the buttons or text boxes from the new manager's
		/// CurrentFilter, so the controls show their own state until the user changes them.
		/// </summary>
		public IVarManager VarManager
		{
			set { varManager = value; }
		}
		/// <summary>
		/// Setting Plugin calls InitIcons at once, so plugin.Images must already hold every image
		/// that InitIcons reads.
		/// </summary>
		public ICommissioningPlugin Plugin
		{
			set { plugin = value;
				InitIcons();
			}
		}

		/// <summary>
		/// Returns true only when no button other than All is checked and both text flags are
		/// false. Handlers call it after clearing their own filter, to decide whether All lights up
		/// again.
		/// </summary>
		protected virtual bool AreAllFilterDisabled()
		{
			if (chkAnalogic.Checked == true
			    || chkInteger.Checked == true
			    || chkDigital.Checked == true
			    || chkAlarm.Checked == true
			    || startingWith == true
			    || containing == true
			    || chkInput.Checked == true
			    || chkOutput.Checked == true
			    || chkWatched.Checked == true
			    || chkLogged.Checked == true)
			        return false;
			else
				return true;
		}


		/// <summary>
		/// Raises OnChangedFilter only when at least one listener is attached; with none, it does
		/// nothing.
		/// </summary>
		protected void FireOnChangedFilterEvent()
		{
			if(_events != null)
				_events();
		}
		/// <summary>
		/// Init BUttons Bitmaps
		/// </summary>
		public virtual void InitIcons()
		{
			// Each image is scaled to a 16 by 16 thumbnail, and GetThumbnailImage creates a new
			// Image on every call.
			Int32 ctlSize = 16;

            chkAll.Image = plugin.Images[ImageStore.ImageListEnum.VarAll].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkAnalogic.Image = plugin.Images[ImageStore.ImageListEnum.VarAnalogic].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkInteger.Image = plugin.Images[ImageStore.ImageListEnum.VarInteger].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkDigital.Image = plugin.Images[ImageStore.ImageListEnum.VarDigital].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkAlarm.Image = plugin.Images[ImageStore.ImageListEnum.VarAlarm].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            // lblTextIcon is a caption-less label, 59 px tall, whose single icon sits beside both
            // text boxes.
            lblTextIcon.Image = plugin.Images[ImageStore.ImageListEnum.VarText].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkInput.Image = plugin.Images[ImageStore.ImageListEnum.VarInput].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkOutput.Image = plugin.Images[ImageStore.ImageListEnum.VarOutput].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkWatched.Image = plugin.Images[ImageStore.ImageListEnum.VarWatched].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
            chkLogged.Image = plugin.Images[ImageStore.ImageListEnum.VarLogged].GetThumbnailImage(ctlSize, ctlSize, null, IntPtr.Zero);
		}

		/// <summary>
		/// Initialize language translations
		/// </summary>
		private void InitLang()
		{
			// Each caption is taken from T.Get with its key and a literal second argument, and it
			// replaces the designer's asterisked text every time the control loads.
			chkAlarm.Text = T.Get("%COMMON.FILTER_ALARMS%","Alarms");
			chkAll.Text = T.Get("%COMMON.FILTER_ALL%", "All");
			chkAnalogic.Text = T.Get("%COMMON.FILTER_ANALOGIC%", "Analogic");
			chkDigital.Text = T.Get("%COMMON.FILTER_DIGITAL%", "Digital");
			chkInteger.Text = T.Get("%COMMON.FILTER_INTEGER%", "Integer");
			lblContaining.Text = T.Get("%COMMON.FILTER_CONTAINING%", "Containing");
			lblStartWith.Text = T.Get("%COMMON.FILTER_STARTWITH%", "Start With");
			chkInput.Text = T.Get("%COMMON.FILTER_INPUT%", "Input");
			chkOutput.Text = T.Get("%COMMON.FILTER_OUTPUT%", "Output");
			chkWatched.Text = T.Get("%COMMON.FILTER_WATCHED%", "Watched");
			chkLogged.Text = T.Get("%COMMON.FILTER_LOGGED%", "Logged");
		}
		#endregion
    }
	#endregion
}
