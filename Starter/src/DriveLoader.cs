/*
 * Entry point that refuses to start when the drive holding the executable is a network or CD-ROM
 * drive, returning -1 after an error box; otherwise it passes the arguments on to
 * ApplicationLoader.Main and returns its code.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Security;

namespace Starter
{
	/// <summary>
	/// PRE-LOADER APPLICATION TO CHECK  THE EXECUTION DRIVE THAT MUST BE LOCAL
	/// </summary>
	public class DriveLoader
	{
		[STAThread]
		public static int Main(string[] args)
		{
			int retVal = CheckStartingDrive();
			if (retVal == 0)
				retVal = ApplicationLoader.Main(args);
			return retVal;
		}
		
		static int CheckStartingDrive()
		{
			string root = Path.GetPathRoot(Application.StartupPath);
			try {
				foreach (DriveInfo drive in DriveInfo.GetDrives()) {
					// A root starting with a backslash is a UNC path and matches every drive, so
					// it is refused only if some network or CD-ROM drive exists on the machine.
					if ((drive.Name.Equals(root,StringComparison.OrdinalIgnoreCase))||(root.StartsWith("\\"))) {
						if ((drive.DriveType == DriveType.Network)||(drive.DriveType == DriveType.CDRom)) {
							MessageBox.Show("This application is executing from drive '"+root+"'.\r\nIt cannot be executed from a "+drive.DriveType.ToString()+"  drive.\r\nPlease run it from a local drive.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
							return -1;
						}
					}
				}
			} catch(SecurityException) {
				MessageBox.Show("This application is executing from drive '"+root+"'.\r\nIt cannot be executed neither from a network drive nor from a cd/dvd-rom.\r\n\r\nPlease run it from a local drive.","Error",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return -1;
			}
			return 0;
		}
	}
}
