/*
 * Drives a commissioning dialog around one Upload object. On load it raises the low-level signal.
 * Enter clears that signal, and after a 100 ms one-shot timer the network scan runs. The operator
 * then ticks the addresses found and presses Upload to start a device-by-device upload. Init must
 * run before the form is shown, because every handler reads the upload field it creates. Upload
 * events flow back into the form, several through Invoke, to update the advice label, two progress
 * bars and the buttons, while upload.State decides what Enter and closing the form do.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using IDriver;
using CommissioningCommon;

namespace CommissioningPCO.UserControls
{
    public partial class MultipleUpload : Form
    {
        #region Variables

        /// <summary>
        /// Created and wired only by Init and null until then, so Load, KeyUp and FormClosing all
        /// rely on Init having run first.
        /// </summary>
        private Upload upload;

        /// <summary>
        /// One-shot timer between clearing the low-level signal and starting the scan; each Enter
        /// in the LowLevel state makes a new instance.
        /// </summary>
        private System.Timers.Timer delay;

        #endregion

        #region constructor

        public MultipleUpload()
        {
            InitializeComponent();
        }

        #endregion


        #region Events

        private void MultipleUpload_Load(object sender, EventArgs e)
        {
            InitLang();
            Step1LowLevel();
        }

        private void MultipleUpload_KeyUp(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in the designer, so Enter reaches this handler even when a child
            // control has focus. Enter does nothing while uploading or in Idle, which has no case.
            if (e.KeyCode == Keys.Return)
            {
                switch (upload.State)
                {
                    case Upload.Status.Uploading:
                        break;
                    case Upload.Status.LowLevel:
                        upload.SetLowLevelSignal(false);
                        // System.Timers.Timer raises Elapsed on a pool thread after 100 ms, and
                        // AutoReset false makes it fire once; delay_Elapsed moves the scan back to
                        // the UI thread.
                        delay = new System.Timers.Timer(100);
                        delay.AutoReset = false;
                        delay.Elapsed += delay_Elapsed;
                        delay.Enabled = true;
                        break;
                    case Upload.Status.Scanning:
                        // Enter during the scan arrives through the Application.DoEvents call in
                        // upload_OnScanEvent; enabling the list lets the addresses found so far be
                        // ticked.
                        upload.StopScanning();
                        lstDeviceList.Enabled = true;
                        break;
                    case Upload.Status.Completed:
                        this.Close();
                        break;
                }
            }
        }

        private delegate void NoArgsDelegate();
        void delay_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            // Invoke blocks the timer thread until Step2Scanning, including the whole network
            // scan, has run on the UI thread.
            try
            {
                this.Invoke(new NoArgsDelegate(Step2Scanning));
            }
            finally
            {
                ((System.Timers.Timer)sender).Dispose();
            }
        }


        private void MultipleUpload_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Closing is refused while scanning or uploading; in LowLevel the signal raised by
            // Step1LowLevel is cleared first so it is not left set.
            switch (upload.State)
            {
                case Upload.Status.LowLevel:
                    upload.SetLowLevelSignal(false);
                    break;
                case Upload.Status.Scanning:
                case Upload.Status.Uploading:
                    e.Cancel = true;
                    break;
                case Upload.Status.Idle:
                case Upload.Status.Completed:
                    break;
            }
        }


        private void btnUpload_Click(object sender, EventArgs e)
        {
            // The selection has to reach upload before MultipleUploadStart, which works on the
            // selected devices.
            StepIIISelection();
            StepIVUpload();
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
            // Both buttons end up disabled, so Upload comes back only when lstDeviceList_ItemCheck
            // sees a tick change again.
            upload.Abort();
            upload.MultipleUploadStop();
            SetButtons(false, false);
            SetAdvice(T.Get("%UPLOADCONTROL.MULTI_USERSTOP%", "Interruped by user"));
            SetTotalProgress(0, "");
            SetPartialProgress(0, "");
        }

        
        #endregion

        #region Steps

        private void Step1LowLevel()
        {
            // The upload panel stays hidden until the scan has finished.
            pan.Visible = false;
            SetAdvice(T.Get("%UPLOADCONTROL.MULTI_REBOOT%", "Reboot devices and wait for low level. Press ENTER when done"));
            upload.SetLowLevelSignal(true);
        }

        private void Step2Scanning()
        {
            SetAdvice(T.Get("%UPLOADCONTROL.MULTI_NETSCAN%", "Network scanning ... (ENTER to skip)"));
            // NetworkScan fills lstDeviceList through upload_OnScanEvent; the count check below
            // sees only addresses reported before this call returns.
            upload.NetworkScan();

            lstDeviceList.Enabled = true;
            pan.Visible = true;

            if (lstDeviceList.Items.Count > 0)
            {
                SetAdvice(T.Get("%UPLOADCONTROL.MULTI_SELECT%", "Select devices to upload to from left side list and press Upload"));
            }
            else
            {
                SetAdvice(T.Get("%UPLOADCONTROL.MULTI_NOITEMFOUND%", "No devices found."));
            }

            // Upload stays disabled until lstDeviceList_ItemCheck sees at least one ticked
            // address.
            SetButtons(false, false);
        }


        // eventi tenuto aperto durante la scansione
        void upload_OnScanEvent(int deviceAddress, bool found)
        {
            // Addresses are stored as decimal strings, which StepIIISelection parses back to int.
            if (found)
            {
                lstDeviceList.Items.Add(deviceAddress.ToString());
                lstDeviceList.Refresh();
            }

            // The bar's Value is the address being probed, so the designer's Maximum of 32 must
            // cover every address the scan reports.
            pbrScanning.Value = deviceAddress;
            pbrScanning.Refresh();
            this.BringToFront();
            this.Refresh();
            // DoEvents keeps the form responsive during the scan, letting Enter reach
            // MultipleUpload_KeyUp to stop it.
            Application.DoEvents();
        }


        private void lstDeviceList_ItemCheck(object sender, ItemCheckEventArgs e)
        {
            // ItemCheck fires before the state changes, so CheckedItems.Count still holds the old
            // count and d adds the pending change. Example: with one item ticked, unticking it
            // gives 1 + (-1) = 0 and disables Upload.
            if (e.CurrentValue != e.NewValue)
            {
                int d = 0;

                if (e.NewValue == CheckState.Checked)
                {
                    d = 1;
                }
                else
                {
                    d = -1;
                }

                btnUpload.Enabled = lstDeviceList.CheckedItems.Count + d > 0;
            }
        }

        private void StepIIISelection()
        {
            List<int> sel = new List<int>();
            foreach (var item in lstDeviceList.CheckedItems)
            {
                sel.Add(int.Parse(item.ToString()));
            }
            // Clearing first keeps addresses from an earlier attempt out of the new selection.
            upload.SelectionClear();
            upload.Select(sel.ToArray());
        }


        private void StepIVUpload()
        {
            bool res = upload.MultipleUploadStart();
            // On a failed start Upload is re-enabled so the operator can retry with the same
            // ticks.
            if (!res)
            {
                btnUpload.Enabled = true;
                upload.MultipleUploadStop();
            }
        }

        #endregion



        #region Upload events

        private void upload_OnAddedFiles(object sender, EventArgs e)
        {
            SetPartialProgress(0, T.Get("%UPLOADCONTROL.MULTI_CHECKFILES%", "Checking files ..."));
        }
        private void upload_OnProcessStarted(object sender, EventArgs e)
        {
            SetButtons(false, true);
        }

        /// <summary>
        /// Set by upload_OnUploadStarted for each device and reused as the total-bar label by every
        /// progress event for that device.
        /// </summary>
        string totalString = "";
        private void upload_OnUploadStarted(object sender, EventArgs e)
        {
            totalString = T.Get("%UPLOADCONTROL.MULTI_UPLOADING%", "Uploading address {0}", upload.CurrentDeviceAddress);
        }

        private void upload_OnUploadProgress(int progress, string message)
        {
            try
            {
                // Adds this device's progress divided by the device count to
                // upload.UploadProgress. With 4 devices, UploadProgress 25 and the device at 60,
                // the total is 25 + 60 / 4 = 40. Integer division truncates, and the empty catch
                // drops any exception raised here or by Invoke.
                int totalProgress = upload.UploadProgress + (progress / upload.SelectedDevices.Length);

                this.Invoke(new SetProgressDelegate(SetTotalProgress), totalProgress, totalString);
                this.Invoke(new SetProgressDelegate(SetPartialProgress), progress, message);
                this.Invoke(new SetAdviceDelegate(SetAdvice), T.Get("%UPLOADCONTROL.MULTI_UPLOADING%", "Uploading address {0} ...", upload.CurrentDeviceAddress));
            }
            catch (Exception)
            {

            }
        }

        private void upload_OnUploadError(string message)
        {
            // After a failure the run is stopped, both buttons are disabled and both bars are
            // filled to 100 with failure texts.
            this.Invoke(new SetAdviceDelegate(SetAdvice), message);
            this.Invoke(new NoArgsDelegate(upload.MultipleUploadStop));
            this.Invoke(new SetButtonsDelegate(SetButtons), false, false);
            this.Invoke(new SetProgressDelegate(SetPartialProgress), 100, T.Get("%UPLOADCONTROL.MULTI_UPLOADKO%", "Upload Failed"));
            this.Invoke(new SetProgressDelegate(SetTotalProgress), 100, T.Get("%UPLOADCONTROL.MULTI_PROCESSKO%", "Process Failed"));
        }

        private void upload_OnUploadEnded(object sender, EventArgs e)
        {
            // Each finished device starts the next one through MultipleUploadNext, so devices
            // upload one after another.
            this.Invoke(new NoArgsDelegate(upload.MultipleUploadNext));
        }

        private void upload_OnProcessEnded(object sender, EventArgs e)
        {
            this.Invoke(new NoArgsDelegate(upload.MultipleUploadStop));
            this.Invoke(new SetButtonsDelegate(SetButtons), false, false);
            this.Invoke(new SetProgressDelegate(SetPartialProgress), 100, T.Get("%UPLOADCONTROL.MULTI_UPLOADOK%", "Upload completed"));
            this.Invoke(new SetProgressDelegate(SetTotalProgress), 100, T.Get("%UPLOADCONTROL.MULTI_PROCESSOK%", "Process completed"));
            // This message asks for Enter; MultipleUpload_KeyUp closes the form on Enter once
            // upload.State is Completed.
            this.Invoke(new SetAdviceDelegate(SetAdvice), T.Get("%UPLOADCONTROL.MULTI_RESTART%", "Restart pCO or wait for rebooting and press ENTER"));
        }

        private void upload_OnConnecting(object sender, EventArgs e)
        {
            SetAdvice(T.Get("%UPLOADCONTROL.MULTI_CONNECTING%", "Connecting to address {0} ...", upload.CurrentDeviceAddress));
        }
        private void upload_OnConnected(object sender, EventArgs e)
        {
        }
        private void upload_OnDisconnecting(object sender, EventArgs e)
        {
        }
        private void upload_OnDisconnected(object sender, EventArgs e)
        {
        }
        private void upload_OnAddressChanging(object sender, EventArgs e)
        {
            SetAdvice(T.Get("%UPLOADCONTROL.MULTI_CHANGING%", "Changing to address {0} ...", upload.CurrentDeviceAddress));
        }
        private void upload_OnAddressChanged(object sender, EventArgs e)
        {
            SetAdvice(T.Get("%UPLOADCONTROL.MULTI_CHANGED%", "Changed to address {0}", upload.CurrentDeviceAddress));
        }

        #endregion


        #region Public methods

        public void Init(IDriver.IDriver driver, Upload.UploadInfo uploadInfo, string comPort, int password, int longSpace)
        {
            upload = new Upload(driver, uploadInfo, comPort, password, longSpace);
            // ProgressBoxEnabled is turned off, and this form shows progress itself through the
            // handlers below.
            upload.ProgressBoxEnabled = false;

            // Handlers must be attached before the form loads, since Step1LowLevel and the scan
            // start straight away.
            upload.OnScanEvent += new Upload.OnScanEventDelegate(upload_OnScanEvent);
            upload.OnAddedFiles += new EventHandler(upload_OnAddedFiles);
            upload.OnProcessStarted += new EventHandler(upload_OnProcessStarted);
            upload.OnUploadStarted += new EventHandler(upload_OnUploadStarted);
            upload.OnUploadProgress += new Upload.OnUploadProgressDelegate(upload_OnUploadProgress);
            upload.OnUploadError += new Upload.OnUploadErrorDelegate(upload_OnUploadError);
            upload.OnUploadEnded += new EventHandler(upload_OnUploadEnded);
            upload.OnProcessEnded += new EventHandler(upload_OnProcessEnded);
            upload.OnConnecting += new EventHandler(upload_OnConnecting);
            upload.OnConnected += new EventHandler(upload_OnConnected);
            upload.OnAddressChanging += new EventHandler(upload_OnAddressChanging);
            upload.OnAddressChanged += new EventHandler(upload_OnAddressChanged);
            upload.OnDisconnecting += new EventHandler(upload_OnDisconnecting);
            upload.OnDisconnected += new EventHandler(upload_OnDisconnected);
        }

        #endregion

        #region Private methods

        private void InitLang()
        {
            this.Text = T.Get("%UPLOADCONTROL.MULTI_MULTIPLEUPLOAD%", "Multiple Upload");
            btnUpload.Text = T.Get("%UPLOADCONTROL.BTNUPLOAD%", "Upload");
            btnAbort.Text = T.Get("%UPLOADCONTROL.BTNABORT%", "Abort");
            
            SetPartialProgress(0, "");
            SetTotalProgress(0, "");
        }

        /// <summary>
        /// Shared by SetPartialProgress and SetTotalProgress for calls made through Invoke.
        /// </summary>
        private delegate void SetProgressDelegate(int progress, string message);
        private void SetPartialProgress(int progress, string message)
        {   
            pbrPartialProgress.Value = progress;
            lblPartialProgress.Text = message;
        }

        /// <summary>
        /// Matches SetButtons below, not SetTotalProgress.
        /// </summary>
        private delegate void SetButtonsDelegate(bool upload, bool abort);
        private void SetTotalProgress(int progress, string message)
        {
            pbrTotalProgres.Value = progress;
            lblTotalProgres.Text = message;
        }

        private void SetButtons(bool upload, bool abort)
        {
            btnUpload.Enabled = upload;
            btnAbort.Enabled = abort;
        }

        private delegate void SetAdviceDelegate(string message);
        private void SetAdvice(string message)
        {
            lblAdvice.Text = message;
            // Refresh repaints at once, so the message shows even while a long call such as
            // NetworkScan holds the UI thread.
            lblAdvice.Refresh();
        }

        #endregion

    }
}
