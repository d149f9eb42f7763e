/*
 * Stores recurring-payment subscriptions, switches them off, reads a user's transaction history,
 * and checks user credentials and tokens. Each data method opens its own
 * RetailAPIParadigmDataContext and disposes it before returning. SaveRecurring writes three linked
 * rows in a fixed order: subscription details, then billing information, then the subscription
 * that points to both by their generated ids. It calls SaveChanges after each insert so the next
 * one can use the new key. The history and token methods call stored procedures on the context,
 * while IsACHValid reads the User table directly. WriteLog uses two static settings, read from app
 * settings when the type is initialized, to decide whether to log and where.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using WCFRetailApi.TransactionEntities.Request_Response;
using WCFRetailApi.Utility;
using System.Reflection;
using WCFRetailApi.APIEntitiy;
using System.Configuration;
using WCFRetailApi.TransactionEntities;
using WCFRetailApi.Business;

namespace WCFRetailApi.DAL
{
    public class DLTransaction
    {
        /// <summary>
        /// Returns the new subscription's Id, or 0 when either earlier insert does not produce a
        /// positive id; the rows saved before that point are not removed.
        /// </summary>
        public int SaveRecurring(RecurringApiRequest objRecurringTransactionRequest)
        {
            try
            {
                using (RetailAPIParadigmDataContext db = new RetailAPIParadigmDataContext())
                {
                    // A null IsCustomSubscription is stored as false. A null or empty start or end
                    // date is stored as null; otherwise it goes through ParseDateTimeFormat and
                    // then Convert.ToDateTime, which throws on text it cannot read, and that
                    // exception reaches the caller through the rethrow below.
                    SubscriptionDetails objSubscriptionDetails = new SubscriptionDetails()
                    {
                        SubscriptionName = objRecurringTransactionRequest.SubscriptionName,
                        Invoice = objRecurringTransactionRequest.Invoice,
                        Description = objRecurringTransactionRequest.Description,
                        SubscriptionTypeId = objRecurringTransactionRequest.Frequency,
                        IsCustomSubscription = (objRecurringTransactionRequest.IsCustomSubscription == null) ? false : objRecurringTransactionRequest.IsCustomSubscription,
                        Interval = objRecurringTransactionRequest.AfterEvery,
                        CustomMonthList = objRecurringTransactionRequest.CustomMonthList,
                        CustomWeekList = objRecurringTransactionRequest.CustomWeekList,
                        CustomDaysList = objRecurringTransactionRequest.CustomDaysList,
                        CustomDateList = objRecurringTransactionRequest.CustomDateList,
                        SubscriptionStartDate = string.IsNullOrEmpty(objRecurringTransactionRequest.SubscriptionStartDate) ? (DateTime?)null : Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objRecurringTransactionRequest.SubscriptionStartDate)),
                        IsNoEndDate = objRecurringTransactionRequest.OnGoing,
                        SubscriptionEndDate = string.IsNullOrEmpty(objRecurringTransactionRequest.SubscriptionEndDate) ? (DateTime?)null : Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objRecurringTransactionRequest.SubscriptionEndDate)),
                        SubscriptionEndAfter = objRecurringTransactionRequest.EndAfterTime,
                        DateCreated = DateTime.Now
                    };

                    db.SubscriptionDetails.Add(objSubscriptionDetails);
                    // This first SaveChanges must come before the id is read, because Add alone
                    // does not give objSubscriptionDetails the key that the database generates.
                    db.SaveChanges();

                    int SubscriptionDetailID = objSubscriptionDetails.Id;
                    int CustomerBillingID = 0;

                    // A non-positive id skips the billing insert, leaves CustomerBillingID at 0
                    // and so also skips the subscription insert.
                    if (SubscriptionDetailID > 0)
                    {
                        // Both sets of billing fields, plain and _S, are copied from the request
                        // unchanged; nothing here checks them.
                        BillingInformation objBillingInformation = new BillingInformation()
                        {
                            CustomerID = objRecurringTransactionRequest.CustomerID,
                            FirstName = objRecurringTransactionRequest.FirstName,
                            LastName = objRecurringTransactionRequest.LastName,
                            Company = objRecurringTransactionRequest.Company,
                            Address = objRecurringTransactionRequest.Address,
                            City = objRecurringTransactionRequest.City,
                            State = objRecurringTransactionRequest.State,
                            ZIP = objRecurringTransactionRequest.ZIP,
                            Country = objRecurringTransactionRequest.Country,
                            Phone = objRecurringTransactionRequest.Phone,
                            Fax = objRecurringTransactionRequest.Fax,
                            Email = objRecurringTransactionRequest.Email,
                            FirstName_S = objRecurringTransactionRequest.FirstName_S,
                            LastName_S = objRecurringTransactionRequest.LastName_S,
                            Company_S = objRecurringTransactionRequest.Company_S,
                            Address_S = objRecurringTransactionRequest.Address_S,
                            City_S = objRecurringTransactionRequest.City_S,
                            State_S = objRecurringTransactionRequest.State_S,
                            ZIP_S = objRecurringTransactionRequest.ZIP_S,
                            Country_S = objRecurringTransactionRequest.Country_S,
                            DateCreated = DateTime.Now
                        };
                        db.BillingInformation.Add(objBillingInformation);
                        // Saved separately so that objBillingInformation.id holds its generated
                        // key before the subscription row refers to it.
                        db.SaveChanges();

                        CustomerBillingID = objBillingInformation.id;
                    }

                    int SubscriptionID = 0;
                    if (SubscriptionDetailID > 0 && CustomerBillingID > 0)
                    {
                        // Card number and expiration date are stored only after
                        // EncryptionManager.Encrypt. The row starts out recurring, not an
                        // installment, active and not completed, and it is linked to the two rows
                        // saved above.
                        Subscriptions objSubscriptions = new Subscriptions()
                        {
                            IsInstallment = false,
                            IsRecurring = true,
                            CardNumber = EncryptionManager.Encrypt(objRecurringTransactionRequest.CardNumber),
                            ExpirationDate = EncryptionManager.Encrypt(objRecurringTransactionRequest.ExpirationDate),
                            Amount = objRecurringTransactionRequest.Amount,
                            SubscriptionDetailId = SubscriptionDetailID,
                            CustomerBillingId = CustomerBillingID,
                            DateCreated = DateTime.Now,
                            SubscriptionCompleted = false,
                            userId = objRecurringTransactionRequest.UserId,
                            IsActive = true
                        };
                        db.Subscriptions.Add(objSubscriptions);
                        db.SaveChanges();

                        SubscriptionID = objSubscriptions.Id;
                    }

                    // A result of 0 means no subscription row was written.
                    return SubscriptionID;
                }
            }
            catch (Exception)
            {
                throw;
            }            
        }

        /// <summary>
        /// Deactivates rather than deletes. The row must match both SubscriptionID and UserId, so a
        /// subscription that belongs to a different UserId is not found and the method returns 0. A
        /// found row gets IsActive false and a new DateLastUpdate.
        /// </summary>
        public int RemoveRecurring(RecurringApiRequest objRecurringRequest)
        {        
            int SubscriptionDetailID = 0;
            try
            {
                using (RetailAPIParadigmDataContext db = new RetailAPIParadigmDataContext())
                {
                    Subscriptions objSubscriptions = db.Subscriptions.SingleOrDefault(b => b.Id == objRecurringRequest.SubscriptionID && b.userId == objRecurringRequest.UserId);
                    if (objSubscriptions != null)
                    {
                        try
                        {
                            objSubscriptions.IsActive = false;
                            objSubscriptions.DateLastUpdate = DateTime.Now;
                            db.SaveChanges();
                            // Despite the variable name, this is the subscription's own Id, not
                            // its SubscriptionDetailId.
                            SubscriptionDetailID = objSubscriptions.Id;
                        }
                        catch (Exception)
                        {
                            throw;
                        }
                    }
                }
                return SubscriptionDetailID;
            }
            catch
            {
                throw;
            }
        }


        #region Common Methods
        /// <summary>
        /// Converts FromDate and ToDate the same way SaveRecurring converts its dates, runs
        /// GetAPITransactionHistory for UserID over that range, and maps each row to a response.
        /// When no rows come back, the result is an empty list, not null.
        /// </summary>
        public List<TransactionHistoryResponse> DALGetTransactionHistory(TransactionHistoryRequest objTransactionHistoryRequest)
        {
            List<TransactionHistoryResponse> lstresponse = new List<TransactionHistoryResponse>();
            try
            {
                // The method name comes from reflection, so the start and end log lines follow the
                // method if it is renamed.
                string Name = MethodBase.GetCurrentMethod().Name;
                WriteLog("start function " + Name);
                using (RetailAPIParadigmDataContext dbcontext = new RetailAPIParadigmDataContext())
                {
                    var results = dbcontext.GetAPITransactionHistory(objTransactionHistoryRequest.UserID,
                        Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objTransactionHistoryRequest.FromDate)),
                        Convert.ToDateTime(GenericApiHandler.ParseDateTimeFormat(objTransactionHistoryRequest.ToDate))).ToList();
                    foreach (var result in results)
                    {
                        // TransactionID, TransactionAmount and SystemTrace are converted with
                        // Convert, so a null column becomes 0. TransactionDateTime is turned into
                        // a string and reformatted by ParseDateTimeForResponse. ErrorMessage and
                        // TokenStatus are not set.
                        TransactionHistoryResponse objTransactionHistoryResponse = new TransactionHistoryResponse
                        {
                            ResponseCode = result.ResponseCode,
                            UserID = result.UserID,
                            TransactionID = Convert.ToInt32(result.TransactionID),
                            ApprovedOrDeclinedMessage = result.ApprovedOrDeclinedMessage,
                            TransactionDate = GenericApiHandler.ParseDateTimeForResponse(Convert.ToString(result.TransactionDateTime)),
                            TransactionAmount = Convert.ToDouble(result.TransactionAmount),
                            SystemTrace = Convert.ToInt32(result.SystemTrace)
                        };
                        lstresponse.Add(objTransactionHistoryResponse);
                    }

                }
            }
            catch (Exception)
            {
                throw;
            }
            // Reached only when no exception was thrown, so a failed call logs a start line but no
            // end line.
            WriteLog("End function " + MethodBase.GetCurrentMethod().Name);
            return lstresponse;
        }
        /// <summary>
        /// Convert.ToBoolean turns a missing setting into false, so logging stays off unless
        /// IsTraceEnabled is set to a true value.
        /// </summary>
        private static bool IsLogEnabled = Convert.ToBoolean(ConfigurationManager.AppSettings["IsTraceEnabled"]);
        static string LogDirectory = ConfigurationManager.AppSettings["LogDirectory"];
        /// <summary>
        /// Appends to one file per day inside LogDirectory, named by the current local date in
        /// MM-dd-yyyy format with a .log extension. The directory is created first if it does not
        /// exist. Each entry is the bracketed current time, a line break and then the message.
        /// </summary>
        public static void WriteLog(string message)
        {
            if (IsLogEnabled == true)
            {
                if (!Directory.Exists(LogDirectory))
                {
                    Directory.CreateDirectory(LogDirectory);
                }

                StreamWriter LogWriter = new StreamWriter(LogDirectory + "\\" + System.DateTime.Now.ToString("MM-dd-yyyy") + ".log", true);
                LogWriter.WriteLine("[" + System.DateTime.Now.ToString() + "] \n " + message);
                LogWriter.Flush();
                LogWriter.Close();
            }
        }
        /// <summary>
        /// Passes the password through GenericHandler.GetEncryptedPassword and then calls
        /// usp_GenerateValidUserToken with the user id, the user name, that value and the token.
        /// Only the first value the procedure returns is read and converted to bool; when there is
        /// no value, the result is false.
        /// </summary>
        public static bool IsValidUser(Credentials cred, string token)
        {
            bool isValiduser = false;
            try
            {
                using (RetailAPIParadigmDataContext context = new RetailAPIParadigmDataContext())
                {
                    string encryptedPassword = GenericHandler.GetEncryptedPassword(cred.Password);
                    isValiduser = Convert.ToBoolean(context.usp_GenerateValidUserToken(cred.UserID, cred.UserName, encryptedPassword, token).FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return isValiduser;
        }
        /// <summary>
        /// Finds the user by UserID and MID, then copies that row's Password and UserName into
        /// cred, which changes the caller's object. It then looks the user up again by id, name and
        /// password. On a match it stores the token with TokenStatus set to false, saves, and
        /// returns true.
        /// </summary>
        public static bool IsACHValid(Credentials cred, string token)
        {
            try
            {
                using (RetailAPIParadigmDataContext context = new RetailAPIParadigmDataContext())
                {
                    var resultset = context.User.SingleOrDefault(x => x.UserId == cred.UserID && x.CreditMerchantID == cred.MID);
                    cred.Password = resultset.Password;
                    cred.UserName = resultset.UserName;
                    var resultset1 = context.User.SingleOrDefault(x => x.UserId == cred.UserID && x.UserName == cred.UserName && x.Password == cred.Password);
                    if (!Object.Equals(resultset1, null))
                    {
                        resultset1.Token = token;
                        resultset1.TokenStatus = false;
                        context.SaveChanges();
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            catch
            {
                throw;
            }
        }
        /// <summary>
        /// Returns the first value that usp_GetValidUserToken gives for this user and token,
        /// converted to a string.
        /// </summary>
        public static string GetToken(int userID, string token)
        {
            string tokenresponse = string.Empty;
            try
            {
                using (RetailAPIParadigmDataContext context = new RetailAPIParadigmDataContext())
                {
                    tokenresponse = Convert.ToString(context.usp_GetValidUserToken(userID, token).FirstOrDefault());
                    return tokenresponse;
                }
            }
            catch
            {
                throw;
            }
        }

        #endregion
    }
}
