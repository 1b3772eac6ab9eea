/*
 * Filters diagnostic messages by a minimum level and passes the rest on to a LogWrapper at the
 * matching severity. The level and the wrapper are static, so every holder of the logger shares
 * them. CreateInstance always returns the one object held by the nested class, and on each call it
 * replaces the shared wrapper with a new one. CreateInstance must run before LogIt, because it is
 * what assigns the wrapper.
 */
using System;
using System.Diagnostics;
using System.Reflection;

namespace ObjectStore.log
{
    public class DeadCodeLogger
    {
        private static LoggingLevel internalLoggingLevel;
        private static LogWrapper internalLog;

        private DeadCodeLogger()
        {
        }

        public static DeadCodeLogger CreateInstance()
        {
            internalLog = new LogWrapper();
            return InnerClass.instance;
        }


        /// <summary>
        /// Sets the shared threshold before delegating, so it changes filtering for every holder of
        /// the instance.
        /// </summary>
        public static DeadCodeLogger CreateInstance( LoggingLevel loglevel )
        {
            internalLoggingLevel = loglevel;
            return CreateInstance();
        }


        public LoggingLevel logginglevel 
        {
            get 
            {
                return internalLoggingLevel;
            }

            set 
            {
                internalLoggingLevel = value;
            }
        }


        public enum LoggingLevel
        {
            Debug = 0,
            Info = 1,
            Warn = 2,
            Error = 3,
            Fatal = 4
        }


        /// <summary>
        /// Each of these flags is true only when the threshold equals that level exactly, except
        /// IsInfoEnabled, which is true whenever Info messages pass LogIt.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return internalLoggingLevel == LoggingLevel.Debug; }
        }

        public bool IsInfoEnabled
        {
            get { return internalLoggingLevel <= LoggingLevel.Info; }
        }

        public bool IsWarnEnabled
        {
            get { return internalLoggingLevel == LoggingLevel.Warn; }
        }

        public bool IsErrorEnabled
        {
            get { return internalLoggingLevel == LoggingLevel.Error; }
        }

        public bool IsFatalEnabled
        {
            get { return internalLoggingLevel == LoggingLevel.Fatal; }
        }



        /// <summary>
        /// Logs at the current threshold, so the message always passes the filter.
        /// </summary>
        public void LogIt (string loggingText, bool showCallingMethod)
        {
            LogIt(loggingText, internalLoggingLevel, showCallingMethod);
        }

        public void LogIt (string loggingText, LoggingLevel loglevel, bool showCallingMethod)
        {
            // Levels run from Debug 0 to Fatal 4. With the threshold at Warn (2), an Info message
            // (1) is dropped and an Error message (3) is written.
            if ((loglevel >= internalLoggingLevel))
            {
                if (showCallingMethod)
                {
                    StackTrace stackTrace = new StackTrace();
                    // Frame 1 is the method that called this overload; when the call came through
                    // the two-argument LogIt, that frame is that LogIt itself, so frame 2 is used.
                    int frameIndex = stackTrace.GetFrame(1).GetMethod().DeclaringType == typeof(DeadCodeLogger) ? 2 : 1;
                    MethodBase methodBase = stackTrace.GetFrame(frameIndex).GetMethod();
                    Type type = methodBase.DeclaringType;

                    loggingText = loggingText + " - " + "Calling method: " + type.ToString() + " : " + methodBase.Name;
                }

                internalLog.SetLogger("ObvaZo.LoggingDC");
                switch (loglevel)
                {
                    case LoggingLevel.Fatal:
                        internalLog.Fatal(loggingText);
                        break;
                    case LoggingLevel.Error:
                        internalLog.Error(loggingText);
                        break;
                    case LoggingLevel.Warn:
                        internalLog.Warn(loggingText);
                        break;
                    case LoggingLevel.Info:
                        internalLog.Info(loggingText);
                        break;
                    case LoggingLevel.Debug:
                        internalLog.Debug(loggingText);
                        break;
                    default:
                        internalLog.Debug(loggingText);
                        break;
                }
            }
        }

        /// <summary>
        /// Class that stores the dead code logger instance internally.
        /// </summary>
        private static class InnerClass
        {
            /// <summary>
            /// Created the first time the nested class is touched, which gives one shared instance
            /// without explicit locking.
            /// </summary>
            internal static readonly DeadCodeLogger instance = new DeadCodeLogger();
        }
    }
}
