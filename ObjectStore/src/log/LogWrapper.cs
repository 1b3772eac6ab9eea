/*
 * Wraps a log4net ILog so callers can log at five levels without first checking for a logger: each
 * call is forwarded only when a logger is set and is silently dropped otherwise. A logger can come
 * from three places. The parameterless constructor leaves it unset until SetLogger is called, the
 * two-argument constructor configures log4net from an XML file and then looks the logger up by
 * name, and the third constructor takes an existing ILog. The Is...Enabled properties report false
 * while no logger is set.
 */
using System;
using System.IO;
using log4net;
using log4net.Config;


namespace ObjectStore.log
{
    public class LogWrapper
    {
        /// <summary>
        /// Null until a constructor or SetLogger supplies a logger; every member checks it, so an
        /// unset wrapper does nothing instead of throwing NullReferenceException.
        /// </summary>
        private ILog log = null;

        /// <summary>
        /// Leaves the logger unset, so IsValid stays false and all logging calls do nothing until
        /// SetLogger is called.
        /// </summary>
        public LogWrapper()
        {
        }

        public LogWrapper(String ConfigFileName, String LoggerName)
        {
            FileInfo fi = new FileInfo(ConfigFileName);
            // Configuration has to run before the lookup so the named logger picks up the
            // appenders and levels from the file; XmlConfigurator applies these to the whole
            // log4net repository, not just to this wrapper.
            XmlConfigurator.Configure(fi);
            SetLogger(LoggerName);
        }

        /// <summary>
        /// Replaces the current logger; log4net hands back the same logger for the same name, so
        /// wrappers given one name share it.
        /// </summary>
        public void SetLogger(String LoggerObject)
        {
            log = log4net.LogManager.GetLogger(LoggerObject);
        }

        public LogWrapper(ILog logObject)
        {
           log = logObject;
        }

        /// <summary>
        /// True once any logger is assigned; the logging methods test the same condition
        /// themselves, so callers need not check it first.
        /// </summary>
        public bool IsValid
        {
            get { return (null != log); }
        }

        public void Debug(Object message)
        {
            if (null != log)
                log.Debug(message);
        }

        public void Debug(Object message, Exception exception)
        {
            if (null != log)
                log.Debug(message, exception);
        }

        public void Info(Object message)
        {
            if (null != log)
                log.Info(message);
        }

        public void Info(Object message, Exception exception)
        {
            if (null != log)
                log.Info(message, exception);
        }

        public void Warn(Object message)
        {
            if (null != log)
                log.Warn(message);
        }

        public void Warn(Object message, Exception exception)
        {
            if (null != log)
                log.Warn(message, exception);
        }

        public void Error(Object message)
        {
            if (null != log)
                log.Error(message);
        }

        public void Error(Object message, Exception exception)
        {
            if (null != log)
                log.Error(message, exception);
        }

        public void Fatal(Object message)
        {
            if (null != log)
                log.Fatal(message);
        }

        public void Fatal(Object message, Exception exception)
        {
            if (null != log)
                log.Fatal(message, exception);
        }

        /// <summary>
        /// Arguments are passed on unformatted, so with no logger set no formatting work happens at
        /// all.
        /// </summary>
        public void DebugFormat(String format, params Object[] args)
        {
            if (null != log)
                log.DebugFormat(format, args);
        }

        public void InfoFormat(String format, params Object[] args)
        {
            if (null != log)
                log.InfoFormat(format, args);
        }

        public void WarnFormat(String format, params Object[] args)
        {
            if (null != log)
                log.WarnFormat(format, args);
        }

        public void ErrorFormat(String format, params Object[] args)
        {
            if (null != log)
                log.ErrorFormat(format, args);
        }

        public void FatalFormat(String format, params Object[] args)
        {
            if (null != log)
                log.FatalFormat(format, args);
        }

        /// <summary>
        /// The provider controls culture-specific formatting; for example, a German culture renders
        /// 1.5 as "1,5".
        /// </summary>
        public void DebugFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (null != log)
                log.DebugFormat(provider, format, args);
        }

        public void InfoFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (null != log)
                log.InfoFormat(provider, format, args);
        }

        public void WarnFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (null != log)
                log.WarnFormat(provider, format, args);
        }

        public void ErrorFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (null != log)
                log.ErrorFormat(provider, format, args);
        }

        public void FatalFormat(IFormatProvider provider, String format, params Object[] args)
        {
            if (null != log)
                log.FatalFormat(provider, format, args);
        }

        /// <summary>
        /// Returns false when no logger is set, so guarded message building is skipped just as it
        /// would be for a disabled level.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return ((null == log) ? false : log.IsDebugEnabled); }
        }

        public bool IsInfoEnabled
        {
            get { return (null == log) ? false : log.IsInfoEnabled; }
        }

        public bool IsWarnEnabled
        {
            get { return (null == log) ? false : log.IsWarnEnabled; }
        }

        public bool IsErrorEnabled
        {
            get { return (null == log) ? false : log.IsErrorEnabled; }
        }

        public bool IsFatalEnabled
        {
            get { return (null == log) ? false : log.IsFatalEnabled; }
        }
    }  // end of LogWrapper class
}
