/*
 * Writes trace, info and error messages to dated rolling log files through log4net. Each public
 * logging call first rebuilds the root logger setup through ConfigureWithFile, which removes every
 * appender and attaches one RollingFileAppender named from a prefix plus the current day, so the
 * three message kinds land in separate files and the most recent call decides the active target.
 * LogTrace and LogInfo write only when the matching GenericHandler flags are set, which
 * GenericHandler.GetConfigData loads from app settings, while LogError writes unconditionally. The
 * configuration is process-wide, so calls running at once replace each other's setup.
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
using System.Linq;
using System.Reflection;

namespace CashService.Utility
{
    public static class ErrorLogging
    {
        //Log Info/Debug/Trace Messages
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("TransactionTraceLog", Level.Debug);

                // The logger name is the newline string; messages still reach the file because
                // every logger inherits the root appender configured just above.
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }

        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);

                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }

        //Log Error
        public static void LogError(Exception ex)
        {
            ConfigureWithFile("TransactionErrorLog", Level.Error);

            // Passing true requests file, line and column data, which the runtime supplies only
            // when debug symbols are available; otherwise those numbers come back as 0.
            StackTrace st = new StackTrace(ex, true);
            // Get the top stack frame
            StackFrame frame = st.GetFrame(st.FrameCount - 1);
            // Get the line number from the stack frame
            MethodBase methodType = frame.GetMethod();
            // FrameCount - 1 selects the last frame of the exception's own trace, the outermost
            // method it passed through before being caught.
            string methodName = methodType.Name;
            Type typeName = methodType.DeclaringType;
            int _line = frame.GetFileLineNumber();
            int _column = frame.GetFileColumnNumber();

            ILog log = LogManager.GetLogger(Environment.NewLine);
            // The fixed runs of spaces pad each label so the values line up in one column; the
            // full exception text, with its own stack trace, closes the entry.
            log.Error(
                "#Exception name:" + new string(' ', 49) + ex.GetType().Name +
                Environment.NewLine + "#Message:" + new string(' ', 59) + ex.Message +
                Environment.NewLine + "#Inner Exception:" + new string(' ', 50) +
                 (ex.InnerException == null ? "Null" : ex.InnerException.Message)
                 + Environment.NewLine + "#Exception in class:" + new string(' ', 46) + typeName + Environment.NewLine +
                "#Exception in function: " + new string(' ', 41) + methodName
                 + Environment.NewLine + "#Exception at line number and column number: " + new string(' ', 6) +
                 "Ln" + _line + ", Col" + _column + Environment.NewLine +
                 "# Full Exception:" + ex + Environment.NewLine);
        }

        /// <summary>
        /// Replaces the whole root setup; the level acts as a threshold, so Debug lets debug, info
        /// and error events through, while Error passes only errors and above.
        /// </summary>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();

            hierarchy.Root.Level = level;
            // Clearing first leaves a single file target; otherwise each call would add another
            // appender and messages would also go to every earlier file.
            hierarchy.Root.RemoveAllAppenders();

            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));

            hierarchy.Configured = true;
        }

        private static IAppender CreateFileAppender(string fileName, Level level)
        {

            // The name is the prefix, the day as dd-MM-yyyy and .txt; LogFilePath is prepended
            // with no separator added, so it must end with one.
            string logFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            string logFileLocation = GenericHandler.LogFilePath + logFileName;
            // Convert.ToInt32 turns a missing setting into 0 and throws FormatException for
            // non-numeric text.
            int MaxSizeRollBackups = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string MaximumFileSize = Convert.ToString(ConfigurationManager.AppSettings["MaximumFileSize"]);

            // Size-based rolling: when the file reaches MaximumFileSize it is moved to a numbered
            // backup, keeping at most MaxSizeRollBackups of them.
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = "RollingFileAppender",
                File = logFileLocation,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = MaxSizeRollBackups,
                MaximumFileSize = MaximumFileSize
            };

            PatternLayout layout = GetLayOut(level);
            appender.Layout = layout;
            // ActivateOptions has to come after every property is set, since it applies them and
            // opens the file.
            appender.ActivateOptions();
            // This also attaches the appender to the root of the default repository.
            log4net.Config.BasicConfigurator.Configure(appender);

            return appender;
        }

        /// <summary>
        /// Chooses a conversion pattern from the Resource strings by level name; any level other
        /// than ERROR, INFO or DEBUG gets none of these patterns applied.
        /// </summary>
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();

            switch (level.Name)
            {
                case "ERROR":
                    patternLayout.ConversionPattern = Resource.LabelError;
                    patternLayout.ActivateOptions();
                    break;
                case "INFO":
                    patternLayout.ConversionPattern = Resource.TimeStamp;
                    patternLayout.ActivateOptions();
                    break;
                case "DEBUG":
                    patternLayout.ConversionPattern = Resource.LabelDebug;
                    patternLayout.ActivateOptions();
                    break;
            }

            return patternLayout;
        }
    }
}
