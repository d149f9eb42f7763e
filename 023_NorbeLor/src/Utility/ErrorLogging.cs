/*
 * Writes diagnostics in two ways. WriteLog appends plain text to a daily file through a
 * StreamWriter, while LogTrace, LogInfo and LogError go through log4net. Each log4net method first
 * calls ConfigureWithFile, which removes the root logger's appenders and attaches a new rolling
 * file appender for that category. The file and level set by the latest call therefore apply to
 * all log4net output until the next call. The trace and info gates are GenericHandler1 flags,
 * WriteLog's gate is a setting read once at type load, and LogError has no gate.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Core;
using log4net.Config;
using log4net.Appender;
using System.Globalization;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace Utility
{
    /// <summary>
    /// Class to log exceptions in log file.
    /// </summary>
    public static class ErrorLogging
    {
        /// <summary>
        /// Read once when the type loads and used only by WriteLog; the log4net files use the
        /// separate LogDirectory setting instead.
        /// </summary>
        private static string LogDirectory = System.Configuration.ConfigurationManager.AppSettings["SimplicityLogDirectory"];
        /// <summary>
        /// Read once at type load and gates WriteLog only; a missing key gives false, while a value
        /// Convert.ToBoolean cannot parse makes type initialization fail.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(System.Configuration.ConfigurationManager.AppSettings["IsTraceEnabled"]);

        /// <summary>
        /// Logs the trace
        /// </summary>
        /// <param name="trace">The trace.</param>
        public static void LogTrace(string trace)
        {
            // Uses the GenericHandler1 flag, not IsLogEnabled, so it stays false until
            // GenericHandler1.GetConfigData or a caller sets it.
            if (GenericHandler1.IsTraceEnabled)
            {
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // The logger named by Environment.NewLine has no appenders of its own and writes
                // through the root appender just configured.
                LogManager.GetLogger(Environment.NewLine).Debug(trace);
               
            }
        }
        public static void WriteLog(string message)
        {
            if (IsLogEnabled)
            {
                // With logging enabled the SimplicityLogDirectory setting must be present, because
                // a null path makes CreateDirectory throw.
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }
                // The name takes month-day-year from the current clock, so each day gets a new
                // file; passing true appends instead of overwriting.
                using (StreamWriter w = new StreamWriter(LogDirectory + "\\" + "NorbeLor" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true))
                {
                    // The timestamp uses the current culture's default DateTime format, and the \n
                    // puts the message on its own line.
                    w.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                    w.Flush();
                }
            }

        }
        /// <summary>
        /// Logs the transaction info.
        /// </summary>
        /// <param name="infoToLog">The info to log.</param>
        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler1.IsTransactionInfoLogEnabled)
            {
                // Reconfigures at Info level, so Debug events logged later without reconfiguring
                // are dropped.
                ConfigureWithFile("TransactionLog", Level.Info);
                LogManager.GetLogger(Environment.NewLine).Info(infoToLog);

            }
        }

        /// <summary>
        /// Logs the error.
        /// </summary>
        /// <param name="ex">Exception to log</param>
        public static void LogError(Exception ex)
        {
            // Not gated by any flag, so errors are always written to the TransactionErrorLog file.
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            // Passing true requests file and line info; without debug symbols the line and column
            // come out as 0.
            var st = new StackTrace(ex, true);
            // Takes the last frame, the outermost method the exception passed through, not the
            // throw site; ex must already have been thrown or the trace has no frames.
            var frame = st.GetFrame(st.FrameCount - 1);
            var method = frame.GetMethod();
            string methodName = method.Name;
            var objType = method.DeclaringType;
            int intLine = frame.GetFileLineNumber();
            int intColumn = frame.GetFileColumnNumber();
            LogManager.GetLogger(Environment.NewLine).Error(
                                                         "#Exception name:" + new string(' ', 49) + ex.GetType().Name + Environment.NewLine
                                                         + "#Message:" + new string(' ', 59) + ex.Message + Environment.NewLine
                                                         + "#Inner Exception:" + new string(' ', 50) + ((ex.InnerException != null) ? ex.InnerException.Message : "Null") + Environment.NewLine
                                                         + "#Exception in class:" + new string(' ', 46) + objType + Environment.NewLine
                                                         + "#Exception in function: " + new string(' ', 41) + methodName + Environment.NewLine
                                                         + "#Exception at line number and column number: " + new string(' ', 6) + "Ln" + intLine + ", Col" + intColumn + Environment.NewLine);
        }



        /// <summary>
        /// Each call replaces the previous setup for every logger; removing the appenders first
        /// means only the newest file receives messages.
        /// </summary>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // The root level filters out lower events; for example, after LogError sets Error, a
            // Debug call would be dropped until the next reconfiguration.
            hierarchy.Root.Level = level;
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(ErrorLogging.CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        // Create a file appender
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // For example, TransactionLog becomes TransactionLog followed by day-month-year and
            // .txt; the invariant culture keeps the digits fixed.
            string newFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // Plain concatenation, so the LogDirectory setting must end with a path separator,
            // otherwise the name is joined onto the folder name.
            string filePath = GenericHandler1.LogFilePath + newFileName;
            RollingFileAppender fileappender = new RollingFileAppender();
            fileappender.Name = "RollingFileAppender";
            fileappender.File = filePath;
            fileappender.AppendToFile = true;
            fileappender.RollingStyle = RollingFileAppender.RollingMode.Date;
            // Rolling by date, with backup files capped at 10.
            fileappender.MaxSizeRollBackups = 10;
            PatternLayout patternLayout = ErrorLogging.GetLayOut(level);
            fileappender.Layout = patternLayout;
            // Applies the settings and opens the file; the appender cannot be used before this
            // call.
            fileappender.ActivateOptions();
            // BasicConfigurator also attaches this appender to the root of the default repository.
            log4net.Config.BasicConfigurator.Configure(fileappender);
            return fileappender;
        }
        /// <summary>
        /// The level argument is not used; the layout keeps PatternLayout's default pattern, which
        /// writes the message followed by a newline.
        /// </summary>
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();
            return patternLayout;
        }
    }
}
