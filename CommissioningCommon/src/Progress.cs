/*
 * Progress is a borderless, centered window with a caption and a progress bar, shown while a
 * caller does its work. The caller sets Title and either ProgressValue or AutoProgress, and can
 * turn on EnableESC. Pressing Escape never closes the window: the key handler only records the
 * request, and the caller must poll RequestedESC. The constructor tries to use the running
 * executable's small icon, obtained through ExtractIconFromExe, and keeps the default icon if that
 * fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;

using ObjectStore;		// Vars
using PcoSystem;		// InfoManager

using File2CFHelper;

namespace CommissioningCommon
{
    // ==========
    // Progress Form
    // ==========
    public class Progress : Form
    {
        // ==========
        // Events
        // ==========
        public delegate void InvokeClose();

        // ==========
        // Variables
        // ==========
        private bool enableESC;
        /// <summary>
        /// Set by the key handler and never cleared in this class, so once Escape is recorded it
        /// stays true for the life of the form.
        /// </summary>
        private bool requestedESC;

        // ==========
        // Designer fields
        // ==========
        private System.ComponentModel.IContainer components = null;
        private Label lblAdvice;
        private ProgressBar prBar;
        private Panel panBack;

        // ==========
        // Constructor
        // ==========
        public Progress()
        {
            InitializeComponent();

            // Particularity of the class: Get Icon from the executable
            try
            {
                // Asks for the small icon. Any exception, including the ApplicationException
                // thrown by ExtractIconFromExe, is swallowed below so the form still opens.
                Icon icon = ExtractIconFromExe(Application.ExecutablePath, false);
                // ExtractIconFromExe returns null when the file has no icon, and the default icon
                // is kept in that case.
                if (icon != null) Icon = icon;
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Set of AutoProgress
        /// </summary>
        public bool AutoProgress
        {
            set
            {
                // Marquee animates on its own and ignores Value; Blocks shows the value set
                // through ProgressValue.
                if (value)
                    prBar.Style = ProgressBarStyle.Marquee;
                else
                    prBar.Style = ProgressBarStyle.Blocks;
            }
        }

        /// <summary>
        /// Set to 100 to simulate the accomplishment of the task
        /// </summary>
        public int ProgressValue
        {
            set
            {
                // Values outside the bar's range are ignored instead of throwing. With the default
                // 0..100 range, 150 leaves the bar unchanged but still repaints it.
                if (value >= prBar.Minimum && value <= prBar.Maximum)
                    prBar.Value = value;
                // Refresh repaints the bar at once instead of waiting for a later paint message.
                prBar.Refresh();
            }
        }

        /// <summary>
        /// Allow to enabled the ESC key
        /// </summary>
        public bool EnableESC
        {
            set
            {
                // Defaults to false, so Escape is ignored unless the caller enables it.
                enableESC = value;
            }
        }

        /// <summary>
        /// set the title
        /// </summary>
        public string Title
        {
            set
            {
                // The title is shown in the centered label above the bar.
                lblAdvice.Text = value;
            }
        }

        /// <summary>
        /// Called to know if the user has requested the ESC
        /// </summary>
        public bool RequestedESC
        {
            get
            {
                // Only reports whether Escape was pressed; the caller decides whether to stop and
                // close the form.
                return requestedESC;
            }
        }

        // ==========
        // Load
        // ==========
        private void Progress_Load(object sender, EventArgs e)
        {
            InitLang();
        }
        // ==========
        // KeyDown
        // ==========
        private void Progress_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview, set in InitializeComponent, lets the form see keys before its child
            // controls. Only Escape counts, and only while enabled.
            if (enableESC && e.KeyCode == Keys.Escape)
                requestedESC = true;
        }
        // ==========
        // Extract an icon from executable
        // ==========
        [DllImport("Shell32", CharSet = CharSet.Auto)]
        static extern int ExtractIconEx(string lpszFile, int nIconIndex, IntPtr[] phIconLarge, IntPtr[] phIconSmall, int nIcons);

        /// <summary>
        /// Each icon handle returned by ExtractIconEx must be released with DestroyIcon, which the
        /// finally block below does.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        static extern int DestroyIcon(IntPtr hIcon);

        /// <summary>
        /// Reads only the first icon (index 0, count 1) of the file. The large flag decides whether
        /// hIconEx is passed in the large or the small slot; hDummy fills the other slot.
        /// </summary>
        public static System.Drawing.Icon ExtractIconFromExe(string file, bool large)
        {
            int readIconCount = 0;
            // One-element arrays match the request for a single icon.
            IntPtr[] hDummy = new IntPtr[1] { IntPtr.Zero };
            IntPtr[] hIconEx = new IntPtr[1] { IntPtr.Zero };

            try
            {
                if (large)
                    readIconCount = ExtractIconEx(file, 0, hIconEx, hDummy, 1);
                else
                    readIconCount = ExtractIconEx(file, 0, hDummy, hIconEx, 1);

                // Icon.FromHandle does not take ownership of the handle, so the icon is cloned
                // into an independent copy before finally destroys the native handle.
                if (readIconCount > 0 && hIconEx[0] != IntPtr.Zero)
                {
                    // Get first icon
                    System.Drawing.Icon icon = (System.Drawing.Icon)System.Drawing.Icon.FromHandle(hIconEx[0]).Clone();
                    return icon;
                }
                else // No icon found
                    return null;
            }
            catch (Exception exc)
            {
                // Any failure is wrapped in ApplicationException; the Progress constructor catches
                // it.
                throw new ApplicationException("Could not extract icon", exc);
            }
            finally
            {
                // Release resources
                foreach (IntPtr ptr in hIconEx)
                    if (ptr != IntPtr.Zero)
                        DestroyIcon(ptr);

                // ExtractIconEx may also put a handle for the other size into hDummy, so that
                // array is released as well.
                foreach (IntPtr ptr in hDummy)
                    if (ptr != IntPtr.Zero)
                        DestroyIcon(ptr);
            }
        }

        // ==========
        // Initialize Lang
        // ==========
        private void InitLang()
        {
        }

        // ==========
        // Dispose
        // ==========
        protected override void Dispose(bool disposing)
        {
            // Disposing components releases what it owns; the label, bar and panel are disposed by
            // the base class.
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        // ==========
        // Initialize Component
        // ==========
        private void InitializeComponent()
        {
            this.lblAdvice = new Label();
            this.prBar = new ProgressBar();
            this.panBack = new Panel();
            this.SuspendLayout();
            //
            // lblAdvice
            //
            this.lblAdvice.Location = new Point(12, 9);
            this.lblAdvice.Name = "lblAdvice";
            this.lblAdvice.Size = new Size(524, 16);
            this.lblAdvice.TabIndex = 0;
            this.lblAdvice.TextAlign = ContentAlignment.MiddleCenter;
            //
            // prBar
            //
            this.prBar.Location = new Point(12, 28);
            this.prBar.Name = "prBar";
            this.prBar.Size = new Size(524, 12);
            this.prBar.TabIndex = 1;
            this.prBar.Value = 50;
            //
            // panBack
            //
            this.panBack.BorderStyle = BorderStyle.FixedSingle;
            this.panBack.Dock = DockStyle.Fill;
            this.panBack.Location = new Point(0, 0);
            this.panBack.Name = "panBack";
            this.panBack.Size = new Size(548, 47);
            this.panBack.TabIndex = 2;
            //
            // Progress
            //
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(548, 47);
            this.Controls.Add(this.prBar);
            this.Controls.Add(this.lblAdvice);
            this.Controls.Add(this.panBack);
            this.FormBorderStyle = FormBorderStyle.None;
            this.KeyPreview = true;
            this.Name = "Progress";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "";
            this.TopLevel = true;
            this.ShowInTaskbar = true;
            this.KeyDown += new KeyEventHandler(this.Progress_KeyDown);
            this.Load += new EventHandler(this.Progress_Load);
            this.ResumeLayout(false);
        }
    }
}
