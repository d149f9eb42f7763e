/*
 * Appends a readable record of an exception to ErrorLog.txt in the web application's ErrorLog
 * folder, framed by dashed lines. The record holds the time, message, stack trace, source and
 * target method.
 */
using System;
using System.IO;
using System.Web;

namespace WCFGlobalBinAPI
{
    public static class ErrorLogging
    {
        public static void LogError(Exception ex)
        {
            // The format uses a 12-hour clock (hh), so the tt AM/PM designator is what tells
            // morning from afternoon.
            string msg = "Time: " + DateTime.Now.ToString("dd/MM/yyyy hh:mm:ss tt");
            msg += Environment.NewLine;
            msg += "-----------------------------------------------------------";
            msg += Environment.NewLine;
            msg += "Message: " + ex.Message;
            msg += Environment.NewLine;
            msg += "StackTrace: " + ex.StackTrace;
            msg += Environment.NewLine;
            msg += "Source: " + ex.Source;
            msg += Environment.NewLine;
            msg += "TargetSite: " + ex.TargetSite.ToString();
            msg += Environment.NewLine;
            msg += "-----------------------------------------------------------";
            msg += Environment.NewLine;

            // The true argument opens the file in append mode, so records build up. MapPath needs
            // a current HTTP request, and the ErrorLog folder must already exist or the writer
            // throws.
            using (StreamWriter sw = new StreamWriter(HttpContext.Current.Server.MapPath("~/ErrorLog/ErrorLog.txt"), true))
            {
                sw.WriteLine(msg);
                sw.Close();
            }
        }
    }
}
