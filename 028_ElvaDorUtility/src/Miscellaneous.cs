/*
 * Builds order numbers from a terminal id and a system trace number, and saves request XML to
 * timestamped files.
 */
using System;
using System.Configuration;
using System.Xml;

namespace ElvaDor.Utility
{

    public static class Miscellaneous
    {
        private static readonly string LogPath = ConfigurationManager.AppSettings["DataWireLogPath"];
        public static string MaxSystemTrace = "999999";
        public static char Zero = '0';


        /// <summary>
        /// Example: terminal T123 and trace 42 give 0000 + 23 + 42 = 00002342. Only the last two
        /// characters of TerminalId are used, and a trace above 999999 becomes 1.
        /// </summary>
        public static string GetOrderNumber(int systemTrace, string TerminalId)
        {
            var strOrderNumber = string.Empty;
            var bankId = 0000;
            var TerminalLastFourDigits = TerminalId.Substring(TerminalId.Length - 2);
            if (systemTrace > 999999)
            {
                systemTrace = 1;
            }
            strOrderNumber = bankId.ToString().PadLeft(4, Zero) + TerminalLastFourDigits + systemTrace.ToString();
            return strOrderNumber;
        }

        public static void LogDtatawireRequest(string request)
        {
            // LogPath is joined by plain concatenation, so it needs its own trailing separator.
            // The hh format is the 12-hour clock.
            var fileName = LogPath + "SRS" + DateTime.Now.ToString("yyyyMMddhhmmss") + ".xml";

            XmlDocument doc = new XmlDocument();
            doc.LoadXml(request);
            doc.Save(fileName);
        }
    }
}
