/*
 * Writes transaction logs through log4net, plus one plain text file for gift card offers. Each
 * log4net method first calls ConfigureWithFile, which resets the root logger of the global
 * repository to a single rolling file appender for that category and level. Only then does it
 * write through a logger named by the newline string, so each entry lands in the file chosen by
 * the most recent configuration. Layout patterns and the label pointer text come from the resource
 * XML through GenericHandler.GetResourceValue. The log directory and roll limits come from app
 * settings.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Util;
using System.Configuration;
using log4net.Repository;

namespace ParadigmGateway.Utility
{
    public static class ErrorLogging
    {
        /// <summary>
        /// LogTrace.
        /// </summary>
        /// <param name="trace">A string.</param>
        public static void LogTrace(string trace)
        {
            GenericHandler.IsTraceEnabled = true;
            if (GenericHandler.IsTraceEnabled)
            {
                // The root logger is repointed to the trace file at Debug level before writing, so
                // this entry does not land in whichever file the previous call selected.
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // This logger has no appender of its own, so its output goes to the root appender
                // just installed.
                ILog traceLogger = LogManager.GetLogger(Environment.NewLine);

                traceLogger.Debug(trace);
            }
        }

        /// <summary>
        /// GiftCardOfferLog.
        /// </summary>
        /// <param name="message">A string message.</param>
        public static void GiftCardOfferLog(string message)
        {
            // Gives one file per day: GiftCardOfferLog_, then the day as ddMMyyyy, then .log, so
            // every offer written that day appends to the same file.
            string logName = string.Format("{0}_{1}.log", "GiftCardOfferLog", DateTime.Now.ToString("ddMMyyyy"));

            // Path.Combine throws ArgumentNullException when the GiftCardOfferLog setting is
            // missing.
            string fullPath = Path.Combine(System.Configuration.ConfigurationManager.AppSettings["GiftCardOfferLog"], logName);

            // Each entry is a dashed rule, the local time in the current culture's default format,
            // then the message, each on its own line.
            StringBuilder fullMessage = new StringBuilder();
            fullMessage.AppendLine("----------------------------------------");
            fullMessage.AppendLine(DateTime.Now.ToString());
            fullMessage.AppendLine(message);

            // Open the log file for appending and write to it. The using statement automatically closes the stream and calls 
            // IDisposable.Dispose on the stream object.
            using (StreamWriter writer = new StreamWriter(fullPath, true))
            {
                writer.Write(fullMessage.ToString());
                writer.Flush();
            }
        }

        /// <summary>
        /// LogInfo.
        /// </summary>
        /// <param name="infoToLog">A string message.</param>
        public static void LogInfo(string infoToLog)
        {
            GenericHandler.IsTransactionInfoLogEnabled = true;
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                // Follows the same reconfigure-then-write order as LogTrace, but at Info level
                // into the TransactionLog file.
                ConfigureWithFile("TransactionLog", Level.Info);
                ILog errorLogger = LogManager.GetLogger(Environment.NewLine);

                errorLogger.Info(infoToLog);
            }
        }

        /// <summary>
        /// LogError.
        /// </summary>
        /// <param name="ex">An exception.</param>
        public static void LogError(Exception ex)
        {
            // Ignoring null lets callers pass ex.InnerException without checking it first.
            if (ex == null)
                return;

            ConfigureWithFile("TransactionErrorLog", Level.Error);
            // The last frame of the exception's own trace is the outermost method it passed
            // through before being caught, so the class, function and line reported below describe
            // that frame, not the throw site.
            StackTrace exactTrace = new StackTrace(ex, true);
            StackFrame exactFrame = exactTrace.GetFrame(exactTrace.FrameCount - 1);

            System.Reflection.MethodBase methodObj = exactFrame.GetMethod();
            string methodName = methodObj.Name;

            // Retrieves the object that represents the class of the current instance.
            Type fileName = methodObj.DeclaringType;

            // Both values are 0 when no debug symbols exist for the frame.
            int lineNumber = exactFrame.GetFileLineNumber();
            int columnNumber = exactFrame.GetFileColumnNumber();
            // A null stack trace or inner exception is written as the text Null, so every label
            // line has a value.
            string STrace = ex.StackTrace != null ? ex.StackTrace : "Null";
            ILog errorLogger = LogManager.GetLogger(Environment.NewLine);

            string nullValue = "Null";
            string innerExceptionValue = (ex.InnerException != null) ? ex.InnerException.Message : nullValue;

            // Each label is padded with a fixed run of spaces, then the pointer text from the
            // resource file, then the value; the last line adds ex.ToString(), which repeats
            // message and stack trace in full.
            errorLogger.Error(
                "#Exception name:" + new String(' ', 49) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.GetType().Name + Environment.NewLine +
                "#Message:" + new String(' ', 59) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.Message + Environment.NewLine +
                "#Inner Exception:" + new String(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + innerExceptionValue + Environment.NewLine +
                "#Stack Trace:" + new String(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + STrace + Environment.NewLine +
                "#Exception in class:" + new String(' ', 46) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + fileName + Environment.NewLine +
                "#Exception in function: " + new String(' ', 41) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + methodName + Environment.NewLine +
                "#Exception at line number and column number: " + new String(' ', 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + "Ln" + lineNumber.ToString() + ", Col" + columnNumber.ToString() + Environment.NewLine +
                "# Full Exception:" + ex.ToString() + Environment.NewLine);
        }

        public static void ConfigureWithFile(string fileName, Level level)
        {
            // Every call mutates this one global root logger, so the level and file set here stay
            // in force for all loggers until the next call.
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();

            // Set required Logger Level
            hierarchy.Root.Level = level;

            // Remove old Appenders
            hierarchy.Root.RemoveAllAppenders();

            // Add new File Logger based on new required Level.
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // The file name is the category immediately followed by the day as dd-MM-yyyy and
            // .txt; it is appended to LogFilePath with no separator, so that setting must end with
            // one.
            string timeStamp = fileName +
                DateTime.Now.ToString("dd-MM-yyyy", System.Globalization.CultureInfo.InvariantCulture);

            string logFilePath = GenericHandler.LogFilePath + timeStamp + ".txt";

            // Convert turns a missing setting into 0 or null, which is passed to the appender as
            // is.
            int maxSizeRollBackups = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string maximumFileSize = Convert.ToString(ConfigurationManager.AppSettings["MaximumFileSize"]);

            // Size rolling appends to the day's file and rolls it at MaximumFileSize, keeping at
            // most MaxSizeRollBackups numbered backups.
            var appender = new RollingFileAppender()
            {
                Name = "RollingFileAppender",
                File = logFilePath,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = maxSizeRollBackups,
                MaximumFileSize = maximumFileSize
            };

            PatternLayout patternLayout = GetLayOut(level);
            appender.Layout = patternLayout;
            // ActivateOptions has to come after the file, roll settings and layout are set, since
            // it applies them when it opens the file.
            appender.ActivateOptions();

            // BasicConfigurator also attaches this appender to the root logger of the default
            // repository.
            BasicConfigurator.Configure(appender);

            return appender;
        }

        /// <summary>
        /// GetLayOut.
        /// </summary>
        /// <param name="level">A Level.</param>
        /// <returns>A PatternLayout.</returns>
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();

            // Only ERROR, INFO and DEBUG get a pattern from the resource file; any other level
            // gets the layout as constructed.
            switch (level.Name)
            {
                case "ERROR":
                    patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                    patternLayout.ActivateOptions();
                    break;
                case "INFO":
                    patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.TimeStamp);
                    patternLayout.ActivateOptions();
                    break;
                case "DEBUG":
                    patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelDebug);
                    patternLayout.ActivateOptions();
                    break;
            }

            return patternLayout;
        }
    }
}
