/*
 * Posts a captured payment to QuickBooks Online for a user and records its id locally, refreshing
 * the user's OAuth tokens along the way. SyncTransaction resolves the QuickBooks customer id, then
 * asks GetDBContext for a service context. GetDBContext checks the stored connection and calls
 * CheckTokenExpired, which runs RenewAccesstoken once the stored tokens are 55 minutes old and
 * copies the re-read tokens into the caller's UserClaim. Persistence goes through BLQuickBook, and
 * the settings and OAuth client are static fields shared by every call.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Intuit.Ipp.Core;
using Intuit.Ipp.Data;
using Intuit.Ipp.DataService;
using Intuit.Ipp.OAuth2PlatformClient;
using Intuit.Ipp.QueryFilter;
using Intuit.Ipp.Security;
using QuickBooksOnline.BAL;
using QuickBooksOnline.Entity;
using QuickBooksOnline.Log;
using QuickBooksOnline.QuickBooksModel;
using QuickBooksOnline.Utility;

namespace QuickBooksOnline.BAL
{
    public class QuickBooksConfiguration
    {
        // App configuration
        public static string clientid = ConfigurationManager.AppSettings["clientid"];
        /// <summary>
        /// Like clientid, each setting is read once, when the class is first used, and the shared
        /// OAuth2Client is built from all four.
        /// </summary>
        public static string clientsecret = ConfigurationManager.AppSettings["clientsecret"];
        public static string redirectUrl = ConfigurationManager.AppSettings["redirectUrl"];
        public static string environment = ConfigurationManager.AppSettings["appEnvironment"];
        //QBO service
        public static OAuth2Client auth2Client = new OAuth2Client(clientid, clientsecret, redirectUrl, environment);

        /// <summary>
        /// For Generate Access Token from ERefund to Quickbook Application
        /// </summary>
        /// <param name="userClaimModel"></param>
        /// <returns></returns>
        public static async Task RenewAccesstoken(UserClaim userClaimModel)
        {
            try
            {
                UserClaim userClaim = new();
                // Exchanges the stored refresh token for a new token pair; results go into a fresh
                // UserClaim, so the argument itself is not changed.
                TokenResponse tokenResponse = await auth2Client.RefreshTokenAsync(userClaimModel.RefreshToken);

                if (!string.IsNullOrWhiteSpace(tokenResponse.AccessToken))
                {
                    userClaim.AccessToken = tokenResponse.AccessToken;
                    // Expiry is local time plus the lifetime in seconds, kept as text: a response
                    // at 10:00:00 with 3600 gives 11:00:00. AddUpdateQuickBookToken does not write
                    // this access-token expiry.
                    userClaim.AccessTokenExpiresAt = System.DateTime.Now.AddSeconds(tokenResponse.AccessTokenExpiresIn).ToString();
                }
                if (!string.IsNullOrWhiteSpace(tokenResponse.RefreshToken))
                {
                    userClaim.RefreshToken = tokenResponse.RefreshToken;
                    userClaim.RefreshTokenExpiresAt = System.DateTime.Now.AddSeconds(tokenResponse.RefreshTokenExpiresIn).ToString();
                }
                userClaim.RealMId = userClaimModel.RealMId;
                userClaim.UserId = userClaimModel.UserId;
                // Saves only when both tokens came back non-blank, so a partial response leaves
                // the stored row and its timestamp untouched.
                if (!string.IsNullOrWhiteSpace(tokenResponse.AccessToken) && !string.IsNullOrWhiteSpace(tokenResponse.RefreshToken))
                {
                    BLQuickBook.AddUpdateQuickBookToken(userClaim);
                }

            }
            catch (Exception ex)
            {
                // Exceptions stop here; callers learn the outcome only by re-reading the stored
                // tokens.
                Logging.WriteLogMessage(" Exception:- " + ex.Message + "    StackTrace:-" + ex.StackTrace);
            }
        }
        /// <summary>
        /// Refreshes when the stored row was last saved 55 or more minutes ago, then overwrites the
        /// token fields on the passed UserClaim; otherwise that object keeps the caller's tokens.
        /// </summary>
        public static void CheckTokenExpired(UserClaim userClaim)
        {
            OAuthTokens userClaimModel = BLQuickBook.GetTokenDetails(userClaim.UserId);
            DateTime RealmlastUpdated = userClaimModel.realmlastupdated;
            // Example: a row saved at 10:00 is refreshed by any call at or after 10:55, since the
            // test is >=.
            DateTime updated55min = RealmlastUpdated.AddMinutes(55);
            if (System.DateTime.Now >= updated55min)
            {
                UserClaim reNewAccessToken = new()
                {
                    UserId = userClaimModel.UserId,
                    RefreshToken = userClaimModel.refresh_token,
                    RealMId = userClaimModel.realmid
                };
                // Task.Run moves the async refresh to a thread-pool thread, and Wait blocks here
                // until it ends, so the re-read below sees any saved token.
                Task.Run(() => RenewAccesstoken(reNewAccessToken)).Wait();
                OAuthTokens userClaimModelNew = BLQuickBook.GetTokenDetails(reNewAccessToken.UserId);
                userClaim.AccessToken = userClaimModelNew.access_token;
                userClaim.RefreshToken = userClaimModelNew.refresh_token;
                userClaim.RealMId = userClaimModelNew.realmid;
                userClaim.RefreshTokenExpiresAt = userClaimModelNew.refreshtokenExpireIn;
            }
        }
        public static ServiceContext GetDBContext(UserClaim userClaim)
        {
            ServiceContext serviceContext = null;
            try
            {
                UserClaim userClaim1 = BLQuickBook.UserConnectedWithQuickBook(userClaim.UserId);
                // UserConnectedWithQuickBook returns an empty claim rather than null, so
                // IsConnected decides: the flag must be true and the refresh-token expiry not yet
                // past.
                if (userClaim1 != null && userClaim1.IsConnected)
                {

                    // Must run before the validator is built, because it may replace AccessToken
                    // and RealMId on userClaim.
                    CheckTokenExpired(userClaim);
                    OAuth2RequestValidator commRequestValidator = new(userClaim.AccessToken);
                    serviceContext = new ServiceContext(userClaim.RealMId, IntuitServicesType.QBO, commRequestValidator);
                    serviceContext.IppConfiguration.MinorVersion.Qbo = Constant.QuickBookVersion;

                }
                else
                {
                    // With no token row, the data layer's claim has UserId 0, so 0 is logged.
                    Logging.WriteLogMessage($"UserId-{userClaim1.UserId} is not connected with Quickbook");
                }

            }
            catch (Exception ex)
            {
                Logging.WriteLogMessage(" Exception:- " + ex.Message + "    StackTrace:-" + ex.StackTrace);
            }
            return serviceContext;
        }
        #region SyncTransaction
        /// <summary>
        /// For Sync Order Invoice in Quickbook Application by providing orderid
        /// </summary>
        /// <param name="objUserClaim"></param>
        /// <returns></returns>
        public static QuickBookStatusResponse SyncTransaction(UserClaim objUserClaim)
        {
            Logging.WriteLogMessage("Request:- " + new JavaScriptSerializer().Serialize(new { objUserClaim.UserId, objUserClaim.CustomerId, objUserClaim.TotalTransactionAmount }));
            List<QuickBookTransaction> _obj = new();
            QuickBookStatusResponse quickBookStatusResponse = new();
            try
            {
                // Returns 0 when a lookup row is missing or the query throws, and that 0 is still
                // sent as the customer reference.
                int qbCustomerReference = BLQuickBook.GetCustomerReference(objUserClaim.UserId, objUserClaim.CustomerId);
                Logging.WriteLogMessage($"customerId- {qbCustomerReference}");
                ServiceContext context = GetDBContext(objUserClaim);
                Logging.WriteLogMessage("customerId- " + (context != null ? context.RealmId : null));
                // Without a context, the response is returned untouched, with StatusCode and
                // Message both null.
                if (context != null)
                {
                    DataService eRefundDataService = new(context);
                    QueryService<Account> querySvc = new(context);

                    Payment ne = new()
                    {
                        TotalAmt = Convert.ToDecimal(objUserClaim.TotalTransactionAmount),
                        TotalAmtSpecified = true,
                        UnappliedAmt = decimal.Zero,
                        UnappliedAmtSpecified = true,
                        TxnStatus = Convert.ToString(PaymentStatusEnum.Captured),
                        CustomerRef = new ReferenceType
                        {
                            Value = Convert.ToString(qbCustomerReference)
                        }
                    };
                    QuickBookTransaction quickBookTransaction = new();
                    Payment createPaymentObj = eRefundDataService.Add(ne);
                    Logging.WriteLogMessage("Quickbooks api called");
                    quickBookTransaction.MerchantId = Convert.ToString(objUserClaim.UserId);
                    // The returned Id string is parsed to int for both columns; a non-numeric or
                    // out-of-range Id throws into the catch after the payment already exists in
                    // QuickBooks.
                    quickBookTransaction.QuickBookTxnId = Convert.ToInt32(createPaymentObj.Id);
                    quickBookTransaction.TransactionId = Convert.ToInt32(createPaymentObj.Id);
                    _obj.Add(quickBookTransaction);
                    BLQuickBook.AddCustomerTransaction(_obj);
                    quickBookStatusResponse.StatusCode = Constant.Success;
                    quickBookStatusResponse.Message = Constant.SuccessMessage;

                }
            }
            catch (System.Exception ex)
            {
                Logging.WriteLogMessage(" Exception:- " + ex.Message + "    StackTrace:-" + ex.StackTrace);
                quickBookStatusResponse.StatusCode = Constant.Error;
                // The error response carries the stack trace as its Message.
                quickBookStatusResponse.Message = ex.StackTrace;
            }
            return quickBookStatusResponse;
        }
        #endregion
    }
}
