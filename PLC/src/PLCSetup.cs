/*
 * Starts the application, either as an interactive window or from the command line without one.
 * Main adds assembly lookup folders and then creates PLCSetUp. Its constructor builds the shared
 * model, a control in the chosen mode and, in window mode, the form, and it wires the control to
 * the model and view before the message loop starts.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Resources;

namespace PLC
{
	/// <summary>
	/// Description of PLCSetUp.
	/// </summary>
	public class PLCSetUp
	{
		#region Private fields
		private IPLCModel model;
		private IPLCControl control;
		private IPLCGui view;
		#endregion
		
		#region Enums
		/// <summary>
		/// enum modes: normal and silent (no gui, program is launched from command line)
		/// </summary>
		private enum mdcModes{normal,silent}
		#endregion
		
		#region Main
		/// <summary>
		/// Main for the application
		/// It needs single thread apartment 
		/// </summary>
		[STAThread]
		private static void Main()
		{
			// These folders are added before PLCSetUp is constructed, so assemblies its code needs
			// can be resolved from them.
			string basedir=AppDomain.CurrentDomain.BaseDirectory;
			//Add external directory to be part of the application domain
			AppDomain.CurrentDomain.AppendPrivatePath(Path.Combine(basedir,"PcoLogConverter"));
			AppDomain.CurrentDomain.AppendPrivatePath(Path.Combine(basedir,"CommonLibs"));
			AppDomain.CurrentDomain.AppendPrivatePath(basedir);

			new PLCSetUp();
		}
		#endregion
		
		#region Constructors
		/// <summary>
		/// The first command-line argument is the program path, so a length of 1 means the user
		/// gave no arguments.
		/// </summary>
		public PLCSetUp()
		{
			//Check main arguments
			string[] args=Environment.GetCommandLineArgs();
			//If no arguments => normal mode with gui, else silent mode
			if(args.Length==1)
			{
				Application.EnableVisualStyles();
				Application.SetCompatibleTextRenderingDefault(false);

				model = PLCModel.PLCModelIstance();
				control = new PLCControl((int)mdcModes.normal);
				view = new PLCGui(model, control);

				// Runs after the form exists so the control receives a real view; silent mode
				// passes null instead.
				control.wireUPControl(model, view);

				Application.Run((PLCGui)view);
			}
			else if(args.Length>1)
			{
				model = PLCModel.PLCModelIstance();
				control = new PLCControl((int)mdcModes.silent);
				control.wireUPControl(model, null);
			}
		}
		#endregion
	}
}
