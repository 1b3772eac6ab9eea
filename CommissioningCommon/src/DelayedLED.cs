/*
 * Shows an indicator image briefly and then hides it again. FlashImage puts the stored image into
 * BackgroundImage, passes show and refresh delegates to
 * ObjectStore.ui.Invoker.Instance.MainInvoke, and arms a one-shot System.Threading.Timer for the
 * current delay. When that timer fires on a thread-pool thread, TimerCallBack clears the image,
 * hides the control and refreshes it. The shared alreadyIn flag drops a call that arrives while
 * the other path is running, and alreadyDisposed, set by the Disposed event, turns both paths into
 * no-ops.
 */
using System;

namespace CommissioningCommon
{
	#region DelayedLED

    /// <summary>
    /// Picturebox control that displays an image for a time delay. The controls flash an image in a programmable way.
	/// The image flash is programmed by user, lasting for a specific delay.
    /// </summary>
    /// <example>
    /// <code lang="CS">
    /// DelayedLED led = new DelayedLED();
    /// this.Controls.Add(led);
    /// led.ImageDelayed = ledCommunication1.Image;
	/// led.ImageDelayed.RotateFlip(RotateFlipType.Rotate180FlipNone);
    /// led.FlashImage();
    /// </code>
    /// </example>
	public class DelayedLED : System.Windows.Forms.PictureBox
    {
        /// <summary>
        /// Default flash length of 300 ms. It is read at each FlashImage call, so a new Delay
        /// applies from the next flash.
        /// </summary>
        private int delay = 300;   // delay in milliseconds
        private DelayedLED.ControlRefreshDelegate ControlRefresh;
        private DelayedLED.ControlVisibleDelegate ControlVisible;
        private bool alreadyDisposed;
        private System.Threading.TimerCallback timerCallBack;
		private System.Drawing.Image image;
        private System.Threading.Timer timer;
		/// <summary>
		/// Set for the duration of FlashImage or TimerCallBack. A second entry while it is set
		/// returns at once, so a flash requested during another call is dropped rather than queued.
		/// </summary>
		private bool alreadyIn;
		private readonly object flagLock = new object();
        #region Designer
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;
        #endregion
        /// <summary>
        /// Create instance
        /// </summary>
        public DelayedLED()
        {
            InitializeComponent();

            if (this.DesignMode)
            {
                return;
            }

			timerCallBack = new System.Threading.TimerCallback(TimerCallBack);
            // Created with an infinite due time, so the timer stays disarmed until FlashImage arms
            // it.
            timer = new System.Threading.Timer(timerCallBack, null, System.Threading.Timeout.Infinite, delay);
			ControlRefresh = new DelayedLED.ControlRefreshDelegate(this.Refresh);
            ControlVisible = new DelayedLED.ControlVisibleDelegate(SetVisible);

			//Disposed event for control.
            this.Disposed += new System.EventHandler(DelayedLED_Disposed);
        }
        #region Events
		//TimerCallBack
		private void TimerCallBack(object obj)
		{
			if (alreadyDisposed)
			{
				// The timer is disposed with the control, so it has nothing left to disarm.
				return;
			}
			lock (flagLock)
			{
				if (alreadyIn)
				{
					// Another call is running; try the hide again after another delay.
					timer.Change(delay, System.Threading.Timeout.Infinite);
					return;
				}
				else
					alreadyIn = true;
			}
			try
			{
				if(alreadyDisposed || this.Disposing)
				{
					timer.Change(System.Threading.Timeout.Infinite, delay);
					return;
				}
				ObjectStore.ui.Invoker.Instance.MainInvoke(ControlVisible, new object[] { false });
				// Disarmed before the refresh, which makes each flash a single one-shot cycle;
				// inside the try, as the control may have disposed the timer meanwhile.
				timer.Change(System.Threading.Timeout.Infinite, delay);
			}
			catch (System.Exception)
			{
			}
			ObjectStore.ui.Invoker.Instance.MainInvoke(ControlRefresh);
			alreadyIn = false;
		}

		//This event runs whenever the DelayedLED are disposed
        private void DelayedLED_Disposed(object sender, System.EventArgs e)
        {
            // FlashImage, TimerCallBack and SetVisible all check this flag, so none of them
            // touches the control after disposal.
            alreadyDisposed = true;
        }

		//Set visible attribute
        private void SetVisible(bool visible)
        {
            if (!alreadyDisposed)
            {
                BackgroundImage = visible ? image : null;
                this.Visible = visible;
            }
        }
        #endregion
        #region Paint
		// Calls base OnPaint.
		protected override void OnPaint(System.Windows.Forms.PaintEventArgs pe)
		{
			base.OnPaint(pe);
		}
        #endregion
        #region Public methods and interface

		/// <summary>
        /// The delayed image
        /// </summary>
        public System.Drawing.Image ImageDelayed
        {
			get
			{
				return image;
			}
			set
			{
				image = value;
			}
        }

		/// <summary>
		/// The flash delay in milliseconds.
		/// </summary>
		public int Delay
		{
			set
			{
				delay = value;
			}
		}

		/// <summary>
		/// Method to configure the Flash Image.
		/// </summary>
		public void FlashImage()
        {
            if (alreadyDisposed)
			{
                return;
			}
			lock (flagLock)
			{
				if (alreadyIn)
				{
					return;
				}
				else
					alreadyIn = true;
			}

            try
            {
                if(alreadyDisposed || this.Disposing)
				{
					return;
				}
                ObjectStore.ui.Invoker.Instance.MainInvoke(ControlVisible, new object[] { true });
                ObjectStore.ui.Invoker.Instance.MainInvoke(ControlRefresh);
            }
            catch (System.Exception)
            {
            }
            // One-shot: due after delay, with no period. A repeated flash calls Change again and
            // so restarts the full delay.
            timer.Change(delay, System.Threading.Timeout.Infinite);
			alreadyIn = false;
        }

        #endregion

        #region Delegates
        private delegate void ControlRefreshDelegate();
		private delegate void ControlVisibleDelegate(bool visible);
        #endregion

        #region Component Designer generated code
        /// <summary> 
        /// Clean Up any Resources in use.
        /// </summary>
		protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
                if (timer != null)
                {
                    // Set before the Disposed event, so a callback running meanwhile leaves the timer alone.
                    alreadyDisposed = true;
                    timer.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        /// <summary> 
        /// Required designer's method
        /// </summary>
        private void InitializeComponent()
        {
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
			this.SuspendLayout();
			// 
			// DelayedLED
			// 
			((System.ComponentModel.ISupportInitialize)(this)).EndInit();
			this.ResumeLayout(false);

        }
        #endregion
    }
	#endregion
}
