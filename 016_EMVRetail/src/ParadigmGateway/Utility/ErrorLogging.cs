/*
 * Writes application logs through log4net to files whose names change from day to day. LogTrace,
 * LogInfo and LogError each rebuild the root logger with ConfigureWithFile before they write, so
 * the file, level and layout in force are those set by the latest call, and the next call swaps
 * them again. ConfigureWithFile clears the root's appenders and attaches a size-rolling file
 * appender from CreateFileAppender, whose pattern GetLayOut picks by level. LogDatawireExceptions
 * maps a status code to a resource message, then throws it as an exception after logging it
 * through LogError. GiftCardOfferLog bypasses log4net and appends directly to its own daily file.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Configuration;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Layout;
using log4net.Core;
using log4net.Repository.Hierarchy;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;

namespace ParadigmGateway.Utility
{
    /// <summary>
    /// Class ErrorLogging.
    /// </summary>
    public static class ErrorLogging
    {
        /// <summary>
        /// Writes only when GenericHandler.IsTraceEnabled is set. The logger is configured first
        /// because a preceding LogInfo or LogError call may have left the root at a higher level
        /// with another file, and a Debug message under an Info or Error root would be dropped.
        /// </summary>
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // The logger is named Environment.NewLine. It writes through the root appender
                // that was just installed.
                var log = LogManager.GetLogger(System.Environment.NewLine);
                log.Debug(trace);
            }
        }

        /// <summary>
        ///Informational Log Function
        /// </summary>
        /// <param name="infoToLog">InformationToLog</param>
        public static void LogInfo(string infoToLog)
        {
            // Writes only when GenericHandler.IsTransactionInfoLogEnabled is set, using the
            // TransactionLog file at Info level.
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                var log = LogManager.GetLogger(System.Environment.NewLine);
                log.Info(infoToLog);
            }
        }

        /// <summary>
        /// Error Log Function
        /// </summary>
        /// <param name="ex">Exception Object</param>
        public static void LogError(Exception ex)
        {
            // As in 019's copy of this class: callers also pass ex.InnerException, which may be null.
            if (ex == null)
                return;

            // Unlike LogTrace and LogInfo, this method has no enabling flag, so every non-null
            // exception is written.
            ConfigureWithFile("TransactionErrorLog", Level.Error);

            //get the exception information to log
            StackTrace st = new StackTrace(ex, true);
            // Takes the last frame of the exception's own stack trace, the outermost method that
            // the exception passed through.
            StackFrame frame = st.GetFrame(st.FrameCount - 1);
            MethodBase method = frame.GetMethod();
            string methodName = method.Name;
            Type methodClass = method.DeclaringType;
            // The file position values are 0 when no symbol files are available at run time.
            int lineNumber = frame.GetFileLineNumber();
            int colNumber = frame.GetFileColumnNumber();
            // The literal "Null" is written in place of a missing trace or inner exception.
            string stackTrace = ex.StackTrace != null ? ex.StackTrace : "Null";
            var log = LogManager.GetLogger(System.Environment.NewLine);
            string innerException = ex.InnerException != null ? ex.InnerException.Message : "Null";
            // Each label is padded with spaces, followed by the resource text for Pointer, so that
            // the values line up in the file. The full ex.ToString() is appended at the end.
            log.Error(
                "#Exception name:" + new string(' ', 49) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) +
                ex.GetType().Name + System.Environment.NewLine +
                "#Message:" + new string(' ', 59) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) +
                ex.Message + System.Environment.NewLine +
                "#Inner Exception:" + new string(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) +
                innerException + System.Environment.NewLine +
                "#Stack Trace:" + new string(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) +
                stackTrace + System.Environment.NewLine +
                "#Exception in class:" + new string(' ', 46) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) +
                methodClass + System.Environment.NewLine +
                "#Exception in function: " + new string(' ', 41) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) +
                methodName + System.Environment.NewLine +
                "#Exception at line number and column number: " + new string(' ', 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + "Ln" + lineNumber + ", Col" + colNumber + System.Environment.NewLine +
                "# Full Exception:" + ex + System.Environment.NewLine);
        }

        /// <summary>
        /// Always ends by throwing. It lower-cases the code so that the match ignores case, logs
        /// the resulting exception through LogError and rethrows it. A null code makes ToLower
        /// throw NullReferenceException, which is logged and rethrown in the same way.
        /// </summary>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            string dwStatusCode = string.Empty;
            try
            {
                switch (returnOrStatusCode.ToLower())
                {
                    case "authenticationerror":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAuthenticationError);
                        break;
                    case "unknownserviceid":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeUnknownServiceid);
                        break;
                    case "wrongsessioncontext":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeWrongSessionContext);
                        break;
                    case "accessdenied":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAccessDenied);
                        break;
                    case "failed":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeFailed);
                        break;
                    case "retry":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeRetry);
                        break;
                    case "timemout":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeTimeOut);
                        break;
                    case "xmlerror":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeXmlError);
                        break;
                    case "othererror":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeOtherError);
                        break;
                    case "008":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode008);
                        break;
                    case "200":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode200);
                        break;
                    case "201":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode201);
                        break;
                    case "202":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode202);
                        break;
                    case "203":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode203);
                        break;
                    case "204":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode204);
                        break;
                    case "205":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode205);
                        break;
                    case "206":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode206);
                        break;
                    case "405":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode405);
                        break;
                    case "505":
                        dwStatusCode = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode505);
                        break;
                }
                // This is thrown after the switch for every code. A code not listed leaves the
                // message at its initial value.
                throw new InvalidOperationException(dwStatusCode);

            }
            catch (Exception exp)
            {
                LogError(exp);
                // throw; rethrows the same exception object with its stack trace intact, so the
                // caller gets an InvalidOperationException carrying the mapped message.
                throw;
            }
        }

        #region FileLogger

        /// <summary>
        /// Configure the logger
        /// </summary>
        /// <param name="fileName">Name of the log file to create</param>
        /// <param name="level">Level of the logfile to create</param>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            // Set the level for a named logger
            var hierarchy = (Hierarchy)LogManager.GetRepository(); // get the hirarchy for setting the level
            // From here on, messages below this level are dropped until the next reconfiguration.
            hierarchy.Root.Level = level;
            // Clearing the appenders first keeps a single file active, so each entry goes only to
            // the file named by the current call.
            hierarchy.Root.RemoveAllAppenders(); // Clears the Appenders
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level)); // Appends new Appender
            // Marks the repository as configured, so log4net treats it as set up.
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Create the fileappender instance
        /// </summary>
        /// <param name="fileName">Name of the log file to create</param>
        /// <param name="level">Level of the logfile to create</param>
        /// <returns></returns>
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // The name is the base name, then the day in dd-MM-yyyy form, then ".txt". Since the
            // appender is rebuilt on every call, the first write after midnight starts a new file.
            string todayFileName = @fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            var log = GenericHandler.LogFilePath + todayFileName;
            // Both settings are read again on every call. A missing MaxSizeRollBackups converts to
            // 0.
            int maxSizeRollBackups = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string maximumFileSize = Convert.ToString(ConfigurationManager.AppSettings["MaximumFileSize"]);
            // AppendToFile keeps earlier entries from the same day. The file rolls over by size,
            // within the limits read above.
            var appender = new RollingFileAppender
            {
                Name = "RollingFileAppender", // Appender Display Name
                File = @log, // Log File name along with the path
                AppendToFile = true, // Append to the created file
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = maxSizeRollBackups,
                MaximumFileSize = maximumFileSize,
                Layout = GetLayOut(level)
            };

            // log4net applies the properties set above only after ActivateOptions runs.
            appender.ActivateOptions();
            // BasicConfigurator also attaches this appender to the root, alongside the AddAppender
            // call in ConfigureWithFile.
            BasicConfigurator.Configure(appender);
            return appender;
        }

        /// <summary>
        ///  Get the layout of the Log File
        /// </summary>
        /// <param name="level">level of the Log</param>
        /// <returns>Log Layout</returns>
        public static PatternLayout GetLayOut(Level level)
        {
            var layout = new PatternLayout();
            // Matches on the level's name. A level other than ERROR, INFO or DEBUG gets a
            // PatternLayout with no pattern taken from the resources.
            switch (level.Name)
            {
                case "ERROR":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                    layout.ActivateOptions();
                    break;
                case "INFO":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.TimeStamp);
                    layout.ActivateOptions();
                    break;
                case "DEBUG":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelDebug);
                    layout.ActivateOptions();
                    break;
            }
            return layout;
        }
        #endregion

        // added from 019_GiftCardTransaction's copy of this class
        /// <summary>
        /// GiftCardOfferLog.
        /// </summary>
        /// <param name="message">A string message.</param>
        public static void GiftCardOfferLog(string message)
        {
            // One file per day, named "GiftCardOfferLog_" followed by ddMMyyyy and ".log", in the
            // folder given by the GiftCardOfferLog app setting.
            string logName = string.Format("{0}_{1}.log", "GiftCardOfferLog", DateTime.Now.ToString("ddMMyyyy"));

            string fullPath = Path.Combine(System.Configuration.ConfigurationManager.AppSettings["GiftCardOfferLog"], logName);

            StringBuilder fullMessage = new StringBuilder();
            fullMessage.AppendLine("----------------------------------------");
            // The timestamp uses the current culture's default date and time format.
            fullMessage.AppendLine(DateTime.Now.ToString());
            fullMessage.AppendLine(message);

            // Open the log file for appending and write to it. The using statement automatically closes the stream and calls 
            // IDisposable.Dispose on the stream object.
            using (StreamWriter writer = new StreamWriter(fullPath, true))
            {
                // Each entry is a separator line, a timestamp and the message. Append mode keeps
                // the earlier entries of the same day.
                writer.Write(fullMessage.ToString());
                writer.Flush();
            }
        }
    }
}
