/*
 * Appends timestamped entries to daily log files through one shared instance. Each method builds a
 * file name from a prefix and the current date and places it in a directory taken from app
 * settings. It then appends a separator line, the local time and the message.
 */
using System;
using System.Configuration;
using System.IO;
using System.Text;

namespace ElvaDor.Utility
{
    public sealed class Log : ILog
    {
        /// <summary>
        /// In its default mode, Lazy creates the single instance on first access, even when several
        /// threads ask at once.
        /// </summary>
        private static readonly Lazy<Log> instance = new Lazy<Log>(() => new Log());

        public static Log GetInstance
        {
            get
            {
                return instance.Value;
            }
        }
        private Log() { }

        public void LogData(string message)
        {

            // A new file starts each day, named UtilityLog_ddMMyyyy.log. StreamWriter in append
            // mode creates the file if it is missing.
            string fileName = string.Format("{0}_{1}.log", "UtilityLog", DateTime.Now.ToString("ddMMyyyy"));
            string logPath = Path.Combine(ConfigurationManager.AppSettings["UtilityLogPath"], fileName);
            StringBuilder data = new StringBuilder();
            data.AppendLine("----------------------------------------");
            data.AppendLine(DateTime.Now.ToString());
            data.AppendLine(message);
            using (StreamWriter writer = new StreamWriter(logPath, true))
            {
                writer.Write(data.ToString());
                writer.Flush();
            }

        }


        public void GiftCardOfferLog(string message)
        {
            string fileName = string.Format("{0}_{1}.log", "GiftCardOfferLog", DateTime.Now.ToString("ddMMyyyy"));
            string logPath = Path.Combine(ConfigurationManager.AppSettings["GiftCardOfferLog"], fileName);
            StringBuilder data = new StringBuilder();
            data.AppendLine("----------------------------------------");
            data.AppendLine(DateTime.Now.ToString());
            data.AppendLine(message);
            using (StreamWriter writer = new StreamWriter(logPath, true))
            {
                writer.Write(data.ToString());
                writer.Flush();
            }
        }
    }
}
