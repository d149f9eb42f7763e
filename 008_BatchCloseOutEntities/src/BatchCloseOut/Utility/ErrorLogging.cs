/*
 * Writes trace, info and error messages to dated text files through log4net and reconfigures the
 * root logger before every write. Each public log method calls ConfigureWithFile, which clears the
 * root appenders and attaches a fresh size-rolling file appender for the given file prefix and
 * level. The repository is shared process-wide, so the last configuration wins. LogTrace and
 * LogInfo write only when the matching GenericHandler flag is set, and
 * GenericHandler.GetConfigData fills those flags from app settings. LogError writes whenever it is
 * called.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;

namespace BatchCloseOut.Utility
{
    /// <summary>
    /// class ErrorLogging to create .txt files for error,trace and transaction logging.
    /// </summary>
    public static class ErrorLogging
    {
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // The logger is named after the newline string and has no appender of its own, so
                // its output reaches the root appender set just above.
                ILog log = log4net.LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }

        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                ILog log = log4net.LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }

        public static void LogError(Exception ex)
        {
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            // The trace is built with file info so that line and column can be read. The exception
            // must have been thrown, so that its trace has at least one frame.
            var stackTrace = new StackTrace(ex, true);
            // The last frame is the outermost method the exception passed through, not the method
            // that threw.
            var topFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
            var methodBase = topFrame.GetMethod();
            string methodName = methodBase.Name;
            Type type = methodBase.DeclaringType;
            // The line and column read 0 when no debug symbols are available for the frame.
            int lineNumber = topFrame.GetFileLineNumber();
            int columnNumber = topFrame.GetFileColumnNumber();
            ILog log = log4net.LogManager.GetLogger(Environment.NewLine);
            // Only one level of inner message is included, and the literal "Null" is logged when
            // there is none.
            string innerExceptionMessage = (ex.InnerException != null) ? ex.InnerException.Message : "Null";
            // The space runs pad each label so the values line up in the file, and the ex text at
            // the end still carries the full stack.
            log.Error($"#Exception name:{new string(' ', 49)}{ex.GetType().Name}{Environment.NewLine}#Message:{new string(' ', 59)}{ex.Message}{Environment.NewLine}#Inner Exception:{new string(' ', 50)}{innerExceptionMessage}{Environment.NewLine}#Exception in class:{new string(' ', 46)}{type}{Environment.NewLine}#Exception in function: {new string(' ', 41)}{methodName}{Environment.NewLine}#Exception at line number and column number: {new string(' ', 6)}Ln{lineNumber}, Col{columnNumber}{Environment.NewLine}# Full Exception:{ex}{Environment.NewLine}");
        }

        public static void ConfigureWithFile(string fileName, Level level)
        {
            // This is the default repository that every logger in the process uses, so one call
            // redirects all of their output.
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // Messages below this level are dropped. For example, Info is dropped after
            // configuring with Error.
            hierarchy.Root.Level = level;
            // Without this removal, earlier files would keep receiving messages and each call
            // would stack another appender.
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // Produces one file per prefix per day, named as the prefix, then the date in
            // dd-MM-yyyy, then .txt.
            string fileTimeStamp = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // The paths are joined by plain concatenation, so the CashTransLog setting must end
            // with a directory separator.
            string logFilePath = GenericHandler.LogFilePath + fileTimeStamp;
            // A missing setting converts to 0 here.
            int maxSizeRollBackups = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string maximumFileSize = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["MaximumFileSize"]);
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = "RollingFileAppender",
                File = logFilePath,
                // true means append to existed file.
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = maxSizeRollBackups,
                MaximumFileSize = maximumFileSize
            };
            PatternLayout layOut = GetLayOut(level);
            appender.Layout = layOut;
            // This must come after all the properties are set so that the file is opened with
            // those values.
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            return appender;
        }

        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();
            // Any level other than ERROR, INFO or DEBUG returns a layout that has no pattern set
            // and has not been activated.
            switch (level.Name)
            {
                case "ERROR":
                    patternLayout.ConversionPattern = "%n**** Log Date & Time: %date ...Codes mapping %l ..Message: %message%n **** ";
                    patternLayout.ActivateOptions();
                    break;
                case "INFO":
                    patternLayout.ConversionPattern = "%n*** Log Date & Time: %date ...Codes mapping %l ...info Message: %message%n ***";
                    patternLayout.ActivateOptions();
                    break;
                case "DEBUG":
                    patternLayout.ConversionPattern = "%n* Log Date & Time: %date ...Codes mapping %l ...Trace Message: %message%n * ";
                    patternLayout.ActivateOptions();
                    break;
            }
            return patternLayout;
        }
    }
}
