/*
 * Appends each message, after a timestamp, to a per-day log file in LogDirectory, creating the
 * folder first if it is absent; it does nothing while IsLogEnabled is false, and the lock keeps
 * concurrent writes from interleaving.
 */
using System;
using System.IO;

namespace ElvaDor
{
    public partial class ParadigmGateway
    {
        /// <summary>
        /// Appends a message to the service's daily log file (MM-dd-yyyy.log under LogDirectory) when IsTraceEnabled is true.
        /// </summary>
        private void WriteLog(string message)
        {
            lock (objcetlock)
            {
                if (IsLogEnabled)
                {
                    if (!Directory.Exists(LogDirectory))
                    {
                        Directory.CreateDirectory(LogDirectory);
                    }
                    string _fileName = Path.Combine(LogDirectory, DateTime.Now.ToString("MM-dd-yyyy") + ".log");
                    // Append mode keeps the entries already written to the same day's file.
                    StreamWriter _txtWriter = new StreamWriter(_fileName, true);
                    _txtWriter.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                    _txtWriter.Flush();
                    _txtWriter.Close();
                }
            }
        }
    }
}
