/*
 * Builds the instant funding view of a merchant for the mobile app. GetInstantFundingDetails first
 * checks that a user exists with the given credit merchant ID. It then reads one row from the
 * usp_GetInstantFundingDetails stored procedure and, through that row's email, the merchant's
 * basic information, business detail and payment mode. From these it fills a response with masked
 * card and account numbers, a decrypted routing number, and defaulted payment type, fee percent,
 * minimum deposit and time zone. ConvertTimeZone moves the last close-out time from Eastern time
 * into the merchant's stored time zone.
 */
using System;
using System.Linq;
using System.Xml.Linq;
using CashService.Entities;
using Newtonsoft.Json;
using log4net;
using MobileApp.Utility;
using ZendeskApp;
using CashService.TransactionEntities;
using MobileApp.Business;
namespace CashService.Business
{
    /// <summary>
    /// ParseXmlNAction
    /// </summary>
    public static partial class ParseXmlNAction
    {
        #region Get Instant Funding Details

        /// <summary>
        /// Returns a success status with filled data only when both the user lookup and the stored
        /// procedure find a row. Otherwise the status is failed and ResponseData is a new, empty
        /// data object. Exceptions from the database or from decryption reach the caller.
        /// </summary>
        public static GetInstantFundingResponse GetInstantFundingDetails(string MerchantId,string CloverMerchantID, string TerminalID)
        {
            try
            {
                GetInstantFundingResponse objGetInstantFundingResponse = new GetInstantFundingResponse();
                GetInstantFundingResponseData objGetInstantFundingResponseData = new GetInstantFundingResponseData();
                CashService.Entities.MerchantBasicInformation merchntBasicDetails = new Entities.MerchantBasicInformation();
                MerchantPaymentMode merchntPmtMode = new MerchantPaymentMode();
                BusinessDetail merchntBusnsDetails = new BusinessDetail();
                string decrypted = string.Empty;
                string routingNumber = string.Empty;
                string accountNumber = string.Empty;
                using (CashService.Entities.CashServiceContext entity = new CashService.Entities.CashServiceContext())
                {
                    // Lets each command on this context run for up to 180 seconds, which covers
                    // the stored procedure call below.
                    entity.Database.CommandTimeout = 180;

                    // Only the first user with this credit merchant ID is used; if there is none,
                    // the outer else returns a failed status.
                    CashService.Entities.User objUsr = entity.User.Where(x => x.CreditMerchantID == MerchantId).FirstOrDefault();

                    if (objUsr != null)
                    {
                        // The procedure takes all three IDs, and only its first result row is
                        // read.
                        usp_GetInstantFundingDetails_Result ObjUserInstantFundingDetails = entity.usp_GetInstantFundingDetails(MerchantId, CloverMerchantID, TerminalID).FirstOrDefault();

                        if (ObjUserInstantFundingDetails != null)
                        {
                            // The basic information is found by the email the procedure returned,
                            // and its ID then keys the business detail and payment mode lookups.
                            merchntBasicDetails = entity.MerchantBasicInformation.Where(x => x.EmailAddress == ObjUserInstantFundingDetails.EmailAddress).FirstOrDefault();
                            merchntBusnsDetails = entity.BusinessDetail.Where(x => x.MerchantId == merchntBasicDetails.ID).FirstOrDefault();
                            merchntPmtMode = entity.MerchantPaymentMode.Where(x => x.MerchantId == merchntBasicDetails.ID).FirstOrDefault();
                        }

                        if (ObjUserInstantFundingDetails != null)
                        {
                            objGetInstantFundingResponseData.CardName = ObjUserInstantFundingDetails.CardName;
                            objGetInstantFundingResponseData.BankName = ObjUserInstantFundingDetails.BankName;
                            // The last close-out is read as Eastern time and shown in the business
                            // detail's time zone; if that zone name cannot be resolved,
                            // ConvertTimeZone returns the time unchanged.
                            objGetInstantFundingResponseData.LastCloseOut = Convert.ToString(ConvertTimeZone(Convert.ToDateTime(ObjUserInstantFundingDetails.LastCloseOut), merchntBusnsDetails.TimeZoneName));
                            objGetInstantFundingResponseData.LastCloseOutAmount = Convert.ToDouble(ObjUserInstantFundingDetails.LastCloseOutAmount);
                            objGetInstantFundingResponseData.IsAutoHost = Convert.ToBoolean(ObjUserInstantFundingDetails.isAutoHost);
                            objGetInstantFundingResponseData.AutoHostTime = Convert.ToString(ObjUserInstantFundingDetails.AutoHostTime);
                            objGetInstantFundingResponseData.BankName = ObjUserInstantFundingDetails.BankName;
                            objGetInstantFundingResponseData.BatchId = Convert.ToString(ObjUserInstantFundingDetails.BatchId);
                            objGetInstantFundingResponseData.EmailId = objUsr.EmailId;
                            if (!string.IsNullOrEmpty(ObjUserInstantFundingDetails.CardNumber))
                            {
                                // The card number is stored encrypted. After decrypting, the first
                                // six and last four characters stay visible and the rest become X,
                                // so a 16-digit number shows 6 digits, 6 X and 4 digits.
                                decrypted = EncryptManager.Decrypt(ObjUserInstantFundingDetails.CardNumber);
                                string masked = string.Empty;
                                string start = decrypted.Substring(0, 6);
                                string end = decrypted.Substring(decrypted.Length - 4, 4);
                                string hiders = new string('X', decrypted.Length - start.Length - end.Length);
                                masked = start + hiders + end;
                                objGetInstantFundingResponseData.CardNumber = masked;
                            }
                            if (!string.IsNullOrEmpty(ObjUserInstantFundingDetails.AccountNumber))
                            {
                                accountNumber = EncryptManager.Decrypt(ObjUserInstantFundingDetails.AccountNumber);
                                // Shows at most the last four characters: a 10-character account
                                // becomes 6 X plus the last 4, while a 3-character one is shown
                                // whole with no X.
                                int visibleDigits = Math.Min(4, accountNumber.Length);
                                objGetInstantFundingResponseData.AccountNumber = new string('X', accountNumber.Length - visibleDigits) + accountNumber.Substring(accountNumber.Length - visibleDigits);
                            }
                            else
                            {
                                // A null or empty stored value is passed through as is, without
                                // decrypting.
                                objGetInstantFundingResponseData.AccountNumber = ObjUserInstantFundingDetails.AccountNumber;
                            }
                            if (!string.IsNullOrEmpty(ObjUserInstantFundingDetails.RoutingNumber))
                            {
                                // The routing number is decrypted and returned in full, with no
                                // masking.
                                routingNumber = EncryptManager.Decrypt(ObjUserInstantFundingDetails.RoutingNumber);
                                objGetInstantFundingResponseData.RoutingNumber = routingNumber;
                            }
                            else
                            {
                                objGetInstantFundingResponseData.RoutingNumber = ObjUserInstantFundingDetails.RoutingNumber;
                            }

                            // When no default payment type is stored, the push-to-card flag picks
                            // between the two labels.
                            if (string.IsNullOrEmpty(ObjUserInstantFundingDetails.DefaultPaymentType))
                            {
                                if (ObjUserInstantFundingDetails.IsPushToCard)
                                {
                                    objGetInstantFundingResponseData.DefaultPaymentType = "Instant Funding";
                                }
                                else
                                {
                                    objGetInstantFundingResponseData.DefaultPaymentType = "Next Banking Day";
                                }
                            }
                            else
                            {
                                objGetInstantFundingResponseData.DefaultPaymentType = ObjUserInstantFundingDetails.DefaultPaymentType;
                            }

                            //If no fast fund charge is set: US based = 1.50%, otherwise 1.00%
                            if (merchntPmtMode.FastFundCharge != null)
                            {
                                objGetInstantFundingResponseData.InstantFundingFeePercent = Convert.ToString(merchntPmtMode.FastFundCharge);
                            }
                            else
                            {
                                // Without a configured charge, the fee depends on IsUSBased; the
                                // minimum deposit set here is replaced by the block below in every
                                // case.
                                if (merchntBasicDetails.IsUSBased)
                                {
                                    objGetInstantFundingResponseData.InstantFundingFeePercent = "1.50";
                                    objGetInstantFundingResponseData.InstantFundingMiniumDeposit = "1.00";
                                }
                                else
                                {
                                    objGetInstantFundingResponseData.InstantFundingFeePercent = "1.00";
                                    objGetInstantFundingResponseData.InstantFundingMiniumDeposit = "1.00";
                                }
                            }

                            // This block runs after the fee block, so MinimumFee, or 1.00 when it
                            // is null, always decides the minimum deposit.
                            if (merchntPmtMode.MinimumFee != null)
                            {
                                objGetInstantFundingResponseData.InstantFundingMiniumDeposit = Convert.ToString(merchntPmtMode.MinimumFee);
                            }
                            else
                            {
                                objGetInstantFundingResponseData.InstantFundingMiniumDeposit = "1.00";
                            }

                            objGetInstantFundingResponseData.UserName = ObjUserInstantFundingDetails.UserName;
                            objGetInstantFundingResponseData.MerchantName = ObjUserInstantFundingDetails.MerchantName;
                            objGetInstantFundingResponseData.FirstName = ObjUserInstantFundingDetails.FirstName;
                            objGetInstantFundingResponseData.LastName = ObjUserInstantFundingDetails.LastName;
                            objGetInstantFundingResponseData.IsPushToCard = ObjUserInstantFundingDetails.IsPushToCard;
                            objGetInstantFundingResponseData.MpmStatus = ObjUserInstantFundingDetails.MPMStatus;
                            objGetInstantFundingResponseData.IsMerchantRegisterd = Convert.ToBoolean(ObjUserInstantFundingDetails.IsMerchantRegistered);
                            // The close-out time and the auto flag here come from the user row,
                            // whereas AutoHostTime and IsAutoHost above come from the procedure
                            // row.
                            objGetInstantFundingResponseData.MerchantCloseOutTime = Convert.ToString(objUsr.AutoHostTime);
                            objGetInstantFundingResponseData.IsAutoTimeZone = Convert.ToBoolean(objUsr.isAutoHost);
                            // The user's own time zone wins; otherwise the default depends on
                            // whether the merchant is US based.
                            if (!string.IsNullOrEmpty(objUsr.TimeZone))
                            {
                                objGetInstantFundingResponseData.TimeZone = objUsr.TimeZone;
                            }
                            else
                            {
                                if (merchntBasicDetails.IsUSBased)
                                {
                                    objGetInstantFundingResponseData.TimeZone = "MST";
                                }
                                else
                                {
                                    objGetInstantFundingResponseData.TimeZone = "AST";
                                }
                            }
                            // Success is set only on this path, after every field has been filled.
                            objGetInstantFundingResponse.ResponseData = objGetInstantFundingResponseData;
                            objGetInstantFundingResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                        else
                        {
                            // The user exists but the procedure returned no row.
                            objGetInstantFundingResponse.ResponseData = objGetInstantFundingResponseData;
                            objGetInstantFundingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        }
                    }
                    else
                    {
                        // No user matched the credit merchant ID.
                        objGetInstantFundingResponse.ResponseData = objGetInstantFundingResponseData;
                        objGetInstantFundingResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
                return objGetInstantFundingResponse;
            }
            catch (Exception ex) { throw ex; }
        }



        #endregion

        /// <summary>
        /// Converts a time from Eastern Standard Time to the given time zone
        /// </summary>
        public static DateTime ConvertTimeZone(DateTime EstDateTime, string TimeZoneName)
        {
            try
            {
                // The source zone is looked up by the ID Eastern Standard Time, whose rules
                // include daylight saving, so converting 10:00 to Pacific Standard Time gives
                // 07:00.
                TimeZoneInfo estTime = TimeZoneInfo.FindSystemTimeZoneById("Eastern Standard Time");
                // A null or unknown TimeZoneName makes this lookup throw, and the catch below
                // turns that into returning the input unchanged.
                TimeZoneInfo convertTimeZone = TimeZoneInfo.FindSystemTimeZoneById(TimeZoneName);
                // ConvertTime also throws if the input's Kind conflicts with the source zone, for
                // example a Utc value; that case falls back to the input as well.
                DateTime estConverted = TimeZoneInfo.ConvertTime(EstDateTime, estTime, convertTimeZone);
                return estConverted;
            }
            catch
            {
                // Any failure returns the original time, so callers get an unconverted Eastern
                // value instead of an exception.
                return EstDateTime;
            }
        }
    }
}
