/*
 * Writes trace, transaction and exception text to date-stamped log4net files, and turns gateway
 * status codes into logged exceptions. Every write first calls ConfigureWithFile, which clears the
 * root logger's appenders and attaches one new rolling file appender. As a result, the root logger
 * points only at the file of the most recent call, and the appender is rebuilt on each write.
 * Trace and info writes happen only when the matching GenericHandler flags are on, while error
 * writes always happen. Layout patterns, and the separator placed between each error label and its
 * value, are read from the resource file through GenericHandler.GetResourceValue.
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

namespace WCFRetailApi.Utility
{
    public static class APIErrorLogging
    {

        /// <summary>
        /// Writes Trace info in log file
        /// </summary>
        /// <param name="trace">Trace Info</param>
        public static void LogTrace(string trace)
        {
            // Nothing is configured or written when tracing is off, so a disabled trace costs only
            // this flag check.
            if (GenericHandler.IsTraceEnabled)
            {
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // Configuration must come first, since the root logger otherwise still points at
                // the file of whichever log method ran before.
                LogManager.GetLogger(Environment.NewLine).Debug(trace);
            }
        }

        /// <summary>
        /// Writes Transaction info in log file
        /// </summary>
        /// <param name="infoToLog">Transaction Info</param>
        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                LogManager.GetLogger(Environment.NewLine).Info(infoToLog);
            }
        }

        /// <summary>
        /// Writes Exception in log file
        /// </summary>
        /// <param name="ex">Generic Exception</param>
        public static void LogError(Exception ex)
        {
            // Unlike the other writers, this one is not gated by any flag.
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            // Passing true asks for file and line data, which the runtime supplies only when debug
            // symbols are present; without them the line and column read below are 0. For an
            // exception's trace, index FrameCount - 1 is the frame farthest from the throw point,
            // so the class, method and position logged are those of the outermost method on that
            // trace.
            StackTrace st = new StackTrace(ex, true);
            //Get the first stack frame
            StackFrame frame = st.GetFrame(st.FrameCount - 1);

            //Get the method name
            string methodName = frame.GetMethod().Name;

            //Get the declaring type
            Type currentClass = frame.GetMethod().DeclaringType;

            //Get the line number from the stack frame
            int line = frame.GetFileLineNumber();

            //Get the column number
            int col = frame.GetFileColumnNumber();

            // Only the direct inner exception's message is recorded; deeper inner exceptions are
            // not walked, and the literal text Null marks their absence.
            string innerException = ex.InnerException != null ? ex.InnerException.Message : "Null";
            // Each label is followed by a run of spaces, the separator from the resource file, and
            // then the value. The separator is looked up six times per entry, and each lookup
            // reloads the resource file and appends to the shared trace buffer.
            LogManager.GetLogger(Environment.NewLine).Error(
                "#Exception name:" + new string(' ', 49) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.GetType().Name + Environment.NewLine +
                "#Message:" + new string(' ', 59) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.Message + Environment.NewLine +
                "#Inner Exception:" + new string(' ', 50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + innerException + Environment.NewLine +
                "#Exception in class:" + new string(' ', 46) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + currentClass + Environment.NewLine +
                "#Exception in function: " + new string(' ', 41) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + methodName + Environment.NewLine +
                "#Exception at line number and column number: " + new string(' ', 6) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + "Ln" + line.ToString() + ", Col" + col.ToString() + Environment.NewLine);
        }

        /// <summary>
        /// Raised exception for different status code
        /// </summary>
        /// <param name="returnOrStatusCode"></param>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            // Stays String.Empty when no case below matches, so an unrecognised code still raises
            // and logs an exception, only without a message.
            String exceptionMessage = String.Empty;
            try
            {
                // Matching ignores case, so AccessDenied, ACCESSDENIED and accessdenied all reach
                // the accessdenied case. The labels repeat the values of the ParadigmStaticValue
                // constants character for character. A null code fails here with a
                // NullReferenceException, which the catch below logs and rethrows like any other.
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
                    case "timemout":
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

                // Reached for every code, matched or not, so this method never returns normally;
                // callers see the exception only after it has been logged.
                throw new InvalidOperationException(exceptionMessage);
            }
            catch (Exception ex)
            {
                // Logging here sends both the deliberate exception and any failure in the lookups
                // above to the error file; the bare throw then rethrows it with its original stack
                // trace.
                LogError(ex);
                throw;
            }
        }

        /// <summary>
        /// This function configures log4net with the given level and a rolling file appender for the given file.
        /// </summary>
        public static void ConfigureWithFile(String fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // The root level is set to the level of the entry about to be written. For example, an
            // Error configuration also drops any Debug entry logged before the next
            // reconfiguration.
            hierarchy.Root.Level = level;
            // Removing every appender first keeps trace, transaction and error text out of each
            // other's files. Without it, each call would add one more file appender, and every
            // later entry would go to all of them.
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        private static IAppender CreateFileAppender(String fileName, Level level)
        {
            // Yields names such as TransactionErrorLog followed by the current local
            // day-month-year and .txt, so a new file starts each calendar day. LogFilePath is
            // prepended with no separator added, so the configured path must end with one.
            string filename = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            string fileNamePath = GenericHandler.LogFilePath + filename;
            // AppendToFile keeps the earlier entries of the same day, even though the appender is
            // rebuilt for every write.
            RollingFileAppender appender = new RollingFileAppender()
            {
                Name = "RollingFileAppender",
                File = fileNamePath,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Date,
                MaxSizeRollBackups = 10
            };

            PatternLayout layout = GetLayOut(level);

            appender.Layout = layout;
            // log4net applies the properties, including the layout, and opens the file only in
            // ActivateOptions, so it has to run after every property is set.
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            return appender;
        }

        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout layout = new PatternLayout();
            // Level names are compared against the ERROR, INFO and DEBUG constants, which match
            // the Name values of log4net's built-in Error, Info and Debug levels. Any other level
            // falls through and gets a layout with the library's default pattern, without
            // ActivateOptions being called.
            switch (level.Name)
            {
                case ParadigmStaticValue.ERROR:
                    // Each pattern is read from the resource file, so changing the log line format
                    // means editing that file, not this code.
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                    layout.ActivateOptions();
                    break;
                case ParadigmStaticValue.INFO:
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.TimeStamp);
                    layout.ActivateOptions();
                    break;
                case ParadigmStaticValue.DEBUG:
                    layout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelDebug);
                    layout.ActivateOptions();
                    break;

            }
            return layout;
        }
    }
}
