/*
 * Writes log text to files in the configured folder in two ways: through log4net for trace, info
 * and error calls, and through a plain StreamWriter for WriteLog. Each log4net call first runs
 * ConfigureWithFile, which replaces the level and the sole appender of the shared root logger. The
 * target file is therefore whichever one the most recent call set up, and the setup cost is paid
 * on every message.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using DraviVex.Utility;

namespace DraviVex.Models
{
    /// <summary>
    /// Log writer of the Ixdara invoice code. Trace and info lines are written only while
    /// IxdaraGenericHandler.IsTraceEnabled / IsTransactionInfoLogEnabled are set; errors always.
    /// Files go to the folder that the "MobileAppErrorLog" setting names (IxdaraGenericHandler.LogFilePath).
    /// </summary>
    public class IxdaRaErrorLogging
    {
        /// <summary>
        /// Switches the root to Debug level with an IxdaraTraceLog file, then logs through a logger
        /// named by Environment.NewLine, which inherits that root appender.
        /// </summary>
        public static void LogTrace(string trace)
        {
            if (IxdaraGenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("IxdaraTraceLog", Level.Debug);
                LogManager.GetLogger(Environment.NewLine).Debug(trace);
            }
        }

        /// <summary>
        /// Follows the same steps as LogTrace, with Info level and the IxdaraInfoLog file.
        /// </summary>
        public static void LogInfo(string infoToLog)
        {
            if (IxdaraGenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("IxdaraInfoLog", Level.Info);
                LogManager.GetLogger(Environment.NewLine).Info(infoToLog);
            }
        }

        public static void WriteLog(string message)
        {
            string logDirectory = IxdaraGenericHandler.LogFilePath;
            // When no folder is configured, nothing is written and no error is raised.
            if (string.IsNullOrEmpty(logDirectory))
                return;
            if (!Directory.Exists(logDirectory))
            {
                // Created on first use; CreateDirectory also builds any missing parent folders.
                Directory.CreateDirectory(logDirectory);
            }
            // Appends to one file per day, named Ixdara plus the date in MM-dd-yyyy form and .log;
            // the using block closes the file after each message.
            using (StreamWriter w = new StreamWriter(Path.Combine(logDirectory, "Ixdara" + DateTime.Now.ToString("MM-dd-yyyy") + ".log"), true))
            {
                // The timestamp uses the current culture's default format, and the \n places the
                // message on the line after it.
                w.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                w.Flush();
            }
        }

        public static void LogError(Exception ex)
        {
            ConfigureWithFile("IxdaraErrorLog", Level.Error);
            // Passing true requests file, line and column data; these are filled only when symbol
            // files are available, and read 0 otherwise.
            var st = new StackTrace(ex, true);
            // Takes the last frame, which for a caught exception is the outermost method it passed
            // through, not the throw site. An exception that was never thrown has no frames, so
            // frame and method stay null and those parts of the entry print empty.
            var frame = st.FrameCount > 0 ? st.GetFrame(st.FrameCount - 1) : null;
            var method = frame?.GetMethod();
            LogManager.GetLogger(Environment.NewLine).Error(
                "#Exception name: " + ex.GetType().Name + Environment.NewLine
                + "#Message: " + ex.Message + Environment.NewLine
                + "#Inner Exception: " + ((ex.InnerException != null) ? ex.InnerException.Message : "Null") + Environment.NewLine
                + "#Exception in class: " + method?.DeclaringType + Environment.NewLine
                + "#Exception in function: " + method?.Name + Environment.NewLine
                + "#Exception at line number and column number: Ln" + frame?.GetFileLineNumber() + ", Col" + frame?.GetFileColumnNumber() + Environment.NewLine);
        }

        private static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.Level = level;
            // Dropping the old appenders keeps each message in a single file; without this, every
            // call would add another appender and repeat lines.
            hierarchy.Root.RemoveAllAppenders();
            RollingFileAppender fileappender = new RollingFileAppender();
            fileappender.Name = "RollingFileAppender";
            // A null LogFilePath becomes an empty folder part, so the file is placed relative to
            // the current directory; the name is, for example, IxdaraErrorLog plus the date in
            // dd-MM-yyyy form plus .txt.
            fileappender.File = Path.Combine(IxdaraGenericHandler.LogFilePath ?? string.Empty, fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt");
            fileappender.AppendToFile = true;
            fileappender.RollingStyle = RollingFileAppender.RollingMode.Date;
            fileappender.MaxSizeRollBackups = 10;
            PatternLayout patternLayout = new PatternLayout("%date [%thread] %-5level - %message%newline");
            // The layout and the appender each need ActivateOptions before use so that their
            // settings take effect.
            patternLayout.ActivateOptions();
            fileappender.Layout = patternLayout;
            fileappender.ActivateOptions();
            hierarchy.Root.AddAppender(fileappender);
            hierarchy.Configured = true;
        }
    }
}
