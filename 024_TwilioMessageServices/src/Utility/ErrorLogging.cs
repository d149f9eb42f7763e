/*
 * Writes trace, info and error entries through log4net to a rolling text file named by date. Every
 * public log call first rebuilds the root logger. ConfigureWithFile sets the root level, drops
 * existing appenders and attaches a new RollingFileAppender, whose pattern GetLayOut reads from a
 * resource file through GenericHandler. Trace output depends on GenericHandler.IsTraceEnabled,
 * while LogError always writes.
 */
using System;
using log4net;
using System.IO;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net.Config;
using System.Diagnostics;
using System.Reflection;
using TwilioMessageServices.Utility;

namespace TwilioMessageServices.Utility
{
    public class ErrorLogging
    {
        /// <summary>
        /// Writes nothing until GetConfigData has set IsTraceEnabled, which starts false.
        /// </summary>
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("MessageServiceErrorLog", Level.Debug);
                // The logger name is only a label; the logger inherits the root appender set up
                // just above.
                ILog logger = LogManager.GetLogger(Environment.NewLine);
                logger.Debug(trace);
            }
        }

        public static void LogInfo(string infoToLog)
        {
            // Setting the shared flag here makes the check below always pass, and it leaves the
            // flag true for every later caller, whatever GetConfigData read.
            GenericHandler.IsTransactionInfoLogEnabled = true;
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("MessageServiceErrorLog", Level.Info);
                ILog logger = LogManager.GetLogger(Environment.NewLine);
                logger.Info(infoToLog);
            }
        }

        public static void LogError(Exception ex)
        {
            ConfigureWithFile("MessageServiceErrorLog", Level.Error);
            StackTrace stackTrace = new StackTrace(ex, true);
            // Frames run from the throw point outward, so the last frame is the method whose catch
            // passed the exception here. For example, an exception raised inside an Entity
            // Framework call and caught in GetTwilioAcDetails is reported as DataAccessLayer and
            // GetTwilioAcDetails.
            StackFrame frame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
            MethodBase methodBase = frame.GetMethod();
            string funcName = methodBase.Name;
            Type classType = methodBase.DeclaringType;
            // Line and column come out as 0 when no symbol file is available.
            int lineNumber = frame.GetFileLineNumber();
            int columnNumber = frame.GetFileColumnNumber();
            string stackTrace1 = ex.StackTrace != null ? ex.StackTrace : "Null";

            ILog logger = LogManager.GetLogger(Environment.NewLine);
            // Only one level of inner exception is summarised here; the whole chain still appears
            // in the ex.ToString() part at the end.
            string innerException = ex.InnerException != null ? ex.InnerException.Message : "Null";
            logger.Error("#Exception name:" + new string(' ', 49) + ex.GetType().Name + Environment.NewLine + "#Message:" + new string(' ', 59) + ex.Message +
                   Environment.NewLine + "#Inner Exception:" + new string(' ', 50) + innerException +
                   Environment.NewLine + "#Stack Trace:" + new string(' ', 50) + stackTrace1 +
                   Environment.NewLine + "#Exception in class:" + new string(' ', 46) + classType +
                   Environment.NewLine + "#Exception in function: " + new string(' ', 41) + funcName +
                   Environment.NewLine + "#Exception at line number and column number: " + new string(' ', 6) + "Ln" + lineNumber + ", Col" + columnNumber +
                   Environment.NewLine + "# Full Exception:" + ex.ToString() +
                   Environment.NewLine);
        }

        /// <summary>
        /// Each call replaces the root's appenders, and the root level follows the latest caller.
        /// For example, LogError leaves the level at Error until the next log call reconfigures it.
        /// </summary>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            var hierarchy = (Hierarchy)LogManager.GetRepository();

            hierarchy.Root.Level = level;
            hierarchy.Root.RemoveAllAppenders();

            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        private static log4net.Appender.IAppender CreateFileAppender(string fileName, Level level)
        {
            // The name is the prefix, today's date as dd-MM-yyyy and .txt, so a new file starts
            // each day. It is joined to LogFilePath with no separator added.
            string resFile = fileName + DateTime.Now.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture) + ".txt";
            string FilePath = GenericHandler.LogFilePath + resFile;
            // A missing MaxSizeRollBackups setting converts to 0, which tells log4net to keep no
            // backups and truncate the file once it reaches MaximumFileSize.
            int maxSizeRollBackupsVal = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string maximumFileSize = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["MaximumFileSize"]);
            RollingFileAppender appender = new RollingFileAppender();
            appender.Name = "RollingFileAppender";
            appender.File = FilePath;
            appender.AppendToFile = true;
            appender.RollingStyle = RollingFileAppender.RollingMode.Size;
            appender.MaxSizeRollBackups = maxSizeRollBackupsVal;
            appender.MaximumFileSize = maximumFileSize;
            PatternLayout layout = GetLayOut(level);
            appender.Layout = layout;
            // ActivateOptions must run after all properties are set, so that the file is opened
            // with them.
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            return appender;
        }

        /// <summary>
        /// Picks the pattern by level name; levels other than ERROR, INFO and DEBUG get the layout
        /// as constructed, with no resource lookup.
        /// </summary>
        public static PatternLayout GetLayOut(Level level)
        {
            var layout = new PatternLayout();
            switch (level.Name)
            {
                case "ERROR":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(MessageLog.LabelError);
                    layout.ActivateOptions();
                    break;
                case "INFO":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(MessageLog.TimeStamp);
                    layout.ActivateOptions();
                    break;
                case "DEBUG":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(MessageLog.LabelDebug);
                    layout.ActivateOptions();
                    break;
            }

            return layout;
        }
    }
}
