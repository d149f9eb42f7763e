/*
 * Reads and writes the token, customer-mapping and transaction tables through QuickBooksEntities,
 * opening a new context per call and disposing it when the method returns. The connection check,
 * customer lookup and token save log their exceptions and return a default (an empty claim, 0, or
 * nothing saved). The transaction insert and the token read rethrow to the caller. Token rows are
 * read by UserId but saved by realmid.
 */
using Intuit.Ipp.DataService;
using Intuit.Ipp.QueryFilter;
using QuickBooksOnline.Entity;
using QuickBooksOnline.Log;
using QuickBooksOnline.QuickBooksModel;
using System;
using System.Collections.Generic;
using System.Linq;

namespace QuickBooksOnline.DAL
{
    public class DLQuickBooks
    {
        #region UserConnectedWithQuickBook
        /// <summary>
        /// For Checking Quickbook account link in Quickbook Application for invoicing
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static UserClaim UserConnectedWithQuickBook(int userId)
        {
            // Returned even when no row exists or the query fails, so callers never get null;
            // IsConnected is then false.
            UserClaim userClaim = new();
            try
            {
                using QuickBooksEntities _context = new();
                OAuthTokens userClaimModel = new();
                // SingleOrDefault throws when a user has more than one token row; that ends in the
                // catch and yields a not-connected claim.
                userClaimModel = _context.OAuthTokens.Where(x => x.UserId == userId).SingleOrDefault();

                if (userClaimModel != null)
                {
                    userClaim.UserId = userClaimModel.UserId;
                    userClaim.RealMId = userClaimModel.realmid;
                    userClaim.Realmlastupdated = userClaimModel.realmlastupdated;
                    userClaim.AccessToken = userClaimModel.access_token;
                    userClaim.RefreshToken = userClaimModel.refresh_token;
                    userClaim.RefreshTokenExpiresAt = userClaimModel.refreshtokenExpireIn;
                    // Connected means the nullable flag is true (null counts as false) and the
                    // stored expiry text, parsed in the current culture, is now or later. A null
                    // expiry parses to DateTime.MinValue and fails the test. Example: flag true
                    // and expiry tomorrow gives true.
                    userClaim.IsConnected = Convert.ToBoolean(userClaimModel.IsConnected) && Convert.ToDateTime(userClaimModel.refreshtokenExpireIn) >= DateTime.Now ? true : false;
                    userClaim.Method = userClaimModel.Method;
                    userClaim.IsSynced = userClaimModel.IsSynced;
                    userClaim.SubscriptionType = userClaimModel.SubscriptionType;
                    userClaim.EmailId = userClaimModel.EmailId;
                }
            }
            catch (Exception ex)
            {
                Logging.WriteLogMessage(" Exception:- " + ex.Message + "    StackTrace:-" + ex.StackTrace);
            }
            return userClaim;
        }
        #endregion

        #region GetCustomerReference
        /// <summary>
        /// For Getting Quick-book Customer Reference Number
        /// </summary>
        /// <param name="userId"></param>
        /// <returns></returns>
        public static int GetCustomerReference(int userId, int customerId)
        {
            int qbCustomerId = 0;
            try
            {
                using QuickBooksEntities _context = new();
                // customerId 0 picks the user's customer whose FirstName is "Terminal"; any other
                // id must belong to this user.
                if (customerId == 0)
                {

                    // FirstOrDefault yields null when a row is missing, and reading a property
                    // from that null throws, which the catch turns into 0.
                    int custId = _context.tbl_CustomerInformation.Where(x => x.UserId == userId && x.FirstName == "Terminal").FirstOrDefault().customerid;
                    // The QuickBooks id comes from the first mapping row for the local customer
                    // id, whatever its UserId or RealMId.
                    qbCustomerId = _context.QuickBooksMerchantCustomer.Where(x => x.CustomerId == custId).FirstOrDefault()
                           .QuickBooksCustomerId;
                }
                else
                {
                    int custId = _context.tbl_CustomerInformation.Where(x => x.UserId == userId && x.customerid == customerId).FirstOrDefault().customerid;
                    qbCustomerId = _context.QuickBooksMerchantCustomer.Where(x => x.CustomerId == custId).FirstOrDefault()
                     .QuickBooksCustomerId;
                }
            }
            catch (Exception ex)
            {
                Logging.WriteLogMessage(" Exception:- " + ex.Message + "    StackTrace:-" + ex.StackTrace);
                qbCustomerId = 0;
            }
            return qbCustomerId;
        }
        #endregion
        #region AddCustomerTransaction
        /// <summary>
        /// For Storing In Database Quickbook transaction Id by providing MerchantId , TransactionId, QuickbookTransactionId
        /// </summary>
        /// <param name="model"></param>
        public static void AddCustomerTransaction(List<QuickBookTransaction> model)
        {
            try
            {
                using QuickBooksEntities _context = new();
                // Inserts every row in the list with one SaveChanges; exceptions propagate to the
                // caller.
                _context.QuickBookTransaction.AddRange(model);
                _ = _context.SaveChanges();
            }
            catch (System.Exception)
            {

                throw;
            }
        }
        #endregion
        #region GetTokenDetails
        public static OAuthTokens GetTokenDetails(int userId)
        {
            OAuthTokens oAuthTokens = new();
            try
            {
                using QuickBooksEntities _context = new();
                // Returns null when the user has no row; unlike the connection check,
                // FirstOrDefault does not fail on duplicate rows.
                oAuthTokens = _context.OAuthTokens.Where(x => x.UserId == userId).FirstOrDefault();
            }
            catch (System.Exception)
            {

                throw;
            }
            return oAuthTokens;

        }
        #endregion
        #region AddUpdateQuickBookToken
        /// <summary>
        /// For Adding and Updating account information in Database
        /// </summary>
        /// <param name="userClaim">This Parameter - for Quickbook account infromation</param>
        public static void AddUpdateQuickBookToken(UserClaim userClaim)
        {
            try
            {
                using QuickBooksEntities _context = new();
                OAuthTokens oAuthTokens = new();
                // Matches on realmid, not UserId: saving a realm that another user already holds
                // rewrites that row and reassigns its UserId. Duplicate realm rows throw and are
                // only logged.
                oAuthTokens = _context.OAuthTokens.Where(x => x.realmid == userClaim.RealMId).SingleOrDefault();

                if (oAuthTokens == null)
                {
                    // New rows start connected, with realmlastupdated set to now, which starts the
                    // 55-minute window that CheckTokenExpired measures.
                    OAuthTokens adduserClaim = new()
                    {
                        realmid = userClaim.RealMId,
                        realmlastupdated = System.DateTime.Now,
                        access_token = userClaim.AccessToken,
                        refresh_token = userClaim.RefreshToken,
                        refreshtokenExpireIn = userClaim.RefreshTokenExpiresAt,
                        datasource = "QBO",
                        UserId = userClaim.UserId,
                        IsConnected = true
                    };
                    // EmailId and Method are copied whenever they are non-null, empty strings
                    // included, while SubscriptionType needs a non-empty value.
                    if (userClaim.EmailId != null || !string.IsNullOrEmpty(userClaim.EmailId))
                    {
                        adduserClaim.EmailId = userClaim.EmailId;
                    }
                    if (userClaim.Method != null || !string.IsNullOrEmpty(userClaim.Method))
                    {
                        adduserClaim.Method = userClaim.Method;
                    }
                    if (!string.IsNullOrEmpty(userClaim.SubscriptionType))
                    {
                        adduserClaim.SubscriptionType = userClaim.SubscriptionType;
                    }
                    _ = _context.OAuthTokens.Add(adduserClaim);
                    _ = _context.SaveChanges();

                }
                else
                {
                    // An existing row gets the new tokens and a fresh timestamp. The optional
                    // fields below change only when supplied, so a token refresh, whose claim
                    // lacks them, keeps the stored values.
                    oAuthTokens.refresh_token = userClaim.RefreshToken;
                    oAuthTokens.refreshtokenExpireIn = userClaim.RefreshTokenExpiresAt;
                    oAuthTokens.access_token = userClaim.AccessToken;
                    oAuthTokens.realmlastupdated = System.DateTime.Now;
                    oAuthTokens.IsConnected = true;
                    oAuthTokens.UserId = userClaim.UserId;
                    if (userClaim.EmailId != null || !string.IsNullOrEmpty(userClaim.EmailId))
                    {
                        oAuthTokens.EmailId = userClaim.EmailId;
                    }
                    if (userClaim.Method != null || !string.IsNullOrEmpty(userClaim.Method))
                    {
                        oAuthTokens.Method = userClaim.Method;
                    }
                    if (!string.IsNullOrEmpty(userClaim.SubscriptionType))
                    {
                        oAuthTokens.SubscriptionType = userClaim.SubscriptionType;
                    }
                    _ = _context.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged, so callers such as RenewAccesstoken cannot tell
                // whether the tokens were saved.
                Logging.WriteLogMessage(" Exception:- " + ex.Message + "    StackTrace:-" + ex.StackTrace);
            }
        }
        #endregion
    }
}
