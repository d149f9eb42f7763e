/*
 * Writes trace, info and error messages to dated text files through log4net. Every call first
 * rebuilds the root logger with a single rolling file appender for its own file prefix and level.
 * As a result, each kind of message goes to its own file, and the most recent call decides where
 * output goes. Trace and info logging are switched on and off by app settings, while errors are
 * always written.
 */
using System;
using System.Configuration;
using System.Diagnostics;
using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Config;
using System.Web;
using System.Globalization;

namespace ACHTrnGateway.Utility
{
    public static class ErrorLogging
    {
        public static void LogTrace(string trace)
        {
            // Convert.ToBoolean gives false for a missing setting and throws on any text other
            // than "true" or "false", compared case-insensitively.
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]) == true)
            {
                ConfigureWithFile("TransactionTraceLog", log4net.Core.Level.Debug);
                // The logger name is the newline string, but the layout prints only the message,
                // so the name never appears in the file.
                ILog log = LogManager.GetLogger(Environment.NewLine);

                log.Debug( trace);
            }
        }
        public static void LogInfo(string infoToLog)
        {
            if (Convert.ToBoolean(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"]) == true)
            {
                ConfigureWithFile("TransactionLog", log4net.Core.Level.Info);
                ILog log = LogManager.GetLogger(Environment.NewLine);
               
                log.Info( infoToLog);
            }
            
        }
        public static void LogError(Exception ex)
        {
            ConfigureWithFile("TransactionErrorLog", log4net.Core.Level.Error);
            // The last frame of the exception's trace is the method where it was caught, so the
            // class, method, line and column describe the catch site. Line and column are 0 when
            // debug symbols are absent.
            var trace = new StackTrace(ex, true);
            var frame = trace.GetFrame(trace.FrameCount - 1);
            var method = frame.GetMethod();
            var methodName = method.Name;
            var classType = method.DeclaringType;
            var fileLineNo = frame.GetFileLineNumber();
            var fileColNo = frame.GetFileColumnNumber();
            ILog log = LogManager.GetLogger(Environment.NewLine);

            // Falls back to the outer message when there is no inner exception.
            string innerException = ex.InnerException != null ? ex.InnerException.Message : ex.Message;

            log.Error("#Exception name:" + new string(' ', 49) + ex.GetType().Name + Environment.NewLine
           + "#Message:" + new string(' ', 59) + ex.Message + Environment.NewLine
           + "#Inner Exception:" + new string(' ', 50) + innerException + Environment.NewLine
           + "#Exception in class:" + new string(' ', 46) + classType + Environment.NewLine
           + "#Exception in function: " + new string(' ', 41) + methodName + Environment.NewLine
           + "#Exception at line number and column number: " + new string(' ', 6) + "Ln" + fileLineNo + ", Col" + fileColNo + Environment.NewLine);
        }

        public static void ConfigureWithFile(string fileName, log4net.Core.Level level)
        {
            var hierarchy = (log4net.Repository.Hierarchy.Hierarchy)LogManager.GetRepository();

            hierarchy.Root.Level = level;
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));

            hierarchy.Configured = true;
        }

        private static log4net.Appender.IAppender CreateFileAppender(string fileName, log4net.Core.Level level)
        {
            // The file name is the prefix, then the current date as dd-MM-yyyy, then ".txt". It is
            // appended directly to the folder from the ACHTransLog setting, so that setting needs
            // a trailing path separator.
            string logfilename = fileName + System.DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            string fullpath = Convert.ToString(ConfigurationManager.AppSettings["ACHTransLog"]) + logfilename;
            var lFileAppender = new log4net.Appender.RollingFileAppender()
            {
                Name = "RollingFileAppender",
                File = fullpath,
                AppendToFile = true,
                RollingStyle = log4net.Appender.RollingFileAppender.RollingMode.Date,
                MaxSizeRollBackups = 10
            };
           
            var nLayout = new log4net.Layout.PatternLayout()
            {
                ConversionPattern = "%message%newline"
            };

            lFileAppender.Layout = nLayout;
            lFileAppender.ActivateOptions();
            BasicConfigurator.Configure(lFileAppender);
            return lFileAppender;
        }

    }
}
