/*
 * Shows one error at a time as a modal dialog. The constructor sets ConfigFileName, whose setter
 * runs Setup to load the dialog texts, so a handler is ready as soon as it is built. RaiseError
 * checks the per-instance skip list, loads the definition by mnemonic name, builds three text
 * blocks and passes them to frmErrorHandler. If the dialog closes with its skip box ticked, the
 * mnemonic joins the skip list.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using BrariTra.Projects.CommonLibraries.Files.XMLConfigFile;

namespace BrariTra.Projects.CommonLibraries.ErrorHandlingUnicode
{
	
	public class ErrorHandler : IErrorHandler
	{
		
		/// <summary>
		/// Set in the constructor and not changed anywhere in this class, so IsActive always
		/// returns true.
		/// </summary>
		private bool m_IsActive;
		private System.String m_ConfigFileName;
		private System.String m_ErrorFileName;
		private System.String m_ShortErrorDescription;
		private System.String m_LongErrorDescription;
		private System.String m_ExtraInformation;

		private StringConstants m_StringConstants;
		private ErrorMessage m_ErrorMessage;

		/// <summary>
		/// Mnemonic names for which RaiseError returns without showing anything. The dialog or
		/// SkipError fills it, it is held per instance, and names are matched with case-sensitive
		/// string equality.
		/// </summary>
		private System.Collections.ArrayList m_ErrorToBeSkipped = new System.Collections.ArrayList();

		// the version and app name must be set manually otherwise it won't appear in the error handling dialog box

		public static string ApplicationName = "";
		public static string ApplicationVersion = "";
		public ErrorHandler(String ErrorFileName)
		{
			m_ErrorFileName = ErrorFileName;
			this.ConfigFileName = "Config.xml";
			m_IsActive = true;
		}

		public bool IsActive()
		{
			return m_IsActive;
		}
		private void  Setup()
		{
			// The path is fixed to the application base directory; the ConfigFileName value is
			// stored but not used to build it.
			System.String path = System.IO.Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, "ErrorHandlingStringConstants.xml");
			m_StringConstants = new StringConstants(path);
		}
		public System.String ConfigFileName
		{
			get
			{
				return m_ConfigFileName;
			}
			
			set
			{
				m_ConfigFileName = value;
				Setup();
			}
			
		}
		public void  RaiseError(System.String ErrorMnemonicName, System.String[] args)
		{
			if (m_ErrorToBeSkipped.Contains(ErrorMnemonicName))
				return ;


			// Without args, no positional markers are filled in.
			if (args == null)
			{
				m_ErrorMessage = new ErrorMessage(m_ErrorFileName, ErrorMnemonicName);
			}
			else
			{
				m_ErrorMessage = new ErrorMessage(m_ErrorFileName, ErrorMnemonicName, args);
			}

			m_ShortErrorDescription = "";
			m_ShortErrorDescription = m_ShortErrorDescription + m_StringConstants.ERRORCODE + m_ErrorMessage.CODE + "\r\n";
			m_ShortErrorDescription += m_ErrorMessage.SHORTDESCRIPTION;
			
			
			m_LongErrorDescription = "\r\n\r\n";
			m_LongErrorDescription = m_LongErrorDescription + m_ErrorMessage.LONGDESCRIPTION + "\r\n\r\n";
			m_LongErrorDescription = m_LongErrorDescription + "Help link: " + m_ErrorMessage.HELPLINK;
			
			
			DateTime ErrorTime = DateTime.Now;
			m_ExtraInformation = "\r\n\r\n";
			m_ExtraInformation = m_ExtraInformation + "Application Name ......: " + ApplicationName + "\r\n" ;
			m_ExtraInformation = m_ExtraInformation + "Application Version ...: " + ApplicationVersion + "\r\n\r\n";
			m_ExtraInformation = m_ExtraInformation + "Date ..................: " + ErrorTime.ToLongDateString() + "   (" + ErrorTime.Day + "/" + ErrorTime.Month + "/" + ErrorTime.Year + ")\r\n";
			// Milliseconds are padded to three digits: 9:05:07 plus 42 ms prints as (09:05:07.042).
			m_ExtraInformation = m_ExtraInformation + "Time ..................: " + ErrorTime.ToLongTimeString() + "   (" + ErrorTime.Hour.ToString().PadLeft(2,'0') + ":" + ErrorTime.Minute.ToString().PadLeft(2,'0') + ":" + ErrorTime.Second.ToString().PadLeft(2,'0') + "." + ErrorTime.Millisecond.ToString().PadLeft(3,'0') + ")\r\n";
			m_ExtraInformation = m_ExtraInformation + "Operative System ......: " + System.Environment.OSVersion.ToString() + "\r\n";
			m_ExtraInformation = m_ExtraInformation + "System Directory ......: " + System.Environment.SystemDirectory + "\r\n";
			m_ExtraInformation = m_ExtraInformation + "Command Line ..........: " + System.Environment.CommandLine + "\r\n";
			m_ExtraInformation = m_ExtraInformation + "Current Directory .....: " + System.Environment.CurrentDirectory + "\r\n";
			m_ExtraInformation = m_ExtraInformation + "Process Exit Code .....: " + System.Environment.ExitCode.ToString() + "\r\n";
			m_ExtraInformation = m_ExtraInformation + "CLR Version ...........: " + System.Environment.Version.ToString() + "\r\n";
			m_ExtraInformation = m_ExtraInformation + "Screen Resolution .....: " + SystemInformation.PrimaryMonitorSize.Width.ToString() + "x" + SystemInformation.PrimaryMonitorSize.Height.ToString() + "\r\n\r\n";
			// Taken here, so the trace also includes RaiseError's own frames above the caller.
			m_ExtraInformation = m_ExtraInformation + "Stack Trace:\r\n\r\n" + System.Environment.StackTrace;



			frmErrorHandler frmErrorHandler = new frmErrorHandler( m_StringConstants, m_ErrorMessage, m_ShortErrorDescription, m_LongErrorDescription, m_ExtraInformation);
			// ShowDialog blocks until the dialog closes. SkipMe is read afterwards because the
			// form sets it in its Closing handler.
			frmErrorHandler.ShowDialog();

			if (frmErrorHandler.SkipMe)
			{
				m_ErrorToBeSkipped.Add(ErrorMnemonicName);
			}
			frmErrorHandler.Dispose();
		}
		
		public void  RaiseError(System.String ErrorMnemonicName)
		{
			RaiseError(ErrorMnemonicName, (System.String[]) null);
		}
		public void  RaiseError(ErrorMessage em)
		{
			// The message is rebuilt from this handler's ErrorFileName using only em's mnemonic
			// and arguments; em's own file name and extra information are not used.
			RaiseError(em.MNEMONICNAME, em.ARGUMENTS);
		}
		public System.String ErrorFileName
		{
			get
			{
				return m_ErrorFileName;
			}
			
			set
			{
				m_ErrorFileName = value;
			}
			
		}

		public void SkipError(string mnemonicName, bool Skip)
		{
			// Adding a name twice stores it twice, and a single false call removes every
			// copy, so the error is shown again.
			if (Skip)
				m_ErrorToBeSkipped.Add(mnemonicName);
			else
				while (m_ErrorToBeSkipped.Contains(mnemonicName)) m_ErrorToBeSkipped.Remove(mnemonicName);
		}

	} // END OF ERRORHANDLER CLASS
} // END OF NAMESPACE
