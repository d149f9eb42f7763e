/*
 * Appends timestamped messages to a per-day log file in a configured directory, serialising every
 * write through one static lock. Settings are read once when the class first initialises, so later
 * config changes are not seen. WriteLog creates the directory if needed, then, for an existing day
 * file, checks its access rules and falls back to a separate _New file when write access is not
 * granted.
 */
using System;
using System.Configuration;
using System.IO;
using System.Security.AccessControl;
using System.Security.Principal;

namespace AdditionalAPI.Utility
{
    public static class Logging
    {
        private static Object objcetlock = new Object();
        /// <summary>
        /// A missing key converts to false and disables logging; a value that is not a boolean
        /// string throws when the class initialises.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsLogEnabled"]);
        private static string LogDirectory = ConfigurationManager.AppSettings["AdditionalLogDirectory"];

        public static void WriteLog(string message)
        {
            lock (objcetlock)
            {

                if (IsLogEnabled)
                {

                    if (!Directory.Exists(LogDirectory))
                    {
                        Directory.CreateDirectory(LogDirectory);
                    }
                    // The name uses the local date as month-day-year, so a new file starts each
                    // local day; the backslash separator assumes a Windows path.
                    string _fileName = LogDirectory + @"\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log";

                    if (File.Exists(_fileName))
                    {
                        // Only an existing file's rules are inspected; a new file is created
                        // directly with no permission check.
                        if (HasWritePermissionOnDir(_fileName))
                        {
                            StreamWriter _txtWriter = new StreamWriter(LogDirectory + @"\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                            _txtWriter.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                            _txtWriter.Flush();
                            _txtWriter.Close();
                        }
                        else
                        {
                            StreamWriter _txtWriter = new StreamWriter(LogDirectory + @"\" + DateTime.Now.ToString("MM-dd-yyyy") + "_New.log", true);
                            _txtWriter.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                            _txtWriter.Flush();
                            _txtWriter.Close();
                        }
                    }
                    else
                    {
                        StreamWriter _txtWriter = new StreamWriter(LogDirectory + @"\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                        _txtWriter.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                        _txtWriter.Flush();
                        _txtWriter.Close();
                    }
                }
            }
        }

        private static bool HasWritePermissionOnDir(string path)
        {
            var writeAllow = false;
            var writeDeny = false;
            DirectorySecurity securityInfo = Directory.GetAccessControl(path);
            if (securityInfo == null)
                return false;

            // Reads explicit and inherited rules of the given path, here the log file, as
            // SecurityIdentifier entries.
            AuthorizationRuleCollection accessRules = securityInfo.GetAccessRules(true, true, typeof(SecurityIdentifier));
            if (accessRules == null)
                return false;

            foreach (FileSystemAccessRule rule in accessRules)
            {
                // A rule counts only if it includes every bit of Write; a rule granting just some
                // of those bits is ignored.
                if ((FileSystemRights.Write & rule.FileSystemRights) != FileSystemRights.Write) continue;

                if (rule.AccessControlType == AccessControlType.Allow)
                    writeAllow = true;
                else if (rule.AccessControlType == AccessControlType.Deny)
                    writeDeny = true;
            }

            // Any matching Deny wins over any Allow; with no matching rule at all the result is
            // false.
            return writeAllow && !writeDeny;
        }
    }
}
