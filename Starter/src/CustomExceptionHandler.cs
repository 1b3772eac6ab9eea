/*
 * Handles an unhandled UI-thread exception: logs it at Error level through the LogWrapper given to
 * SetLogObject, writes the event dump, then exits the application.
 */
using System;
using System.Windows.Forms;
using System.Threading;
using ObjectStore.log;

namespace Starter
{

	class CustomExceptionHandler
	{
		private const string MSG_ThreadException = "ThreadException: ";
		private const string MSG_ThreadException_null = "ThreadException (ThreadExceptionEventArgs is null)";

		private LogWrapper log;
		
		public void SetLogObject(object plog)
		{
			// Any other object type leaves log null, which turns logging off.
			log = plog as LogWrapper;
		}
		
		public void OnThreadException(object sender, ThreadExceptionEventArgs t)
		{
			if (log != null) {
				if (log.IsErrorEnabled) {
					if (t != null)
						log.Error(MSG_ThreadException, t.Exception);
					else
						log.Error(MSG_ThreadException_null);
				}
			}
			FrmIDE.DumpEventFile();
			Application.Exit();
		}
	}
}
