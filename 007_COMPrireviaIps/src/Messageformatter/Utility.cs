/*
 * Supports a message formatter with static helpers. GetConfigFileValue reads app settings, first
 * pointing the AppDomain at a separate config file by resetting ConfigurationSettings' private
 * static fields through reflection. WriteDebugStringToLogFile writes debug text to a lazily
 * resolved log file. The rest mask string fields, turn action codes into descriptions and check
 * fixed-width date/time strings. All state is static, so every caller shares one config switch,
 * one log path and one trace buffer. Errors caught here are appended to SBTraceInfo as lines of
 * local timestamp, tab, "ERR", tab and message.
 */
using System;
using System.Configuration;
using System.Text;
using System.IO;
using System.Reflection;
using Com.Prirevia.Ips.Gcag.Properties;

namespace Com.Prirevia.Ips.Messageformatter
{
    /// <summary>
    /// Dispose is an instance method but restores shared static state, so disposing any instance
    /// reverts the config switch for all callers.
    /// </summary>
    internal class Utility : IDisposable
    {
        /// <summary>
        /// Error type . Info is used to log nothing but statement type, error is used to log error type,debug as for debug information 
        /// </summary>
        public enum ErrorType
        {
            /// <summary>
            /// Only ERR is used in this class; its enum name text goes into each trace line through
            /// ToString.
            /// </summary>
            DEB,
            ERR,
            INF
        }
        
        /// <summary>
        /// This is used to get and set StringBuilder
        /// </summary>
        protected internal static StringBuilder SBTraceInfo 
            { 
            // One buffer shared by the whole process; methods here only append to it, and nothing
            // in this class reads or clears it.
            get 
            { 
                return _sbTraceInfo; 
            } 
            set 
            { 
                  // Replacing the buffer sends later error lines to the new object; text already
                  // appended stays in the old one.
                  _sbTraceInfo = value; 
            } 
            } 

        /// <summary>
        /// This is used to get and set Boolean Flag for print Heading.
        /// </summary>
        protected internal static bool HeadingPrinted 
        { 
            get 
            { 
                return _headingPrinted; 
            } 
            set 
            { 
				_headingPrinted = value; 
            } 
        }

        /// <summary>
        /// This is used to get and set Boolean Flag for Debugger.
        /// </summary>
        protected internal static bool DebuggerFlag 
        { 
            get 
            { 
                return _debuggerFlag; 
            } 
            set 
            {
				_debuggerFlag = value; 
            } 
        }

        /// <summary>
        /// Empty means not yet resolved; WriteDebugStringToLogFile fills it on first use and reuses
        /// it afterwards.
        /// </summary>
        private static string _logFilePath = "";
        /// <summary>
        /// Becomes true only after a lookup finds a non-null value, so LoadConfigFile runs again on
        /// each call until some key is found.
        /// </summary>
        private static bool _isConfigLoad = false;
        private static bool _headingPrinted = false;
        private static bool _debuggerFlag = false;
        private static StringBuilder _sbTraceInfo = new StringBuilder() as StringBuilder;
        /// <summary>
        /// The APP_CONFIG_FILE value from before the switch; Dispose hands it back to Switch.
        /// </summary>
        private static string _oldConfig;
        /// <summary>
        /// True only when the version string of the assembly that defines ConfigurationSettings
        /// exactly equals the fixed string below; otherwise Switch does nothing.
        /// </summary>
        private static bool _libCompat;
        private const string _newConfig = "GCAGISOGWSAPI.dll.config";

        /// <summary>
        /// Function to load Configuration Files.
        /// </summary>
        private static void LoadConfigFile()
        {
            // CompareTo returns 0 only for an exact match, so any other version leaves the default
            // config in effect.
            _libCompat = Assembly.GetAssembly(typeof(ConfigurationSettings)).GetName().Version.ToString().CompareTo("1.0.5000.0") == 0;
            // GetData returns an object; if the key were unset it would be null, ToString would
            // throw, and GetConfigFileValue would log and rethrow.
            _oldConfig = System.AppDomain.CurrentDomain.GetData("APP_CONFIG_FILE").ToString();
            Switch(_newConfig);
        }

        /// <summary>
        /// Function to switch content to dll.config
        /// </summary>
        /// <param name="_newConfig"></param>
        protected static void Switch(string _newConfig)
        {
            // The parameter hides the constant of the same name, so this method works on whatever
            // path it is given, including _oldConfig from Dispose.
            if (_libCompat)
            {
                // Changing the stored path alone is not enough; the two private static fields
                // below must also be reset so the next settings read loads the file again.
                System.AppDomain.CurrentDomain.SetData("APP_CONFIG_FILE", _newConfig);
                System.Reflection.FieldInfo fiInit = (typeof(ConfigurationSettings)).GetField("_configurationInitialized", BindingFlags.NonPublic | BindingFlags.Static);
                System.Reflection.FieldInfo fiSystem = (typeof(ConfigurationSettings)).GetField("_configSystem", BindingFlags.NonPublic | BindingFlags.Static);
                // If either private field is not found, only the AppDomain data changes and the
                // cached settings stay as they were.
                if (fiInit != null && fiSystem != null)
                {
                    fiInit.SetValue(null, false);
                    fiSystem.SetValue(null, null);
                }
            }
        }

        /// <summary>
        /// Revert all changes to the config file  
        /// </summary>
        public void Dispose()
        {
            // If no value was ever read, _libCompat is still false and this call does nothing.
            Switch(_oldConfig);  
        }

        /// <summary>
        /// Function to Get values of keys from config file.
        /// </summary>
        /// <param name="keyName"></param>
        /// <returns></returns>
        internal static string GetConfigFileValue(string keyName)
        {
            string sRetValue = "";
            try
            {
                // Loading happens before the lookup so the first read already comes from the
                // switched file when the switch applies.
                if (!_isConfigLoad)
                {
                    LoadConfigFile();
                }
               
                sRetValue = ConfigurationManager.AppSettings[keyName];
            // A missing key gives "" instead of null, and _isConfigLoad is left false in that
            // case.
            if (sRetValue == null)
            {
                return "";
            }
            _isConfigLoad = true;
            }
            catch (Exception e)
            {
                // Any failure is recorded in the trace buffer and then rethrown, so callers still
                // see the original exception.
                SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR.ToString() + "\tError in  Utility class :: GetConfigFileValue() method : " + e.Message + "\r\n");
                throw;
            }
            return sRetValue;
        }

        /// <summary>
        /// Function to Get LogFilePath.
        /// </summary>
        /// <returns></returns>
        private static string GetLogFilePath()
        {
            try
            {
                // With a non-empty Disk_Path such as "logs", Path.Combine gives
                // "logs\GCAGDebugInfo.log" on Windows.
                if (Com.Prirevia.Ips.Gcag.Properties.PropertyReader.Disk_Path != string.Empty)
                {
                    _logFilePath = Path.Combine(Com.Prirevia.Ips.Gcag.Properties.PropertyReader.Disk_Path, "GCAGDebugInfo.log");
                }
                else
                {
                    // With no Disk_Path, the log goes into the parent of the current working
                    // directory.
                    _logFilePath = "../GCAGDebugInfo.log";
                }
            }
            catch (IOException e)
            {
                SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR.ToString() + "\tError in Utility class :: GetLogFilePath() method Error is : " + e.Message + "\r\n");
                throw;
            }
            return _logFilePath;
        }

        /// <summary>
        /// Function to perform hex masking according to conditions.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="isAll"></param>
        /// <param name="isNotAll"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        internal static string PerformHexMasking(string val, bool isAll, bool isNotAll, int startIndex, int endIndex)
        {
            try
            {              

                string sFirstPart = "";
                string sLastPart = "";
                string sMaskedString = "";

                // isAll takes precedence over isNotAll; the input text is dropped and one mask
                // character is emitted per two input characters, e.g. a 6-character value gives 3
                // mask characters.
                if (isAll)
                {
                    for (int numeral = Math.Abs(val.Length / 2), iCounter = 0; iCounter < numeral; iCounter++)
                    {
                        sFirstPart = sFirstPart + Constants.HEX_MASKING_CHARACTER;
                    }
                    return sFirstPart;
                }
                else if (isNotAll)
                {
                    // If startIndex is at or past the end, the three parts stay empty and the
                    // value becomes "" at the join below.
                    if (startIndex < val.Length)
                    {
                        sFirstPart = val.Substring(0, startIndex);
                        // endIndex acts as the length of the hidden span: for "1234567890" with
                        // startIndex 2 and endIndex 4, the first part is "12", the hidden span
                        // "3456" and the last part "7890".
                        sLastPart = val.Substring(endIndex + startIndex, val.Length - (endIndex + startIndex));
                        sMaskedString = val.Substring(startIndex, endIndex);
                        int numeral;
                        // The hidden span shrinks to half its length, so the example gives "12",
                        // two mask characters, "7890": eight characters from ten.
                        numeral = Math.Abs(sMaskedString.Length / 2);

                        sMaskedString = string.Empty;

                        for (int i = 0; i < numeral; i++)
                        {
                            sMaskedString += Constants.HEX_MASKING_CHARACTER;
                        }
                    }
                    val = sFirstPart + sMaskedString + sLastPart;
                }
                // With neither flag set, the value comes back unchanged.
                return val;
            }
            catch (Exception e)
            {
                // An out-of-range index or a null value ends here, and the method returns an empty
                // string instead of throwing.
                SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR.ToString() + "\tError in Utility class :: GetLogFilePath() method Error is : " + e.Message + "\r\n");
                return string.Empty; 
            }
        }

        /// <summary>
        /// Function to Write Debug record in a Log file.
        /// </summary>
        /// <param name="str"></param>
        internal static void WriteDebugStringToLogFile(string str, bool appendToFile)
        {
            StreamWriter sw = null;
            try
            {
                // The path is resolved once and cached in _logFilePath for later calls.
                if (_logFilePath == "")
                    _logFilePath = GetLogFilePath();
                if (_logFilePath != null && _logFilePath != "")
                {
                    // appendToFile false replaces any existing log contents; true adds to the end.
                    sw = new StreamWriter(_logFilePath, appendToFile);
                    try
                    {
                        sw.WriteLine(str);
                    }
                    catch (Exception e)
                    {
                        // A failed write is logged, but the finally block still flushes and closes
                        // the writer.
                        SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR.ToString() + "\tError in  GCAGISOMessageFormatter  class  :: WriteDebugStringToLogFile() method Error is : " + e.Message + "\r\n");
                    }
                    finally
                    {
                        sw.Flush();
                        sw.Close();
                    }

                }
            }
            catch (Exception e)
            {
                // Failures in resolving the path or opening the file are logged here, so this
                // method never throws to its caller.
                SBTraceInfo.Append(Utility.GetLocalDateTime() + "\t" + Utility.ErrorType.ERR.ToString() + "\tError in  GCAGISOMessageFormatter  class  :: WriteDebugStringToLogFile() method Error is : " + e.Message + "\r\n");
            }
        }

        /// <summary>
        /// Function to perform masking depending on conditions.
        /// </summary>
        /// <param name="val"></param>
        /// <param name="isAll"></param>
        /// <param name="isNotAll"></param>
        /// <param name="startIndex"></param>
        /// <param name="endIndex"></param>
        /// <returns></returns>
        internal static string PerformMasking(string val, bool isAll, bool isNotAll, int startIndex, int endIndex)
        {
            string sFirstString = "";
            string sLastString = "";
            string sOriginalString = "";
            // isAll keeps the length and replaces every character with MASKING_CHARACTER, e.g. 10
            // characters give 10 mask symbols.
            if (isAll)
            {
                val = GetMasked(val.Length, Constants.MASKING_CHARACTER);
            }
            else if (isNotAll)
            {
                // As in PerformHexMasking, a startIndex at or past the end turns the value into
                // "".
                if (startIndex < val.Length)
                {
                    sFirstString = val.Substring(0, startIndex);
                    // startIndex characters stay visible in front and endIndex characters stay
                    // visible at the end; for "1234567890" with 2 and 4 the middle is Substring(2,
                    // 4) = "3456".
                    sOriginalString = val.Substring(startIndex, (val.Length - endIndex) - startIndex);
                    sOriginalString = GetMasked(sOriginalString.Length, Constants.MASKING_CHARACTER);

                    int fromIndex = sFirstString.Length + sOriginalString.Length;
                    // This works out to endIndex, so the example reads Substring(6, 4) = "7890"
                    // and gives "12", four mask symbols, "7890". If startIndex plus endIndex
                    // exceeds the length, Substring throws and nothing here catches it.
                    int noOfWords = Convert.ToInt32(sFirstString.Length + sOriginalString.Length + (endIndex)) - (sFirstString.Length + sOriginalString.Length);
                    sLastString = val.Substring(fromIndex, noOfWords);
                }
                val = sFirstString + sOriginalString + sLastString;
            }
            return val;
        }

        /// <summary>
        /// Function to Get a String of Specified Length.
        /// </summary>
        /// <param name="length"></param>
        /// <param name="symbol"></param>
        /// <returns></returns>
        private static string GetMasked(int length, string symbol)
        {
            string sMask = "";
            // Prepends the symbol once per count, so a length of 0 or less returns "".
            for (int iCounter = 0; iCounter < length; iCounter++)
            {
                sMask = symbol + sMask;
            }
            return sMask;
        }

        /// <summary>
        /// Function to Get Date of Local Trasaction.
        /// </summary>
        /// <returns></returns>
        internal static string GetLocalDateTime()
        {
            // Uses the local clock with colon-separated year, month, day, 24-hour hour, minute and
            // second, the prefix of every trace line.
            return string.Format("{0:yyyy:MM:dd:HH:mm:ss}", System.DateTime.Now);
        }

        /// <summary>
        /// Function to convert Two Digit Action Code into Two Digit Action Code and Its Description.
        /// </summary>
        /// <param name="actionCode"></param>
        /// <returns></returns>
        internal static string GetActionCodeDescription(string actionCode)
        {
            string sActionCode = "";
            // Codes are three-character strings. Under this flag only "100" is an acknowledgement
            // and every other code, "000" included, reads as "System unavailable".
            if (PropertyReader.DigitalGateWayRequest == true)
            {
                if (actionCode == "100")
                {
                    sActionCode = actionCode + "-Acknowledgement";
                }
                else
                {
                    sActionCode = actionCode + "-System unavailable";
                }

            }
            else
            {
                // "100" means Deny here, unlike the flagged branch above.
                switch (actionCode)
                {
                    case "000": sActionCode = actionCode + "-Approved"; break;  // ------ Approved
                    case "001": sActionCode = actionCode + "-Approve with ID"; break;            //001  Approve With ID
                    case "002": sActionCode = actionCode + "-Partial Approval (Prepaid Cards only)"; break;  //002 Partial Approval(Prepaid Cards only)
                    case "003": sActionCode = actionCode + "-Approve VIP"; break;     //003 Approve VIP
                    case "100": sActionCode = actionCode + "-Deny"; break;         //100 Deny
                    case "101": sActionCode = actionCode + "-Expired Card / Invalid Expiration Date"; break;//101 - Expired Card / Invalid Expiration Date
                    case "106": sActionCode = actionCode + "-Exceeded PIN attempts"; break;             //106  Exceeded PIN attempts
                    case "107": sActionCode = actionCode + "-Please Call Issuer"; break;          //107 Please Call Issuer
                    case "109": sActionCode = actionCode + "-Invalid merchant"; break;           //109  Invalid merchant
                    case "110": sActionCode = actionCode + "-Invalid amount"; break;           //110 Invalid amount
                    case "111": sActionCode = actionCode + "-Invalid account / Invalid MICR (Travelers Cheque)"; break;//111  Invalid account / Invalid MICR (Travelers Cheque)
                    case "115": sActionCode = actionCode + "-Requested function not supported"; break;   //115 Requested function not supported
                    case "117": sActionCode = actionCode + "-Invalid PIN"; break;           //117 Invalid PIN
                    case "119": sActionCode = actionCode + "-Cardmember not enrolled / not permitted"; break;//119 Cardmember not enrolled / not permitted
                    case "122": sActionCode = actionCode + "-Invalid card security code (a.k.a., CID, 4DBC, 4CSC)"; break;//122 Invalid card security code (a.k.a., CID, 4DBC, 4CSC)
                    case "125": sActionCode = actionCode + "-Invalid effective date"; break;           //125 Invalid effective date
                    case "181": sActionCode = actionCode + "-Format error"; break;              //181 Format error
                    case "183": sActionCode = actionCode + "-Invalid currency code"; break;           //183 Invalid currency code
                    case "187": sActionCode = actionCode + "-Deny — New card issued"; break;     //187 Deny — New card issued
                    case "188": sActionCode = actionCode + "-Deny — Account canceled"; break;           //188 Deny — Account canceled
                    case "189": sActionCode = actionCode + "-Deny — Canceled or Closed Merchant/SE"; break;           //189 Deny — Canceled or Closed Merchant/SE
                    case "200": sActionCode = actionCode + "-Deny — Pick up card"; break;     //200 Deny — Pick up card
                    case "800": sActionCode = actionCode + "-Accepted"; break;     //800 Accepted
                    case "900": sActionCode = actionCode + "-Accepted"; break;     //900 Accepted
                    case "912": sActionCode = actionCode + "-Issuer not available"; break;        //912  Issuer not available 
                    case "909": sActionCode = actionCode + "-System Malfunction (Cryptographic error)"; break;        //909 System Malfunction (Cryptographic error)
                    // An unknown code comes back as is with no suffix; a null code returns null.
                    default: sActionCode = actionCode; break;
                }
            }
            return sActionCode;
        }

        /// <summary>
        /// Function to Authenticate whether it is Leap year or Not..
        /// </summary>
        /// <param name="year"></param>
        /// <returns></returns>
        internal static bool IsLeapYear(int year)
        {
            // Starts true and is cleared by the rules below: 1900 is divisible by 4 and by 100, so
            // 1900 % 400 = 300 makes it false; 2000 % 400 = 0 keeps it true.
            bool isLeapYear = true;
            if (year % 4 != 0)
            {
                isLeapYear = false;
            }
            if (year % 100 == 0)
            {
                isLeapYear = year % 400 == 0;
            }
            return isLeapYear;
        }

        /// <summary>
        /// Function to Validate Date and Time of Local Trasaction.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        internal static bool IsValidDateTimeLocalTrasaction(string val)
        {
            // Expects at least 12 digits: characters 0-1 are not checked, 2-3 month, 4-5 day, 6-7
            // hour, 8-9 minute, 10-11 second.
            bool isValid = true;
            string sCurrentDate = val.Substring(0, 2);
            string sCurrentMonth = val.Substring(2, 2);
            string sCurrentDay = val.Substring(4, 2);
            // February accepts day values up to 29 without looking at any year.
            if (sCurrentMonth == "02")
            {
                if (Convert.ToInt32(sCurrentDay) < 0 || Convert.ToInt32(sCurrentDay) > 29)
                {
                    isValid = false;
                }
            }
            else
            {
                if (sCurrentMonth == "01" || sCurrentMonth == "03" || sCurrentMonth == "05" || sCurrentMonth == "07" || sCurrentMonth == "08" || sCurrentMonth == "10" || sCurrentMonth == "12")
                {
                    if (Convert.ToInt32(sCurrentDay) < 1 || Convert.ToInt32(sCurrentDay) > 31)
                    {
                        isValid = false;
                    }
                }
                if (sCurrentMonth == "04" || sCurrentMonth == "06" || sCurrentMonth == "09" || sCurrentMonth == "11")
                {
                    if (Convert.ToInt32(sCurrentDay) < 1 || Convert.ToInt32(sCurrentDay) > 30)
                    {
                        isValid = false;
                    }
                }
                // A month in neither list, such as "13", passes both day checks untouched and is
                // rejected here.
                if (Convert.ToInt32(sCurrentMonth) > 12 || Convert.ToInt32(sCurrentMonth) < 1)
                {
                    isValid = false;
                }
            }

            // Every check runs and can only clear isValid, so the order does not matter. Non-digit
            // text makes Convert.ToInt32 throw, and a string shorter than 12 makes Substring
            // throw. Both end the call.
            if (Convert.ToInt32(val.Substring(6, 2)) < 0 || Convert.ToInt32(val.Substring(6, 2)) > 23)
            {
                isValid = false;
            }
            if (Convert.ToInt32(val.Substring(8, 2)) < 0 || Convert.ToInt32(val.Substring(8, 2)) > 59)
            {
                isValid = false;
            }
            if (Convert.ToInt32(val.Substring(10, 2)) < 0 || Convert.ToInt32(val.Substring(10, 2)) > 59)
            {
                isValid = false;
            }
            // For example, "991231235959" gives month 12, day 31 and 23:59:59, so it returns true.
            return isValid;
        }

        /// <summary>
        /// Function to Validate Date and Time of Transmission.
        /// </summary>
        /// <param name="val"></param>
        /// <returns></returns>
        internal static bool IsValidtransmissionDateAndTime(string val)
        {
            // Expects 10 digits in month, day, hour, minute, second order, e.g. "0230120000" fails
            // because February allows at most 29.
            bool isValid = true;
            string sCurrentMonth = val.Substring(0, 2);
            string sCurrentDate = val.Substring(2, 2);
            if (sCurrentMonth == "02")
            {
                if (Convert.ToInt32(sCurrentDate) < 0 || Convert.ToInt32(sCurrentDate) > 29)
                {
                    isValid = false;
                }
            }
            else
            {
                if (sCurrentMonth == "01" || sCurrentMonth == "03" || sCurrentMonth == "05" || sCurrentMonth == "07" || sCurrentMonth == "08" || sCurrentMonth == "10" || sCurrentMonth == "12")
                {
                    if (Convert.ToInt32(sCurrentDate) < 1 || Convert.ToInt32(sCurrentDate) > 31)
                    {
                        isValid = false;
                    }
                }
                if (sCurrentMonth == "04" || sCurrentMonth == "06" || sCurrentMonth == "09" || sCurrentMonth == "11")
                {
                    if (Convert.ToInt32(sCurrentDate) < 1 || Convert.ToInt32(sCurrentDate) > 30)
                    {
                        isValid = false;
                    }
                }
                if (Convert.ToInt32(sCurrentMonth) > 12 || Convert.ToInt32(sCurrentMonth) < 1)
                {
                    isValid = false;
                }
            }
            // The time checks use the same ranges as the local-transaction check, shifted two
            // characters left because there is no leading pair.
            if (Convert.ToInt32(val.Substring(4, 2)) < 0 || Convert.ToInt32(val.Substring(4, 2)) > 23)
            {
                isValid = false;
            }
            if (Convert.ToInt32(val.Substring(6, 2)) < 0 || Convert.ToInt32(val.Substring(6, 2)) > 59)
            {
                isValid = false;
            }
            if (Convert.ToInt32(val.Substring(8, 2)) < 0 || Convert.ToInt32(val.Substring(8, 2)) > 59)
            {
                isValid = false;
            }
            return isValid;
        }
    }
}
