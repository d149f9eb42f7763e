/*
 * Applies a tip to a paid restaurant receipt and stores a merchant's tip settings, both through
 * the MobileApp_Entities context. AdjustTipInRestaurant looks up the transaction by receipt number
 * and resolves the owning merchant, which is the parent account for sub users. It then picks a
 * gateway terminal, sends a cash or EMV request to the payment server and parses the reply, which
 * is split on '&'. On success it adds the tip to the invoice and payment rows and returns every
 * payment row for the receipt. UpdateTipAdjustment resolves a merchant the same way and inserts or
 * overwrites one TipAdjustment row per owning user id. Both methods choose a response language
 * from the user, report failures as status fields rather than exceptions, and log any exception
 * they catch.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.Entity;
using MobileApp.Model;
using MobileApp.Utility;
using System.Web;
using System.Web.Script.Serialization;
using System.Web.Security;
using System.Data.SqlClient;
using System.Net.Http;
using System.Net.Http.Headers;
using Newtonsoft.Json;
using System.Data;
using static MobileApp.Utility.MobileAppStaticValue;
using DataTable = System.Data.DataTable;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns a MobilePaymentDetailResponse whose Status, StatusCode and Message come from
        /// localized resource keys. A receipt whose transaction info is already flagged
        /// IsTipAdjusted is refused before any server call. Any exception during lookup, the server
        /// exchange, parsing or saving is caught and becomes the TipAdjustmentFailed response.
        /// </summary>
        public MobilePaymentDetailResponse AdjustTipInRestaurant(TipAdjustmentInRestaurant Request)
        {
            // n is the single response object; every branch writes its status into it, and it is
            // returned at the end or from an early exit.
            MobilePaymentDetailResponse n = new MobilePaymentDetailResponse();
            MobilePaymentDetailTipResponse paymentDetailTip = new MobilePaymentDetailTipResponse();
            MobilePaymentDetail mobilePayment = new MobilePaymentDetail();
            InvoiceDetailsRequest invoiceDetailRequest = new InvoiceDetailsRequest();
            // DeviceId stays empty unless an active gateway terminal is found further down, and it
            // is passed unchanged to whichever request builder runs.
            string DeviceId = string.Empty;
            User user = new User();
            // Messages built before the merchant is resolved, including the already-adjusted
            // refusal, use this default; GetUserLanguage replaces it once the merchant row is
            // known.
            string language = "US";
            try
            {
                string[] responseData = null;
                string[] statusCode = null;
                string[] status = null;
                string TransactionId = string.Empty;
                int userId = 0;
                string EmailId = string.Empty;
                string MerchantId = string.Empty;
                // Holds the parsed status code and status text of the server reply; only
                // StatusCode decides whether the database is updated.
                TransactionInfoStatus transactionInfoStatus = new TransactionInfoStatus();
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    // Only the first row returned by the stored procedure is used. The tip comes
                    // from the request, not the stored row. IsRetail is fixed to false, so
                    // SendToServer runs in non-retail mode, and IsIVULotoIDGenerate is always true
                    // on this path.
                    invoiceDetailRequest = entities.usp_getTransactionInfoUsingReceiptNo(Request.ReceiptNumber).Select(x => new InvoiceDetailsRequest
                    {
                        SystemTrace = Convert.ToString(x.SystemTrace),
                        PaidAmount = Convert.ToDouble(x.PaidAmount),
                        InvoiceNumber = x.OrderNumber,
                        IsIVULotoIDGenerate = true,
                        IsTipAdjusted = x.IsTipAdjusted,
                        TenderType = x.TenderType,
                        TipAmount = Convert.ToDouble(Request.TipAmount),
                        ReceiptNumber = x.ReceiptNumber,
                        LoggedInUserName = x.EmailId,
                        IsRetail = false,
                        DeviceType = Request.DeviceType,
                        CardDetail = new CardDetails
                        {
                            CardType = x.ActualCardType,
                            CardEntryMode = x.CardEntryMode
                        }
                    }).FirstOrDefault();
                    // The IsTipAdjusted value read from the receipt's transaction info blocks a
                    // repeat adjustment; this refusal uses the default language.
                    if (invoiceDetailRequest.IsTipAdjusted)
                    {
                        n.Status = GenericHandler.GetResourceValue("Failed", language);
                        n.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        n.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", language);
                        return n;
                    }
                    else
                    {
                        // Maps the card entry mode text to the numeric CardDetail.Type: mag_swipe
                        // becomes 0, chip 1, emvctls 2 and msrctls 3. The comparison is exact and
                        // case-sensitive, so any other value, such as CHIP, leaves Type at
                        // whatever the object already held.
                        if (invoiceDetailRequest.CardDetail.CardEntryMode == "mag_swipe")
                        {
                            invoiceDetailRequest.CardDetail.Type = 0;
                        }
                        if (invoiceDetailRequest.CardDetail.CardEntryMode == "chip")
                        {
                            invoiceDetailRequest.CardDetail.Type = 1;
                        }
                        if (invoiceDetailRequest.CardDetail.CardEntryMode == "emvctls")
                        {
                            invoiceDetailRequest.CardDetail.Type = 2;
                        }
                        if (invoiceDetailRequest.CardDetail.CardEntryMode == "msrctls")
                        {
                            invoiceDetailRequest.CardDetail.Type = 3;
                        }
                        // The merchant is looked up by the email stored on the transaction, not by
                        // the caller, with 0 as the second argument; only the first result row is
                        // used.
                        var merchant = entities.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, 0).FirstOrDefault();
                        if (merchant.UserId != null)
                        {
                            if (!object.Equals(merchant, null))
                            {
                                language = GetUserLanguage(Convert.ToInt32(merchant.UserId), Convert.ToBoolean(merchant.IsSubUser));
                                // For a sub user the parent account owns the merchant data, so
                                // userId becomes the parent's id and the sub user's own id travels
                                // on the request as SubUserId. For a main user the account's own
                                // id is used.
                                if (merchant.IsSubUser == true)
                                {
                                    userId = Convert.ToInt32(merchant.Parent_UserId);
                                    invoiceDetailRequest.SubUserId = merchant.UserId.Value;
                                }
                                else
                                {
                                    userId = merchant.UserId.Value;
                                }
                                user = entities.User.Where(x => x.UserId == userId).FirstOrDefault();
                                MerchantInfo mInfo = GetMerchantDetails(userId, false);
                                // The owning user's email, not the transaction email, selects the
                                // terminal rows scanned below.
                                var getTransactionUserInfo = entities.USP_GetMechantTransactionUserDetails(user.EmailId).ToList();
                                if (getTransactionUserInfo != null && getTransactionUserInfo.Count > 0)
                                {
                                    // Takes the CreditTerminalID of the first row whose DeviceType
                                    // is gateway in any letter case and whose IspaymentActive
                                    // equals 1. Rows with a null or empty DeviceType are skipped.
                                    // If no row qualifies, DeviceId remains empty.
                                    foreach (var item in getTransactionUserInfo)
                                    {
                                        if (item.DeviceType != null && item.DeviceType != "")
                                        {
                                            if (item.DeviceType.ToLower() == "gateway" && item.IspaymentActive == 1)
                                            {
                                                DeviceId = item.CreditTerminalID;
                                                break;
                                            }
                                        }
                                    }
                                }
                                // The tender type is lowercased before matching, so Cash and CASH
                                // both take the cash branch.
                                switch (invoiceDetailRequest.TenderType.ToLower())
                                {
                                    case "cash":
                                        // Builds the cash request from the invoice data, merchant
                                        // details and terminal, formats it into the wire string
                                        // and posts it to the CreditCardC endpoint.
                                        TransactionRequest transactionRequestForCash = SetTransactionRequestValueForCash(invoiceDetailRequest, mInfo, EmailId, MerchantId, DeviceId);
                                        string transactionDataStringForCash = GenericHandler.GetFormattedTransactionRequest(transactionRequestForCash);
                                        ErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + new JavaScriptSerializer().Serialize(transactionDataStringForCash));
                                        string responseForCash = GenericHandler.SendToServer(transactionDataStringForCash, CreditCardC, invoiceDetailRequest.IsRetail);
                                        // The reply is read by position: part 0 holds the status
                                        // code, part 1 the status text and part 2 the transaction
                                        // id, each taken from the text after the first '='. For
                                        // example, x=S&y=T&z=42 gives StatusCode S, Status T and
                                        // TransactionId 42. A reply with fewer than three parts,
                                        // or a part without '=', throws and ends in the catch
                                        // block's failure response.
                                        responseData = responseForCash.Split('&');
                                        statusCode = responseData[0].ToString().Split('=');
                                        status = responseData[1].ToString().Split('=');
                                        transactionInfoStatus.StatusCode = statusCode[1].ToString();
                                        transactionInfoStatus.Status = status[1].ToString();
                                        string[] transactionId = responseData[2].ToString().Split('=');
                                        TransactionId = Convert.ToString(transactionId[1]);
                                        // Success is an exact string match against
                                        // statusCodeSuccess; any other code is reported as
                                        // TipAdjustmentFailed without touching the database.
                                        if (transactionInfoStatus.StatusCode.Equals(statusCodeSuccess.ToString()))
                                        {
                                            // The tip is added on top of the stored invoice
                                            // amounts. For example, TipAmount 2 and TotalAmount 50
                                            // with a request tip of 5 become 7 and 55. This save
                                            // is committed on its own before the payment row
                                            // changes; if no invoice matches the order number, the
                                            // step is skipped.
                                            var invoice = entities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                            if (invoice != null)
                                            {
                                                invoice.ModifiedDate = DateTime.UtcNow;
                                                invoice.TipAmount = invoice.TipAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                                invoice.TotalAmount = invoice.TotalAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                                entities.SaveChanges();
                                            }
                                            // Unlike the invoice, the payment's TipAmount is
                                            // replaced by the request tip, while PaidAmount grows
                                            // by it; for example, PaidAmount 50 with a tip of 5
                                            // becomes 55. TransactionId must parse as an Int32,
                                            // otherwise Convert throws and the catch block reports
                                            // failure.
                                            mobilePayment = entities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                            mobilePayment.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            mobilePayment.IsTipAdjusted = true;
                                            mobilePayment.TransactionInfoId = Convert.ToInt32(TransactionId);
                                            mobilePayment.PaymentStatus = MobileAppStaticValue.Captured;
                                            mobilePayment.IsCaptured = true;
                                            mobilePayment.PaidAmount = Convert.ToDecimal(mobilePayment.PaidAmount) + Convert.ToDecimal(invoiceDetailRequest.TipAmount);
                                            // The row was loaded by this same context. Add marks
                                            // it Added and the next line resets it to Modified, so
                                            // SaveChanges updates the existing row instead of
                                            // inserting a copy.
                                            entities.MobilePaymentDetail.Add(mobilePayment);
                                            entities.Entry(mobilePayment).State = EntityState.Modified;
                                            entities.SaveChanges();
                                            // Re-reads every payment row for the receipt after the
                                            // save, so the response shows stored values. If there
                                            // are no rows, PaymentDetails stays unset while the
                                            // status is still Success.
                                            List<MobilePaymentDetail> Payment = entities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).ToList();
                                            if (Payment.Count > 0)
                                            {
                                                // CreatedDate is turned into text in the current
                                                // culture's format, and AmountChanges and
                                                // AmountTender are converted to double for the
                                                // response model.
                                                paymentDetailTip.PaymentDetails = Payment.Select(x => new PaymentDetail
                                                {
                                                    TipAmount = x.TipAmount,
                                                    TenderType = x.TenderType,
                                                    PaidAmount = x.PaidAmount,
                                                    PaymentMode = x.PaymentMode,
                                                    PaymentStatus = x.PaymentStatus,
                                                    ReceiptNumber = x.ReceiptNumber,
                                                    TaxAmount = x.TaxAmount,
                                                    OrderType = x.OrderType,
                                                    AmountChanges = Convert.ToDouble(x.AmountChanges),
                                                    AmountTender = Convert.ToDouble(x.AmountTender),
                                                    CreatedDate = x.CreatedDate.ToString(),
                                                    CreatedOn = x.CreatedOn,
                                                    IsTipAdjusted = x.IsTipAdjusted
                                                }).ToList();
                                            }
                                            n.ResponseData = paymentDetailTip;
                                            n.Status = GenericHandler.GetResourceValue("Success", language);
                                            n.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            n.Message = GenericHandler.GetResourceValue("TipAdjusted", language);
                                        }
                                        else
                                        {
                                            n.Status = GenericHandler.GetResourceValue("Failed", language);
                                            n.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            n.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", language);
                                        }
                                        break;

                                    // Follows the cash flow, but the request comes from the
                                    // card-transaction builder and the server reply is also
                                    // logged.
                                    case "emv":
                                        bool IsCommitResponseData = false;
                                        TransactionRequest transactionRequestForCard;
                                        transactionRequestForCard = SetTransactionRequestValueForCardTransaction(invoiceDetailRequest, mInfo, EmailId, MerchantId, DeviceId);
                                        string transactionDataString = GenericHandler.GetFormattedTransactionRequest(transactionRequestForCard);
                                        ErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + new JavaScriptSerializer().Serialize(transactionDataString));
                                        string response = GenericHandler.SendToServer(transactionDataString, CreditCardC, invoiceDetailRequest.IsRetail);
                                        ErrorLogging.LogInfo("Generate Invoice Response of Card Transaction:" + new JavaScriptSerializer().Serialize(response));
                                        // The reply is parsed by the same positional rule as the
                                        // cash branch, with the same exceptions on a short or
                                        // malformed reply.
                                        responseData = response.Split('&');
                                        statusCode = responseData[0].ToString().Split('=');
                                        status = responseData[1].ToString().Split('=');
                                        transactionInfoStatus.StatusCode = statusCode[1].ToString();
                                        transactionInfoStatus.Status = status[1].ToString();
                                        string[] transactionAmount = responseData[2].ToString().Split('=');
                                        TransactionId = Convert.ToString(transactionAmount[1]);
                                        // IsCommitResponseData becomes true only when the status
                                        // code equals statusCodeSuccess, and it gates the database
                                        // updates below.
                                        if (transactionInfoStatus.StatusCode.Equals(statusCodeSuccess.ToString()))
                                        {
                                            IsCommitResponseData = true;
                                        }
                                        if (IsCommitResponseData)
                                        {
                                            // Adds the tip to the invoice's TipAmount and
                                            // TotalAmount and saves them on their own, as the cash
                                            // branch does.
                                            var invoice = entities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                            if (invoice != null)
                                            {
                                                invoice.ModifiedDate = DateTime.UtcNow;
                                                invoice.TipAmount = invoice.TipAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                                invoice.TotalAmount = invoice.TotalAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                                entities.SaveChanges();
                                            }
                                            // Replaces the payment tip, marks the payment captured
                                            // and adds the tip to PaidAmount; the Add followed by
                                            // Modified again turns the save into an update.
                                            mobilePayment = entities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                            mobilePayment.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            mobilePayment.IsTipAdjusted = true;
                                            mobilePayment.TransactionInfoId = Convert.ToInt32(TransactionId);
                                            mobilePayment.PaymentStatus = MobileAppStaticValue.Captured;
                                            mobilePayment.IsCaptured = true;
                                            mobilePayment.PaidAmount = Convert.ToDecimal(mobilePayment.PaidAmount) + Convert.ToDecimal(invoiceDetailRequest.TipAmount);
                                            entities.MobilePaymentDetail.Add(mobilePayment);
                                            entities.Entry(mobilePayment).State = EntityState.Modified;
                                            entities.SaveChanges();
                                            // Returns all payment rows for the receipt, mapped the
                                            // same way as in the cash branch.
                                            List<MobilePaymentDetail> Payment = entities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).ToList();
                                            if (Payment.Count > 0)
                                            {
                                                paymentDetailTip.PaymentDetails = Payment.Select(x => new PaymentDetail
                                                {
                                                    TipAmount = x.TipAmount,
                                                    TenderType = x.TenderType,
                                                    PaidAmount = x.PaidAmount,
                                                    PaymentMode = x.PaymentMode,
                                                    PaymentStatus = x.PaymentStatus,
                                                    ReceiptNumber = x.ReceiptNumber,
                                                    TaxAmount = x.TaxAmount,
                                                    OrderType = x.OrderType,
                                                    AmountChanges = Convert.ToDouble(x.AmountChanges),
                                                    AmountTender = Convert.ToDouble(x.AmountTender),
                                                    CreatedDate = x.CreatedDate.ToString(),
                                                    CreatedOn = x.CreatedOn,
                                                    IsTipAdjusted = x.IsTipAdjusted
                                                }).ToList();
                                            }
                                            n.ResponseData = paymentDetailTip;
                                            n.Status = GenericHandler.GetResourceValue("Success", language);
                                            n.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                            n.Message = GenericHandler.GetResourceValue("TipAdjusted", language);
                                        }
                                        else
                                        {
                                            n.Status = GenericHandler.GetResourceValue("Failed", language);
                                            n.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            n.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", language);
                                        }
                                        break;
                                }
                            }
                            else
                            {
                                n.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                n.Status = MessageLog.Failed.ToString();
                                n.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                return n;
                            }
                        }
                        else
                        {
                            // A merchant row with no UserId is reported as an invalid user. Status
                            // here is the MessageLog.Failed enum name rather than a resource
                            // value.
                            n.Message = GenericHandler.GetResourceValue("invalidUser", language);
                            n.Status = MessageLog.Failed.ToString();
                            n.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return n;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Every exception is logged and mapped to TipAdjustmentFailed in whatever language
                // was set when it occurred. Any invoice or payment save that had already completed
                // stays stored.
                n.Status = GenericHandler.GetResourceValue("Failed", language);
                n.StatusCode = MobileAppStaticValue.statusCodeFailed;
                n.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", language);
                ErrorLogging.LogError(ex);
            }
            return n;
        }

        /// <summary>
        /// Creates or updates the tip settings of the account that owns the caller. The merchant is
        /// found from LoggedInUserName and ParentUserId, and sub users write to their parent's row.
        /// On success the stored settings are returned in ResponseData; otherwise a Failed status
        /// with a localized message is returned.
        /// </summary>
        public TipAdjustmentResponse UpdateTipAdjustment(TipAdjustmentRequest tipAdjustmentRequest)
        {
            TipAdjustmentResponse tipAdjustmentResponse = new TipAdjustmentResponse();
            TipAdjustmentResponseData tipadjustmentResponseData = new TipAdjustmentResponseData();
            TipAdjustment tipAdjustment = new TipAdjustment();
            // Starts empty, so the invalid-user message and any early exception are looked up with
            // an empty language until GetUserLanguage sets it.
            string language = string.Empty;
            // The whole request is serialized to the log before any check is made.
            ErrorLogging.LogInfo("Generate Invoice By ACH MerchantId:" + new JavaScriptSerializer().Serialize(tipAdjustmentRequest));
            try
            {
                using (MobileApp_Entities entities = new MobileApp_Entities())
                {
                    int userId;
                    // Unlike the restaurant path, the caller's ParentUserId is passed to the
                    // lookup; a null result means the login is not a known merchant.
                    var merchant = entities.usp_MultipleMobileMerchantIdByEmailId(tipAdjustmentRequest.LoggedInUserName, tipAdjustmentRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(merchant, null))
                    {
                        language = GetUserLanguage(Convert.ToInt32(merchant.UserId), Convert.ToBoolean(merchant.IsSubUser));
                        // Settings are keyed by the owning account: a sub user's change lands on
                        // the parent's row, while CreatedBy below records the sub user's own id.
                        if (merchant.IsSubUser == true)
                        {
                            userId = Convert.ToInt32(merchant.Parent_UserId);
                        }
                        else
                        {
                            userId = Convert.ToInt32(merchant.UserId);
                        }
                        // Only the first row for the owning user is read, so the update touches a
                        // single row.
                        var tipdjustmentResult = entities.TipAdjustment.Where(x => x.UserId == userId).FirstOrDefault();
                        if (tipdjustmentResult != null)
                        {
                            // Every listed field is overwritten from the request, including
                            // CreatedDate, which therefore holds the time of the last change.
                            // IsAllowTip is not assigned here and keeps its stored value; only a
                            // newly inserted row takes it from the request.
                            tipdjustmentResult.UserId = userId;
                            tipdjustmentResult.MerchantId = merchant.MerchantId;
                            tipdjustmentResult.Tip1 = tipAdjustmentRequest.Tip1;
                            tipdjustmentResult.Tip2 = tipAdjustmentRequest.Tip2;
                            tipdjustmentResult.Tip3 = tipAdjustmentRequest.Tip3;
                            tipdjustmentResult.CreatedDate = DateTime.UtcNow;
                            tipdjustmentResult.CreatedBy = Convert.ToInt32(merchant.UserId);
                            tipdjustmentResult.IsTipSuggestion = tipAdjustmentRequest.IsTipSuggestion;
                            tipdjustmentResult.TipEntry = tipAdjustmentRequest.TipEntry;
                            tipdjustmentResult.TipOn = tipAdjustmentRequest.TipOn;
                            tipdjustmentResult.IsTipActive = tipAdjustmentRequest.IsTipActive;
                            tipdjustmentResult.Tip1Active = tipAdjustmentRequest.IsTip1Active;
                            tipdjustmentResult.Tip2Active = tipAdjustmentRequest.IsTip2Active;
                            tipdjustmentResult.Tip3Active = tipAdjustmentRequest.IsTip3Active;
                            tipdjustmentResult.TipName1 = tipAdjustmentRequest.TipName1;
                            tipdjustmentResult.TipName2 = tipAdjustmentRequest.TipName2;
                            tipdjustmentResult.TipName3 = tipAdjustmentRequest.TipName3;
                            entities.SaveChanges();
                            // The tracked, just-saved row becomes the source for the response data
                            // below.
                            tipAdjustment = tipdjustmentResult;
                            tipAdjustmentResponse.Message = GenericHandler.GetResourceValue("TiupdatepAdjustement", language);
                            tipAdjustmentResponse.Status = MessageLog.Success.ToString();
                            tipAdjustmentResponse.StatusCode = statusCodeSuccess;
                        }
                        else
                        {
                            // With no row for this user, a new TipAdjustment is filled from the
                            // request and inserted, with the owning user id and the merchant's
                            // MerchantId.
                            tipAdjustment.UserId = userId;
                            tipAdjustment.MerchantId = merchant.MerchantId;
                            tipAdjustment.Tip1 = tipAdjustmentRequest.Tip1;
                            tipAdjustment.Tip2 = tipAdjustmentRequest.Tip2;
                            tipAdjustment.Tip3 = tipAdjustmentRequest.Tip3;
                            tipAdjustment.CreatedDate = DateTime.UtcNow;
                            tipAdjustment.CreatedBy = Convert.ToInt32(merchant.UserId);
                            tipAdjustment.IsAllowTip = tipAdjustmentRequest.IsAllowTip;
                            tipAdjustment.IsTipSuggestion = tipAdjustmentRequest.IsTipSuggestion;
                            tipAdjustment.TipEntry = tipAdjustmentRequest.TipEntry;
                            tipAdjustment.TipOn = tipAdjustmentRequest.TipOn;
                            tipAdjustment.IsTipActive = tipAdjustmentRequest.IsTipActive;
                            tipAdjustment.Tip1Active = tipAdjustmentRequest.IsTip1Active;
                            tipAdjustment.Tip2Active = tipAdjustmentRequest.IsTip2Active;
                            tipAdjustment.Tip3Active = tipAdjustmentRequest.IsTip3Active;
                            tipAdjustment.TipName1 = tipAdjustmentRequest.TipName1;
                            tipAdjustment.TipName2 = tipAdjustmentRequest.TipName2;
                            tipAdjustment.TipName3 = tipAdjustmentRequest.TipName3;
                            entities.TipAdjustment.Add(tipAdjustment);
                            entities.SaveChanges();
                            tipAdjustmentResponse.Message = GenericHandler.GetResourceValue("TipAdjustement", language);
                            tipAdjustmentResponse.Status = MessageLog.Success.ToString();
                            tipAdjustmentResponse.StatusCode = statusCodeSuccess;
                        }
                        if (tipAdjustment != null)
                        {
                            // Nullable tip amounts come back as 0 through GetValueOrDefault. Each
                            // active flag is sent twice, as IsTipNActive and TipNActive, with the
                            // same value, and LoggedInUserName echoes the request rather than the
                            // stored row.
                            tipadjustmentResponseData = new TipAdjustmentResponseData
                            {
                                LoggedInUserName = tipAdjustmentRequest.LoggedInUserName,
                                Tip1 = tipAdjustment.Tip1.GetValueOrDefault(),
                                Tip2 = tipAdjustment.Tip2.GetValueOrDefault(),
                                Tip3 = tipAdjustment.Tip3.GetValueOrDefault(),
                                MerchantId = tipAdjustment.MerchantId,
                                TipOn = tipAdjustment.TipOn,
                                TipEntry = tipAdjustment.TipEntry,
                                IsAllowTip = tipAdjustment.IsAllowTip,
                                IsTipSuggestion = tipAdjustment.IsTipSuggestion,
                                IsTipActive = tipAdjustment.IsTipActive,
                                IsTip1Active = tipAdjustment.Tip1Active,
                                IsTip2Active = tipAdjustment.Tip2Active,
                                IsTip3Active = tipAdjustment.Tip3Active,
                                Tip1Active = tipAdjustment.Tip1Active,
                                Tip2Active = tipAdjustment.Tip2Active,
                                Tip3Active = tipAdjustment.Tip3Active,
                                TipName1 = tipAdjustment.TipName1,
                                TipName2 = tipAdjustment.TipName2,
                                TipName3 = tipAdjustment.TipName3,
                                UserId = tipAdjustment.UserId
                            };
                            tipAdjustmentResponse.ResponseData = tipadjustmentResponseData;
                        }
                        else
                        {
                            tipAdjustmentResponse.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", language);
                            tipAdjustmentResponse.Status = MessageLog.Failed.ToString();
                            tipAdjustmentResponse.StatusCode = statusCodeFailed;
                            return tipAdjustmentResponse;
                        }
                    }
                    else
                    {
                        // An unknown login returns Failed with the invalidUser message before
                        // anything is written.
                        tipAdjustmentResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        tipAdjustmentResponse.Status = MessageLog.Failed.ToString();
                        tipAdjustmentResponse.StatusCode = statusCodeFailed;
                        return tipAdjustmentResponse;
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged and reported as TipAdjustmentFailed, with no
                // ResponseData unless it had already been set.
                tipAdjustmentResponse.Message = GenericHandler.GetResourceValue("TipAdjustmentFailed", language);
                tipAdjustmentResponse.Status = MessageLog.Failed.ToString();
                tipAdjustmentResponse.StatusCode = statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return tipAdjustmentResponse;
        }
    }
}
