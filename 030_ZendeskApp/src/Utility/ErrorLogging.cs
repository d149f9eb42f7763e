using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;


namespace ZendeskApp.Utility
{
    [SuppressMessage("Microsoft.Compiler", "CA1303:Do not pass literals as localized parameters", Justification = "Used to facilitate the development of the code")]

    public static class ErrorLogging
    {
        #region Trace Logging
        public static void LogTrace(string trace)
        {
            // Written only when IsTraceEnabled is on; GetConfigData sets that flag from
            // configuration.
            if (GenericHandler.IsTraceEnabled)
            {
                // The root level is reset on every call, so this message passes because Debug is
                // set just before it.
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                var log = LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }
       
        #endregion

        #region Info Logging
        public static void LogInfo(string infoToLog)
        {
            // Written only when IsTransactionInfoLogEnabled is on; LogError writes regardless of
            // either flag.
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                var log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }
        #endregion

        

        #region Exception Logging
        /// <summary>
        /// write the exception log in file with messages
        /// </summary>
        /// <param name="ex">The exception instance</param>
        /// <list type = "number">
        /// <item>
        /// <description bold = "true" color = "blue">Exception name: </description>
        /// <description>Exception.GetType().Name</description>
        /// </item>
        /// <item>
        /// <description bold = "true" color = "blue">Message: </description>
        /// <description>Exception.Message </description>
        /// </item>
        /// <item>
        /// <description bold = "true" color="blue">Exception in class: </description>
        /// <description>e.g. ZendeskApp.Utility.ErrorLogging </description>
        /// </item>
        /// <item>
        /// <description bold = "true" color = "blue">Exception in function: </description>
        /// <description>e.g. LogException </description>
        /// </item>
        /// <item>
        /// <description bold = "true" color = "blue">Exception at line number and column number: </description>
        /// <description>e.g. Ln10 Col27</description>
        /// </item>
        /// </list>
        public static void LogError(Exception ex)
        {
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            // true requests file and line data; without debug symbols, line and column come out as
            // 0.
            StackTrace stackTrace = new StackTrace(ex, true);
            // Frames run from the throw point to the method that caught it, so the last frame
            // names the catching method. An exception that was never thrown has no frames, and
            // GetFrame then returns null.
            StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
            MethodBase methodBase = stackFrame.GetMethod();
            string methodName = methodBase.Name;
            Type type = methodBase.DeclaringType;
            int lineNumber = stackFrame.GetFileLineNumber();
            int columnNumber = stackFrame.GetFileColumnNumber();
            ILog log = LogManager.GetLogger(Environment.NewLine);
            // Only the first inner exception's message is kept; the literal Null marks its
            // absence.
            string innerException = ex.InnerException != null ? ex.InnerException.Message : "Null";
            log.Error("#" + "Exception name:" + new string(' ', 49) + ex.GetType().Name + Environment.NewLine + "#" + "Message:" + new string(' ', 59) + ex.Message + Environment.NewLine + "#" + "Inner Exception:" + new string(' ', 50) + innerException + Environment.NewLine + "#" + "Exception in class:" + new string(' ', 46) + type + Environment.NewLine + "#" + "Exception in function: " + new string(' ', 41) + methodName + Environment.NewLine + "#" + "Exception at line number and column number: " + new string(' ', 6) + "Ln" + lineNumber.ToString() + ", Col" + columnNumber.ToString() + Environment.NewLine);
        }
        #endregion
        #region  ConfigureWithFile
        /// <summary>
        /// Configures the file with name and level.
        /// </summary>
        /// <param name="fileName">FileName indicates the name of the file.</param>
        /// <param name="level">Level indicates the logging level for log</param>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();
            hierarchy.Root.Level = level;
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            // Marks the repository as configured so log4net treats this programmatic setup as
            // complete.
            hierarchy.Configured = true;
        }
        #endregion
        #region Create FileAppender
        /// <summary>
        /// Create the file name with name and LayOut Pattern
        /// </summary>
        /// <param name="fileName">File name for specific type of Logs</param>
        /// <param name="level">Level indicates the logging level for log</param>
        /// <returns>Return IAppender</returns>
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // The name is fixed when the appender is created: prefix, then day-month-year of local
            // time in invariant format, then .txt.
            var strFilename = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // LogFilePath is joined without a separator, so the setting must end with one.
            string filePath = GenericHandler.LogFilePath + strFilename;
            RollingFileAppender aspAppender = new RollingFileAppender();
            aspAppender.Name = "RollingFileAppender";
            aspAppender.File = filePath;
            aspAppender.AppendToFile = true;
            aspAppender.RollingStyle = RollingFileAppender.RollingMode.Date;
            aspAppender.MaxSizeRollBackups = 10;
            var layout = GetLayOut(level);
            aspAppender.Layout = layout;
            // Settings must be complete before ActivateOptions, which opens the file using them.
            aspAppender.ActivateOptions();
            BasicConfigurator.Configure(aspAppender);
            return aspAppender;
        }
        #endregion

        /// <summary>
        /// Gets the lay out.
        /// </summary>
        /// <param name="level">Level indicates the logging level for log</param>
        /// <returns>Returns PatternLayout instance</returns>
        public static log4net.Layout.PatternLayout GetLayOut(Level level)
        {
            // A default PatternLayout writes only the message followed by a newline.
            log4net.Layout.PatternLayout patternLayout = new log4net.Layout.PatternLayout();
            return patternLayout;
        }
    }
}
