/*
 * Carries the choice made when a crash report is offered: whether to send the exception's details,
 * the exception itself, and whether to restart.
 */
using System;

namespace Starter.Helpers.BugManagement
{
    internal class SendExceptionClickEventArgs : EventArgs
    {
        public bool SendExceptionDetails;
        public Exception UnhandledException;
        public bool RestartApp;

        public SendExceptionClickEventArgs(bool SendDetailsArg, Exception ExceptionArg, bool RestartAppArg)
        {
            SendExceptionDetails = SendDetailsArg;
            UnhandledException = ExceptionArg;
            RestartApp = RestartAppArg;
        }
    }
}
