/*
 * Writes trace, info and error entries through log4net to date-stamped, size-rolling text files,
 * one file family per kind of entry. Each public logging call first rebuilds the root logger
 * through ConfigureWithFile. That removes every appender from the repository's root and attaches a
 * new file appender, with a layout chosen by level, so the most recent call decides where the next
 * entries go. Trace and info writes are gated by GenericHandler flags, while LogError always
 * writes. LogDatawireExceptions turns a return or status code into a resource message, throws it,
 * logs it through LogError and rethrows it to the caller.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;

namespace PelbeTo.Utility
{
    /** Method log the trace that indicates there is some exception,validation,warning errors*/
    /** Error log file keeps the whole summay with in track */
    public static class ErrorLogging
    {
        /// Method log the trace that indicates there is some exception,validation,warning errors
        public static void LogTrace(string trace)
        {
            // When the flag is off, nothing is configured or written, so the root keeps whichever
            // appender the previous call attached.
            if (GenericHandler.IsTraceEnabled)
            {
                // Reconfiguration must come before the write so the entry lands in the trace file
                // and not in the file an earlier info or error call selected.
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // All three methods use the same logger name, Environment.NewLine, so the logger
                // has no level or appender of its own and inherits both from the root just
                // configured.
                var log = LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }

        /// Error log file keeps the whole summay with in track
        public static void LogInfo(string infoToLog)
        {
            // Same gating as LogTrace, under a separate flag, so info entries can be enabled
            // independently of trace entries.
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                var log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }

        /// <summary>
        /// Log Exception Details in log file
        /// </summary>
        /// <param name="ex"></param>
        public static void LogError(Exception ex)
        {
            // Not gated by any flag; the root is switched to the error file at Error level before
            // anything is logged.
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            //Get the line number from the stack frame
            var st = new StackTrace(ex, true);
            // The last frame of an exception's trace is the outermost frame the exception unwound
            // through, the method where it was caught. For LogDatawireExceptions, which throws and
            // catches in one method, there is one frame, and it reports that method. The exception
            // is expected to have been thrown; one that was only constructed has no frames, and
            // GetFrame then returns null.
            var frame = st.GetFrame(st.FrameCount - 1);

            // Get the method name i.e from where exception is coming.
            MethodBase methodBase = frame.GetMethod();
            var methodName = methodBase.Name;
            var className = methodBase.DeclaringType;
            // Line and column are 0 when no file information (PDB) is available for the frame.
            int lineNumber = frame.GetFileLineNumber();
            int columnNumber = frame.GetFileColumnNumber();

            string stackTrace;
            // A missing stack trace is written as the text "Null" so the entry's line is never
            // empty.
            if (ex.StackTrace != null)
            {
                stackTrace = ex.StackTrace;
            }
            else
            {
                stackTrace = "Null";
            }

            var log = LogManager.GetLogger(Environment.NewLine);

            string innerException;
            // Only the inner exception's message is kept here; its type and trace still appear in
            // the full ex.ToString() text at the end of the entry.
            if (ex.InnerException != null)
            {
                innerException = ex.InnerException.Message;
            }
            else
            {
                innerException = "Null";
            }

            // Builds one multi-line entry, one labelled line per detail: a label, a run of spaces,
            // the Pointer resource text and then the value. The class line prints the declaring
            // Type's full name.
            log.Error("#Exception name:" + new string(' ', 49) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.GetType().Name + System.Environment.NewLine + "#Message:" + new string(' ', 59) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.Message + Environment.NewLine + "#Inner Exception:" + new string(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + innerException + Environment.NewLine + "#Stack Trace:" + new string(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + stackTrace + Environment.NewLine + "#Exception in class:" + new string(' ', 46) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + className + Environment.NewLine + "#Exception in function: " + new string(' ', 41) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + methodName + Environment.NewLine + "#Exception at line number and column number: " + new string(' ', 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + "Ln" + lineNumber + ", Col" + columnNumber + Environment.NewLine + "# Full Exception:" + ex.ToString() + Environment.NewLine);
        }

        /// <summary>
        /// Log the message of a Datawire return or status code and raise it as an exception
        /// </summary>
        /// <param name="returnOrStatusCode"></param>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            // Stays empty for any code not listed below, so the thrown exception then carries an
            // empty message.
            string statusCodeMessage = String.Empty;

            try
            {
                // Named codes match regardless of case, because the input is lowered first.
                // Numeric codes must match exactly, so "8" does not match "008". A null code makes
                // ToLower throw, and that exception is caught, logged and rethrown like the
                // others.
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
                // Throwing inside the try gives the exception a stack trace with a frame, which
                // LogError reads. The method therefore never returns normally.
                throw new InvalidOperationException(statusCodeMessage);
            }
            catch (Exception ex)
            {
                LogError(ex);
                // A bare throw rethrows the original exception with its stack trace kept, so the
                // caller sees the same exception that was logged.
                throw;
            }
        }


        /// <summary>
        /// It will set the Log level culture and file name to be create
        /// </summary>
        /// <param name="fileName">It will contains the name of file to be created</param>
        /// <param name="level">It define the error severity level</param>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            // The cast assumes log4net's default Hierarchy repository; the root settings changed
            // here are global and shared by every logger that has no settings of its own.
            var hierarchy = (Hierarchy)LogManager.GetRepository();
            {
                // Set Level and remove and existing LogFile
                hierarchy.Root.Level = level;
                // Without this, each call would add another file appender, and later entries would
                // be written to every file selected so far.
                hierarchy.Root.RemoveAllAppenders();

                // Configure the file writer
                hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            }
            //Specify the Repository configured or not.
            hierarchy.Configured = true;
        }

        /// <summary>
        /// This method used to create the file appender.
        /// </summary>
        /// <param name="fileName">It will contains the name of file to be created</param>
        /// <param name="level">It define the error severity level.</param>
        /// <returns></returns>
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // Appends the current day as dd-MM-yyyy with no separator, for example
            // "TransactionErrorLog" plus the day's date plus ".txt". The date is read at each
            // configuration, so the first call on a new day starts a new file.
            string fileNameWithDateTime = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            string filepath = GenericHandler.LogFilePath + fileNameWithDateTime;
            // A missing setting converts to 0, which in log4net keeps no backup files and
            // truncates the log when it reaches its size limit. A non-numeric value makes
            // Convert.ToInt32 throw FormatException.
            int maxRollSizeBackUps = Convert.ToInt32(System.Configuration.ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            string maxFileSize = Convert.ToString(System.Configuration.ConfigurationManager.AppSettings["MaximumFileSize"]);
            var appender = new RollingFileAppender
                               {
                                   Name = "RollingFileAppender",
                                   File = filepath,
                                   AppendToFile = true,
                                   RollingStyle = RollingFileAppender.RollingMode.Size,
                                   MaxSizeRollBackups = maxRollSizeBackUps,
                                   MaximumFileSize = maxFileSize,
                                   Layout = GetLayOut(level),
                               };
            // The appender opens its file only here, after all properties are set, so the settings
            // above must be assigned first.
            appender.ActivateOptions();
            // BasicConfigurator also attaches this appender to the default repository's root and
            // marks that repository configured.
            BasicConfigurator.Configure(appender);
            return appender;
        }

        /// <summary>
        /// This method used to set the layout according to the log level.
        /// </summary>
        /// <param name="level">It define the error severity level.</param>
        /// <returns>PatternLayout</returns>
        public static PatternLayout GetLayOut(Level level)
        {
            var patternLayout = new PatternLayout();
            // Built-in level names are upper case. Any other level gets a layout with no pattern
            // set and ActivateOptions not called.
            switch (level.Name)
            {
                case "ERROR":
                    // Each level reads its conversion pattern from resources, so the format of
                    // each file's entries is set there and not in code.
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
                default:
                    break;
            }
            return patternLayout;
        }
    }
}
