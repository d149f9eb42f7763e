/*
 * Every public call ends in Write with its own file prefix and level; LogTrace and LogInfo write
 * only when their GenericHandler switch is on, and LogError first formats the exception. Write
 * rebuilds the shared log4net root under one lock to hold a single new rolling file appender, so
 * appenders configured elsewhere are dropped and the latest call decides where root output goes.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace MobileApp.Utility
{
    /// <summary>
    /// Writes trace, info, error and gift-card-offer logs to daily files under the MobileAppErrorLog
    /// folder (GenericHandler.LogFilePath). Each call points the log4net root at the file for its level.
    /// </summary>
    public static class ErrorLogging
    {
        /// <summary>
        /// Guards Write, since one thread rebuilding the shared root could otherwise swap the
        /// appender while another thread is logging.
        /// </summary>
        private static readonly object sync = new object();

        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                Write("TransactionTraceLog", Level.Debug, trace);
            }
        }

        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                Write("TransactionLog", Level.Info, infoToLog);
            }
        }

        public static void GiftCardOfferLog(string infoToLog)
        {
            Write("GiftCardOfferLog", Level.Info, infoToLog);
        }

        public static void LogError(Exception ex)
        {
            StackTrace st = new StackTrace(ex, true);
            // Uses the last frame, the outermost method the exception unwound through rather than
            // the throw site; with no frames, class and method print empty, and line and column
            // also read 0 when no symbol file supplies positions.
            StackFrame frame = st.FrameCount > 0 ? st.GetFrame(st.FrameCount - 1) : null;
            MethodBase method = frame == null ? null : frame.GetMethod();
            string message =
                "#Exception name: " + ex.GetType().Name + Environment.NewLine +
                "#Message: " + ex.Message + Environment.NewLine +
                "#Inner Exception: " + (ex.InnerException == null ? "Null" : ex.InnerException.Message) + Environment.NewLine +
                "#Exception in class: " + (method == null ? "" : Convert.ToString(method.DeclaringType)) + Environment.NewLine +
                "#Exception in function: " + (method == null ? "" : method.Name) + Environment.NewLine +
                "#Exception at line number and column number: Ln" + (frame == null ? 0 : frame.GetFileLineNumber()) + ", Col" + (frame == null ? 0 : frame.GetFileColumnNumber()) + Environment.NewLine +
                "# Full Exception:" + ex + Environment.NewLine;
            Write("TransactionErrorLog", Level.Error, message);
        }

        private static void Write(string fileName, Level level, string message)
        {
            lock (sync)
            {
                Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
                // Setting the root level to the message's own level each time keeps a Debug trace
                // from being filtered by an Info or Error level left by an earlier call.
                hierarchy.Root.Level = level;
                hierarchy.Root.RemoveAllAppenders();
                hierarchy.Root.AddAppender(CreateFileAppender(fileName));
                hierarchy.Configured = true;

                // This logger has no appenders of its own, so its output reaches the file through
                // the root just configured.
                ILog log = LogManager.GetLogger(typeof(ErrorLogging));
                if (level == Level.Error) log.Error(message);
                else if (level == Level.Debug) log.Debug(message);
                else log.Info(message);
            }
        }

        private static IAppender CreateFileAppender(string fileName)
        {
            // One file a day, e.g. TransactionLog05-03-2024.txt; the MobileAppErrorLog folder must end with a separator.
            string logFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // Rolls by size inside the dated name: MaximumFileSize falls back to 10MB when unset,
            // and a missing MaxSizeRollBackups setting converts to 0.
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = "RollingFileAppender",
                File = GenericHandler.LogFilePath + logFileName,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSizeRollBackups"]),
                MaximumFileSize = string.IsNullOrEmpty(ConfigurationManager.AppSettings["MaximumFileSize"]) ? "10MB" : ConfigurationManager.AppSettings["MaximumFileSize"]
            };
            PatternLayout layout = new PatternLayout { ConversionPattern = "%date [%level] %message%newline" };
            // Both the layout and the appender must be activated before use; the appender opens
            // its file on activation.
            layout.ActivateOptions();
            appender.Layout = layout;
            appender.ActivateOptions();
            return appender;
        }
    }
}
