/*
 * Shows an online or offline state in a read-only TextBox and makes the online state flash. A
 * System.Threading.Timer is created stopped, SetOnLine(true) starts it at once with a period of
 * FlashInterval milliseconds, and SetOnLine(false) stops it and restores the offline colours. Each
 * tick runs on a thread-pool thread, so Callback marshals UpdateView onto the UI thread with
 * Invoke, and UpdateView swaps the online colours on every tick.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace CommissioningCommon
{
    public class OnLineControl : TextBox
    {
        private IContainer components;
        private System.Threading.Timer timer;
        private string onLineText = "ON LINE";
        private string offLineText = "OFF LINE";
        /// <summary>
        /// The period is in milliseconds, so the default gives one colour swap every 10 seconds. A
        /// new value is used only at the next SetOnLine(true).
        /// </summary>
        private int flashInterval = 10000;
        private bool onLine = false;
        private Color backColorOnLine = Color.LightGreen;
        private Color foreColorOnLine = Color.DarkGreen;
        private Color backColorOffLine = Color.DarkRed;
        private Color foreColorOffLine = Color.White;

        public OnLineControl()
        {
            InitializeComponent();
            InitTimer();
            // The control starts in the offline colours, and this is also what makes the first
            // online tick switch to the normal online colours.
            InitColors();
            ReadOnly = true;
        }

        public string OnLineText
        {
            get { return onLineText; }
            set { onLineText = value; }
        }
        public string OffLineText
        {
            get { return offLineText; }
            set { offLineText = value; }
        }
        public int FlashInterval
        {
            get { return flashInterval; }
            set { flashInterval = value; }
        }
        public Color BackColorOnLine
        {
            get { return backColorOnLine; }
            set { backColorOnLine = value; }
        }

        public Color ForeColorOnLine
        {
            get { return foreColorOnLine; }
            set { foreColorOnLine = value; }
        }

        public Color BackColorOffLine
        {
            get { return backColorOffLine; }
            set { backColorOffLine = value; }
        }

        public Color ForeColorOffLine
        {
            get { return foreColorOffLine; }
            set { foreColorOffLine = value; }
        }

        public void SetOnLine(bool onLine)
        {
            this.onLine = onLine;
            if (onLine)
            {
                Text = onLineText;
                // The due time is 0, so the first tick and its colour change come immediately
                // rather than after one interval.
                TimerStart();
            }
            else
            {
                Text = offLineText;
                TimerStop();
                InitColors();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (disposing && (timer != null))
            {
                timer.Dispose();
                timer = null;
            }
            base.Dispose(disposing);
        }

        #region InitGenerated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion

        private void InitTimer()
        {
            var cb = new TimerCallback(Callback);
            // Timeout.Infinite for both due time and period creates the timer without starting it.
            timer = new System.Threading.Timer(cb, null, Timeout.Infinite, Timeout.Infinite);
        }

        private void TimerStart()
        {
            if (timer != null)
            {
                timer.Change(0, flashInterval);
            }
        }

        private void TimerStop()
        {
            if (timer != null)
            {
                timer.Change(Timeout.Infinite, Timeout.Infinite);
            }
        }

        private void InitColors()
        {
            BackColor = backColorOffLine;
            ForeColor = foreColorOffLine;
        }

        private delegate void UpdateViewDelegate();
        private UpdateViewDelegate UpdateViewDeleg;

        /// <summary>
        /// The delegate is created once and reused on every tick. Any exception from Invoke, such
        /// as one raised while the window handle does not exist, is swallowed, so the tick is
        /// simply skipped.
        /// </summary>
        private void Callback(object data)
        {
            if (UpdateViewDeleg == null)
            {
                UpdateViewDeleg = UpdateView;
            }
            try
            {
                Invoke(UpdateViewDeleg);
            }
            catch (Exception )
            {
                // Do nothing
            }
        }

        private void UpdateView()
        {
            // Checking onLine means a tick that was already queued when SetOnLine(false) ran
            // leaves the offline colours alone.
            if (onLine)
            {
                // Alternates each tick: from the offline colours or the inverted pair it sets
                // LightGreen on DarkGreen, and from that state it inverts to DarkGreen on
                // LightGreen.
                if (BackColor == backColorOnLine)
                {
                    BackColor = foreColorOnLine;
                    ForeColor = backColorOnLine;
                }
                else
                {
                    BackColor = backColorOnLine;
                    ForeColor = foreColorOnLine;
                }
                Refresh();
            }
        }
    }
}
