/*
 * Writes transaction traces, info messages and exception reports through log4net into date-named
 * text files under GenericHandler.LogFilePath. Every write first calls ConfigureWithFile, which
 * rebuilds the root logger of the default repository: it sets the level, drops all appenders and
 * attaches a fresh RollingFileAppender built by CreateFileAppender, with a pattern chosen by
 * GetLayOut. That root setup is shared, so the most recent ConfigureWithFile call decides which
 * file a message lands in. LogDatawireExceptions turns a status or return code into a resource
 * message, raises it, logs it through LogError and rethrows it.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using Microsoft.SqlServer.Server;
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;

namespace PelbeTo.Utility
{
    public static class ErrorLogging
    {


        /// <summary>
        /// Function to log messages to the trace log file.
        /// </summary>
        /// <param name="trace">Message which needs to be logged in as a trace file.</param>
        public static void LogTrace(string trace)
        {
            // When GenericHandler.IsTraceEnabled is false the message is dropped and the logging
            // setup is left as it was.
            if (GenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // The logger is named with the newline string; because appenders sit only on the
                // root, this name does not choose the file, which ConfigureWithFile has just set.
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
                // Setting the root to Info means Debug messages sent afterwards are discarded
                // until another call reconfigures it.
                ConfigureWithFile("TransactionLog", Level.Info);
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }

        /// <summary>
        /// Function to log message to error log file.
        /// </summary>
        /// <param name="ex">ex.message, Inner exception of generated exception and the exception type is logged in the error log file.</param>
        public static void LogError(Exception ex)
        {
            // Setting the root to Error means later Info and Debug messages are filtered out until
            // another log call reconfigures it.
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            StackTrace stackTrace = new StackTrace(ex, true);
            // Frame 0 is the throw point, and FrameCount - 1 is the outermost method the exception
            // unwound through before it was caught, so the class, method and line reported
            // describe that frame. For the exception raised in LogDatawireExceptions, which is
            // thrown and caught in the same method, the trace has a single frame and the report
            // names that method.
            StackFrame frame = stackTrace.GetFrame(stackTrace.FrameCount - 1);

            MethodBase methodBase = frame.GetMethod();
            String functionName = methodBase.Name;
            Type classNameType = methodBase.DeclaringType;
            // Line and column read 0 when the frame carries no file information, for example when
            // debug symbols are absent.
            int lineNumber = frame.GetFileLineNumber();
            int columnNumber = frame.GetFileColumnNumber();
            ILog log = LogManager.GetLogger(Environment.NewLine);
            // Only the inner exception's message is kept here, with the literal "Null" when there
            // is none; ex.ToString() below still prints the inner exception in full.
            String InnerException = ex.InnerException != null ? ex.InnerException.Message : "Null";

            // Each label is followed by a fixed run of spaces and the resource text for
            // DatawireReturnMessage.Pointer before its value; the last entry, ex.ToString(),
            // repeats the type and message and adds any inner exceptions and the full stack trace.
            log.Error("#Exception name:" + new string(' ', 49) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.GetType().Name + Environment.NewLine +
                      "#Message:" + new string(' ', 59) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.Message + Environment.NewLine +
                      "#Inner Exception:" + new string(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + InnerException + Environment.NewLine +
                      "#Exception in class:" + new string(' ', 46) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + classNameType + Environment.NewLine +
                      "#Exception in function: " + new string(' ', 41) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + functionName + Environment.NewLine +
                      "#Exception at line number and column number: " + new string(' ', 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + "Ln" + lineNumber + ", Col" + columnNumber + Environment.NewLine +
                      "# Full Exception:" + ex.ToString() + Environment.NewLine);
        }

        /// <summary>
        /// Function used to throw specific error messages based on the transaction code. 
        /// </summary>
        /// <param name="returnOrStatusCode"></param>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            // Stays empty when no case matches, so the exception thrown below then carries an
            // empty message.
            string errorToDisplay = string.Empty;
            try
            {
                // Lower-casing makes the named codes case-insensitive, e.g. "TimeOut" and
                // "timeout" both select StatusCodeTimeOut, and it leaves numeric codes unchanged.
                // A null code makes ToLower throw NullReferenceException, which the catch logs and
                // rethrows like any other exception.
                switch (returnOrStatusCode.ToLower())
                {
                    //Status Codes
                    case "authenticationerror":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAuthenticationError);
                        break;
                    case "unknownserviceid":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeUnknownServiceid);
                        break;
                    case "wrongsessioncontext":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeWrongSessionContext);
                        break;
                    case "accessdenied":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAccessDenied);
                        break;
                    case "failed":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeFailed);
                        break;
                    case "retry":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeRetry);
                        break;
                    case "timeout":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeTimeOut);
                        break;
                    case "xmlerror":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeXmlError);
                        break;
                    case "othererror":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeOtherError);
                        break;
                    case "008":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode008);
                        break;

                    //Return codes
                    case "200":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode200);
                        break;
                    case "201":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode201);
                        break;
                    case "202":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode202);
                        break;
                    case "203":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode203);
                        break;
                    case "204":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode204);
                        break;
                    case "205":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode205);
                        break;
                    case "206":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode206);
                        break;
                    case "405":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode405);
                        break;
                    case "505":
                        errorToDisplay = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode505);
                        break;

                }
                // Reached for every input, matched or not, so this method never returns normally
                // and the caller always receives an exception.
                throw new InvalidOperationException(errorToDisplay);

            }
            catch (Exception ex)
            {
                // The exception is logged before the rethrow, and the bare throw keeps the
                // original exception object and its stack trace.
                LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// Sets the logging configuration to the given filename.
        /// </summary>
        /// <param name="fileName"></param>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // The root discards events below this level; for example, after a call with
            // Level.Error an Info message writes nothing.
            hierarchy.Root.Level = level;
            // Removal has to come before the new appender is created, because CreateFileAppender's
            // BasicConfigurator.Configure call also attaches that appender to the root; without
            // the removal, earlier appenders would keep receiving every message.
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Intialises the file content to be logged in file system.
        /// </summary>
        /// <param name="fileName"></param>
        /// <returns></returns>
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // The invariant culture keeps the dd-MM-yyyy part the same on any machine locale, so
            // the name is the given prefix, the day's digits and .txt, and each new day starts a
            // new file.
            string fileNameToUse = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // Plain concatenation adds no directory separator, so GenericHandler.LogFilePath has
            // to end with one for the file to land inside that folder.
            string filePath = GenericHandler.LogFilePath + fileNameToUse;
            // Creating Appender
            RollingFileAppender appender = new RollingFileAppender
            {
                Name = "RollingFileAppender",
                File = filePath,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                MaxSizeRollBackups = 10
            };
            PatternLayout layout = GetLayOut(level);
            // Define pattern
            appender.Layout = layout;
            // ActivateOptions applies the properties set above and opens the file; because a fresh
            // appender is built on every log call, AppendToFile true is what keeps earlier entries
            // from the same day.
            appender.ActivateOptions();
            // Attaches the appender to the default repository's root; ConfigureWithFile clears the
            // root first so that only this appender stays active.
            BasicConfigurator.Configure(appender);
            return appender;
        }

        /// <summary>
        /// Function which defines the layout type of the file.
        /// </summary>
        /// <param name="level"></param>
        /// <returns></returns>
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout layout = new PatternLayout();
            // log4net level names are upper case, so these cases match Level.Error, Level.Info and
            // Level.Debug; any other level gets the layout unchanged, with no resource pattern.
            switch (level.Name)
            {
                case "ERROR":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                    // ActivateOptions is called after setting ConversionPattern so the layout
                    // parses and uses the new pattern.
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
    }
}
