/*
 * Moves files between a PC folder and the device's NAND flash through the injected driver. The
 * upper group lists the files of a chosen PC folder for upload. The lower group lists the files
 * read back from the device, for download, delete or a full erase. Each button handler disables
 * the action buttons and starts one worker method through delegate BeginInvoke; the worker calls
 * the driver, polls its status every 500 ms and sends status text and progress to the host through
 * Control.Invoke. When the worker returns, its callback calls EndInvoke and marshals show_result
 * onto the UI thread, which restores the buttons, reports the result, clears the abort flag and
 * reloads the onboard list.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO;
using IDriver;
using CommissioningCommon;
using static LogicPCO.Config;

namespace CommissioningPCO.UserControls
{
	/// <summary>
	/// Summary description for NANDControl.
	/// </summary>
	public class NANDControl : System.Windows.Forms.UserControl
	{
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.GroupBox grbUploadNAND;
		private System.Windows.Forms.Label lblPCFiles;
		private System.Windows.Forms.CheckedListBox clbPCFiles;
		private System.Windows.Forms.Button btnSearchUpload;
		private System.Windows.Forms.TextBox tbxFilePath;
		private System.Windows.Forms.Button btnUploadNAND;
		private System.Windows.Forms.GroupBox grbDownloadNAND;
		private System.Windows.Forms.Button btnDownloadNAND;
		private System.Windows.Forms.Label lblpCOFiles;
		private System.Windows.Forms.CheckedListBox clbPCOFiles;
		private System.Windows.Forms.Button btnSearchDownload;
		private System.Windows.Forms.TextBox tbxDownloadDir;
		private System.Windows.Forms.Button btnEraseFlash;
		private System.Windows.Forms.Button btnNANDDeleteFile;
		private System.Windows.Forms.FolderBrowserDialog openDirectory;
		private System.Windows.Forms.OpenFileDialog openFile;

		/// <summary>
		/// Last return code from the driver, written by both the worker and the abort handlers; in
		/// show_result code 3 is reported as executed successfully.
		/// </summary>
		private ushort retVal=0;
		/// <summary>
		/// Set on the UI thread by either abort button and read by the running worker's poll loop;
		/// only show_result resets it, so it must stay set until the result has been shown.
		/// </summary>
		private bool abort = false;
		/// <summary>
		/// Permission flags set by the host; show_result reads them to decide which action buttons
		/// to re-enable after an operation.
		/// </summary>
		private bool uploadEnable = false;
		private bool downloadEnable = false;

		private IDriver.IDriver driver;
		private System.Windows.Forms.Button btnAbortUpload;
		private System.Windows.Forms.Button btnAbortDownload;
		/// <summary>
		/// False while a worker is polling a started driver operation, true once a call finished at
		/// once or show_result has run; exposed through CanClose.
		/// </summary>
		private bool canClose = true;

		private ArrayList fileList = new ArrayList();
		/// <summary>
		/// Maps a PC file name that failed isAscii to the replacement name the user typed;
		/// uploadNand_files sends the replacement to the device while still reading the original
		/// file. Entries stay after the item is unchecked.
		/// </summary>
		private Hashtable fileHash = new Hashtable();
		
		#region Events

		public delegate ushort UploadNandDelegate();

		public delegate ushort DownloadNandDelegate();

		public delegate ushort DeleteNandDelegate();

		public delegate ushort EraseFlashDelegate();

		private delegate bool MessageBoxShowDelegate(ushort fileType);

		private delegate void ShowResultDelegate(ushort result);

		/// <summary>
		/// Backing fields for the four public events. The operation code calls them without a null
		/// check, either directly or through Invoke from worker threads, so each is expected to
		/// have a subscriber before an operation starts.
		/// </summary>
		private OnNotificationDelegate notificationHandler;
		private OnNotificationClearDelegate notificationClearHandler;
		private SetStatusBarProgressDelegate statusBarProgressHandler;
		private SetStatusBarTextDelegate statusBarTextHandler;

		#endregion
        /// <summary>
        /// Each click handler assigns a new delegate here before BeginInvoke, and the matching
        /// callback calls EndInvoke on the same field, so the field must not be replaced while its
        /// operation runs.
        /// </summary>
        public UploadNandDelegate upload_Nand;

		public DownloadNandDelegate download_Nand;
		public DeleteNandDelegate delete_Nand;
		public EraseFlashDelegate eraseflash;

		private ShowResultDelegate ShowResult;
		private MessageBoxShowDelegate MessageBoxShow;

		/// <summary>
		/// Public event for notification
		/// </summary>
		public event OnNotificationDelegate OnNotification
		{
			add 
			{ notificationHandler += value; }
			remove
			{ notificationHandler -= value; }
		}
		/// <summary>
		/// Public event for clearing notification
		/// </summary>
		public event OnNotificationClearDelegate OnNotificationClear
		{
			add 
			{ notificationClearHandler += value; }
			remove
			{ notificationClearHandler -= value; }
		}
		/// <summary>
		/// Public event for setting progress bar and label in the status bar
		/// </summary>
		public event SetStatusBarProgressDelegate OnSetStatusBarProgress
		{
			add 
			{ statusBarProgressHandler += value; }
			remove
			{ statusBarProgressHandler -= value; }
		}
 
		/// <summary>
		/// Public event for setting text to status bar
		/// </summary>
		public event SetStatusBarTextDelegate OnSetStatusBarText
		{
			add 
			{ statusBarTextHandler += value; }
			remove
			{ statusBarTextHandler -= value; }
		}



		public NANDControl()
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl Created");
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
        }

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Only the designer container is released here; the dialogs created in BrowseFolder
			// are not added to it.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
        /// <summary> 
        /// Erforderliche Methode für die Designerunterstützung. 
        /// Der Inhalt der Methode darf nicht mit dem Code-Editor geändert werden.
        /// </summary>
        private void InitializeComponent()
        {
            this.grbUploadNAND = new System.Windows.Forms.GroupBox();
            this.btnAbortUpload = new System.Windows.Forms.Button();
            this.btnUploadNAND = new System.Windows.Forms.Button();
            this.lblPCFiles = new System.Windows.Forms.Label();
            this.clbPCFiles = new System.Windows.Forms.CheckedListBox();
            this.btnSearchUpload = new System.Windows.Forms.Button();
            this.tbxFilePath = new System.Windows.Forms.TextBox();
            this.grbDownloadNAND = new System.Windows.Forms.GroupBox();
            this.btnAbortDownload = new System.Windows.Forms.Button();
            this.btnEraseFlash = new System.Windows.Forms.Button();
            this.btnNANDDeleteFile = new System.Windows.Forms.Button();
            this.btnDownloadNAND = new System.Windows.Forms.Button();
            this.lblpCOFiles = new System.Windows.Forms.Label();
            this.clbPCOFiles = new System.Windows.Forms.CheckedListBox();
            this.btnSearchDownload = new System.Windows.Forms.Button();
            this.tbxDownloadDir = new System.Windows.Forms.TextBox();
            this.openDirectory = new System.Windows.Forms.FolderBrowserDialog();
            this.openFile = new System.Windows.Forms.OpenFileDialog();
            this.grbUploadNAND.SuspendLayout();
            this.grbDownloadNAND.SuspendLayout();
            this.SuspendLayout();
            // 
            // grbUploadNAND
            // 
            this.grbUploadNAND.BackColor = System.Drawing.SystemColors.Control;
            this.grbUploadNAND.Controls.Add(this.btnAbortUpload);
            this.grbUploadNAND.Controls.Add(this.btnUploadNAND);
            this.grbUploadNAND.Controls.Add(this.lblPCFiles);
            this.grbUploadNAND.Controls.Add(this.clbPCFiles);
            this.grbUploadNAND.Controls.Add(this.btnSearchUpload);
            this.grbUploadNAND.Controls.Add(this.tbxFilePath);
            this.grbUploadNAND.Location = new System.Drawing.Point(8, 8);
            this.grbUploadNAND.Name = "grbUploadNAND";
            this.grbUploadNAND.Size = new System.Drawing.Size(760, 208);
            this.grbUploadNAND.TabIndex = 7;
            this.grbUploadNAND.TabStop = false;
            this.grbUploadNAND.Text = "*NANDUpload";
            // 
            // btnAbortUpload
            // 
            this.btnAbortUpload.Location = new System.Drawing.Point(464, 119);
            this.btnAbortUpload.Name = "btnAbortUpload";
            this.btnAbortUpload.Size = new System.Drawing.Size(91, 23);
            this.btnAbortUpload.TabIndex = 10;
            this.btnAbortUpload.Text = "*Abort";
            this.btnAbortUpload.UseVisualStyleBackColor = true;
            this.btnAbortUpload.Click += new System.EventHandler(this.btnAbortUpload_Click);
            // 
            // btnUploadNAND
            // 
            this.btnUploadNAND.Location = new System.Drawing.Point(464, 72);
            this.btnUploadNAND.Name = "btnUploadNAND";
            this.btnUploadNAND.Size = new System.Drawing.Size(91, 23);
            this.btnUploadNAND.TabIndex = 9;
            this.btnUploadNAND.Text = "*Upload";
            this.btnUploadNAND.UseVisualStyleBackColor = true;
            this.btnUploadNAND.Click += new System.EventHandler(this.btnUploadNAND_Click);
            // 
            // lblPCFiles
            // 
            this.lblPCFiles.AutoSize = true;
            this.lblPCFiles.BackColor = System.Drawing.SystemColors.Control;
            this.lblPCFiles.Location = new System.Drawing.Point(32, 55);
            this.lblPCFiles.Name = "lblPCFiles";
            this.lblPCFiles.Size = new System.Drawing.Size(32, 13);
            this.lblPCFiles.TabIndex = 5;
            this.lblPCFiles.Text = "*Files";
            // 
            // clbPCFiles
            // 
            this.clbPCFiles.FormattingEnabled = true;
            this.clbPCFiles.HorizontalScrollbar = true;
            this.clbPCFiles.CheckOnClick = true;
            this.clbPCFiles.Location = new System.Drawing.Point(32, 72);
            this.clbPCFiles.Name = "clbPCFiles";
            this.clbPCFiles.Size = new System.Drawing.Size(312, 124);
            this.clbPCFiles.TabIndex = 4;
            this.clbPCFiles.ItemCheck += new System.Windows.Forms.ItemCheckEventHandler(this.clbPCFiles_ItemCheck);
            // 
            // btnSearchUpload
            // 
            this.btnSearchUpload.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.btnSearchUpload.Location = new System.Drawing.Point(560, 24);
            this.btnSearchUpload.Name = "btnSearchUpload";
            this.btnSearchUpload.Size = new System.Drawing.Size(24, 21);
            this.btnSearchUpload.TabIndex = 3;
            this.btnSearchUpload.Text = "...";
            this.btnSearchUpload.UseVisualStyleBackColor = true;
            this.btnSearchUpload.Click += new System.EventHandler(this.btnSearchUpload_Click);
            // 
            // tbxFilePath
            // 
            this.tbxFilePath.Location = new System.Drawing.Point(32, 24);
            this.tbxFilePath.Name = "tbxFilePath";
            this.tbxFilePath.Size = new System.Drawing.Size(520, 20);
            this.tbxFilePath.TabIndex = 0;
            // 
            // grbDownloadNAND
            // 
            this.grbDownloadNAND.BackColor = System.Drawing.SystemColors.Control;
            this.grbDownloadNAND.Controls.Add(this.btnAbortDownload);
            this.grbDownloadNAND.Controls.Add(this.btnEraseFlash);
            this.grbDownloadNAND.Controls.Add(this.btnNANDDeleteFile);
            this.grbDownloadNAND.Controls.Add(this.btnDownloadNAND);
            this.grbDownloadNAND.Controls.Add(this.lblpCOFiles);
            this.grbDownloadNAND.Controls.Add(this.clbPCOFiles);
            this.grbDownloadNAND.Controls.Add(this.btnSearchDownload);
            this.grbDownloadNAND.Controls.Add(this.tbxDownloadDir);
            this.grbDownloadNAND.Location = new System.Drawing.Point(8, 224);
            this.grbDownloadNAND.Name = "grbDownloadNAND";
            this.grbDownloadNAND.Size = new System.Drawing.Size(760, 208);
            this.grbDownloadNAND.TabIndex = 8;
            this.grbDownloadNAND.TabStop = false;
            this.grbDownloadNAND.Text = "*NAND Download";
            // 
            // btnAbortDownload
            // 
            this.btnAbortDownload.Location = new System.Drawing.Point(464, 167);
            this.btnAbortDownload.Name = "btnAbortDownload";
            this.btnAbortDownload.Size = new System.Drawing.Size(91, 23);
            this.btnAbortDownload.TabIndex = 12;
            this.btnAbortDownload.Text = "*Abort";
            this.btnAbortDownload.UseVisualStyleBackColor = true;
            this.btnAbortDownload.Click += new System.EventHandler(this.btnAbortDownload_Click);
            // 
            // btnEraseFlash
            // 
            this.btnEraseFlash.Location = new System.Drawing.Point(464, 137);
            this.btnEraseFlash.Name = "btnEraseFlash";
            this.btnEraseFlash.Size = new System.Drawing.Size(91, 23);
            this.btnEraseFlash.TabIndex = 11;
            this.btnEraseFlash.Text = "*Erase All Flash";
            this.btnEraseFlash.UseVisualStyleBackColor = true;
            this.btnEraseFlash.Click += new System.EventHandler(this.btnEraseFlash_Click);
            // 
            // btnNANDDeleteFile
            // 
            this.btnNANDDeleteFile.Location = new System.Drawing.Point(464, 105);
            this.btnNANDDeleteFile.Name = "btnNANDDeleteFile";
            this.btnNANDDeleteFile.Size = new System.Drawing.Size(91, 23);
            this.btnNANDDeleteFile.TabIndex = 10;
            this.btnNANDDeleteFile.Text = "*Delete";
            this.btnNANDDeleteFile.UseVisualStyleBackColor = true;
            this.btnNANDDeleteFile.Click += new System.EventHandler(this.btnNANDDeleteFile_Click);
            // 
            // btnDownloadNAND
            // 
            this.btnDownloadNAND.Location = new System.Drawing.Point(464, 73);
            this.btnDownloadNAND.Name = "btnDownloadNAND";
            this.btnDownloadNAND.Size = new System.Drawing.Size(91, 23);
            this.btnDownloadNAND.TabIndex = 9;
            this.btnDownloadNAND.Text = "*Download";
            this.btnDownloadNAND.UseVisualStyleBackColor = true;
            this.btnDownloadNAND.Click += new System.EventHandler(this.btnDownloadNAND_Click);
            // 
            // lblpCOFiles
            // 
            this.lblpCOFiles.AutoSize = true;
            this.lblpCOFiles.BackColor = System.Drawing.SystemColors.Control;
            this.lblpCOFiles.Location = new System.Drawing.Point(32, 56);
            this.lblpCOFiles.Name = "lblpCOFiles";
            this.lblpCOFiles.Size = new System.Drawing.Size(76, 13);
            this.lblpCOFiles.TabIndex = 5;
            this.lblpCOFiles.Text = "*Onboard Files";
            // 
            // clbPCOFiles
            // 
            this.clbPCOFiles.FormattingEnabled = true;
            this.clbPCOFiles.HorizontalScrollbar = true;
            this.clbPCOFiles.CheckOnClick = true;
            this.clbPCOFiles.Location = new System.Drawing.Point(32, 72);
            this.clbPCOFiles.Name = "clbPCOFiles";
            this.clbPCOFiles.Size = new System.Drawing.Size(312, 124);
            this.clbPCOFiles.TabIndex = 4;
            // 
            // btnSearchDownload
            // 
            this.btnSearchDownload.Font = new System.Drawing.Font("Tahoma", 6.75F);
            this.btnSearchDownload.Location = new System.Drawing.Point(560, 24);
            this.btnSearchDownload.Name = "btnSearchDownload";
            this.btnSearchDownload.Size = new System.Drawing.Size(24, 21);
            this.btnSearchDownload.TabIndex = 3;
            this.btnSearchDownload.Text = "...";
            this.btnSearchDownload.UseVisualStyleBackColor = true;
            this.btnSearchDownload.Click += new System.EventHandler(this.btnSearchDownload_Click);
            // 
            // tbxDownloadDir
            // 
            this.tbxDownloadDir.Location = new System.Drawing.Point(32, 24);
            this.tbxDownloadDir.Name = "tbxDownloadDir";
            this.tbxDownloadDir.Size = new System.Drawing.Size(520, 20);
            this.tbxDownloadDir.TabIndex = 0;
            // 
            // openFile
            // 
            this.openFile.FileName = "openFileDialog1";
            // 
            // NANDControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.grbDownloadNAND);
            this.Controls.Add(this.grbUploadNAND);
            this.Name = "NANDControl";
            this.Size = new System.Drawing.Size(778, 452);
            this.Load += new System.EventHandler(this.NANDControl_Load);
            this.grbUploadNAND.ResumeLayout(false);
            this.grbUploadNAND.PerformLayout();
            this.grbDownloadNAND.ResumeLayout(false);
            this.grbDownloadNAND.PerformLayout();
            this.ResumeLayout(false);

        }
		#endregion
		
		#region Event Methods

		private void NANDControl_Load(object sender, System.EventArgs e)
		{ 
 
       
			// An empty default fails Directory.Exists, so when no folder was saved the path box
			// stays empty and the list is not filled.
			string defaultdir="";
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.NANDControl_Load");
			
			// Replaces the designer captions, which start with '*', before the control is shown;
			// the abort buttons start disabled because no operation is running yet.
			InitLang();
			btnAbortDownload.Enabled=false;
			btnAbortUpload.Enabled = false;
			if(LogicPCO.Config.ConfigStore.LastSavedUploadNandDir!=null)
			{
				defaultdir = LogicPCO.Config.ConfigStore.LastSavedUploadNandDir;				
			}
			if(Directory.Exists(defaultdir))
			{
				tbxFilePath.Text = defaultdir; //Default directory path
				loadFiles_CheckedListBox(defaultdir, clbPCFiles);		    			
			}
			else
			{
				tbxFilePath.Text = "";
			}
		}

		/// <summary>
		/// ItemCheck fires before the check state changes, so NewValue is the state being applied.
		/// Only checking is handled; unchecking leaves any rename in fileHash.
		/// </summary>
		private void clbPCFiles_ItemCheck(object sender, System.Windows.Forms.ItemCheckEventArgs e)
		{
			string item = "";
		    Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.clbPCFiles_ItemCheck");
			if(e.NewValue == CheckState.Checked)
			{
				// The name is read from the selected item, which CheckOnClick makes the clicked
				// one.
				item = ((CheckedListBox)sender).SelectedItem.ToString();
				if(!isAscii(item.ToCharArray()))
				{
					NewFileName nfn=new NewFileName();
					nfn.Location = Util.GetSafeWinLocation(nfn, Control.MousePosition);
					DialogResult drc=nfn.ShowDialog(this);
					// If the dialog is cancelled or left blank no rename is stored, and the upload
					// later sends the original name.
					if(drc == DialogResult.OK && nfn.FileName != "")
					{
						fileHash[item]=nfn.FileName;						
					}					
				}
			}						
		}
		
		/// <summary>
		/// Returns true only when the array is non-empty and every character code is at most 127.
		/// For example, "é" (233) and "€" (8364) fail at once, and an empty array returns
		/// false.
		/// </summary>
		public bool isAscii(char[] caratteri) 
		{
			int j;
			bool allAscii = false;
		    Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.isAscii");
			for (int i = 0; i < caratteri.Length; i++)		
			{
				j = caratteri[i];
				if (j <=127 ) // is ASCII 
				{
					allAscii = true;
				}
				else
				{
					allAscii = false;
					return false;
				}
			}
			return allAscii;
		}
        

		private void btnSearchUpload_Click(object sender, System.EventArgs e)
		{
			string defaultDirectory="";
            Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnSearchUpload_Click");
			if(LogicPCO.Config.ConfigStore.LastSavedUploadNandDir!=null)
			{
				defaultDirectory=LogicPCO.Config.ConfigStore.LastSavedUploadNandDir;
			}
			// BrowseFolder returns the preset path when the dialog is cancelled, so cancelling
			// keeps the saved folder but still reloads its list.
			tbxFilePath.Text = BrowseFolder(defaultDirectory);	    
			LogicPCO.Config.ConfigStore.LastSavedUploadNandDir = tbxFilePath.Text;
			loadFiles_CheckedListBox(tbxFilePath.Text, clbPCFiles);		    
		}	 

		private void btnSearchDownload_Click(object sender, System.EventArgs e)
		{
			string defaultDirectory="";
            Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnSearchDownload_Click");
			if(LogicPCO.Config.ConfigStore.LastSavedDownloadNandDir!=null)
			{
				defaultDirectory=LogicPCO.Config.ConfigStore.LastSavedDownloadNandDir;
			}
			tbxDownloadDir.Text = BrowseFolder(defaultDirectory);	        
			// Only the directory is stored; the download list comes from the device, not from this
			// folder.
			LogicPCO.Config.ConfigStore.LastSavedDownloadNandDir = tbxDownloadDir.Text;
		}	 
 

  
		private void btnUploadNAND_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnUploadNAND_Click");
            // Upload needs no folder check here, because with nothing checked the worker's loop
            // does nothing and returns 3.
            notificationClearHandler();
			UploadNandEnable = false;
			DownloadNandEnable = false;
			DeleteFilesNandEnable = false;
			EraseFlashEnable = false;
			btnAbortUpload.Enabled =true;
			btnAbortDownload.Enabled = false;
			// The worker runs on a thread-pool thread via BeginInvoke, and callback_upload later
			// collects its result.
			upload_Nand = new UploadNandDelegate(uploadNand_files);
			ShowResult = new ShowResultDelegate(show_result);
			MessageBoxShow = new MessageBoxShowDelegate(messageBox_show);
			upload_Nand.BeginInvoke(new AsyncCallback(callback_upload), this);
 
 
			
		}

		private void btnDownloadNAND_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnDownloadNAND_Click");
			notificationClearHandler();
			// An empty download folder is rejected before any button is disabled, so the control
			// stays usable.
			if(tbxDownloadDir.Text != "")
			{
				UploadNandEnable = false;
				DownloadNandEnable = false;
				DeleteFilesNandEnable = false;
				EraseFlashEnable = false;
				btnAbortUpload.Enabled =false;
				btnAbortDownload.Enabled =true;
				download_Nand = new DownloadNandDelegate(downloadNand_files);
				ShowResult = new ShowResultDelegate(show_result);
				download_Nand.BeginInvoke(new AsyncCallback(callback_download), this);
			}
			else
			{
				MessageBox.Show(T.Get("%NANDCONTROL.SELDIR%", "Select a directory before perform download"));
			}
		}
 
		private void btnNANDDeleteFile_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnNANDDeleteFile_Click");
			notificationClearHandler();
			UploadNandEnable = false;
			DownloadNandEnable = false;
			DeleteFilesNandEnable = false;
			EraseFlashEnable = false;
			// Delete and erase leave both abort buttons disabled, so these operations cannot be
			// stopped from this control.
			btnAbortUpload.Enabled =false;
			btnAbortDownload.Enabled =false;
			delete_Nand = new DeleteNandDelegate(deleteNand_files);
			ShowResult = new ShowResultDelegate(show_result);
			delete_Nand.BeginInvoke(new AsyncCallback(callback_delete), this);
		}

		private void btnEraseFlash_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnEraseFlash_Click");
			notificationClearHandler();
			UploadNandEnable = false;
			DownloadNandEnable = false;
			DeleteFilesNandEnable = false;
			EraseFlashEnable = false;
			btnAbortUpload.Enabled =false;
			btnAbortDownload.Enabled =false;
			eraseflash = new EraseFlashDelegate(erase_flash);
			ShowResult = new ShowResultDelegate(show_result);
			eraseflash.BeginInvoke(new AsyncCallback(callback_eraseFlash), this);
		}
		private void btnAbortUpload_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnAbortDownload_Click");
			// The flag is set before StopService so the worker's next loop check ends polling,
			// whichever way the driver then answers.
			abort = true;
			retVal = driver.StopService();
		}

		private void btnAbortDownload_Click(object sender, System.EventArgs e)
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.btnAbortDownload_Click");
			abort = true;
			retVal = driver.StopService();
		}

		#endregion
		
		#region Misc Methods

		/// <summary>
		/// Each caption is set to the value T.Get returns for its key; the two abort keys differ
		/// although both buttons show the same kind of action.
		/// </summary>
		private void InitLang()
		{
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.InitLang");
			this.grbUploadNAND.Text = T.Get("%NANDCONTROL.GRBUPLOADNAND%");
			this.btnUploadNAND.Text = T.Get("%NANDCONTROL.BTNUPLOAD%");
			this.lblPCFiles.Text = T.Get("%NANDCONTROL.LBLFILES%");
			this.grbDownloadNAND.Text = T.Get("%NANDCONTROL.GRBDOWNLOADNAND%");
			this.btnEraseFlash.Text = T.Get("%NANDCONTROL.BTNERASE%");
			this.btnNANDDeleteFile.Text = T.Get("%NANDCONTROL.BTNDELETE%");
			this.btnDownloadNAND.Text = T.Get("%NANDCONTROL.BTNDOWNLOAD%");
			this.lblpCOFiles.Text = T.Get("%NANDCONTROL.LBLPCOFILES%");
			this.btnAbortDownload.Text = T.Get("%NANDCONTROL.ABORTDOWNLOAD%");
			this.btnAbortUpload.Text = T.Get("%NANDCONTROL.ABORTUPLOAD%");
		}

		/// <summary>
		/// A new dialog is created on every call. Cancelling is not distinguished from OK:
		/// SelectedPath then still holds the default passed in, or an empty string when none was
		/// given.
		/// </summary>
		private string BrowseFolder(string defaultDirectory)
		{
			string directory;
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.BrowseFolder");
			openDirectory = new FolderBrowserDialog();
			if (defaultDirectory != "")
			{
				openDirectory.SelectedPath = defaultDirectory;
			}
			openDirectory.Description = T.Get("%DOWNLOADCONTROL.OPENDIR%");
			openDirectory.ShowDialog(this);
			directory = openDirectory.SelectedPath;
			return directory;
		}

		private void loadFiles_CheckedListBox(string path, CheckedListBox chklistbox) 
		{
		    Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.loadFiles_CheckedListBox");
			// An empty or missing path leaves the previous list unchanged, so stale entries can
			// remain.
			if(path != "" && Directory.Exists(path)) 
			{
				chklistbox.Items.Clear();
				string[] files = Directory.GetFiles(path);		
				foreach(string s in files) 
				{			
					// Only the part after the last backslash is listed, so "C:\dir\a.dev" shows as
					// "a.dev"; the worker later joins it back with tbxFilePath.
					chklistbox.Items.Add(Path.GetFileName(s),false);
				}
			}
		}

		/// <summary>
		/// Uploads each checked file in turn and returns the last status read. result starts at 3
		/// and is overwritten by Get_ServiceStatus, so once a file ends with any other code the
		/// remaining items are skipped and that code is returned. With nothing checked the result
		/// is 3.
		/// </summary>
		private ushort uploadNand_files()
		{
			ushort result = 3;
			ushort status = 0;
			ushort play_status = 0;
			byte[] pszFileName;
			ushort fileType=CommissioningDriver.CommunicationObjectControl.TYPE_NONE;
            Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.uploadNand_files");
			System.Text.ASCIIEncoding encoder = new System.Text.ASCIIEncoding();
			foreach (string item in clbPCFiles.CheckedItems)
			{
				if(result == 3)
				{
					fileType=CommissioningDriver.CommunicationObjectControl.TYPE_NONE;
					if(fileHash[item]==null)
					{
						// The device-side name is the ASCII-encoded list name, or the replacement
						// from fileHash when one was entered.
						pszFileName = encoder.GetBytes(item);
					}
					else
					{
						pszFileName = encoder.GetBytes(fileHash[item].ToString().ToCharArray());
					}
					// The extension, compared case-insensitively, selects the numeric type passed
					// to Nand_Upload; unmatched extensions keep type 0. For example, "MAIN.GRT"
					// and "x.grp" both get 7.
					if(item.ToLowerInvariant().EndsWith(".iup"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_IUP;
					}
					else if(item.ToLowerInvariant().EndsWith(".blb"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_EXE;
					}
					else if(item.ToLowerInvariant().EndsWith(".dev"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_DEV;
					}
					else if(item.ToLowerInvariant().EndsWith(".grt"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_GRT;
					}
					else if(item.ToLowerInvariant().EndsWith(".grp"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_GRT;
					}
					else if(item.ToLowerInvariant().EndsWith(".pvt"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_PVT;
					}
					else if(item.ToLowerInvariant().EndsWith(".lct"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_LCT;
					}
					else if(item.ToLowerInvariant().EndsWith(".blx"))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_BLX;
					}
					// A .bin file gets type 6 only when the driver's Verify_File with type 6
					// returns 0; otherwise it keeps type 0.
					if(item.ToLowerInvariant().EndsWith(".bin")  && (driver.Verify_File(Path.Combine(tbxFilePath.Text, item), CommissioningDriver.CommunicationObjectControl.TYPE_EXE)==CommissioningDriver.CommunicationObjectControl.COMMAND_PROCESSED))
					{
						fileType = CommissioningDriver.CommunicationObjectControl.TYPE_EXE;
					}

					retVal = driver.Nand_Upload(Path.Combine(tbxFilePath.Text, item), pszFileName, fileType);
					// Return code 3 means the call finished at once, so the status is read a
					// single time to fill result. Any other code starts the poll below.
					if(retVal == 3)
					{
						canClose = true;
						retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref status);
					}
					else
					{
						canClose = false;
						this.Invoke(statusBarTextHandler, new Object[] {T.Get("%NANDCONTROL.UPLOADING%"),"TEXT"});
						// Codes 1 and 2 keep the poll running; each pass sleeps 500 ms, refreshes
						// result and play_status, and sends play_status to the host as progress.
						while((retVal == 1 || retVal == 2) && !abort)
						{  
							System.Threading.Thread.Sleep(500);
							retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref status);
							this.Invoke(statusBarProgressHandler, new Object[] {(int)play_status});
						}
						// After an abort, the partly written file is searched for on the device
						// and erased. The search repeats for up to 10 seconds until a name equal
						// to pszFileName is found, and the outer break then ends the whole upload,
						// so later files are not sent.
						if(abort)
						{
							this.Invoke(statusBarTextHandler, new Object[] {T.Get("%NANDCONTROL.BTNDELETE%"),"TEXT"});
							bool t = true;
							ushort retStatus = 0;
							DateTime start = DateTime.Now;
							TimeSpan time;
							do
							{
								ushort getfilecount=0;
								driver.Nand_GetFileCount(ref getfilecount);							
								if(getfilecount > 0)
								{
									// Index 1 asks for the first file name and 0 for each next
									// one; the loop ends when the driver sets lastfile or when a
									// match is erased.
									ushort startIndx=1;
									ushort lastfile =0;
									byte[] getItem=new byte[0];
				
									while(lastfile == 0)
									{
										driver.Nand_GetFileName(startIndx,ref lastfile,ref getItem);
										if(convertByteArrayToString(pszFileName)==convertByteArrayToString(getItem))
										{
											retVal = driver.Nand_EraseFile(pszFileName);
											if(retVal != 3)
											{
												// The erase is polled to completion with a separate
												// status variable so that result keeps the value
												// from the interrupted upload.
												while(retVal == 1 || retVal == 2)
												{
													System.Threading.Thread.Sleep(500);
													retVal = driver.Get_ServiceStatus(ref retStatus, ref play_status, ref status);
												}
											}									
											t = false;
											break;
										}
										startIndx=0;
									}
								}
								// The 10-second limit is checked only after a full pass through
								// the list, so a device that never reports the file keeps this
								// loop running until the time is up.
								time = DateTime.Now.Subtract(start);
								if(!t)
								{
									break;
								}
							}while(time.TotalSeconds < 10);
							break;
						}
					}
				}					
			}
			return result;
		}

		/// <summary>
		/// Creates a new folder under the chosen directory named from the current time as
		/// yyyyMMddHHmmss, with each part padded to two digits (month 3 and second 7 become 03 and
		/// 07), so repeated downloads do not overwrite each other. The folder is created even when
		/// nothing is checked.
		/// </summary>
		private ushort downloadNand_files()
		{
			ushort result = 3;
			ushort status = 0;
			ushort play_status = 0;
			byte[] pszFileName;
			System.Text.ASCIIEncoding encoder = new System.Text.ASCIIEncoding();
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.downloadNand_files");
			DateTime now = DateTime.Now;
			string pszFileDirName = tbxDownloadDir.Text + Path.DirectorySeparatorChar + now.Year.ToString() + now.Month.ToString().PadLeft(2, '0') + now.Day.ToString().PadLeft(2, '0') + 
				now.Hour.ToString().PadLeft(2, '0') + now.Minute.ToString().PadLeft(2, '0') + now.Second.ToString().PadLeft(2, '0');
			try
			{
				Directory.CreateDirectory(pszFileDirName);
			}
			catch(Exception)
			{
				// A folder typed by hand that cannot be created is reported as an invalid directory.
				return 28;
			}
			foreach (string item in clbPCOFiles.CheckedItems)
			{
				// As in the upload, the first file whose final status is not 3 stops the remaining
				// downloads.
				if(result == 3)
				{
					pszFileName = encoder.GetBytes(item);
					retVal = driver.Nand_Download(pszFileName, pszFileDirName);
					if(retVal == 3)
					{
						canClose = true;
						retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref status);
					}
					else
					{
						canClose = false;
						this.Invoke(statusBarTextHandler, new Object[] {T.Get("%NANDCONTROL.DOWNLOADING%"),"TEXT"});
						while((retVal == 1 || retVal == 2) && !abort)
						{  
							System.Threading.Thread.Sleep(500);
							retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref status);
							this.Invoke(statusBarProgressHandler, new Object[] {(int)play_status});
						}
						// As in the upload, an abort ends the whole download, so later files are not asked for.
						if(abort)
						{
							break;
						}
					}
				}					
			}
			return result;
		}

		/// <summary>
		/// Deletes each checked onboard file by its ASCII name and follows the same
		/// stop-on-first-failure rule through result.
		/// </summary>
		private ushort deleteNand_files()
		{
			ushort result = 3;
			ushort service_status = 0;
			ushort play_status = 0;
			byte[] pszFileName;
			System.Text.ASCIIEncoding encoder = new System.Text.ASCIIEncoding();
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.deleteNand_files");
			foreach (string item in clbPCOFiles.CheckedItems)
			{
				if(result == 3)
				{
					pszFileName = encoder.GetBytes(item);
					retVal = driver.Nand_EraseFile(pszFileName);
					if(retVal == 3)
					{
						canClose = true;
						retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref service_status);
					}
					else
					{
						canClose = false;
						this.Invoke(statusBarTextHandler, new Object[] {T.Get("%NANDCONTROL.DELETING%"),"TEXT"});
						while((retVal == 1 || retVal == 2) && !abort)
						{  
							System.Threading.Thread.Sleep(500);
							retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref service_status);
							this.Invoke(statusBarProgressHandler, new Object[] {(int)play_status});
						}
					}
				}					
			}
			return result;
		}

		/// <summary>
		/// Erases the whole flash with a single Nand_Erase call and follows the same
		/// immediate-or-poll pattern as the per-file workers.
		/// </summary>
		private ushort erase_flash()
		{
			ushort result = 3;
			ushort status = 0;
			ushort play_status = 0;
			ushort flag = 1;
			Util.LogIt(Util.LogLevel.DEBUG,"NANDControl.erase_flash");
			retVal = driver.Nand_Erase(flag);
			if(retVal == 3)
			{
				canClose = true;
				retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref status);
			}
			else
			{
				canClose = false;
				this.Invoke(statusBarTextHandler, new Object[] {T.Get("%NANDCONTROL.ERASING%"),"TEXT"});
				while((retVal == 1 || retVal == 2) && !abort)
				{  
					System.Threading.Thread.Sleep(500);
					retVal = driver.Get_ServiceStatus(ref result, ref play_status, ref status);
					this.Invoke(statusBarProgressHandler, new Object[] {(int)play_status});
				}
			}
			return result;
		}

		/// <summary>
		/// Runs on the worker's thread once it ends; EndInvoke collects the return value, and
		/// Invoke moves show_result onto the UI thread because it touches controls.
		/// </summary>
		private void callback_upload(IAsyncResult ar)
		{
			this.Invoke(ShowResult, new Object[] {Convert.ToUInt16(upload_Nand.EndInvoke(ar))});
		}	

		private void callback_download(IAsyncResult ar)
		{
			this.Invoke(ShowResult, new Object[] {Convert.ToUInt16(download_Nand.EndInvoke(ar))});
		}	

		private void callback_delete(IAsyncResult ar)
		{
			this.Invoke(ShowResult, new Object[] {Convert.ToUInt16(delete_Nand.EndInvoke(ar))});
		}	

		private void callback_eraseFlash(IAsyncResult ar)
		{
			this.Invoke(ShowResult, new Object[] {Convert.ToUInt16(eraseflash.EndInvoke(ar))});
		}	

		/// <summary>
		/// Re-enables the action buttons only as UploadEnabled and DownloadEnabled allow, so a host
		/// can keep either group locked. It then reports the result unless the run was aborted, and
		/// always reloads the device list.
		/// </summary>
		private void show_result(ushort result)
		{
			string full_result = "";
			if(UploadEnabled)
			{
				UploadNandEnable = true;
			}
			if(DownloadEnabled)
			{
				DownloadNandEnable = true;
				DeleteFilesNandEnable = true;
				EraseFlashEnable = true;
			}
			canClose = true;
			if(!abort)
			{
				// Each known driver code is turned into the text T.Get returns for its key; any
				// code not listed is reported with the generic error text.
				switch(result)
				{
					case 3:
						full_result = T.Get("%DLLRESULT.EXECUTEDSUCCESSFULLY%");
						break;
					case 5:
						full_result = T.Get("%DLLRESULT.OFFLINE%");
						break;
					case 8:
						full_result = T.Get("%DLLRESULT.INTERNALERROR%");
						break;
					case 9:
						full_result = T.Get("%DLLRESULT.PCOBADRESPONSE%");
						break;
					case 14:
						full_result = T.Get("%DLLRESULT.NOFILE%");
						break;
					case 16:
						full_result = String.Format(T.Get("%DLLRESULT.FILENOTOPEN%"), "");
						break;
					case 7:
						full_result = T.Get("%DLLRESULT.INVALIDPARAM%");
						break;
					case 1010:  //Hardware not available.
						full_result = T.Get("%DLLRESULT.HARDWARENOTAVAILABLE%");
						break;
					case 20:
						full_result = T.Get("%DLLRESULT.BAUDRATE_NOT_SUPPORTED%", "BAUDRATE NOT SUPPORTED");
						break;
					case 22:
						full_result = T.Get("%DLLRESULT.BADPCOTYPE%");
						break;
					case 28:
						full_result = T.Get("%DLLRESULT.INVALIDDIRECTORY%");
						break;
					default:
						full_result = T.Get("%DLLRESULT.GENERICERROR%");
						break;
				}
			    // The warning is shown for any failed operation whenever the upload button is
			    // enabled at this point, which the re-enable step above has just decided.
			    if (result != 3)
			    {
					if(UploadNandEnable)
					{
						MessageBox.Show(T.Get("%NANDCONTROL.UPLOADFAILED%","Warning: file not uploaded completely. It should be erased. Please erase it manually when connected again"), "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
					}
				}
				notificationHandler(full_result,"PCOSUPload");			
				this.Invoke(statusBarProgressHandler, new Object[] {0});
				this.Invoke(statusBarTextHandler, new Object[] {"","TEXT"});
				btnAbortDownload.Enabled =false;
				btnAbortUpload.Enabled =false;			
			}
			load_onboard_files();
			// An aborted run shows no result message; this only clears the progress bar and the
			// flag, so the next operation starts unaborted.
			if(abort)
			{
				abort = false;
				this.Invoke(statusBarProgressHandler, new Object[] {0});
				this.Invoke(statusBarTextHandler, new Object[] {"","TEXT"});
				btnAbortDownload.Enabled =false;
				btnAbortUpload.Enabled =false;		
			}
		}

		/// <summary>
		/// Rebuilds the onboard list from the driver. Index 1 fetches the first name and 0 each
		/// next one. The loop stops when lastfile becomes 1 or the driver returns 3, and the name
		/// returned in that final call is not added. Any exception is shown as a message box
		/// instead of being passed on.
		/// </summary>
		public void load_onboard_files()
		{
			ushort filecount = 0;
			ushort start_index = 1;
			ushort lastfile = 0;
			byte[] pszgetFileName = null;
			try
			{
				if(clbPCOFiles != null)
				{
					// remove the items because it will hold all the device files.
					clbPCOFiles.Items.Clear();
					// When the device reports zero files, the list stays cleared.
					retVal = driver.Nand_GetFileCount(ref filecount);
					if(filecount > 0)
					{
						while(lastfile != 1 && retVal != 3)
						{
							retVal = driver.Nand_GetFileName(start_index,ref lastfile,ref pszgetFileName);
							start_index = 0;
							if(lastfile != 1 && retVal != 3)
							{
								clbPCOFiles.Items.Add(convertByteArrayToString(pszgetFileName),false);
							}
						}
					}
				}
			}
			catch(Exception e)
			{
				MessageBox.Show(e.Message);
			}
		}

		/// <summary>
		/// Returns true only when the user answers Yes to the prompt.
		/// </summary>
		public bool messageBox_show(ushort fileType)
		{
			if(MessageBox.Show(T.Get("%NANDCONTROL.DEZIPGRT%"), "", MessageBoxButtons.YesNo) == DialogResult.Yes)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Builds a string one byte per character up to the first zero byte, so the fixed-size name
		/// buffers from the driver compare as plain names. For example, bytes 65, 66, 0, 67 give
		/// "AB".
		/// </summary>
		private string convertByteArrayToString(byte[] bytearray)
		{
			string st="";
			for(int i=0; i < bytearray.Length;i++)
			{
				if(bytearray[i] == 0)
				{
					break;
				}
				st=st +(char)bytearray[i];
			}
			return st;
		}

		#endregion
 
		#region Properties

		/// <summary>
		/// Set-only. It must be assigned before any operation, abort or load_onboard_files call,
		/// because every driver call goes through it.
		/// </summary>
		public IDriver.IDriver Driver
		{
			set {driver=value;}
		}

		/// <summary>
		/// Lets the host see whether a worker is in the middle of polling the device, and lets it
		/// force the flag.
		/// </summary>
		public bool CanClose
		{
			get {return canClose;}
			set {canClose = value;}
		}

		/// <summary>
		/// These four wrap the Enabled state of the action buttons directly, so reading them
		/// returns what the user currently sees.
		/// </summary>
		public bool UploadNandEnable
		{ 
			get{ return btnUploadNAND.Enabled;}
			set { btnUploadNAND.Enabled = value; }
		}
		public bool DownloadNandEnable
		{ 
			get{ return btnDownloadNAND.Enabled;}
			set { btnDownloadNAND.Enabled = value; }
		}
		public bool DeleteFilesNandEnable
		{ 
			get{ return btnNANDDeleteFile.Enabled;}
			set { btnNANDDeleteFile.Enabled = value; }
		}
		public bool EraseFlashEnable
		{ 
			get{ return btnEraseFlash.Enabled;}
			set { btnEraseFlash.Enabled = value; }
		}
		public bool UploadEnabled
		{ 
			get{ return uploadEnable;}
			set { uploadEnable = value; }
		}
		public bool DownloadEnabled
		{ 
			get{ return downloadEnable;}
			set { downloadEnable = value; }
		}
 
        #endregion
	}
}
