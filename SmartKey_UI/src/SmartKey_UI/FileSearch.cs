/*
 * Picks a firmware file for FirmwareInfoForm and UpgradeFw: lists the .hex files of
 * Initialize.FirmwarePath, or takes one from a file dialog, and reports the choice through
 * fileSelected when Ok is pressed.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace SmartKey_UI
{
	/// <summary>
	/// Both the list's Ok button and the browse dialog end in Choose, which raises fileSelected
	/// with a FileSelectedEventArgs carrying the chosen path and then closes the form. A subscriber
	/// must therefore attach before the user can pick anything, and Exit closes without raising the
	/// event.
	/// </summary>
	public delegate void FileSelectedEventHandler(object sender, FileSelectedEventArgs e);

	public class FileSelectedEventArgs : EventArgs
	{
		private string fileName;

		public FileSelectedEventArgs(string fileName)
		{
			this.fileName = fileName;
		}

		public string FileName
		{
			get { return fileName; }
		}
	}

	public class FileSearch : Form
	{
		private ListBox lbxFiles = new ListBox();
		private Button btnBrowse = new Button(), btnOk = new Button(), btnExit = new Button();
		private OpenFileDialog openFileDialog1 = new OpenFileDialog();

		public event FileSelectedEventHandler fileSelected;

		public FileSearch()
		{
			string dir = Initialize.getInitializeIstance().FirmwarePath;
			Text = "FileSearch";
			ClientSize = new System.Drawing.Size(320, 200);
			FormBorderStyle = FormBorderStyle.FixedSingle;
			StartPosition = FormStartPosition.CenterParent;
			lbxFiles.SetBounds(8, 8, 304, 150);
			// A missing folder leaves the list empty. Each item is the full path from GetFiles, so
			// that path is what Ok reports.
			if (Directory.Exists(dir))
				foreach (string f in Directory.GetFiles(dir, "*.hex"))
					lbxFiles.Items.Add(f);
			btnBrowse.SetBounds(8, 168, 64, 23); btnBrowse.Text = "...";
			btnOk.SetBounds(176, 168, 64, 23); btnOk.Text = "Ok";
			btnExit.SetBounds(248, 168, 64, 23); btnExit.Text = "Exit";
			openFileDialog1.Filter = "Firmware (*.hex)|*.hex";
			openFileDialog1.InitialDirectory = dir;
			// Cancelling the dialog leaves the form open.
			btnBrowse.Click += delegate { if (openFileDialog1.ShowDialog(this) == DialogResult.OK) Choose(openFileDialog1.FileName); };
			// With nothing selected, Ok does nothing and the form stays open.
			btnOk.Click += delegate { if (lbxFiles.SelectedItem != null) Choose(lbxFiles.SelectedItem.ToString()); };
			btnExit.Click += delegate { Close(); };
			Controls.AddRange(new Control[] { lbxFiles, btnBrowse, btnOk, btnExit });
		}

		private void Choose(string fileName)
		{
			// The null check lets the form close even when no handler is attached.
			if (fileSelected != null)
				fileSelected(this, new FileSelectedEventArgs(fileName));
			Close();
		}
	}
}
