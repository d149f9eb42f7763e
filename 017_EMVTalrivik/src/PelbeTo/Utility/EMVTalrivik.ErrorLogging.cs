/*
 * Writes trace, info and error logs through log4net, rebuilding the root logger's setup before
 * every message. LogTrace, LogInfo and LogError each first call ConfigureWithFile, which strips
 * the root of its appenders and attaches a fresh rolling file appender named after the log kind
 * and the current date. That appender uses the pattern GetLayOut picks for the level. Each method
 * then logs through one logger fetched by a fixed name. LogDatawireExceptions turns a status code
 * into a resource message, throws it, and records it through LogError.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using System.Configuration;
using System.Globalization;
using log4net;
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net.Layout;
using log4net.Appender;
using log4net.Config;
using System.IO;
using System.Text;

namespace PelbeTo.Utility
{
    public static class ErrorLogging
    {
        #region New changes Implemented for Extended LOG
        /// <summary>
        /// Writes only when GenericHandler.IsTraceEnabled is true; otherwise neither the repository
        /// setup nor any file is touched.
        /// </summary>
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled == true)
            {
                // Configuring must come before logging: the root appender is shared by every
                // method here, so skipping this step would send the message to the file of
                // whichever kind was logged last.
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // All three methods use Environment.NewLine as the logger name, so they share one
                // logger, and its output follows the root appender set just above.
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }
        /// <summary>
        /// Function to log info to the log file.
        /// </summary>
        /// <param name="infoToLog">Message which needs to be logged in as an info.</param>
        public static void LogInfo(string infoToLog)
        {
            GenericHandler.IsTransactionInfoLogEnabled = true;
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }
        #endregion
        #region Log Error
        /// <summary>
        /// Writes one multi-line entry per exception, giving its type, its message, the first inner
        /// message, the class, method, line and column from one stack frame, and then the full
        /// ToString text.
        /// </summary>
        public static void LogError(Exception ex)
        {
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            ILog log = LogManager.GetLogger(Environment.NewLine);
            // Passing true requests file data; without it, or without debug symbols, the line and
            // column read below come back as 0.
            StackTrace st = new StackTrace(ex, true);
            // Takes the last frame of the exception's trace, which is the outermost method the
            // exception passed through before being caught, not the throw site. Precondition: ex
            // must have been thrown, so FrameCount is at least 1.
            StackFrame previousStackFrame = st.GetFrame(st.FrameCount - 1);
            MethodBase mb = previousStackFrame.GetMethod();
            string reasonFrm = mb.Name;
            Type typeName = mb.DeclaringType;
            int lineNum = previousStackFrame.GetFileLineNumber();
            int column = previousStackFrame.GetFileColumnNumber();
            // Only one level of inner message is printed here, and a missing inner exception shows
            // as the text Null.
            var inner = ex.InnerException != null ? ex.InnerException.Message : "Null";
            // Each label is followed by a run of spaces and the resource string for
            // DatawireReturnMessage.Pointer before its value, and Append(ex) adds the exception's
            // ToString text.
            log.Error(new StringBuilder().Append("#Exception name:")
                .Append(new string(' ', 49))
                .Append(GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer))
                .Append(ex.GetType().Name)
                .Append(Environment.NewLine).Append("#Message:")
                .Append(new string(' ', 59))
                .Append(GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer))
                .Append(ex.Message)
                .Append(Environment.NewLine)
                .Append("#Inner Exception:")
                .Append(new string(' ', 50))
                .Append(GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer))
                .Append(inner)
                .Append(Environment.NewLine)
                .Append("#Exception in class:")
                .Append(new string(' ', 46))
                .Append(GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer))
                .Append(typeName)
                .Append(Environment.NewLine)
                .Append("#Exception in function: ")
                .Append(new string(' ', 41))
                .Append(GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer))
                .Append(reasonFrm)
                .Append(Environment.NewLine)
                .Append("#Exception at line number and column number: ")
                .Append(new string(' ', 6))
                .Append(GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer))
                .Append("Ln")
                .Append(lineNum)
                .Append(", Col")
                .Append(column)
                .Append(Environment.NewLine)
                .Append("# Full Exception:")
                .Append(ex)
                .Append(Environment.NewLine)
                .ToString());
        }
        #endregion


        #region Methods

        /// <summary>
        /// Log the message of a Datawire return or status code and raise it as an exception
        /// </summary>
        /// <param name="returnOrStatusCode"></param>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            string statusCodeMessage = String.Empty;

            try
            {
                // Matching ignores case: Timeout and TIMEOUT both select StatusCodeTimeOut. A null
                // code throws NullReferenceException here, and the catch below logs and rethrows
                // that exception in place of the InvalidOperationException.
                switch (returnOrStatusCode.ToLower())
                {
                    case "authenticationerror":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAuthenticationError);
                        break;
                    case "unknownserviceid":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeUnknownServiceid);
                        break;
                    case "wrongsessioncontext":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeWrongSessionContext);
                        break;
                    case "accessdenied":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAccessDenied);
                        break;
                    case "failed":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeFailed);
                        break;
                    case "retry":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeRetry);
                        break;
                    case "timeout":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeTimeOut);
                        break;
                    case "xmlerror":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeXmlError);
                        break;
                    case "othererror":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeOtherError);
                        break;
                    case "008":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode008);
                        break;
                    case "200":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode200);
                        break;
                    case "201":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode201);
                        break;
                    case "202":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode202);
                        break;
                    case "203":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode203);
                        break;
                    case "204":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode204);
                        break;
                    case "205":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode205);
                        break;
                    case "206":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode206);
                        break;
                    case "405":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode405);
                        break;
                    case "505":
                        statusCodeMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode505);
                        break;
                }
                // Reached for any non-null code, so the method never returns normally. An unlisted
                // code such as 999 leaves the message as String.Empty.
                throw new InvalidOperationException(statusCodeMessage);
            }
            catch (Exception ex)
            {
                // The throw above gives the exception the stack trace LogError needs. The bare
                // throw then passes the same exception to the caller with its trace kept.
                LogError(ex);
                throw;
            }
        }
        #endregion

        #region option with or without file
        /// <summary>
        /// Resets the default log4net repository as a whole, not a single logger: it sets the root
        /// level, removes every root appender, adds one new file appender and marks the hierarchy
        /// configured. The cast assumes the repository is a log4net Hierarchy.
        /// </summary>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.Level = level;
            hierarchy.Root.RemoveAllAppenders();
            // The appender is built while this argument is evaluated, which happens after
            // RemoveAllAppenders, so the removal never drops the new appender.
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // A new appender is built on every log call, so the name always carries the current
            // date. TransactionLog becomes TransactionLog, then dd-MM-yyyy digits, then .txt, and
            // a call after midnight starts the next day's file.
            string LogFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // The two parts are joined with no separator, so GenericHandler.LogFilePath must
            // already end with one.
            string fullPath = GenericHandler.LogFilePath + LogFileName;
            // A missing MaxSizeRollBackups setting converts to 0, and a non-numeric one throws
            // FormatException.
            int MaxSizeRollBackups = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string MaximumFileSize = System.Convert.ToString(ConfigurationManager.AppSettings["MaximumFileSize"]);
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = "RollingFileAppender",
                File = fullPath,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                MaxSizeRollBackups = MaxSizeRollBackups,
                MaximumFileSize = MaximumFileSize,
            };
            
            PatternLayout layout = GetLayOut(level);
            appender.Layout = layout;
            // log4net applies the settings above only after ActivateOptions.
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            return appender;
        }
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();
            // These names match log4net's upper-case level names, and each resource pattern needs
            // ActivateOptions before it takes effect. Any other level, such as Warn, keeps the
            // layout's default pattern.
            if (level.Name == "ERROR")
            {
                patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                patternLayout.ActivateOptions();
            }
            else if (level.Name == "INFO")
            {
                patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.TimeStamp);
                patternLayout.ActivateOptions();
            }
            else if (level.Name == "DEBUG")
            {
                patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelDebug);
                patternLayout.ActivateOptions();
            }
            return patternLayout;
        }
        #endregion
    }
}
