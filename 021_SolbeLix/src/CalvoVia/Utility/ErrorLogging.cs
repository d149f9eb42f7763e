/*
 * Writes trace, info and error messages with log4net to a dated file under the configured log
 * folder. Every call first rebuilds the root logger through ConfigureWithFile, which removes all
 * appenders and attaches one new rolling file appender at the requested level. As a result,
 * whichever method ran last decides the active file and level for every logger in the process.
 * CreateFileAppender builds the path and size limits from AppSettings, and GetLayOut picks a
 * pattern read through GenericHandler's resource lookup. The flags that gate trace and info
 * logging live in GenericHandler and are shared with it.
 */
using log4net;
using log4net.Appender;
using log4net.Config;
using log4net.Core;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using System;
using System.Configuration;
using System.Diagnostics;
using System.Globalization;
using System.IO;

namespace CalvoVia.Utility
{
    public static class ErrorLogging
    {

        /// <summary>
        /// Trace log 
        /// </summary>
        /// <param name="trace"></param>
        public static void LogTrace(string trace)
        {
            // The setting is read again on every call and written into the shared flag. A missing
            // key gives null, which Convert.ToBoolean turns into false; text other than true or
            // false throws a FormatException.
            GenericHandler.IsTraceEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTortaNorLogEnabled"]);
            if (GenericHandler.IsTraceEnabled)
            {
                // Reconfiguring swaps the single root appender to the trace file, so later
                // messages from any logger land here until the next configure call.
                ErrorLogging.ConfigureWithFile("TortaNorTraceLog", Level.Debug);
                // All three methods ask for the logger named Environment.NewLine, so they share
                // one logger that writes through the root appender just installed.
                ILog transactionLogger = LogManager.GetLogger(Environment.NewLine);
                transactionLogger.Debug(trace);
            }
        }

        /// <summary>
        /// Logs INFO
        /// </summary>
        /// <param name="infoToLog"></param>
        public static void LogInfo(string infoToLog)
        {
            // The flag is forced to true just before it is tested, so info is written on every
            // call whatever its earlier value.
            GenericHandler.IsTransactionInfoLogEnabled = true;
            if (GenericHandler.IsTransactionInfoLogEnabled)
            {
                ErrorLogging.ConfigureWithFile("TortaNorInfoLog", Level.Info);
                ILog transactionLogger = LogManager.GetLogger(Environment.NewLine);
                transactionLogger.Info(infoToLog);
            }
        }
        /// <summary>
        /// Logs the error.
        /// </summary>
        /// <param name="ex">The ex.</param>
        public static void LogError(Exception ex)
        {
            // Configuring first makes the root level Error, so this message is written to the
            // error file and not to whichever file was active before.
            ConfigureWithFile("TortaNorErrorLog", Level.Error);
            StackTrace stackTrace = new StackTrace(ex, true);
            // The last frame of the exception's own trace is the method where it was caught, not
            // where it was thrown; the class, function, line and column below all describe that
            // frame.
            StackFrame stackFrame = stackTrace.GetFrame(stackTrace.FrameCount - 1);
            System.Reflection.MethodBase callingMethod = stackFrame.GetMethod();

            var functionName = callingMethod.Name;
            Type classType = callingMethod.DeclaringType;
            // Line and column are 0 when no debug symbols are available for that frame.
            int lineNumber = stackFrame.GetFileLineNumber();
            int columnNumber = stackFrame.GetFileColumnNumber();
            var stackTraceValue = ex.StackTrace != null ? ex.StackTrace : "Null";

            ILog errorLogger = LogManager.GetLogger(Environment.NewLine);

            // Only the inner exception's Message is kept in its row; its type and trace appear
            // only inside the full ex.ToString() at the end.
            var innerException = ex.InnerException != null ? ex.InnerException.Message : "Null";

            // Each label is followed by a fixed run of spaces before its value. Because
            // ex.ToString() is appended last, the message and stack trace appear twice in each
            // entry.
            errorLogger.Error("#Exception name:" + new String(' ', 49) + ex.GetType().Name + Environment.NewLine +
                "#Message:" + new String(' ', 59) + ex.Message + Environment.NewLine +
                "#Inner Exception:" + new String(' ', 50) + innerException + Environment.NewLine +
                "#Stack Trace:" + new String(' ', 50) + stackTraceValue + Environment.NewLine +
                "#Exception in class:" + new String(' ', 46) + classType + Environment.NewLine +
                "#Exception in function: " + new String(' ', 41) + functionName + Environment.NewLine +
                "#Exception at line number and column number: " + new String(' ', 6) + "Ln" + lineNumber +
                ", Col" + columnNumber + Environment.NewLine + "# Full Exception:" + ex.ToString() + Environment.NewLine);
        }

        /// <summary>
        /// Configures the with file.
        /// </summary>
        /// <param name="fileName"></param>
        /// <param name="level"></param>
        public static void ConfigureWithFile(string fileName, Level level)
        {
            // The cast relies on log4net's default repository being a Hierarchy.
            Hierarchy hierarchy = (Hierarchy)LogManager.GetRepository();
            // Setting the root level here filters anything below it; for example, after LogError
            // an Info call would be dropped, which is why LogInfo reconfigures at Info first.
            hierarchy.Root.Level = level;
            // Removing every appender before adding the new one keeps exactly one file active at a
            // time.
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(CreateFileAppender(fileName, level));
            hierarchy.Configured = true;
        }

        /// <summary>
        /// Creates the file appender.
        /// </summary>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="level"></param>
        /// <returns></returns>
        private static IAppender CreateFileAppender(string fileName, Level level)
        {
            // Date is in the file name, so a new file starts each day, e.g.
            // TortaNorErrorLog25-12-2024.txt.
            var fileNameProvider = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
            // The folder setting is joined to the name with no separator added, so it must end
            // with a path separator for the file to land inside that folder.
            string filePath = GenericHandler.LogFilePath + fileNameProvider;


            // A missing MaxSizeRollBackups setting converts to 0, which keeps no backup files once
            // the size limit is reached.
            var noOfRollingFiles = Convert.ToInt32(ConfigurationManager.AppSettings["MaxSizeRollBackups"]);
            var maxSizeRollling = Convert.ToString(ConfigurationManager.AppSettings["MaximumFileSize"]);

            var rollingFileAppender = new RollingFileAppender();
            rollingFileAppender.Name = "RollingFileAppender";
            rollingFileAppender.File = filePath;
            rollingFileAppender.AppendToFile = true;
            // Rolling by size happens within the day's file, since the date is already part of the
            // name.
            rollingFileAppender.RollingStyle = RollingFileAppender.RollingMode.Size;
            rollingFileAppender.MaxSizeRollBackups = noOfRollingFiles;
            rollingFileAppender.MaximumFileSize = maxSizeRollling;
            PatternLayout patternLayout = GetLayOut(level);
            rollingFileAppender.Layout = patternLayout;
            // ActivateOptions must run after all settings are assigned, or the appender will not
            // open the file with them.
            rollingFileAppender.ActivateOptions();
            // BasicConfigurator also attaches the appender to the root and marks the repository
            // configured, before ConfigureWithFile adds it as well.
            BasicConfigurator.Configure(rollingFileAppender);
            return rollingFileAppender;
        }

        /// <summary>
        /// Gets the lay out.
        /// </summary>
        /// <returns></returns>
        public static PatternLayout GetLayOut(Level level)
        {
            PatternLayout patternLayout = new PatternLayout();
            // Only the ERROR, INFO and DEBUG level names get a pattern; any other level keeps the
            // PatternLayout default.
            switch (level.Name)
            {
                case SolbeLixStaticValue.ERROR:
                    // Each pattern comes from the resource file through GetResourceValue, which
                    // also appends to GenericHandler.TraceLog; ActivateOptions is needed after
                    // setting the pattern for it to take effect.
                    patternLayout.ConversionPattern = GenericHandler.GetResourceValue(MessageLog.LabelError);
                    patternLayout.ActivateOptions();
                    break;
                case SolbeLixStaticValue.INFO:
                    patternLayout.ConversionPattern = GenericHandler.GetResourceValue(MessageLog.TimeStamp);
                    patternLayout.ActivateOptions();
                    break;
                case SolbeLixStaticValue.DEBUG:
                    patternLayout.ConversionPattern = GenericHandler.GetResourceValue(MessageLog.LabelDebug);
                    patternLayout.ActivateOptions();
                    break;
            }
            return patternLayout;
        }

    }
}
