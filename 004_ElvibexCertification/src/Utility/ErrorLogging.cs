/*
 * Sends trace, transaction-info and error text through log4net to one file per kind and per day.
 * Every call rebuilds the root logger: it sets the level, drops all appenders and attaches a new
 * FileAppender for that kind. All three methods therefore share one root, and each call decides
 * where the next line goes. Trace and info lines are written only when the matching GenericHandler
 * switch is on.
 */
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Globalization;
using System.IO;

namespace ElvibexCertification.Utility
{
    /// <summary>
    /// Writes the Elvibex flows' trace, info and error lines to daily files under LogDirectory.
    /// </summary>
    public class ErrorLogging
    {
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                // The level is set to Debug so that the Debug call right after it passes the
                // root's threshold.
                ConfigureWithFile("ElvibexTraceLog", Level.Debug);
                LogManager.GetLogger(typeof(ErrorLogging)).Debug(trace);
            }
        }

        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("ElvibexTransactionLog", Level.Info);
                LogManager.GetLogger(typeof(ErrorLogging)).Info(infoToLog);
            }
        }

        /// <summary>
        /// Always logs; callers also pass ex.InnerException, which is often null and then writes nothing.
        /// </summary>
        public static void LogError(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            ConfigureWithFile("ElvibexErrorLog", Level.Error);
            // TargetSite is null for an exception that was never thrown, and the null-conditional
            // then adds nothing after the label.
            LogManager.GetLogger(typeof(ErrorLogging)).Error("#Exception name: " + ex.GetType().Name + Environment.NewLine
                + "#Message: " + ex.Message + Environment.NewLine
                + "#Exception in function: " + ex.TargetSite?.Name + Environment.NewLine
                + "# Full Exception:" + ex + Environment.NewLine);
        }

        private static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            h.Root.Level = level;
            h.Root.RemoveAllAppenders();
            // The date part uses dd-MM-yyyy with the invariant culture, giving ElvibexErrorLog
            // followed by day, month and year plus .txt, so the first call after midnight opens a
            // new file.
            var fullFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            var appender = new FileAppender
            {
                File = Path.Combine(GenericHandler.LogFilePath, fullFileName),
                AppendToFile = true,
                Layout = new PatternLayout("%date [%level] %message%newline")
            };
            // ActivateOptions applies File and AppendToFile, and without it the appender does not
            // open its file.
            appender.ActivateOptions();
            h.Root.AddAppender(appender);
            h.Configured = true;
        }
    }
}
