/*
 * Data-access helpers for the mobile app: reading a user's cash-discount settings, filtering a
 * string down to a small character set, checking whether a business name is already on record, and
 * adjusting tips on restaurant card payments in bulk. Each method except the character filter
 * catches its own exceptions and returns a default or failure result to the caller instead of
 * throwing. The cash-discount lookup runs on a context supplied by the caller, while the other
 * database methods open and dispose their own MobileApp_Entities. The tip adjustment works out
 * which merchant owns the request, chooses the receipts, and passes them with that same context to
 * capture helpers on this partial class.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Entity.Core.Objects;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Dynamic;
using System.Data.Entity.Core;
using Newtonsoft.Json;
using System.Web;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Reads the first row from Usp_GetCashDiscount for the user and copies it into a new
        /// GetCashDiscount; when there is no row or any exception occurs, the caller gets an object
        /// with default field values.
        /// </summary>
        public GetCashDiscount GetCashDiscountDetails(int UserId,MobileApp_Entities _db)
        {
            GetCashDiscount getCashDiscount = new GetCashDiscount();
            try
            {
                var cash = _db.Usp_GetCashDiscount(UserId).FirstOrDefault();
                if (cash!=null)
                {
                    getCashDiscount.DiscountOnCash = cash.DiscountOnCash;
                    getCashDiscount.ActualDiscount = cash.ActualDiscount;
                    // The procedure returns a numeric flag, so only the value 1 counts as applied;
                    // 0, 2 or any other number all map to false.
                    getCashDiscount.ISDiscountApply = (cash.ISDiscountApply==1) ? true : false;
                    getCashDiscount.CountryCode = cash.CountryCode;
                }
                
            }
            catch (Exception ex)
            {
                
            }
            return getCashDiscount;
        }
        /// <summary>
        /// Keeps digits, characters from 'A' to 'z', '&amp;' and space, and drops everything else;
        /// for example "Joe's Café #1" becomes "Joes Caf 1". A null argument throws, because
        /// nothing checks for it.
        /// </summary>
        public static string RemoveSpecialCharacters(string str)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < str.Length; i++)
            {
                if ((str[i] >= '0' && str[i] <= '9') || ((str[i] >= 'A' && str[i] <= 'z') || (str[i] == '&') || (str[i] == ' ')))
                {
                    sb.Append(str[i]);
                }
            }

            return sb.ToString();
        }
        /// <summary>
        /// This function is used to check specific DBA name exists in database or not
        /// </summary>
        public bool CheckDBANameExists(string dbaName)
        {
            // Returns false for a null or empty name without querying the database, and also
            // returns false when anything fails, so callers can't tell a failure from "not found".
            ErrorLogging.GiftCardOfferLog("CheckDBANameExists Service Called");
            bool isExists = false;

            try
            {
                using (MobileApp_Entities _db = new MobileApp_Entities())
                {
                    var decodedStr = string.Empty;
                    string finalStr = String.Empty;
                    bool s = false;
                    if (!string.IsNullOrEmpty(dbaName))
                    {
                        try
                        {
                            // Input that passes the Base64 test is decoded first and then
                            // URL-decoded, which lets callers send the name in either form.
                            s = EncryptManager.IsBase64(dbaName);
                            if (s == true)
                            {
                                
                                finalStr=EncryptManager.Base64Decode(dbaName);

                                decodedStr = Convert.ToString(HttpUtility.UrlDecode(finalStr));
                                // Any '%' still left after URL-decoding becomes a space, and since
                                // spaces are ignored in the comparison below, it has no effect on
                                // the match.
                                decodedStr = decodedStr.Replace("%", " ").Trim();
                            }
                            else
                            {
                                decodedStr = Convert.ToString(HttpUtility.UrlDecode(dbaName));
                                decodedStr = decodedStr.Replace("%", " ").Trim();
                            }
                        }
                        catch
                        {
                            // If Base64 checking or decoding throws, the raw input is treated as
                            // URL-encoded only, so a malformed Base64 string still gets checked.
                            decodedStr = Convert.ToString(HttpUtility.UrlDecode(dbaName));
                             decodedStr = decodedStr.Replace("%", " ").Trim();
                        }

                        // Spaces are removed from both sides before comparing, so a decoded "Blue
                        // Fin" matches a stored "BlueFin" or "Blue  Fin"; any row that matches
                        // counts.
                        var resultCount = _db.BusinessDetail.Where(x => x.BusinessName.Replace(" ", "") == decodedStr.Replace(" ", "")).Count();
                        if (resultCount > 0)
                        {
                            isExists = true;
                        }
                        
                    }
                }
           
                ErrorLogging.GiftCardOfferLog("DBA_Name Exist:"+isExists);
            }

            catch (Exception ex)
            {
                // The exception is written both to the general error log and to the gift-card
                // offer log, and isExists keeps whatever value it had when the error happened.
                ErrorLogging.LogError(ex);
                ErrorLogging.GiftCardOfferLog("CheckDBANameExists Error Message: " + ex);

            }

            return isExists;
        }
        #region Tip Adjustment

        /// <summary>
        /// This Service is implemented to provide Tip Adjustment based on different condition.
        /// </summary>
        public MobilePaymentDetailResponse BulkTipAdjustment(TipAdjustmentInRestaurant Request)
        {
            // GC is returned on every path; the repeated "return GC = GC" just returns it.
            // Language starts as "US", so failures that happen before the user's language is
            // loaded come back with US resource text.
            MobilePaymentDetailResponse GC = new MobilePaymentDetailResponse();
            var receiptNumbers = new List<string>();
            string Language = "US";
            int userId = 0;
            try
            {
                var userName = Request.LoggedInUserName;
                using (MobileApp_Entities _db = new MobileApp_Entities())
                {
                    // The login name and ParentUserId from the request identify the caller; no
                    // row, or a row without a UserId, ends the call as an invalid user.
                    var user = _db.usp_MultipleMobileMerchantIdByEmailId(userName, Request.ParentUserId).FirstOrDefault();
                    if (user == null || user.UserId ==null)
                    {
                        GC.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                        GC.Status = MessageLog.Failed.ToString();
                        GC.StatusCode = MobileAppStaticValue.statusCodeFailed;

                        return GC = GC;
                    }
                    if (!Object.Equals(user, null))
                    {
                        Language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));
                        // A sub-user acts for its parent, so userId becomes the parent's id and
                        // the request is marked as coming from a sub-user; for an ordinary user,
                        // userId is its own id.
                        if (user.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(user.Parent_UserId);
                            Request.SubUserId = user.UserId.GetValueOrDefault();
                            Request.IsSubUser = true;
                        }
                        else
                        {
                            userId = user.UserId.GetValueOrDefault();
                        }
                        // Both ids are written back into the request, because the capture helpers
                        // read UserId, ParentUserId, SubUserId and IsSubUser from it rather than
                        // from this method.
                        Request.UserId = user.UserId.GetValueOrDefault();
                        Request.ParentUserId = userId;
                        // Merchant details are always loaded for the owning merchant, never for
                        // the sub-user, and go to whichever capture helper runs.
                        var merchant = GetMerchantDetails(userId, false);
                        // Zero-amount mode finds the receipts itself; otherwise the caller has to
                        // supply per-receipt tip amounts in ReceiptTipAmounts.
                        if (Request.IsZeroAmountTipSet)
                        {
                            // Joins invoices to payments by invoice number and order number. It
                            // picks the merchant's own invoices and its sub-users' invoices, and
                            // keeps only non-retail, undeleted, successful EMV credit payments
                            // that are not yet captured or tip-adjusted. The result is their
                            // receipt numbers.
                            receiptNumbers = _db.InvoiceDetails.Join(_db.MobilePaymentDetail, ids => ids.InvoiceNumber, mpd => mpd.OrderNumber, (ids, mpd) => new { ids, mpd }).Where(h => (((h.ids.Parent_UserID == userId) && (h.ids.IsSubUser == true)) || (h.ids.UserId == userId) && (h.ids.IsSubUser == false)) && h.ids.IsRetail == false && h.ids.IsDeleted == false && h.mpd.TenderType.ToLower() == "emv" && h.mpd.PaymentMode.ToLower() == "credit" && h.mpd.IsCaptured == false && h.mpd.IsTipAdjusted == false && h.ids.PaymentStatus.ToLower().Equals("success") && h.mpd.PaymentStatus.ToLower().Equals("success")).Select(h => h.mpd.ReceiptNumber).ToList();


                            // An empty result means there is nothing to capture, so the call fails
                            // with TransactionNotFound before any capture is tried.
                            if (receiptNumbers.Count==0)
                            {
                                GC.Message = GenericHandler.GetResourceValue("TransactionNotFound", Language);
                                GC.Status = MessageLog.Failed.ToString();
                                GC.StatusCode = MobileAppStaticValue.statusCodeFailed;

                                return GC = GC;
                            }
                            else if(receiptNumbers!=null && receiptNumbers.Count>0)
                            {
                                Request.ReceiptNumbers = receiptNumbers;
                            }
                            else
                            {
                                GC.Message = GenericHandler.GetResourceValue("TransactionNotFound", Language);
                                GC.Status = MessageLog.Failed.ToString();
                                GC.StatusCode = MobileAppStaticValue.statusCodeFailed;

                                return GC = GC;
                            }

                            if (Request.ReceiptNumbers.Count > 0)
                            {
                                // The capture helper shares this method's open context, so it must
                                // finish inside the using block. Only its StatusCode is checked;
                                // its Status and Message are replaced with localized text either
                                // way.
                                GC = captureBulkTransaction(Request, merchant, _db);
                                if (GC.StatusCode == MobileAppStaticValue.statusCodeSuccess)
                                {
                                    GC.Status = GenericHandler.GetResourceValue("Success", Language);
                                    GC.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    GC.Message = GenericHandler.GetResourceValue("TipAdjusted", Language);
                                    return GC = GC;
                                }
                                else
                                {
                                    GC.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    GC.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    GC.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", Language);
                                    return GC = GC;
                                }
                            }
                            else
                            {
                                GC.Message = GenericHandler.GetResourceValue("TransactionNotFound", Language);
                                GC.Status = MessageLog.Failed.ToString();
                                GC.StatusCode = MobileAppStaticValue.statusCodeFailed;

                                return GC = GC;
                            }
                        }
                        else
                        {
                            // A null ReceiptTipAmounts throws here and is reported through the
                            // catch below as TipAdjustmentFailed, not as TransactionNotFound.
                            if (Request.ReceiptTipAmounts.Count > 0)
                            {
                                // Captures each receipt with the tip amount given for it in the
                                // request, on the same context as the bulk path.
                                GC = captureWithTipAmount(Request, merchant, _db);
                                if (GC.StatusCode == MobileAppStaticValue.statusCodeSuccess)
                                {
                                    GC.Status = GenericHandler.GetResourceValue("Success", Language);
                                    GC.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                    GC.Message = GenericHandler.GetResourceValue("TipAdjusted", Language);
                                    return GC = GC;
                                }
                                else
                                {
                                    GC.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    GC.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    GC.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", Language);
                                    return GC = GC;
                                }
                            }
                            else
                            {
                                GC.Message = GenericHandler.GetResourceValue("TransactionNotFound", Language);
                                GC.Status = MessageLog.Failed.ToString();
                                GC.StatusCode = MobileAppStaticValue.statusCodeFailed;

                                return GC = GC;
                            }

                        }
                    }
                }
            }
            catch(Exception)
            {
                // Any exception, including one raised in lookup, language loading or capture,
                // gives the same generic TipAdjustmentFailed response, in whatever language had
                // been loaded when it was thrown.
                GC.Status = GenericHandler.GetResourceValue("Failed", Language);
                GC.StatusCode = MobileAppStaticValue.statusCodeFailed;
                GC.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", Language);
                return GC = GC;
            }
            return GC = GC;
        }

        #endregion
    }
}
