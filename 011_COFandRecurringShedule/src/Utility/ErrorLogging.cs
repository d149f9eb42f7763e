using System;
using System.Globalization;
using System.IO;

namespace COFandRecurringShedule.Utility
{
    /// <summary>
    /// Writes the trace and error lines of the card-on-file process to daily files under LogDirectory.
    /// </summary>
    public static class ErrorLogging
    {
        private static readonly object fileLock = new object();

        public static void LogTrace(string trace)
        {
            if (GenericHandler.IsTraceEnabled)
            {
                WriteToFile("COFTraceLog", trace);
            }
        }

        /// <summary>
        /// Always logs, with no switch, to the daily error file.
        /// </summary>
        public static void LogError(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            WriteToFile("COFErrorLog", "#Exception name: " + ex.GetType().Name + Environment.NewLine
                + "#Message: " + ex.Message + Environment.NewLine
                + "#Exception in function: " + ex.TargetSite?.Name + Environment.NewLine
                + "# Full Exception:" + ex + Environment.NewLine);
        }

        /// <summary>
        /// A log that cannot be written is dropped, so logging never replaces the caller's own error.
        /// </summary>
        private static void WriteToFile(string fileName, string text)
        {
            try
            {
                string fullFileName = fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt";
                lock (fileLock)
                {
                    File.AppendAllText(Path.Combine(GenericHandler.LogFilePath, fullFileName),
                        DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) + " " + text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
            }
        }
    }
}
