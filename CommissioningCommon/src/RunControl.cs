/*
 * RunControl is a strip of four check boxes drawn as buttons (Run, Pause, Stop, Cicle) that
 * behaves like a single-choice selector. Every click handler follows the same path: ResetButtons
 * clears all four boxes and sets them back to black, the clicked box is marked checked and red,
 * and then the matching event is raised. The strip keeps no state apart from the boxes' Checked
 * and ForeColor values. The host learns which command was chosen only through the events.
 */
using System;
using System.Windows.Forms;
using System.Drawing;


using ObjectStore;              // var

namespace CommissioningCommon
{
    // =================================================================
    // Object to control buttons:
    //      - Run
    //      - Stop
    //      - Pause
    //      - Cicle
    // =================================================================

    // =================================================================
    // RunControl
    // =================================================================
    public class RunControl : UserControl
    {
        // ==========
        // Events
        // ==========
        public delegate void OnCommand();
        /// <summary>
        /// These events take no arguments, so a subscriber only learns which command was chosen.
        /// Each one is raised after the buttons have already been redrawn to show that command.
        /// </summary>
        public event OnCommand OnRun;
        public event OnCommand OnStop;
        public event OnCommand OnPause;
        public event OnCommand OnCicle;

        // ==========
        // Designer fields
        // ==========
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Appearance.Button makes a checked box look pressed, and the red text from the click
        /// handlers highlights it further.
        /// </summary>
        private CheckBox chkStop;
        private CheckBox chkCicle;
        private CheckBox chkPause;
        private CheckBox chkRun;
        private ImageList imgList;

        // ==========
        // Constructor
        // ==========
        public RunControl()
        {
            InitializeComponent();
        }

        // ==========
        // Reset buttons
        // ==========
        private void ResetButtons()
        {
            // Clearing every box first lets each click handler leave exactly one box checked,
            // whatever state the strip was in before.
            chkRun.Checked = false;
            chkPause.Checked = false;
            chkStop.Checked = false;
            chkCicle.Checked = false;
            chkRun.ForeColor = Color.Black;
            chkPause.ForeColor = Color.Black;
            chkStop.ForeColor = Color.Black;
            chkCicle.ForeColor = Color.Black;
        }

        // ==========
        // click button Run
        // ==========
        private void chkRun_Click(object sender, EventArgs e)
        {
            bool enable = true;
            if (enable)
            {
                ResetButtons();
                // A CheckBox click toggles Checked by itself before Click is raised, so clicking
                // Run while it is already checked unchecks it first. The reset then runs and this
                // line checks it again, so Run stays checked and OnRun fires a second time.
                chkRun.Checked = true;
                chkRun.ForeColor = Color.Red;
                // The event is null when nothing has subscribed, so it is raised only if it has
                // handlers.
                if (OnRun != null) OnRun();
            }
        }

        // ==========
        // click button Pause
        // ==========
        private void chkPause_Click(object sender, EventArgs e)
        {
            bool enable = true;
            if (enable)
            {
                ResetButtons();
                chkPause.Checked = true;
                chkPause.ForeColor = Color.Red;
                // Same sequence as Run: reset, mark Pause checked and red, then notify.
                if (OnPause != null) OnPause();
            }
        }

        // ==========
        // click button Stop
        // ==========
        private void chkStop_Click(object sender, EventArgs e)
        {
            bool enable = true;
            if (enable)
            {
                ResetButtons();
                chkStop.Checked = true;
                chkStop.ForeColor = Color.Red;
                // Same sequence for Stop.
                if (OnStop != null) OnStop();
            }
        }

        // ==========
        // click button Cicle
        // ==========
        private void chkCicle_Click(object sender, EventArgs e)
        {
            bool enable = true;
            if (enable)
            {
                ResetButtons();
                chkCicle.Checked = true;
                chkCicle.ForeColor = Color.Red;
                // Same sequence for Cicle.
                if (OnCicle != null) OnCicle();
            }
        }

        // ==========
        // Dispose
        // ==========
        protected override void Dispose(bool disposing)
        {
            // components owns imgList, so disposing it releases the button images together with
            // the control.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // ==========
        // Initialize Component
        // ==========
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RunControl));
            this.imgList = new ImageList(this.components);
            this.chkStop = new CheckBox();
            this.chkCicle = new CheckBox();
            this.chkPause = new CheckBox();
            this.chkRun = new CheckBox();
            this.SuspendLayout();
            //
            // imgList
            //
            this.imgList.ImageStream = (ImageListStreamer)resources.GetObject("imgList.ImageStream");
            this.imgList.TransparentColor = Color.Transparent;
            this.imgList.Images.SetKeyName(0, "Run");
            this.imgList.Images.SetKeyName(1, "Pause");
            this.imgList.Images.SetKeyName(2, "Stop");
            this.imgList.Images.SetKeyName(3, "Cicle");
            //
            // chkStop
            //
            this.chkStop.Appearance = Appearance.Button;
            this.chkStop.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkStop.ImageKey = "Stop";
            this.chkStop.ImageList = this.imgList;
            this.chkStop.Location = new Point(174, 3);
            this.chkStop.Name = "chkStop";
            this.chkStop.Size = new Size(79, 24);
            this.chkStop.TabIndex = 27;
            this.chkStop.Text = "*Stop";
            this.chkStop.TextAlign = ContentAlignment.MiddleCenter;
            this.chkStop.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkStop.UseVisualStyleBackColor = true;
            this.chkStop.Click += new EventHandler(this.chkStop_Click);
            //
            // chkCicle
            //
            this.chkCicle.Appearance = Appearance.Button;
            this.chkCicle.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkCicle.ImageKey = "Cicle";
            this.chkCicle.ImageList = this.imgList;
            this.chkCicle.Location = new Point(259, 3);
            this.chkCicle.Name = "chkCicle";
            this.chkCicle.Size = new Size(79, 24);
            this.chkCicle.TabIndex = 26;
            this.chkCicle.Text = "*Cicle";
            this.chkCicle.TextAlign = ContentAlignment.MiddleCenter;
            this.chkCicle.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkCicle.UseVisualStyleBackColor = true;
            this.chkCicle.Click += new EventHandler(this.chkCicle_Click);
            //
            // chkPause
            //
            this.chkPause.Appearance = Appearance.Button;
            this.chkPause.ImageAlign = ContentAlignment.MiddleLeft;
            this.chkPause.ImageKey = "Pause";
            this.chkPause.ImageList = this.imgList;
            this.chkPause.Location = new Point(89, 3);
            this.chkPause.Name = "chkPause";
            this.chkPause.Size = new Size(79, 24);
            this.chkPause.TabIndex = 25;
            this.chkPause.Text = "*Pause";
            this.chkPause.TextAlign = ContentAlignment.MiddleCenter;
            this.chkPause.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkPause.UseVisualStyleBackColor = true;
            this.chkPause.Click += new EventHandler(this.chkPause_Click);
            //
            // chkRun
            //
            this.chkRun.Appearance = Appearance.Button;
            this.chkRun.ImageKey = "Run";
            this.chkRun.ImageList = this.imgList;
            this.chkRun.Location = new Point(4, 2);
            this.chkRun.Name = "chkRun";
            this.chkRun.Size = new Size(79, 25);
            this.chkRun.TabIndex = 23;
            this.chkRun.Text = "*Run";
            this.chkRun.TextAlign = ContentAlignment.MiddleCenter;
            this.chkRun.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.chkRun.UseVisualStyleBackColor = true;
            this.chkRun.Click += new EventHandler(this.chkRun_Click);
            //
            // RunControl
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.chkStop);
            this.Controls.Add(this.chkCicle);
            this.Controls.Add(this.chkPause);
            this.Controls.Add(this.chkRun);
            this.Name = "VarRunControl";
            this.Size = new Size(836, 29);
            this.ResumeLayout(false);
        }
    }
}
