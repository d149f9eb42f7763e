/*
 * Appends timestamped messages to a daily log file under a shared lock, and does nothing when
 * logging is switched off.
 */
using System;
using System.Data.Entity;
using System.Web;
using System.Xml.XPath;
using System.IO;
using System.Threading;
using System.Data.Entity.Migrations;
using log4net;
using ElvaDor.Utility;
using System.Data.SqlClient;
using log4net.Repository.Hierarchy;
using log4net.Appender;
using System.Runtime.ConstrainedExecution;

namespace GiftCardTransaction.Business
{
    public partial class ParseXmlNAction
    {
        private System.Threading.Timer timer { get; set; }

        public static void WriteLog(string message)
        {
            if (IsLogEnabled)
            {
                // The lock stops concurrent callers from opening the same file at once or
                // interleaving their writes.
                lock (objcetlock)
                {
                    if (!Directory.Exists(LogDirectory))
                        Directory.CreateDirectory(LogDirectory);
                    // The file name changes with each day, and the true argument appends, so each
                    // file collects every message logged that day.
                    StreamWriter sw = new StreamWriter(LogDirectory + @"\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);

                    sw.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                    sw.Flush();
                    sw.Close();
                }
            }
        }
    }
}
