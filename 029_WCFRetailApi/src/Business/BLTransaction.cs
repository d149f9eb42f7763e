/*
 * Checks recurring-payment requests and passes them to the data layer, stops subscriptions, and
 * fetches transaction history. Each public method creates its own WCFRetailApi.DAL.DLTransaction
 * and checks the request. It calls the data layer only when those checks pass. SaveRecurring
 * reports a failed rule through ErrorMessage, while the other two methods return an empty result
 * for missing input. RemoveRecurring and BALGetTransactionHistory log through the static WriteLog,
 * which shares two settings read from configuration, and all three methods rethrow exceptions
 * unchanged.
 */
using System;
using System.Configuration;
using WCFRetailApi.TransactionEntities.Request_Response;
using WCFRetailApi.Business;
using System.Text;
using log4net;
using System.IO;
using System.Reflection;
using System.Collections.Generic;

namespace WCFRetailApi.Business
{
    /// <summary>
    /// Has no instance fields, so a fresh instance and a reused one behave the same; only the
    /// static log settings are shared between calls.
    /// </summary>
    public class BLTransaction
    {
        /// <summary>
        /// Read once when the class is first used. A missing key yields null, which
        /// Convert.ToBoolean turns into false, so logging stays off. Later config changes are not
        /// reread by this field.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        /// <summary>
        /// Folder that holds the daily log files; it is only used when logging is enabled.
        /// </summary>
        private static string LogDirectory = ConfigurationManager.AppSettings["LogDirectory"];

        /// <summary>
        /// Runs the rules in a fixed order and returns at the first one that fails, with
        /// ErrorMessage set. Only a request that passes every rule reaches the data layer. Every
        /// return sets TokenStatus to TokenValidator.TokenExpired. A conversion error in the list
        /// or date checks comes out as an exception, not as an ErrorMessage.
        /// </summary>
        public RecurringApiResponse SaveRecurring(RecurringApiRequest objRecurringRequest)
        {
            int intSuccess = 0;
            WCFRetailApi.DAL.DLTransaction objDL = new WCFRetailApi.DAL.DLTransaction();
            RecurringApiResponse objResult = new RecurringApiResponse();
            try
            {
                if (objRecurringRequest.UserId == 0)
                {
                    objResult.ErrorMessage = "Please provide user id";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                // Accepts only frequencies 1 to 4; zero, negatives and values above 4 are
                // rejected.
                if (objRecurringRequest.Frequency > 4 || objRecurringRequest.Frequency < 0 || objRecurringRequest.Frequency == 0 || objRecurringRequest.Frequency == null)
                {
                    objResult.ErrorMessage = "Please enter valid frequency number.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                // The length must be 16 to 19 characters; this check does not look at whether the
                // characters are digits.
                if (string.IsNullOrEmpty(objRecurringRequest.CardNumber) || objRecurringRequest.CardNumber.Length > 19 || objRecurringRequest.CardNumber.Length < 16)
                {
                    objResult.ErrorMessage = "Please enter valid card number.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                // The value must be exactly four characters, so "0927" passes while "927" or
                // "09/27" fail. The month and year values are not range-checked.
                if (string.IsNullOrEmpty(objRecurringRequest.ExpirationDate) || objRecurringRequest.ExpirationDate.Length > 4 || objRecurringRequest.ExpirationDate.Length < 4)
                {
                    objResult.ErrorMessage = "Please enter valid card expiry date with MMYY format.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                if (objRecurringRequest.Amount <= 0)
                {
                    objResult.ErrorMessage = "Please enter valid transaction amount";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                if (!objRecurringRequest.OnGoing)
                {
                    // if ongoing select then ignore this rule of for Subscription End Date or endAfterTime
                    if (string.IsNullOrEmpty(objRecurringRequest.SubscriptionEndDate))
                    {
                        // When there is no end date, EndAfterTime must be a positive count. When
                        // an end date is present, EndAfterTime is not checked here.
                        if (objRecurringRequest.EndAfterTime == 0 || objRecurringRequest.EndAfterTime < 0)
                        {
                            objResult.ErrorMessage = "Please provide valid input on EndAfterTime.";
                            objResult.TokenStatus = TokenValidator.TokenExpired;
                            return objResult;
                        }
                    }
                }

                // This empty check runs before any date parsing, so a missing start date is
                // reported with this message.
                if (string.IsNullOrEmpty(objRecurringRequest.SubscriptionStartDate))
                {
                    objResult.ErrorMessage = "Subscription Start Date should be greater than current date.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                if (!objRecurringRequest.OnGoing)
                {
                    // Rejects a non-ongoing request when EndAfterTime is null and no end date is
                    // given.
                    if (objRecurringRequest.EndAfterTime == null && string.IsNullOrEmpty(objRecurringRequest.SubscriptionEndDate))
                    {
                        objResult.ErrorMessage = "Subscription End Date should be greater than Subscription Start Date.";
                        objResult.TokenStatus = TokenValidator.TokenExpired;
                        return objResult;
                    }
                }
                if (Convert.ToBoolean(objRecurringRequest.IsCustomSubscription))
                {
                    // A custom weekly schedule (frequency 2) needs a days list.
                    if (objRecurringRequest.Frequency == 2 && string.IsNullOrEmpty(objRecurringRequest.CustomDaysList))
                    {
                        objResult.ErrorMessage = "Please provide valid days list.";
                        objResult.TokenStatus = TokenValidator.TokenExpired;
                        return objResult;
                    }
                }

                // A custom monthly schedule (frequency 3) must not carry a month list, and a
                // custom weekly one must not carry a week list.
                if (objRecurringRequest.Frequency.Equals(3) && Convert.ToBoolean(objRecurringRequest.IsCustomSubscription) && !string.IsNullOrEmpty(objRecurringRequest.CustomMonthList))
                {
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    objResult.ErrorMessage = "If the frequency is monthly then custom month list field does not required.";
                    return objResult;
                }
                if (objRecurringRequest.Frequency.Equals(2) && Convert.ToBoolean(objRecurringRequest.IsCustomSubscription) && !string.IsNullOrEmpty(objRecurringRequest.CustomWeekList))
                {

                    objResult.ErrorMessage = "If the frequency is weekly then custom week list field does not required.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }
                // AfterEvery is only checked for custom subscriptions; for other subscriptions any
                // value passes.
                if (objRecurringRequest.AfterEvery <= 0 && Convert.ToBoolean(objRecurringRequest.IsCustomSubscription))
                {
                    objResult.ErrorMessage = "Please provide valid input of After Every.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }

                // Each list is split on space, comma, period, colon or tab, and each token is
                // converted with Convert.ToInt32. Only values above the limit are rejected: 12
                // here, then 5 for weeks, 7 for days and 31 for dates. Zero and negatives pass.
                // For "1,13" the loop stops at 13. A token that is not a number, including the
                // empty token that "1, 2" produces between its comma and space, makes
                // Convert.ToInt32 throw FormatException, and the catch rethrows it.
                if (!string.IsNullOrEmpty(objRecurringRequest.CustomMonthList))
                {
                    char[] delimiterChars = { ' ', ',', '.', ':', '\t' };
                    string[] words = objRecurringRequest.CustomMonthList.Split(delimiterChars);
                    for (var i = 0; i < words.Length; i++)
                    {
                        if (Convert.ToInt32(words[i]) > 12 && Convert.ToInt32(words[i]) > 0)
                        {
                            objResult.ErrorMessage = "Please provide valid Month list";
                            objResult.TokenStatus = TokenValidator.TokenExpired;
                            return objResult;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(objRecurringRequest.CustomWeekList))
                {
                    char[] delimiterChars = { ' ', ',', '.', ':', '\t' };
                    string[] words = objRecurringRequest.CustomWeekList.Split(delimiterChars);
                    for (var i = 0; i < words.Length; i++)
                    {
                        // Week numbers above 5 are rejected.
                        if (Convert.ToInt32(words[i]) > 5 && Convert.ToInt32(words[i]) > 0)
                        {
                            objResult.ErrorMessage = "Please provide valid week list";
                            objResult.TokenStatus = TokenValidator.TokenExpired;
                            return objResult;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(objRecurringRequest.CustomDaysList))
                {
                    char[] delimiterChars = { ' ', ',', '.', ':', '\t' };
                    string[] words = objRecurringRequest.CustomDaysList.Split(delimiterChars);
                    for (var i = 0; i < words.Length; i++)
                    {
                        // Day numbers above 7 are rejected.
                        if (Convert.ToInt32(words[i]) > 7 && Convert.ToInt32(words[i]) > 0)
                        {
                            objResult.ErrorMessage = "Please provide valid days list.";
                            objResult.TokenStatus = TokenValidator.TokenExpired;
                            return objResult;
                        }
                    }
                }
                if (!string.IsNullOrEmpty(objRecurringRequest.CustomDateList))
                {
                    char[] delimiterChars = { ' ', ',', '.', ':', '\t' };
                    string[] words = objRecurringRequest.CustomDateList.Split(delimiterChars);
                    for (var i = 0; i < words.Length; i++)
                    {
                        // Dates of the month above 31 are rejected.
                        if (Convert.ToInt32(words[i]) > 31 && Convert.ToInt32(words[i]) > 0)
                        {
                            objResult.TokenStatus = TokenValidator.TokenExpired;
                            objResult.ErrorMessage = "Please provide valid date list.";
                            return objResult;
                        }
                    }
                }

                if (!string.IsNullOrEmpty(objRecurringRequest.SubscriptionStartDate))
                {
                    // Only the date parts are compared, so a start date equal to today is
                    // rejected; for a request made today, the earliest start date accepted is
                    // tomorrow.
                    if (Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objRecurringRequest.SubscriptionStartDate)).Date <= System.DateTime.Now.Date)
                    {

                        objResult.ErrorMessage = "Subscription Start Date should be greater than current date.";
                        objResult.TokenStatus = TokenValidator.TokenExpired;
                        return objResult;
                    }
                }
                if (string.IsNullOrEmpty(objRecurringRequest.SubscriptionStartDate))
                {

                    objResult.ErrorMessage = "Please enter Subscription Start Date.";
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }
                if (!string.IsNullOrEmpty(objRecurringRequest.SubscriptionEndDate))
                {
                    // The end date must be strictly after the start date, so an end date on the
                    // same day as the start is rejected.
                    if (!(Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objRecurringRequest.SubscriptionEndDate)).Date > Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objRecurringRequest.SubscriptionStartDate)).Date))
                    {
                        objResult.ErrorMessage = "Subscription End Date should be greater than Subscription Start Date.";
                        objResult.TokenStatus = TokenValidator.TokenExpired;
                        return objResult;
                    }
                }

                // A positive return is taken as the new subscription id and copied to
                // SubscriptionID.
                intSuccess = objDL.SaveRecurring(objRecurringRequest);

                // If the data layer returns zero or less, no branch sets a message, and the
                // response reaches the final return with only its default field values.
                if (intSuccess > 0)
                {
                    objResult.ApprovedOrDeclinedMessage = "Scheduled Successfully.";
                    objResult.StatusCode = "00";
                    objResult.SubscriptionID = intSuccess;
                    // CreatedDate is the server's local time, turned into a string and then
                    // reformatted by GenericApiHandler.ParseDateTimeForResponse.
                    objResult.CreatedDate = GenericApiHandler.ParseDateTimeForResponse(Convert.ToString(DateTime.Now));
                    objResult.TokenStatus = TokenValidator.TokenExpired;
                    return objResult;
                }
            }
            catch (Exception)
            {

                throw;
            }
            return objResult;
        }

        /// <summary>
        /// Calls the data layer only when both SubscriptionID and UserId are positive; otherwise it
        /// returns a response with no message and no status code. It writes start and end log
        /// lines, but the end line is skipped when an exception is rethrown.
        /// </summary>
        public RecurringApiResponse RemoveRecurring(RecurringApiRequest objRecurringRequest)
        {
            int intSuccess = 0;
            WCFRetailApi.DAL.DLTransaction objDL = new WCFRetailApi.DAL.DLTransaction();
            RecurringApiResponse objResult = new RecurringApiResponse();
            try
            {
                StringBuilder strMessage = new StringBuilder();
                string methodName = MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + methodName);
                if (objRecurringRequest.SubscriptionID > 0 && objRecurringRequest.UserId > 0)
                {
                    intSuccess = objDL.RemoveRecurring(objRecurringRequest);
                    // A positive result means a subscription was stopped, and SubscriptionID gets
                    // the data layer's return value rather than the request's id. Zero or less is
                    // reported as an invalid subscription id and echoes the request's id.
                    if (intSuccess > 0)
                    {
                        objResult.ApprovedOrDeclinedMessage = "Subscription stoped successfully.";
                        objResult.StatusCode = "00";
                        objResult.SubscriptionID = intSuccess;
                        objResult.CreatedDate = GenericApiHandler.ParseDateTimeForResponse(Convert.ToString(DateTime.Now));
                        objResult.TokenStatus = TokenValidator.TokenExpired;
                    }
                    else
                    {
                        objResult.ErrorMessage = "Please provide valid subscription id";
                        objResult.StatusCode = string.Empty;
                        objResult.SubscriptionID = objRecurringRequest.SubscriptionID;
                        objResult.TokenStatus = TokenValidator.TokenExpired;
                    }
                }
            }
            catch (Exception)
            {

                throw;
            }
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return objResult;
        }

        /// <summary>
        /// Returns an empty list, not null, when UserID is not positive or either date string is
        /// empty. The date strings go to the data layer unparsed, and its list replaces the empty
        /// one.
        /// </summary>
        public List<TransactionHistoryResponse> BALGetTransactionHistory(TransactionHistoryRequest objTransactionHistoryRequest)
        {
            List<TransactionHistoryResponse> responseData = new List<TransactionHistoryResponse>();
            try
            {
                string methodName = MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + methodName);
                WCFRetailApi.DAL.DLTransaction objDL = new WCFRetailApi.DAL.DLTransaction();
                if (objTransactionHistoryRequest.UserID > 0 &&  !string.IsNullOrEmpty(objTransactionHistoryRequest.FromDate) && !string.IsNullOrEmpty(objTransactionHistoryRequest.ToDate))
                {
                    responseData = objDL.DALGetTransactionHistory(objTransactionHistoryRequest);
                }
            }
            catch (Exception)
            {

                throw;
            }
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return responseData;
        }

        /// <summary>
        /// Does nothing when logging is disabled. Otherwise it creates the folder if needed and
        /// appends to one file per day, named by the local date in month-day-year order. Each entry
        /// is the bracketed timestamp, a newline, a space and then the message. The file is opened
        /// and closed again on every call.
        /// </summary>
        public static void WriteLog(string message)
        {
            if (IsLogEnabled)
            {
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }
                StreamWriter sw = new StreamWriter(LogDirectory + "\\" + DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                sw.WriteLine("[" + DateTime.Now.ToString() + "] \n " + message);
                sw.Flush();
                sw.Close();
            }
        }

        
    }

}
