using System;
using System.Configuration;
using System.IO;

namespace GoogleWallet.Utility
{
    /// <summary>
    /// Trace log of the wallet jobs: one text file a day in the folder named by the
    /// DigitalGiftCardLogDirectory setting (the Logs folder under the application base directory
    /// when the setting is missing).
    /// </summary>
    public static class ErrorLogging
    {
        private static readonly object fileLock = new object();

        public static void Log(string message)
        {
            try
            {
                string directory = ConfigurationManager.AppSettings["DigitalGiftCardLogDirectory"];
                if (string.IsNullOrEmpty(directory))
                {
                    directory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Logs");
                }
                string msg = "Time: " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt") + " " + message;
                lock (fileLock)
                {
                    Directory.CreateDirectory(directory);
                    using (StreamWriter sw = new StreamWriter(Path.Combine(directory, "DigitalGiftCard_" + DateTime.Now.ToString("yyyyMMdd") + ".txt"), true))
                    {
                        sw.WriteLine(msg);
                    }
                }
            }
            catch
            {
                // The callers log from their own catch blocks, so a log that cannot be written is dropped.
            }
        }
    }
}
