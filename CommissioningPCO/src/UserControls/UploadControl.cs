/*
 * The WinLoad upload panel (written from its caller, CommissioningPCODocument, and from the
 * driver calls of its siblings and TestManager): the files of a package folder are listed by kind
 * (boot, BIOS, application .blb/.bin/.blx, .iup, .dev, .grt, .pvt, .lct, .oed) and, when the
 * signature key is present, a signature file. The kinds the controller accepts are switched by the
 * *_Enabled flags. Upload adds the checked files to the driver's list, starts Upload and polls
 * Get_ServiceStatus on a pool thread; the status bar, the notifications and the result go back to
 * the UI thread. A signed upload needs the signature panel, which only the key shows.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using CommissioningCommon;
using static LogicPCO.Config;
using FileType = CommissioningCommon.Util.FILE_TYPE;

namespace CommissioningPCO.UserControls
{
	/// <summary>
	/// A panel that lists a package folder's files and uploads the checked ones. The upload runs on
	/// a pool thread, and every status and result update is posted back to the UI thread with
	/// BeginInvoke. The upload button stays off until Plugin is set and connected. Upload calls the
	/// driver with no null check, so Driver must be set before an upload starts.
	/// </summary>
	public class UploadControl : UserControl
	{
		/// <summary>
		/// Each Kind is used as an index into kindType and kindEnabled, so the order of these
		/// members must match the order of both arrays.
		/// </summary>
		private enum Kind { Boot, Bios, Blb, Iup, Dev, Grt, Pvt, Lct, Oed }
		/// <summary>
		/// Gives the driver file type for each Kind, in Kind order. Boot and BIOS both map to
		/// MST_FILE, and both application images and .oed files map to EXE_FILE.
		/// </summary>
		private static readonly FileType[] kindType = { FileType.MST_FILE, FileType.MST_FILE, FileType.EXE_FILE, FileType.IUP_FILE, FileType.DEV_FILE, FileType.GRT_FILE, FileType.PVT_FILE, FileType.LCT_FILE, FileType.EXE_FILE };
		/// <summary>
		/// Holds which kinds Relist shows. All kinds start enabled, and SetKind switches them one
		/// at a time.
		/// </summary>
		private readonly bool[] kindEnabled = { true, true, true, true, true, true, true, true, true };

		private IDriver.IDriver driver;
		private OLPlugin plugin;
		/// <summary>
		/// canClose is false from the start of an upload until Finish runs on the UI thread, and it
		/// also gates the upload button. bootVisible hides boot files separately from Boot_Enabled.
		/// </summary>
		private bool canClose = true, bootVisible = true, multipleUpload = true, uploadEnabled = true;

		private readonly TextBox tbxPath = new TextBox { Dock = DockStyle.Fill, ReadOnly = true };
		private readonly CheckedListBox clbFiles = new CheckedListBox { Dock = DockStyle.Fill, CheckOnClick = true };
		private readonly CheckBox chkZip = new CheckBox { Text = T.Get("%UPLOADCONTROL.ZIP%", "Compressed application"), AutoSize = true };
		private readonly Button btnUpload = new Button { Text = T.Get("%UPLOADCONTROL.UPLOAD%", "Upload"), AutoSize = true };
		private readonly GroupBox grbSignature = new GroupBox { Text = T.Get("%UPLOADCONTROL.SIGNATURE%", "Signature"), Dock = DockStyle.Bottom, Height = 52, Visible = false };
		private readonly TextBox tbxSignature = new TextBox { Dock = DockStyle.Fill };
		private readonly Button btnSignature = new Button { Text = "...", Dock = DockStyle.Right, Width = 30 };

		public event FillSystemInfoDelegate OnFillSystemInfo;
		public event SetStatusBarProgressDelegate OnSetStatusBarProgress;
		public event SetStatusBarTextDelegate OnSetStatusBarText;
		public event OnNotificationDelegate OnNotification;
		public event OnNotificationClearDelegate OnNotificationClear;

		public UploadControl()
		{
			Button btnBrowse = new Button { Text = "...", Dock = DockStyle.Right, Width = 30 };
			Panel top = new Panel { Dock = DockStyle.Top, Height = 26 };
			top.Controls.Add(tbxPath);
			top.Controls.Add(btnBrowse);
			FlowLayoutPanel bottom = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 34 };
			bottom.Controls.Add(btnUpload);
			bottom.Controls.Add(chkZip);
			grbSignature.Controls.Add(tbxSignature);
			grbSignature.Controls.Add(btnSignature);
			GroupBox grbUpload = new GroupBox { Text = T.Get("%OTLOADDOCUMENT.UPLOAD%", "Upload"), Dock = DockStyle.Fill };
			grbUpload.Controls.Add(clbFiles);
			grbUpload.Controls.Add(top);
			grbUpload.Controls.Add(grbSignature);
			grbUpload.Controls.Add(bottom);
			Controls.Add(grbUpload);

			// A cancelled folder dialog returns null, which leaves the path and the list
			// unchanged.
			btnBrowse.Click += delegate { string dir = ChooseFolder(tbxPath.Text); if (dir != null) loadPackageFiles(dir); };
			btnSignature.Click += delegate
			{
				// The dialog opens in the last folder a signature was picked from, and a
				// successful pick stores the new folder for next time.
				using (OpenFileDialog dlg = new OpenFileDialog { Filter = "Signature (*.sgn)|*.sgn", InitialDirectory = ConfigStore.LastSavedSignatureDir })
					if (dlg.ShowDialog(this) == DialogResult.OK)
					{
						tbxSignature.Text = dlg.FileName;
						ConfigStore.LastSavedSignatureDir = Path.GetDirectoryName(dlg.FileName);
					}
			};
			// ItemCheck fires before the item's check state changes. The button update is
			// therefore posted to run afterwards; calling it directly would count the old state.
			clbFiles.ItemCheck += delegate { BeginInvoke(new MethodInvoker(UpdateUploadButton)); };
			btnUpload.Click += delegate { StartUpload(); };
		}

		#region What the WinLoad document sets
		public IDriver.IDriver Driver { set { driver = value; } }
		public OLPlugin Plugin { set { plugin = value; } }
		public bool CanClose { get { return canClose; } set { canClose = value; } }
		/// <summary>
		/// Setting the flag re-reads the folder, so boot files appear or vanish at once.
		/// </summary>
		public bool Boot_Visible { get { return bootVisible; } set { bootVisible = value; Relist(); } }
		public bool Boot_Enabled { get { return kindEnabled[(int)Kind.Boot]; } set { SetKind(Kind.Boot, value); } }
		public bool Bios_Enabled { get { return kindEnabled[(int)Kind.Bios]; } set { SetKind(Kind.Bios, value); } }
		public bool BLB_Enabled { get { return kindEnabled[(int)Kind.Blb]; } set { SetKind(Kind.Blb, value); } }
		public bool IUP_Enabled { get { return kindEnabled[(int)Kind.Iup]; } set { SetKind(Kind.Iup, value); } }
		/// <summary>
		/// This one flag switches .dev and .grt files together, but its getter reports only the
		/// .dev kind.
		/// </summary>
		public bool DEV_Enabled { get { return kindEnabled[(int)Kind.Dev]; } set { SetKind(Kind.Dev, value); SetKind(Kind.Grt, value); } }
		public bool PVT_Enabled { get { return kindEnabled[(int)Kind.Pvt]; } set { SetKind(Kind.Pvt, value); } }
		public bool LCT_Enabled { get { return kindEnabled[(int)Kind.Lct]; } set { SetKind(Kind.Lct, value); } }
		public bool OED_Enabled { get { return kindEnabled[(int)Kind.Oed]; } set { SetKind(Kind.Oed, value); } }
		public bool ZIP_Enabled { get { return chkZip.Enabled; } set { chkZip.Enabled = value; } }
		public bool ZIP_Checked { get { return chkZip.Checked; } set { chkZip.Checked = value; } }
		public bool Signature_Visible { get { return grbSignature.Visible; } set { grbSignature.Visible = value; } }
		public bool SignaturePath_Enable { get { return btnSignature.Enabled; } set { btnSignature.Enabled = value; } }
		public bool SGN_Enabled { get { return tbxSignature.Enabled; } set { tbxSignature.Enabled = value; } }
		public bool BtnUpload_Enabled { get { return uploadEnabled; } set { uploadEnabled = value; UpdateUploadButton(); } }
		/// <summary>The multi-device upload is not part of this build (see the README); the flag is kept for the document.</summary>
		public bool BtnMultipleUpload_Enabled { get { return multipleUpload; } set { multipleUpload = value; } }
		#endregion

		/// <summary>Lists the package files of a folder.</summary>
		public void loadPackageFiles(string dir)
		{
			// A null, empty or missing folder is ignored, and the current path and list are kept.
			if (string.IsNullOrEmpty(dir) || !Directory.Exists(dir)) return;
			tbxPath.Text = dir;
			ConfigStore.LastSavedUploadDir = dir;
			Relist();
		}

		/// <summary>Unchecks the application images the driver does not accept as such.</summary>
		public void verify_blb_files()
		{
			// Only entries of the Blb kind are checked here, which covers .blb, .blx and .bin
			// files not named boot or bios. A nonzero Verify_File answer unchecks the entry, and
			// nothing is verified while no driver is set.
			for (int i = 0; i < clbFiles.Items.Count; i++)
				if (KindOf((string)clbFiles.Items[i]) == Kind.Blb && driver != null
					&& driver.Verify_File(Path.Combine(tbxPath.Text, (string)clbFiles.Items[i]), (ushort)FileType.EXE_FILE) != 0)
					clbFiles.SetItemChecked(i, false);
			UpdateUploadButton();
		}

		/// <summary>Upload is possible while connected, with at least one file checked.</summary>
		public void UpdateUploadButton()
		{
			// All five conditions must hold. Because canClose is false during an upload, a second
			// upload cannot start while one runs.
			btnUpload.Enabled = uploadEnabled && canClose && clbFiles.CheckedItems.Count > 0 && plugin != null && plugin.ConnectionIsEstablished();
		}

		private void SetKind(Kind kind, bool enabled)
		{
			kindEnabled[(int)kind] = enabled;
			Relist();
		}

		/// <summary>The kind of a package file by its name, or null when it is not one.</summary>
		private Kind? KindOf(string name)
		{
			// The name is lower-cased so that extension and prefix match whatever their case. For
			// example, "BOOT_v2.BIN" gives ".bin" and starts with "boot", so it is Kind.Boot,
			// while "app.bin" falls through to Kind.Blb.
			string n = name.ToLowerInvariant();
			switch (Path.GetExtension(n))
			{
				// Files ending in .os are treated as BIOS images, just like .bin files whose name
				// starts with "bios".
				case ".os": return Kind.Bios;
				case ".bin": return n.StartsWith("boot") ? Kind.Boot : n.StartsWith("bios") ? Kind.Bios : Kind.Blb;
				case ".blb": case ".blx": return Kind.Blb;
				case ".iup": return Kind.Iup;
				case ".dev": return Kind.Dev;
				case ".grt": return Kind.Grt;
				case ".pvt": return Kind.Pvt;
				case ".lct": return Kind.Lct;
				case ".oed": return Kind.Oed;
			}
			return null;
		}

		/// <summary>Lists the folder's files of the enabled kinds, all checked.</summary>
		private void Relist()
		{
			// The list is rebuilt from disk each time a flag or the folder changes. Any checks the
			// user changed by hand are lost, and every listed file starts checked again.
			clbFiles.Items.Clear();
			if (Directory.Exists(tbxPath.Text))
				foreach (string file in Directory.GetFiles(tbxPath.Text))
				{
					Kind? kind = KindOf(Path.GetFileName(file));
					// Unknown files and disabled kinds are skipped. A boot file is listed only
					// when its kind is enabled and bootVisible is on.
					if (kind != null && kindEnabled[(int)kind] && (kind != Kind.Boot || bootVisible))
						clbFiles.Items.Add(Path.GetFileName(file), true);
				}
			UpdateUploadButton();
		}

		private string ChooseFolder(string start)
		{
			// The dialog starts in the current folder if it exists, otherwise in the configured
			// default folder.
			using (FolderBrowserDialog dlg = new FolderBrowserDialog { SelectedPath = Directory.Exists(start) ? start : ConfigStore.UploadDefaultDir })
				return dlg.ShowDialog(this) == DialogResult.OK ? dlg.SelectedPath : null;
		}

		private void StartUpload()
		{
			List<string> files = new List<string>();
			foreach (string name in clbFiles.CheckedItems)
				files.Add(Path.Combine(tbxPath.Text, name));
			// While the signature panel is hidden, no signature file is sent, even if a path was
			// typed earlier.
			string signature = grbSignature.Visible ? tbxSignature.Text : "";
			// A signed package needs the signature key (TestManager refuses it the same way).
			if (!grbSignature.Visible && Directory.GetFiles(tbxPath.Text, "*.sgn").Length > 0)
			{
				MessageBox.Show(this, T.Get("%UPLOADCONTROL.NOSIGNATUREKEY%", "The package is signed: a signed upload needs the signature key."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// An empty path means an unsigned upload; a typed path must name an existing file.
			if (signature != "" && !File.Exists(signature))
			{
				MessageBox.Show(this, T.Get("%UPLOADCONTROL.NOSIGNATURE%", "The signature file does not exist."), Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			// canClose is cleared before the work is queued, so the button is already off when the
			// pool thread starts.
			canClose = false;
			UpdateUploadButton();
			if (OnNotificationClear != null) OnNotificationClear();
			// The driver calls run off the UI thread so the window stays responsive. Finish
			// receives the final code and posts its work back to the UI thread.
			ThreadPool.QueueUserWorkItem(delegate { Finish(Upload(files, signature)); });
		}

		/// <summary>Runs on a pool thread: adds the files, uploads them and waits for the driver's result code.</summary>
		private ushort Upload(List<string> files, string signature)
		{
			// The first AddFile call passes 1 to start a new driver list, and later calls pass 0
			// to append to it. For example, three files and a signature give 1, 0, 0, 0.
			byte newList = 1;
			foreach (string file in files)
			{
				// KindOf is not null here, because the checked names come only from Relist, which
				// lists known kinds only.
				driver.AddFile(newList, file, (ushort)kindType[(int)KindOf(Path.GetFileName(file))]);
				newList = 0;
			}
			if (signature != "")
				driver.AddFile(newList, signature, (ushort)FileType.SIG_FILE);
			Report(T.Get("%UPLOADCONTROL.UPLOADING%", "Uploading..."), 0);
			ushort result = 0, progress = 0, service = 0;
			ushort ret = driver.Upload();
			// Polling continues every 200 ms while the answer is 1 or 2, and each poll passes its
			// progress to the status bar. Any other answer ends the loop.
			while (ret == 1 || ret == 2)
			{
				Thread.Sleep(200);
				ret = driver.Get_ServiceStatus(ref result, ref progress, ref service);
				Report(null, progress);
			}
			// If the answer is 3 or the result is nonzero, the status is read once more to refresh
			// the result before it is returned.
			if (ret == 3 || result != 0)
				driver.Get_ServiceStatus(ref result, ref progress, ref service);
			// The method returns 0 only when both the last answer and the result are 0. Otherwise
			// a nonzero result wins over the answer: answer 3 with result 0 returns 3, and answer
			// 0 with result 5 returns 5.
			return ret == 0 && result == 0 ? (ushort)0 : (result != 0 ? result : ret);
		}

		private void Report(string text, int progress)
		{
			// Report is called from the pool thread, so the update is posted to the UI thread. A
			// null text updates only the progress.
			BeginInvoke(new MethodInvoker(delegate
			{
				if (text != null && OnSetStatusBarText != null) OnSetStatusBarText(text, OLPlugin.STATUSBAR_TEXT);
				if (OnSetStatusBarProgress != null) OnSetStatusBarProgress(progress);
			}));
		}

		private void Finish(ushort result)
		{
			BeginInvoke(new MethodInvoker(delegate
			{
				canClose = true;
				string message = result == 0 ? T.Get("%DLLRESULT.EXECUTEDSUCCESSFULLY%", "Executed successfully")
					: string.Format(T.Get("%UPLOADCONTROL.FAILED%", "Upload failed (code {0})"), result);
				if (OnSetStatusBarText != null) OnSetStatusBarText("", OLPlugin.STATUSBAR_TEXT);
				if (OnSetStatusBarProgress != null) OnSetStatusBarProgress(0);
				if (OnNotification != null) OnNotification(message, "Upload");
				// After a successful upload, and only while still connected, the system info is
				// read again so the document shows the controller's new state.
				if (result == 0 && OnFillSystemInfo != null && plugin.ConnectionIsEstablished())
				{
					OLPlugin.SystemInfo info = new OLPlugin.SystemInfo();
					plugin.GetSystemInfo(info);
					OnFillSystemInfo(info);
				}
				UpdateUploadButton();
				// The button state is refreshed before the modal box, so it is correct while the
				// message is shown.
				MessageBox.Show(this, message, T.Get("%OTLOADDOCUMENT.UPLOAD%", "Upload"), MessageBoxButtons.OK, result == 0 ? MessageBoxIcon.Information : MessageBoxIcon.Error);
			}));
		}
	}
}
