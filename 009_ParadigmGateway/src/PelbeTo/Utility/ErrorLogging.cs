/*
 * Writes trace, info and error entries to date-named text files through log4net, reconfiguring the
 * shared root logger before every write. Each logging method first calls ConfigureWithFile, which
 * clears the root appenders and attaches a new rolling file appender built by CreateFileAppender
 * with a layout from GetLayOut, so the most recent call decides file, level and pattern. Loggers
 * are fetched under the name Environment.NewLine and write through that root appender. Trace and
 * info output depend on GenericHandler flags, errors do not, and LogDatawireExceptions turns a
 * status code into an exception that is logged and rethrown.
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
using System.Text;

namespace PelbeTo.Utility
{
    /// <summary>
    /// Holds no fields; the only shared state is the global log4net repository that each logging
    /// call replaces the configuration of.
    /// </summary>
    public static class ErrorLogging
    {
        /// <summary>
        /// Logs the trace.
        /// </summary>
        /// <param name="trace">The trace.</param>
        public static void LogTrace(string trace)
        {

            // When tracing is off nothing is configured or written, so a disabled trace costs only
            // the flag check.
            if (GenericHandler.IsTraceEnabled)
            {
                // Points the root at the trace file at Debug level before writing; otherwise the
                // message would go to whichever file and level the previous call set.
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // A logger with this name has no appenders of its own, so its output goes through
                // the root appender just attached.
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }

        public static void LogInfo(string infoToLog)
        {

            // Same pattern as LogTrace, gated by the transaction info flag and sent to the
            // TransactionLog file at Info level.
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }

        public static void LogError(Exception ex)
        {
            // As in 019's copy of this class: callers also pass ex.InnerException, which may be null.
            if (ex == null)
                return;

            // Error logging has no enabling flag; every non-null exception is written to the
            // TransactionErrorLog file.
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            ILog log = LogManager.GetLogger(Environment.NewLine);
            // Passing true requests file information so line and column can be read; without
            // symbols they come back as 0.
            StackTrace st = new StackTrace(ex, true);
            // The last frame is the outermost method in the exception's trace, the one where it
            // was caught, not the throw site; thrown in Parse and caught in Run, this names Run.
            // It relies on the exception having been thrown so the trace has frames.
            StackFrame previousStackFrame = st.GetFrame(st.FrameCount - 1);
            MethodBase mb = previousStackFrame.GetMethod();
            string reasonFrm = mb.Name;
            Type typeName = mb.DeclaringType;
            int lineNum = previousStackFrame.GetFileLineNumber();
            int column = previousStackFrame.GetFileColumnNumber();
            // The word Null is written when there is no inner exception, so the inner line is
            // always present.
            var inner = ex.InnerException != null ? ex.InnerException.Message : "Null";
            // Builds one multi-line entry: exception type, message, inner message, the chosen
            // frame's declaring type and method, line and column, then the exception's full
            // ToString; each label is followed by spaces and the Pointer resource text.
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

        /// <summary>
        /// Never returns normally: the code is matched against known status names and numeric
        /// codes, the matching resource text becomes an InvalidOperationException, and that
        /// exception is logged through LogError and rethrown.
        /// </summary>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            // An unmatched code leaves this as string.Empty, and the exception is still thrown
            // with that message.
            string exceptionMessage = string.Empty;
            try
            {
                // Lower-casing makes the named codes match in any letter case; a null code throws
                // NullReferenceException here, which the catch below logs and rethrows the same
                // way.
                switch (returnOrStatusCode.ToLower())
                {
                    case "authenticationerror":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAuthenticationError);
                        break;
                    case "unknownserviceid":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeUnknownServiceid);
                        break;
                    case "wrongsessioncontext":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeWrongSessionContext);
                        break;
                    case "accessdenied":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAccessDenied);
                        break;
                    case "failed":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeFailed);
                        break;
                    case "retry":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeRetry);
                        break;
                    case "timeout":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeTimeOut);
                        break;
                    case "xmlerror":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeXmlError);
                        break;
                    case "othererror":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeOtherError);
                        break;
                    case "008":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode008);
                        break;
                    case "200":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode200);
                        break;
                    case "201":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode201);
                        break;
                    case "202":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode202);
                        break;
                    case "203":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode203);
                        break;
                    case "204":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode204);
                        break;
                    case "205":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode205);
                        break;
                    case "206":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode206);
                        break;
                    case "405":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode405);
                        break;
                    case "505":
                        exceptionMessage = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode505);
                        break;
                }
                // Throwing inside the try sends the exception through the catch, so it is logged
                // before the caller sees it.
                throw new InvalidOperationException(exceptionMessage);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Bare throw rethrows the same exception object with its original stack trace.
                throw;
            }
        }

        /// <summary>
        /// Replaces rather than extends the root configuration: sets the level, removes every
        /// appender, attaches one new file appender and marks the repository configured. The root
        /// level also filters, so once configured for Error a Debug entry is dropped until the next
        /// reconfiguration.
        /// </summary>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository();
            h.Root.Level = level;
            h.Root.RemoveAllAppenders();
            h.Root.AddAppender(CreateFileAppender(fileName, level));
            h.Configured = true;
        }

        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // The name is the prefix, then the current local date as day-month-year, then .txt;
            // the invariant culture keeps the digits and dashes independent of machine settings.
            var fullFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // The folder path is joined by plain concatenation, so it has to end with a separator
            // for the file to land inside that folder.
            var tLogFilePath = GenericHandler.LogFilePath + fullFileName;

            // A new appender is built on every log call, and AppendToFile keeps the earlier
            // entries already in that day's file.
            RollingFileAppender roller = new RollingFileAppender();
            roller.Name = "RollingFileAppender";
            roller.File = tLogFilePath;
            roller.AppendToFile = true;
            roller.RollingStyle = RollingFileAppender.RollingMode.Date;
            roller.MaxSizeRollBackups = 10;
            PatternLayout layout = GetLayOut(level);

            roller.Layout = layout;
            // ActivateOptions must run after every property is set, because it opens the file
            // using those settings.
            roller.ActivateOptions();
            log4net.Config.BasicConfigurator.Configure(roller);
            return roller;
        }

        /// <summary>
        /// Chooses the conversion pattern from resource text by level name. Any level other than
        /// ERROR, INFO or DEBUG keeps PatternLayout's default pattern.
        /// </summary>
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout layout = new PatternLayout();
            switch (level.Name)
            {
                case "ERROR":
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                    // After ConversionPattern changes, ActivateOptions has to run so the new
                    // pattern is parsed before the layout is used.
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
