using System;
using System.Configuration;
using System.Globalization;
using System.IO;

namespace ACHProfitStar.Utility
{
    /// <summary>
    /// Writes the ACH ProfitStar trace, info and error lines to daily text files under the
    /// LogDirectory app setting (the application's Logs folder when the setting is absent).
    /// Info lines are written only when IsTransactionInfoLogEnabled is "true". Logging never
    /// throws to the caller.
    /// </summary>
    public static class ErrorLogging
    {
        private static readonly object SyncRoot = new object();

        public static void LogTrace(string trace)
        {
            Write("ACHProfitStarTraceLog", "TRACE", trace);
        }

        public static void LogInfo(string infoToLog)
        {
            if (string.Equals(ConfigurationManager.AppSettings["IsTransactionInfoLogEnabled"], "true", StringComparison.OrdinalIgnoreCase))
            {
                Write("ACHProfitStarTransactionLog", "INFO", infoToLog);
            }
        }

        public static void LogError(Exception ex)
        {
            if (ex == null)
            {
                return;
            }
            Write("ACHProfitStarErrorLog", "ERROR", "#Exception name: " + ex.GetType().Name + Environment.NewLine
                + "#Message: " + ex.Message + Environment.NewLine
                + "#Exception in function: " + ex.TargetSite?.Name + Environment.NewLine
                + "# Full Exception:" + ex + Environment.NewLine);
        }

        private static void Write(string fileName, string level, string text)
        {
            try
            {
                string directory = ConfigurationManager.AppSettings["LogDirectory"];
                if (string.IsNullOrWhiteSpace(directory))
                {
                    directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                }
                string path = Path.Combine(directory, fileName + DateTime.Now.ToString("dd-MM-yyyy", CultureInfo.InvariantCulture) + ".txt");
                lock (SyncRoot)
                {
                    Directory.CreateDirectory(directory);
                    File.AppendAllText(path, DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss,fff", CultureInfo.InvariantCulture) + " [" + level + "] " + text + Environment.NewLine);
                }
            }
            catch (Exception)
            {
                // A log that cannot be written must not break the payment call.
            }
        }
    }
}
