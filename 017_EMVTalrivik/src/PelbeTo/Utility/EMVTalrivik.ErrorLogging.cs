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

namespace PelbeTo.Utility
{
    /// <summary>
    /// Writes trace, info and error logs to daily files. Every call rebuilds the log4net root, so
    /// the root keeps only the appender added by the latest call.
    /// </summary>
    public static class ErrorLogging
    {
        #region New changes Implemented for Extended LOG
        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled == true)
            {
                // Reconfigures before each write, because LogInfo or LogError may have pointed the
                // root at another file in between.
                ConfigureWithFile("TransactionTraceLog", Level.Debug);
                // Every method here uses the same logger name, the newline string, so all output
                // flows through the root appender set just above.
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Debug(trace);
            }
        }
        public static void LogInfo(string infoToLog)
        {
            if (GenericHandler.IsTransactionInfoLogEnabled == true)
            {
                ConfigureWithFile("TransactionLog", Level.Info);
                ILog log = LogManager.GetLogger(Environment.NewLine);
                log.Info(infoToLog);
            }
        }
        #endregion
        #region Log Error
        /// <summary>
        /// The function captures the error that occurred
        /// during the application life cycle and logs the 
        /// error details. 
        /// Only the exceptions captured in the try catch
        /// are logged in the text file.
        /// </summary>
        /// <param name="ex"></param>
        public static void LogError(Exception ex)
        {
            // ex must already have been thrown, so that its stack trace has at least one frame to
            // read.
            ConfigureWithFile("TransactionErrorLog", Level.Error);
            StackTrace st = new StackTrace(ex, true);
            // The last frame is the outermost method in the trace, where the exception was caught,
            // not where it was thrown. The full text at the end still shows the throw site.
            StackFrame sf = st.GetFrame(st.FrameCount - 1);
            MethodBase methodBase = sf.GetMethod();
            string methodName = methodBase.Name;
            Type classType = methodBase.DeclaringType;
            // Line and column are 0 when no symbol file is available.
            int lineNumber = sf.GetFileLineNumber();
            int columnNumber = sf.GetFileColumnNumber();
            ILog log = LogManager.GetLogger(Environment.NewLine);
            string sInnerException = "";
            string sStackTrace = "";
            // The text "Null" fills in for a missing inner exception or stack trace, so every
            // label always has a value.
            sInnerException = ex.InnerException != null ? ex.InnerException.Message : "Null";
            sStackTrace = ex.StackTrace != null ? ex.StackTrace : "Null";
            // Each label is followed by padding and the resource-defined pointer text, then its
            // value.
            log.Error("#Exception name:" + string.Empty.PadLeft(49) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.GetType().Name + Environment.NewLine +
            "#Message:" + string.Empty.PadLeft(59) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + ex.Message + Environment.NewLine +
                "#Inner Exception:" + string.Empty.PadLeft(50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + sInnerException + Environment.NewLine +
                 "#Stack Trace:" + string.Empty.PadLeft(50) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + sStackTrace + Environment.NewLine +
                "#Exception in class:" + string.Empty.PadLeft(46) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + classType + Environment.NewLine +
                "#Exception in function: " + string.Empty.PadLeft(41) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + methodName + Environment.NewLine +
                 "#Exception at line number and column number: " + string.Empty.PadLeft(6) + GenericHandler.GetResourceValue(DatawireReturnMessage.Pointer) + "Ln" + lineNumber + ", Col" + columnNumber +
                 Environment.NewLine + "# Full Exception:" + ex.ToString() + Environment.NewLine);
        }
        #endregion


        #region Methods

        /// <summary>
        /// Logs the error codes or status codes returned
        /// by the Datawire service and throws them as an exception.
        /// </summary>
        /// <param name="returnOrStatusCode"></param>
        public static void LogDatawireExceptions(string returnOrStatusCode)
        {
            string error = string.Empty;
            // The exception is thrown and caught here so that it carries a stack trace before
            // LogError reads its frames. This method never returns normally.
            try
            {
                // Matching ignores case. A null code throws NullReferenceException here, which is
                // logged and rethrown in the same way.
                switch (returnOrStatusCode.ToLower())
                {
                    case "authenticationerror":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAuthenticationError);
                        break;

                    case "unknownserviceid":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeUnknownServiceid);
                        break;
                    case "wrongsessioncontext":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeWrongSessionContext);
                        break;
                    case "accessdenied":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeAccessDenied);
                        break;
                    case "failed":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeFailed);
                        break;
                    case "retry":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeRetry);
                        break;
                    case "timeout":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeTimeOut);
                        break;
                    case "xmlerror":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeXmlError);
                        break;
                    case "othererror":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCodeOtherError);
                        break;
                    case "008":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode008);
                        break;
                    case "200":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode200);
                        break;
                    case "201":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode201);
                        break;
                    case "202":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode202);
                        break;
                    case "203":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode203);
                        break;
                    case "204":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode204);
                        break;
                    case "205":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode205);
                        break;
                    case "206":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode206);
                        break;
                    case "405":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode405);
                        break;
                    case "505":
                        error = GenericHandler.GetResourceValue(DatawireReturnMessage.StatusCode505);
                        break;
                }
                // A code with no matching case leaves error empty, so the exception has an empty
                // message.
                throw new InvalidOperationException(error);
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // A bare throw keeps the original stack trace for the caller.
                throw;
            }

        }
        #endregion

        #region option with or without file
        /// <summary>
        /// Replaces every root appender with one file appender at this level, so messages below the
        /// level are dropped.
        /// </summary>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            hierarchy.Root.Level = level;
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // The name is the prefix plus the date as dd-MM-yyyy, so each day starts a new file.
            // InvariantCulture keeps the digits and dashes fixed under any server culture.
            string LogFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // This is plain concatenation, so LogFilePath must end with a path separator.
            string fullPath = GenericHandler.LogFilePath + LogFileName;
            // A missing setting converts to 0.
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
            // log4net applies the properties set above only once ActivateOptions runs.
            appender.ActivateOptions();
            BasicConfigurator.Configure(appender);
            return appender;
        }
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();
            // Only ERROR, INFO and DEBUG get a resource pattern. Any other level gets a layout
            // with log4net's default pattern.
            if (level.Name == "ERROR")
            {
                patternLayout.ConversionPattern = GenericHandler.GetResourceValue(DatawireReturnMessage.LabelError);
                // This must run after ConversionPattern is set, or the new pattern is not parsed.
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
