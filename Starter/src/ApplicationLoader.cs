/*
 * Starts the IDE after adding the CommonLibs, Framework and Framework\Extensions subfolders to the
 * assembly probing path. With the single argument /DIAGNOSTIC it instead writes system,
 * application and directory information to diagnostic.info beside the executable, reports the
 * result, opens Explorer on it and exits. Otherwise it calls FrmIDE.Main through reflection and
 * runs the returned form. When that form closes, it dumps the event file and unregisters the
 * message box manager.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;
using ObjectStore.factory;
using ObjectStore.configuration;
using ObjectStore.ui;
using ObjectStore.log;
using Starter.Helpers.SystemInfo;
using System.Reflection;

namespace Starter
{
	/// <summary>
	/// <para>ApplicationLoader:</para> 
	/// <para>Fonction:</para>
	///    - pre loader of ide application
	///    - check the system for the option /diagnostic
	///    - starts the ide.
	/// </summary>
	public class ApplicationLoader
	{

		[STAThread]
		public static int Main(string[] args)
		{
			int retVal = 0;
			
			// Must run before any type from these subfolders is loaded, or those assemblies would
			// not be found.
			AppDomain.CurrentDomain.AppendPrivatePath(Application.StartupPath+Path.DirectorySeparatorChar+"CommonLibs");
			AppDomain.CurrentDomain.AppendPrivatePath(Application.StartupPath+Path.DirectorySeparatorChar+"Framework");
			AppDomain.CurrentDomain.AppendPrivatePath(Application.StartupPath+Path.DirectorySeparatorChar+"Framework"+Path.DirectorySeparatorChar+"Extensions");


			if ((args.Length == 1)&&(args[0].Equals("/DIAGNOSTIC", StringComparison.OrdinalIgnoreCase))) {
				Cursor.Current = Cursors.WaitCursor;
				string diagFileName = Path.Combine(Application.StartupPath,"diagnostic.info");
				
				//rimuovo il vecchio file di diagnostica se presente
				try {
					// Removing an old report lets the File.Exists check below tell whether this
					// run produced one.
					if (File.Exists(diagFileName))
						File.Delete(diagFileName);
				} catch (Exception) {}
				
				//creo e apro il file di diagnostica
				bool reportWritten = false;
				try {
					string diagInfo = String.Empty;
					diagInfo += SystemInfo.GetSystemInfo();
					diagInfo += SystemInfo.GetApplicationInfo(null);
					diagInfo += SystemInfo.GetDirectoryContent();
					
					// Any failure while collecting or writing is swallowed; success is judged by
					// whether the write completed and the file exists afterwards.
					FrmIDE.writeFile(diagFileName, diagInfo);
					reportWritten = true;
					
				} catch (Exception) {}
				Cursor.Current = Cursors.Default;
				
				if (reportWritten && File.Exists(diagFileName)) {
					MessageBox.Show("Diagnostic file: '"+diagFileName+"'","Diagnostic",MessageBoxButtons.OK,MessageBoxIcon.Information);
					System.Diagnostics.Process p = new System.Diagnostics.Process();
					p.StartInfo.FileName = "explorer.exe";
					p.StartInfo.Arguments = " /e, /root,\""+Path.GetDirectoryName(diagFileName)+"\" /select,\""+diagFileName+"\"";
					try {
						p.Start();
						p.WaitForExit();
					} catch (Exception) {}
				}
				else
					MessageBox.Show("Diagnostic tool failure","Diagnostic",MessageBoxButtons.OK,MessageBoxIcon.Error);
				return 0;
			}
			
			if (retVal == 0) {
				Type theClass = Type.GetType("Starter.FrmIDE");
				MethodInfo applicationRun = theClass.GetMethod("Main",BindingFlags.Static | BindingFlags.Public);
				// A null or non-Form result skips the message loop and the exit steps, and the
				// method still returns 0.
				Form frm = applicationRun.Invoke(null, new object[] {args}) as Form;
				if (frm != null) {
					OtInfo.MAIN_UI_THREAD_ID = Thread.CurrentThread.ManagedThreadId;
					Application.Run(frm);
					MethodInfo dumpMethod = theClass.GetMethod("DumpEventFile", BindingFlags.Static | BindingFlags.Public);
					if (dumpMethod != null) {
						dumpMethod.Invoke(null, null);
					}
					try {
						MessageBoxManager.Unregister();
					} catch (Exception) {}
				}
			}
			return 0;
		}
	}
}
