/*
 * Lets the user pull one kind of data (default parameters, program memory, logs, application, BIOS
 * or boot) from the controller into a chosen file or folder, or erase the controller's logs. A
 * button click starts the driver operation on the UI thread. GetResult or erase_logs then polls
 * the driver on a thread-pool thread through delegate BeginInvoke. The callback marshals the final
 * code to show_result on the UI thread, which reports it and restores the buttons. The fields
 * retVal, abort and canClose are shared by both threads. Driver, Plugin and the status-bar and
 * notification events must all be set before any button is used.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using CommissioningCommon;
using IDriver;
using LogicPCO;
using static LogicPCO.Config;
using OTWizard;

namespace CommissioningPCO.UserControls
{
	/// <summary>
	/// Class for download control.
	/// </summary>
	public class DownloadControl : System.Windows.Forms.UserControl
	{
		#region Private Variables
		private System.Windows.Forms.GroupBox grbDownload;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		private System.Windows.Forms.Button btnDownload;
		private System.Windows.Forms.RadioButton rbnLogs;
		private System.Windows.Forms.RadioButton rbnPMemory;
		private System.Windows.Forms.RadioButton rbnDefault;
		/// <summary>
		/// Last status code from the driver: download_files stores the Download start code here,
		/// and the poll loops overwrite it with each Get_ServiceStatus return, stopping once it
		/// leaves COMMUNICATING and NOTCOMMUNICATING.
		/// </summary>
		private ushort retVal = 0;

		/// <summary>
		/// Set on the UI thread by btnAbort_Click and read by GetResult on the worker thread;
		/// show_result clears it again after reporting the aborted run.
		/// </summary>
		private bool abort = false;
		/// <summary>
		/// Assigned only through the write-only Driver property; every download, poll, erase and
		/// stop request goes through it without a null check.
		/// </summary>
		private IDriver.IDriver driver = null;
		/// <summary>
		/// Exposed as CanClose; it is false from the start of a transfer or erase poll until
		/// show_result sets it back to true.
		/// </summary>
		private bool canClose = true;

		/// <summary>
		/// Assigned through Plugin; show_result reads its OnLineServices.PcoDownloadLogsFlashNOR
		/// and UserWantToDisconnect.
		/// </summary>
		private OLPlugin plugin;

		private string currentDir = "";

		/// <summary>
		/// Folder the driver writes into: preloaded in Load from configuration, then replaced by
		/// whatever the save or folder dialog returns.
		/// </summary>
		private string savePath = "";
		/// <summary>
		/// Full path picked in the save dialog for default parameters; show_result renames the
		/// driver's output file to this name.
		/// </summary>
		private string saveFileName = "";
		private System.Windows.Forms.RadioButton rbnBoot;
		private System.Windows.Forms.RadioButton rbnBios;
		private System.Windows.Forms.RadioButton rbnApplication;
		private System.Windows.Forms.Button btnAbort;
		private System.Windows.Forms.Button btnEraseLogs;
		#endregion // Private Variables

		#region Delegates
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public delegate ushort GetResultDelegate();
		/// <summary>
		/// 
		/// </summary>
		/// <param name="result"></param>
		private delegate void ShowResultDelegate (ushort result);
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public delegate ushort EraseLogsDelegate();
	
		#endregion

		#region Public variables
		/// <summary>
		/// 
		/// </summary>
		public GetResultDelegate  get_result = null;
		/// <summary>
		/// Reassigned to show_result before each asynchronous start, so both callbacks can marshal
		/// their result to it.
		/// </summary>
		private ShowResultDelegate ShowResult = null;
		/// <summary>
		/// 
		/// </summary>
		public EraseLogsDelegate  eraselogs = null;
		#endregion // Public variables 

		#region Construction
		/// <summary>
		/// 
		/// </summary>
		public DownloadControl()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl Created");
			InitializeComponent();
			// The designer leaves rbnDefault checked, so this leaves erase logs disabled; Load
			// disables it once more.
			if (rbnLogs.Enabled && rbnLogs.Checked)
				btnEraseLogs.Enabled = true;
			else
				btnEraseLogs.Enabled = false;
		}
		#endregion // Construction

		#region Event handling list of triggerable notifications

		/// <summary>
		/// 
		/// </summary>
		public event OnNotificationDelegate OnNotification;	
		
		/// <summary>
		/// 
		/// </summary>
		public event OnNotificationClearDelegate OnNotificationClear;	

        /// <summary>
        /// 
        /// </summary>
        public event SetStatusBarProgressDelegate OnSetStatusBarProgress;

		/// <summary>
		/// 
		/// </summary>
		public event SetStatusBarTextDelegate OnSetStatusBarText;	
		#endregion // Event handling list of triggerable notifications

		#region Form routines - Load
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void DownloadControl_Load(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.DownloadControl_Load");

			// In the designer, no translation or configuration lookups are done.
			if (DesignMode)
				return;

			this.InitLang();

			/* read information if user has set here his own default pathes - if yes use them */
			if (ConfigStore.DownloadDefaultDir != null && ConfigStore.DownloadDefaultDir != "")
				savePath = ConfigStore.DownloadDefaultDir;
			else if (ConfigStore.LastSavedDownloadDir != null)
				savePath = ConfigStore.LastSavedDownloadDir;

			// All three buttons start disabled; the host turns them on through BtnDownload_Enabled
			// and BtnEraseLogs_Enabled.
			btnDownload.Enabled = false;
			btnAbort.Enabled = false;
			btnEraseLogs.Enabled = false;
		}
		#endregion //Form routines - Load

		#region Form routines - Buttons
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnDownload_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.btnDownload_Click");
			
			// Raised without a null check, so a handler must be attached.
			this.OnNotificationClear();

			// Starts as Abort, so that only an OK from whichever dialog is shown starts a
			// download.
			DialogResult ret = DialogResult.Abort;

			// Default parameters end up as one named .dev file and so need a save dialog; every
			// other type is written into a folder.
			if (rbnDefault.Checked)
			{
				SaveFileDialog savefiledialog = new SaveFileDialog();
				savefiledialog.Filter = "Default File (.dev)|*.dev";
				savefiledialog.AddExtension = true;
				savefiledialog.DefaultExt = ".dev";

				ret = savefiledialog.ShowDialog(this);
				if (ret == System.Windows.Forms.DialogResult.OK)
				{
					// The directory goes to the driver and the full name is kept for the later
					// rename, for example C:\data\plant.dev gives savePath C:\data.
					savePath = System.IO.Path.GetDirectoryName(savefiledialog.FileName);
					saveFileName = savefiledialog.FileName;
				}
			}
			else
			{	
				FolderBrowserDialog folderbrowser = new FolderBrowserDialog();
				// Preselects the previous folder only if it still exists on disk.
				if (System.IO.Directory.Exists(savePath))
					folderbrowser.SelectedPath = savePath;
		
				ret = folderbrowser.ShowDialog(this);
				if (ret == System.Windows.Forms.DialogResult.OK)
					savePath = folderbrowser.SelectedPath.ToString();
			}

			// On Cancel, the buttons and paths stay as they were.
			if (ret == System.Windows.Forms.DialogResult.OK)
			{
				// Buttons are locked for the transfer; show_result restores them.
				btnDownload.Enabled = false;
				btnAbort.Enabled = true;
				btnEraseLogs.Enabled = false;

				// This returns right after the driver starts, because the polling continues on a
				// worker thread.
				retVal = this.download_files();
			}
			//else cancel 
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnAbort_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.btnAbort_Click");
			// The flag is set before stopping so that GetResult returns on its next pass and
			// show_result takes its abort branch; StopService's code replaces retVal, which the
			// poll loop also tests.
			abort = true;

			retVal = driver.StopService();
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void btnEraseLogs_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.btnEraseLogs_Click");
			
			this.OnNotificationClear();

			if (messageBox_show()) 
			{
				btnDownload.Enabled = false;
				btnEraseLogs.Enabled = false;
				btnAbort.Enabled = false;

				// The delegates are created fresh each time; callback_eraseLogs calls EndInvoke
				// through this field, so it must still hold the same instance when the erase
				// finishes.
				eraselogs = new EraseLogsDelegate(this.erase_logs);
				ShowResult =  new ShowResultDelegate (this.show_result);
				
				// erase_logs runs on a thread-pool thread, and callback_eraseLogs runs on that
				// thread when it ends.
				eraselogs.BeginInvoke(new AsyncCallback (this.callback_eraseLogs), this);	
			}	
		}	
		#endregion // Form routines - Buttons

        #region New Administrative Credentials methods
        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        public bool messageBox_show()
        {
            //erase ask for confirmation
            {
                // Only Yes confirms; No or closing the box returns false.
                DialogResult ans = MessageBox.Show(T.Get("%DOWNLOADCONTROL.ERASELOGSCONFIRM%"), "", MessageBoxButtons.YesNo);
                if (ans == DialogResult.Yes)
                {
                    return true;
                }
                else
                    return false;
            }
        }
        #endregion

		#region Form Routines - Language

		/// <summary>
		/// Change language of all control in the form.
		/// </summary>
		private void InitLang()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.InitLang");
			
			// Each caption is looked up by key through T.Get.
			rbnDefault.Text = T.Get("%DOWNLOADCONTROL.RBNDEFAULT%");
			rbnPMemory.Text = T.Get("%DOWNLOADCONTROL.RBNPMEMORY%");
			rbnLogs.Text = T.Get("%DOWNLOADCONTROL.RBNLOGS%");
			btnDownload.Text = T.Get("%DOWNLOADCONTROL.BTNDOWNLOAD%");
			rbnApplication.Text = T.Get("%DOWNLOADCONTROL.RBNAPPLICATION%");
			rbnBios.Text = T.Get("%DOWNLOADCONTROL.RBNBIOS%");
			rbnBoot.Text = T.Get("%DOWNLOADCONTROL.RBNBOOT%");
			btnAbort.Text = T.Get("%DOWNLOADCONTROL.BTNABORT%");
			btnEraseLogs.Text = T.Get("%DOWNLOADCONTROL.BTNERASELOGS%");
		}
		#endregion

		#region	Form routines - methods download
		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		private ushort download_files()
		{
			Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.download_files");

 			DateTime ctimeandate = DateTime.Now;

			string newdir = savePath;

			// currentDir is kept as a copy of the target folder for this run.
			currentDir = newdir;

			// The radio buttons share one group box, so only one is checked and only one of these
			// blocks calls Download.
			if (rbnDefault.Checked)
			{
				
				/* all param's T */
				System.IO.Directory.CreateDirectory(newdir);
				// Download returns a start code, and GetResult keeps polling while that code is
				// COMMUNICATING or NOTCOMMUNICATING.
				retVal = driver.Download(newdir, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.DATAMEMORY);
				// The control reports it cannot close until show_result runs.
				canClose = false;		
				// OnSetStatusBarText is invoked without a null check, so it needs a subscriber.
				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.DOWNLOADING%"), "TEXT");	

				// Starts the background poll; the call returns at once.
				this.download_getResult();
			}

			if (rbnPMemory.Checked)
			{
				
				/* all param's p */
				System.IO.Directory.CreateDirectory(newdir);
				retVal = driver.Download(newdir, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.MEMORYMAP_FLASH_NOR);
				canClose = false;	

				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.DOWNLOADING%"), "TEXT");	

				this.download_getResult();
			}

			if (rbnLogs.Checked)
			{
				/* logs */
				System.IO.Directory.CreateDirectory(newdir);
				// Logs go to a log subfolder of the chosen folder, for example C:\data becomes
				// C:\data\log.
				newdir = System.IO.Path.Combine(newdir, "log");
				retVal = driver.Download(newdir, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.LOGS);
				canClose = false;	

				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.DOWNLOADING%"), "TEXT");	

				this.download_getResult();
			}

			if (rbnApplication.Checked)
			{
				/* application file */
	
				System.IO.Directory.CreateDirectory(newdir);
				retVal = driver.Download(newdir, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.APPLICATION);
				canClose = false;	
				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.DOWNLOADING%"), "TEXT");	

				this.download_getResult();
			}

			if (rbnBios.Checked)
			{
				/* bios file */
	
				System.IO.Directory.CreateDirectory(newdir);
				retVal = driver.Download(newdir, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.BIOS);
				canClose = false;		
				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.DOWNLOADING%"), "TEXT");	

				this.download_getResult();
			}

			if (rbnBoot.Checked)
			{
				/* boot file */
	
				System.IO.Directory.CreateDirectory(newdir);
				retVal = driver.Download(newdir, (ushort)IDriver.IDriver.DLL_TYPE_OF_DOWNLOAD.BOOT);
				canClose = false;	
				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.DOWNLOADING%"), "TEXT");	
				
				this.download_getResult();
			}
			// Returns the start code of whichever type ran, not the final result, which arrives
			// later in show_result.
			return retVal;
		}

		/// <summary>
		/// 
		/// </summary>
		private void download_getResult()
		{
			// Fresh delegates are made for each run; callback calls EndInvoke through get_result,
			// so the field must keep this instance until the poll ends.
			this.get_result = new GetResultDelegate (this.GetResult);
			this.ShowResult =  new ShowResultDelegate (this.show_result);

			// BeginInvoke runs GetResult on the thread pool and calls callback there when it
			// returns.
			get_result.BeginInvoke(new AsyncCallback (this.callback), this);	// await result
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="ar"></param>
		private void callback (IAsyncResult ar)
		{
			// This runs on a pool thread, so Invoke is needed to reach show_result on the UI
			// thread that owns the controls.
			this.Invoke(ShowResult, Convert.ToUInt16(this.get_result.EndInvoke(ar)));	// passes the result on to the showresult function which will handle it screen wise	
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="result"></param>
		private void show_result (ushort result)
		{									
			// Every switch path assigns Data1, since default covers any code not listed.
			String	Data1;
												
			// Closing is allowed again whatever the outcome.
			canClose = true;
						
			/* if download has failed - make information on screen */				
			if (!abort) 
			{
				// Maps the driver code to a translated message. The listed connection and password
				// codes share the default text with unlisted ones.
				switch (result) 
				{
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.EXECUTED_SUCCESSFULLY:
						Data1 = T.Get("%DLLRESULT.EXECUTEDSUCCESSFULLY%");
						break;

							
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.OFFLINE:
						Data1 = T.Get("%DLLRESULT.OFFLINE%");
						break;
			
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PCOPLUGINERROR:
						Data1 = T.Get("%DLLRESULT.INTERNALERROR%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.UNKNOWNMESSAGE:
						Data1 = T.Get("%DLLRESULT.PCOBADRESPONSE%");
						break;
				
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PCOBIOSNOTINSTALLED:
						Data1 = T.Get("%DLLRESULT.NOBIOSINPCO%");
						break;
		
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PCOAPPLICATIONNOTINSTALLED:
						Data1 = T.Get("%DLLRESULT.NOAPPLICATIONINPCO%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.MEMORYFULLFORAPPLICATION:
						Data1 = T.Get("%DLLRESULT.MEMORYFULLFORAPPLICATION%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PCONOPVTINSTALLED:
						Data1 = T.Get("%DLLRESULT.NOPVTINPCO%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PCONOLCTINSTALLED:
						Data1 = T.Get("%DLLRESULT.NOLCTINPCO%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.READERROREEPROM:
						Data1 = T.Get("%DLLRESULT.PCOEEPROMREADERROR%");
						break;

					
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PCONOMEMORYAVAILABLE:
						Data1 = T.Get("%DLLRESULT.NOMEMORYFORLOGS%");
						break;
					
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.LOGGERCOLLECTIONERROR:
						Data1 = T.Get("%DLLRESULT.LOGSREADERROR%");	
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PVTREADERROR:
						Data1 = T.Get("%DLLRESULT.PVTREADERROR%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.LCTREADERROR:
						Data1 = T.Get("%DLLRESULT.LCTREADERROR%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.NOPCOFOUND:
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.DRIVERNOTINITIALIZED:
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.WRONGPCOPASSWORD:
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.WRONGPCOMAINTENANCEPASSWORD:
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.NOPCOMODE:
					default:
						// The numeric code is appended after a space, for example code 42 gives
						// the unknown-error text followed by " 42".
						Data1 = string.Format(T.Get("%PLUGIN.UNKNOWNERROR%", "Unknown error") + " {0}", result);
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.PATHTOOLARGE:
						Data1 = T.Get("%DLLRESULT.PATHTOOLARGE%");
						break;

					case (ushort)IDriver.IDriver.DLL_RET_VALUES.FILETOOLARGE:
						Data1 = T.Get("%DLLRESULT.FILETOOLARGE%");
						break;
					
					case (ushort)IDriver.IDriver.DLL_RET_VALUES.FILECREATIONERROR:
						Data1 = T.Get("%DLLRESULT.FILECREATIONERROR%");
						break;
				}

				// Unlike the status-bar events, this one is null-checked.
				if (this.OnNotification != null)
					this.OnNotification(Data1,"PCOSDownload");	

				// The progress bar and status text are reset on the UI thread.
				this.Invoke(this.OnSetStatusBarProgress, 0);	
				this.Invoke(this.OnSetStatusBarText, "", "TEXT");	

				btnDownload.Enabled = true;
				btnAbort.Enabled = false;
				// Erase logs comes back only when the plugin reports PcoDownloadLogsFlashNOR and
				// the logs option is still selected.
				if (plugin.OnLineServices.PcoDownloadLogsFlashNOR && rbnLogs.Checked)
					btnEraseLogs.Enabled = true;

				// The success box appears only for EXECUTED_SUCCESSFULLY while the user is not
				// disconnecting; any other case shows the failure box.
				if ((result == (ushort)IDriver.IDriver.DLL_RET_VALUES.EXECUTED_SUCCESSFULLY)  && (!plugin.UserWantToDisconnect)) 
				{
					if (rbnDefault.Checked)
					{
						try
						{
							// The driver writes FILE_DEV.dev into savePath, and this moves it to
							// the chosen name, replacing a file the save dialog let the user
							// overwrite; if that fails the download is reported as failed.
							string driverFile = Path.Combine(savePath, "FILE_DEV.dev");
							if (!string.Equals(Path.GetFullPath(driverFile), Path.GetFullPath(saveFileName), StringComparison.OrdinalIgnoreCase))
							{
								System.IO.File.Delete(saveFileName);
								System.IO.File.Move(driverFile, saveFileName);
							}
						}
						catch(Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
						{
							MessageBox.Show(T.Get("%DOWNLOADCONTROL.DOWNLOADFAILED%", "Download failed."), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						}
					 }
                                    
					MessageBox.Show(T.Get("%DOWNLOADCONTROL.DOWNLOADOK%", "Download completed with success"), "", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(T.Get("%DOWNLOADCONTROL.DOWNLOADFAILED%", "Download failed."), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}	
			
			// After an abort, the result code is ignored and a failure is always shown; clearing
			// the flag lets the next run poll normally.
			if (abort) 
			{
				abort = false;
				this.Invoke(this.OnSetStatusBarProgress, 0);	
				this.Invoke(this.OnSetStatusBarText, "", "TEXT");	

                btnAbort.Enabled = false;
				btnDownload.Enabled = true;
				if (plugin.OnLineServices.PcoDownloadLogsFlashNOR && rbnLogs.Checked)
					btnEraseLogs.Enabled = true;
				MessageBox.Show(T.Get("%DOWNLOADCONTROL.DOWNLOADFAILED%", "Download failed."), "", MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// 
		/// </summary>
		/// <returns></returns>
		public ushort GetResult() 
		{	
			// Returned as is if the loop never runs or the user aborts before the first status
			// read, so the caller sees 0.
			ushort Result = 0;
			ushort PercentageOfCompletion = 0;
			ushort CurrentDriverState = 0;
			
			// Keeps polling while the driver still reports the transfer in progress; any other
			// code, success or error, ends the loop.
			while ((retVal == (ushort)IDriver.IDriver.DLL_RET_VALUES.COMMUNICATING) || (retVal == (ushort)IDriver.IDriver.DLL_RET_VALUES.NOTCOMMUNICATING))
			{
				// Abort is checked before sleeping, so a stop takes effect within one 500 ms pass.
				if (this.abort)
					return Result;

				Thread.Sleep(500);

				// Fills Result, percentage and state by ref; the return value decides whether the
				// loop goes on, and Result becomes the value shown to the user.
				retVal = this.driver.Get_ServiceStatus(ref Result, ref PercentageOfCompletion, ref CurrentDriverState);

				// Invoke blocks this worker until the UI thread has updated the progress bar.
				this.Invoke(this.OnSetStatusBarProgress, (int)PercentageOfCompletion);	
			}

			return Result;
		}

		/// <summary>
		/// Runs on a thread-pool thread and starts the log erase. Unless the driver answers
		/// EXECUTED_SUCCESSFULLY at once, it polls every 500 ms like GetResult but never checks
		/// abort. The Erase logs click disables the Abort button, so no stop is possible here.
		/// </summary>
		private ushort erase_logs()
        {
            ushort Result = (ushort)IDriver.IDriver.DLL_RET_VALUES.EXECUTED_SUCCESSFULLY;
            // Local copy of the last polled code, kept apart from the shared retVal field.
            ushort retval = (ushort)IDriver.IDriver.DLL_RET_VALUES.NOTCOMMUNICATING;
            ushort PercentageOfCompletion = 0;
            ushort CurrentDriverState = 0;

            Util.LogIt(Util.LogLevel.DEBUG, "DownloadControl.erase_logs");
			
			// The start code goes into the shared retVal, which the loop below tests.
			retVal = driver.Erase_Logs();

			if (retVal == (ushort)IDriver.IDriver.DLL_RET_VALUES.EXECUTED_SUCCESSFULLY)
			{
				canClose = true;
				// A single status read fills Result with no polling.
				retVal = this.driver.Get_ServiceStatus(ref Result, ref PercentageOfCompletion, ref CurrentDriverState);
				retval = retVal;
			}
			else
			{
				// The control cannot close until show_result runs.
				canClose = false;			
				this.Invoke(this.OnSetStatusBarText, T.Get("%DOWNLOADCONTROL.ERASINGLOGS%"), "TEXT");	

				while ((retVal == (ushort)IDriver.IDriver.DLL_RET_VALUES.COMMUNICATING) || (retVal == (ushort)IDriver.IDriver.DLL_RET_VALUES.NOTCOMMUNICATING))
				{
					Thread.Sleep(500);
					retVal = this.driver.Get_ServiceStatus(ref Result, ref PercentageOfCompletion, ref CurrentDriverState);

					this.Invoke(this.OnSetStatusBarProgress, (int)PercentageOfCompletion);	

                    // After the loop, retval holds the code that ended it.
                    if(retval != retVal)
                        retval = retVal;
				}
			}

            // A success Result is replaced by retval: the last code the loop or the single status
            // read saw, or NOTCOMMUNICATING if neither ran.
            if(Result == (ushort)IDriver.IDriver.DLL_RET_VALUES.EXECUTED_SUCCESSFULLY)
                Result = retval;

			return Result;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="ar"></param>
		private void callback_eraseLogs (IAsyncResult ar)
		{
			// Same marshalling as callback, but it ends the erase delegate; show_result then
			// reports the erase outcome with the download messages.
			this.Invoke(ShowResult, Convert.ToUInt16(this.eraselogs.EndInvoke(ar)));	// passes the result on to the showresult function which will handle it screen wise	
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="currentDir"></param>
		/// <param name="filename"></param>
		private void SaveAsName(string currentDir, string filename)
		{
			// Moves every file in currentDir to Path.Combine(currentDir, filename), so all of them
			// target the same name.
			string[] files = System.IO.Directory.GetFiles(currentDir);
			foreach(string s in files) 
			{
				System.IO.File.Move(s, Path.Combine(currentDir, filename));
			}
		}
		#endregion // Form Routines - methods download

		#region Access to Form's controls section

		/// <summary>
		/// 
		/// </summary>
		public bool BtnDownload_Enabled
		{
			// Lets the host enable or disable the download button directly.
			get { return btnDownload.Enabled; }
			set { btnDownload.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool BtnEraseLogs_Enabled
		{
			get { return btnEraseLogs.Enabled; }
			set { btnEraseLogs.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool BOOTVisible
		{
			// Visibility and enabled properties pass straight through to the matching radio
			// button.
			get { return rbnBoot.Visible; }
			set { rbnBoot.Visible = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool BIOSVisible
		{
			get { return rbnBios.Visible; }
			set { rbnBios.Visible = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool APPLICATIONVisible
		{
			get { return rbnApplication.Visible; }
			set { rbnApplication.Visible = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool ApplicationEnable
		{
			get { return rbnApplication.Enabled; }
			set { rbnApplication.Enabled = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public bool BiosEnable
		{
			get { return rbnBios.Enabled; }
			set { rbnBios.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool BootEnable
		{
			get { return rbnBoot.Enabled; }
			set { rbnBoot.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool DevEnable
		{
			get { return rbnDefault.Enabled; }
			set { rbnDefault.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool PMemoryEnable
		{
			get { return rbnPMemory.Enabled; }
			set { rbnPMemory.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool LogsEnable
		{
			get { return rbnLogs.Enabled; }
			set { rbnLogs.Enabled = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public bool CanClose
		{
			// False from a download or erase start until show_result runs.
			get { return canClose; }
			set { canClose = value;}
		}

		/// <summary>
		/// 
		/// </summary>
		public IDriver.IDriver Driver
		{
			// Write-only; it must be set before any button is pressed, because the handlers use
			// driver without a null check.
			set { driver = value; }
		}

		/// <summary>
		/// 
		/// </summary>
		public OLPlugin Plugin
		{
			// Must be set before the first show_result, which dereferences plugin.
			set { plugin = value; }
		}
		#endregion //Access to Form's controls section


		#region Form Routines - Mouse
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnDefault_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnPMemory_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnLogs_Click(object sender, System.EventArgs e)
		{

		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnApplication_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnBios_Click(object sender, System.EventArgs e)
		{
		}
		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnBoot_Click(object sender, System.EventArgs e)
		{
		}



		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnDefault_CheckedChanged(object sender, System.EventArgs e)
		{
			// CheckedChanged fires on both checking and unchecking.
			btnEraseLogs.Enabled = false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnPMemory_CheckedChanged(object sender, System.EventArgs e)
		{
			btnEraseLogs.Enabled = false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnLogs_CheckedChanged(object sender, System.EventArgs e)
		{
			// Runs on any change to the logs option, checked or unchecked.
			btnEraseLogs.Enabled = true;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnApplication_CheckedChanged(object sender, System.EventArgs e)
		{
			btnEraseLogs.Enabled = false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnBios_CheckedChanged(object sender, System.EventArgs e)
		{
			btnEraseLogs.Enabled = false;
		}

		/// <summary>
		/// 
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void rbnBoot_CheckedChanged(object sender, System.EventArgs e)
		{
			btnEraseLogs.Enabled = false;
		}
		#endregion //Form Routines - Mouse
		#region Form Routines - Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Disposes the designer container only when called from Dispose(), not from a
			// finalizer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Form Routines - Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.grbDownload = new System.Windows.Forms.GroupBox();
			this.rbnBoot = new System.Windows.Forms.RadioButton();
			this.rbnLogs = new System.Windows.Forms.RadioButton();
			this.rbnBios = new System.Windows.Forms.RadioButton();
			this.rbnPMemory = new System.Windows.Forms.RadioButton();
			this.rbnApplication = new System.Windows.Forms.RadioButton();
			this.rbnDefault = new System.Windows.Forms.RadioButton();
			this.btnDownload = new System.Windows.Forms.Button();
			this.btnAbort = new System.Windows.Forms.Button();
			this.btnEraseLogs = new System.Windows.Forms.Button();
			this.grbDownload.SuspendLayout();
			this.SuspendLayout();
			// 
			// grbDownload
			// 
			this.grbDownload.Controls.Add(this.rbnBoot);
			this.grbDownload.Controls.Add(this.rbnLogs);
			this.grbDownload.Controls.Add(this.rbnBios);
			this.grbDownload.Controls.Add(this.rbnPMemory);
			this.grbDownload.Controls.Add(this.rbnApplication);
			this.grbDownload.Controls.Add(this.rbnDefault);
			this.grbDownload.Location = new System.Drawing.Point(32, 16);
			this.grbDownload.Name = "grbDownload";
			this.grbDownload.Size = new System.Drawing.Size(520, 136);
			this.grbDownload.TabIndex = 0;
			this.grbDownload.TabStop = false;
			this.grbDownload.Text = "Download selected file";
			// 
			// rbnBoot
			// 
			this.rbnBoot.AutoSize = true;
			this.rbnBoot.Location = new System.Drawing.Point(291, 104);
			this.rbnBoot.Name = "rbnBoot";
			this.rbnBoot.Size = new System.Drawing.Size(59, 17);
			this.rbnBoot.TabIndex = 2;
			this.rbnBoot.Text = "*BOOT";
			this.rbnBoot.UseVisualStyleBackColor = true;
			this.rbnBoot.Click += new System.EventHandler(this.rbnBoot_Click);
			this.rbnBoot.CheckedChanged += new System.EventHandler(this.rbnBoot_CheckedChanged);
			// 
			// rbnLogs
			// 
			this.rbnLogs.AutoSize = true;
			this.rbnLogs.Location = new System.Drawing.Point(8, 104);
			this.rbnLogs.Name = "rbnLogs";
			this.rbnLogs.Size = new System.Drawing.Size(58, 17);
			this.rbnLogs.TabIndex = 8;
			this.rbnLogs.Text = "*LOGS";
			this.rbnLogs.UseVisualStyleBackColor = true;
			this.rbnLogs.Click += new System.EventHandler(this.rbnLogs_Click);
			this.rbnLogs.CheckedChanged += new System.EventHandler(this.rbnLogs_CheckedChanged);
			// 
			// rbnBios
			// 
			this.rbnBios.AutoSize = true;
			this.rbnBios.Location = new System.Drawing.Point(291, 64);
			this.rbnBios.Name = "rbnBios";
			this.rbnBios.Size = new System.Drawing.Size(54, 17);
			this.rbnBios.TabIndex = 1;
			this.rbnBios.Text = "*BIOS";
			this.rbnBios.UseVisualStyleBackColor = true;
			this.rbnBios.Click += new System.EventHandler(this.rbnBios_Click);
			this.rbnBios.CheckedChanged += new System.EventHandler(this.rbnBios_CheckedChanged);
			// 
			// rbnPMemory
			// 
			this.rbnPMemory.AutoSize = true;
			this.rbnPMemory.Location = new System.Drawing.Point(8, 64);
			this.rbnPMemory.Name = "rbnPMemory";
			this.rbnPMemory.Size = new System.Drawing.Size(87, 17);
			this.rbnPMemory.TabIndex = 7;
			this.rbnPMemory.Text = "*P MEMORY";
			this.rbnPMemory.UseVisualStyleBackColor = true;
			this.rbnPMemory.Click += new System.EventHandler(this.rbnPMemory_Click);
			this.rbnPMemory.CheckedChanged += new System.EventHandler(this.rbnPMemory_CheckedChanged);
			// 
			// rbnApplication
			// 
			this.rbnApplication.AutoSize = true;
			this.rbnApplication.Location = new System.Drawing.Point(291, 24);
			this.rbnApplication.Name = "rbnApplication";
			this.rbnApplication.Size = new System.Drawing.Size(99, 17);
			this.rbnApplication.TabIndex = 0;
			this.rbnApplication.Text = "*APPLICATION";
			this.rbnApplication.UseVisualStyleBackColor = true;
			this.rbnApplication.Click += new System.EventHandler(this.rbnApplication_Click);
			this.rbnApplication.CheckedChanged += new System.EventHandler(this.rbnApplication_CheckedChanged);
			// 
			// rbnDefault
			// 
			this.rbnDefault.AutoSize = true;
			this.rbnDefault.Checked = true;
			this.rbnDefault.Location = new System.Drawing.Point(8, 24);
			this.rbnDefault.Name = "rbnDefault";
			this.rbnDefault.Size = new System.Drawing.Size(193, 17);
			this.rbnDefault.TabIndex = 6;
			this.rbnDefault.TabStop = true;
			this.rbnDefault.Text = "*DEFAULT PARAMS (T MEMORY)";
			this.rbnDefault.UseVisualStyleBackColor = true;
			this.rbnDefault.Click += new System.EventHandler(this.rbnDefault_Click);
			this.rbnDefault.CheckedChanged += new System.EventHandler(this.rbnDefault_CheckedChanged);
			// 
			// btnDownload
			// 
			this.btnDownload.Location = new System.Drawing.Point(41, 172);
			this.btnDownload.Name = "btnDownload";
			this.btnDownload.Size = new System.Drawing.Size(156, 23);
			this.btnDownload.TabIndex = 1;
			this.btnDownload.Text = "*Download";
			this.btnDownload.UseVisualStyleBackColor = true;
			this.btnDownload.Click += new System.EventHandler(this.btnDownload_Click);
			// 
			// btnAbort
			// 
			this.btnAbort.Location = new System.Drawing.Point(213, 172);
			this.btnAbort.Name = "btnAbort";
			this.btnAbort.Size = new System.Drawing.Size(156, 23);
			this.btnAbort.TabIndex = 6;
			this.btnAbort.Text = "*Abort";
			this.btnAbort.UseVisualStyleBackColor = true;
			this.btnAbort.Click += new System.EventHandler(this.btnAbort_Click);
			// 
			// btnEraseLogs
			// 
			this.btnEraseLogs.Location = new System.Drawing.Point(378, 172);
			this.btnEraseLogs.Name = "btnEraseLogs";
			this.btnEraseLogs.Size = new System.Drawing.Size(156, 23);
			this.btnEraseLogs.TabIndex = 0;
			this.btnEraseLogs.Text = "*EraseLogs";
			this.btnEraseLogs.UseVisualStyleBackColor = true;
			this.btnEraseLogs.Click += new System.EventHandler(this.btnEraseLogs_Click);
			// 
			// DownloadControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.btnEraseLogs);
			this.Controls.Add(this.btnAbort);
			this.Controls.Add(this.btnDownload);
			this.Controls.Add(this.grbDownload);
			this.Name = "DownloadControl";
			this.Size = new System.Drawing.Size(572, 328);
			this.Load += new System.EventHandler(this.DownloadControl_Load);
			this.grbDownload.ResumeLayout(false);
			this.grbDownload.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
