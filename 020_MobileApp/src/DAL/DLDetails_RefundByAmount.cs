/*
 * Refunds one recorded payment of an invoice through the channel that took it, then records the
 * refund locally. RefundByAmount resolves the caller and the merchant, loads the invoice and the
 * payment row matched by invoice and receipt number, and rejects payments that are empty, voided,
 * already refunded or already covered by earlier refunds. It then picks a tender path. The ath and
 * ach paths call their services and write the refund inside their own case. The cash, card and
 * gift card paths only fill a gateway reply string, which a shared block after the switch parses
 * and records. All database writes share one transaction, committed only after a successful
 * refund.
 */
using ACHProfitStar.DAL;
using ACHProfitStar.ModelAch;
using MobileApp.Model;
using MobileApp.Model.AthmovilModel;
using MobileApp.Utility;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using Items = MobileApp.Model.Items;
namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Every exit fills the same response with StatusCode set to statusCodeSuccess or
        /// statusCodeFailed. Status and Message carry text, mostly looked up through
        /// GenericHandler.GetResourceValue. Exceptions raised in the body are logged and turned
        /// into a failed response with the ModuleNotFound message instead of leaving the method.
        /// </summary>
        public TransactionRefundResponse RefundByAmount(TransactionRefundRequest transactionRefundRequest)
        {
            // objGiftCardRequest is filled only on the redeem path. transactionRefundRequestModel
            // is the outgoing request for the cash path and the non-debit card path. On the debit
            // card paths it is replaced by the result of
            // SetTransactionRequestValueForRefundCardTransaction.
            GiftCardRequest objGiftCardRequest = new GiftCardRequest();
            // The single response object that every exit path fills and returns.
            TransactionRefundResponse objTransactionRefundResponse = new TransactionRefundResponse();
            TransactionRequest transactionRefundRequestModel = new TransactionRequest();

            // objTransactionResponseModel only receives the value of the twenty-sixth reply pair
            // when a gateway reply has more than 25 pairs. objTransactionInfoStatus holds the
            // parsed status code and status text of a gateway reply. Its Status also becomes the
            // failure Message on several paths, including some where no reply was parsed and it is
            // still unassigned.
            TransactionResponseModel objTransactionResponseModel = new TransactionResponseModel();
            TransactionInfoStatus objTransactionInfoStatus = new TransactionInfoStatus();
            // objMobileUser is replaced by GetMerchantDetails. Its UserId, MerchantId, TerminalId,
            // FirstName, EmailId and MerchantZipCode feed the outgoing cash, card and gift card
            // requests.
            MerchantInfo objMobileUser = new MerchantInfo();

            // objMobilePayment is the new refund row added to MobilePaymentDetail on success.
            // objPaymentDetail is the original payment row being refunded.
            MobilePaymentDetail objMobilePayment = new MobilePaymentDetail();
            MobilePaymentDetail objPaymentDetail = new MobilePaymentDetail();

            // listItem gathers a copy of each item row that gets marked refunded, with its
            // modifiers, discounts and taxes. objCashBack receives the invoice's order discounts.
            List<Items> listItem = new List<Items>();
            CashReceiptResponseData objCashBack = new CashReceiptResponseData();
            // Language stays empty until the user row is found, so messages built before that
            // point are looked up with an empty language.
            string Language = string.Empty;
            // UserId ends up as the merchant account's id: the parent's id for a sub-user, the
            // caller's own id otherwise.
            int UserId = 0;
            // transactionId is the gateway's transaction id parsed from a reply. It stays empty on
            // the ath and ach paths.
            string transactionId = string.Empty;
            // spliteddata, transactionSerach and InvoiceStatus hold the pieces of a reply shaped
            // as key=value pairs joined by '&'. Pair 0 gives the status code and pair 1 the status
            // text.
            string[] spliteddata = null;
            string[] transactionSerach = null;
            string[] InvoiceStatus = null;
            // result holds the raw reply from GenericHandler.SendToServer. It stays empty when no
            // request was sent, for example when the TransactionInfo row is missing or no card
            // branch matched. An empty result sends control to the generic failure after the
            // switch.
            string result = string.Empty;
            // id receives the ACHTransactionsInfo id of the new refund record on the ach path. It
            // stays 0 when that record is not found.
            long id = 0;
            string receiptNumber = string.Empty;
            // receiptNumber and shorturl are produced once per successful refund and stored on
            // both the refund row and the invoice. tenderType is the lower-cased key the switch
            // dispatches on.
            string tenderType = string.Empty;
            string shorturl = string.Empty;
            // cardNumber and startWith come from the track text on the debit card paths. tagData
            // carries a chip tag value into the card request; it starts empty and stays empty on
            // the Type 0 path.
            string cardNumber = string.Empty;
            string startWith = string.Empty;
            string tagData = string.Empty;

            try
            {
                // The context and the transaction are disposed when the method leaves these using
                // blocks. Every SaveChanges below runs inside this transaction, so nothing written
                // here persists until Commit is called. Disposing the transaction uncommitted on
                // an early return discards it.
                using (var getData = new MobileApp_Entities())
                using (var dbContextTransaction = getData.Database.BeginTransaction())
                {
                    // The inner handler catches anything thrown while the transaction is open,
                    // such as failed parses of gateway replies or a failed wait on the URL
                    // shortener. It rolls back and answers ModuleNotFound.
                    try
                    {
                        // The stored procedure resolves the logged-in user name together with
                        // ParentUserId to user rows, and only the first row is used.
                        var userDetails = getData.usp_MultipleMobileMerchantIdByEmailId(transactionRefundRequest.LoggedInUserName, transactionRefundRequest.ParentUserId).FirstOrDefault();

                        // An unknown user fails with invalidUser before anything is written.
                        if (userDetails == null)
                        {
                            objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("invalidUser", Language);
                            objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            return objTransactionRefundResponse;
                        }
                        else
                        {
                            // From here on every message uses the language found for this user id
                            // and sub-user flag.
                            Language = GetUserLanguage(Convert.ToInt32(userDetails.UserId), Convert.ToBoolean(userDetails.IsSubUser));
                        }
                        // For a sub-user the merchant account is the parent, and the request's
                        // SubUserId is overwritten with the sub-user's own id. That value is later
                        // sent as EmployeeId on every outgoing refund request. For other users
                        // SubUserId is left as the caller sent it.
                        if (userDetails.IsSubUser == true)
                        {
                            UserId = Convert.ToInt32(userDetails.Parent_UserId);
                            transactionRefundRequest.SubUserId = userDetails.UserId ?? default(int);
                        }
                        else
                            UserId = userDetails.UserId ?? default(int);



                        // A blank or whitespace invoice number skips the whole refund and falls to
                        // the InvalidInvoiceNumber answer at the end.
                        if (!string.IsNullOrWhiteSpace(transactionRefundRequest.InvoiceNumber))
                        {
                            // Merchant details are loaded for the merchant account, not the
                            // sub-user. If this returns null, the terminal check is skipped and
                            // objMobileUser stays null. The cash, redeem and non-debit card paths
                            // read its fields directly, so they would then throw and be rolled
                            // back by the inner catch.
                            objMobileUser = GetMerchantDetails(UserId, false);
                            if (objMobileUser != null)
                            {
                                // The first of the merchant's transaction users with a positive
                                // IspaymentActive and a DeviceType containing "Gateway" supplies
                                // CreditTerminalID. That id becomes the terminal id sent to every
                                // gateway below.
                                var MerchantDetails = getData.USP_GetMechantTransactionUserDetails(objMobileUser.EmailId).Where(x => x.IspaymentActive > 0 && x.DeviceType.Contains("Gateway")).FirstOrDefault();
                                if (MerchantDetails != null)
                                    objMobileUser.TerminalId = MerchantDetails.CreditTerminalID;
                                else
                                {
                                    // Without such a row the refund stops with
                                    // TerminalIdNotRegistered, before anything is written.
                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TerminalIdNotRegistered", Language);
                                    return objTransactionRefundResponse;
                                }
                            }
                            // The invoice is found by its number. The payment is found by the same
                            // number as OrderNumber plus the receipt number, so the receipt picks
                            // which of several payments on an invoice gets refunded.
                            InvoiceDetails objInvoiceDetail = getData.InvoiceDetails.Where(x => x.InvoiceNumber == transactionRefundRequest.InvoiceNumber).FirstOrDefault();
                            objPaymentDetail = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && x.ReceiptNumber == transactionRefundRequest.ReceiptNumber).FirstOrDefault();

                            // This code is used usin athm mobile
                            #region
                            ATHMovilToken movilDetails = getData.ATHMovilToken.Where(x => x.UserId == UserId && x.IsActive == true).FirstOrDefault();
                            // refundBtnResponse receives the ath service reply. requestdata is
                            // filled from the merchant's active ATHMovilToken row and from the
                            // payment being refunded.
                            SetATHMovilRefundResponse refundBtnResponse = new SetATHMovilRefundResponse();
                            SetATHMovilRefundRequest requestdata = new SetATHMovilRefundRequest();

                            // The ath request is filled only when both the payment row and an
                            // active token row exist; otherwise its fields stay unset. The amount
                            // is the payment's full PaidAmount as text, and the reference is the
                            // ATHReferenceNo stored with the original payment.
                            if (objPaymentDetail != null && movilDetails != null)
                            {
                                requestdata.privateToken = movilDetails.PrivateToken;
                                requestdata.publicToken = movilDetails.PublicToken;
                                requestdata.referenceNumber = objPaymentDetail.ATHReferenceNo;
                                requestdata.amount = Convert.ToString(objPaymentDetail.PaidAmount);
                            }
                            #endregion

                            // An invoice and a matching payment are both required; otherwise the
                            // transaction is rolled back and ModuleNotFound returned.
                            if (objInvoiceDetail != null && objPaymentDetail != null)
                            {

                                // The checks below run in order, and each returns a failure before
                                // any write. They reject a missing TenderType, a missing
                                // PaymentMode (both answered with EmptyPaymentMode), a
                                // non-positive amount, a payment already flagged as refunded and a
                                // voided payment.
                                if (string.IsNullOrEmpty(objPaymentDetail.TenderType))
                                {
                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("EmptyPaymentMode", Language);
                                    return objTransactionRefundResponse;
                                }
                                if (string.IsNullOrEmpty(objPaymentDetail.PaymentMode))
                                {
                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("EmptyPaymentMode", Language);
                                    return objTransactionRefundResponse;
                                }
                                // PaidAmount is nullable here, and a lifted comparison with null
                                // is false, so a null amount passes this check. Zero and negative
                                // amounts are rejected. The Status text on this exit is the enum
                                // name rather than a resource lookup.
                                if (objPaymentDetail.PaidAmount <= 0)
                                {
                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ZeroAmount", Language);
                                    return objTransactionRefundResponse;
                                }
                                // IsRefundedByAmount is set on the original payment row after each
                                // successful ath, ach or shared-path refund, so this check stops
                                // the same payment from being refunded twice.
                                if (objPaymentDetail.IsRefundedByAmount == true)
                                {
                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("AlreadyRefunded", Language);
                                    return objTransactionRefundResponse;
                                }
                                if (!string.IsNullOrEmpty(objPaymentDetail.PaymentStatus))
                                {
                                    // The voided comparison ignores case, so "Voided" and "VOIDED"
                                    // are both rejected.
                                    if (objPaymentDetail.PaymentStatus.ToLower().Equals("voided"))
                                    {
                                        objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                        objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("AlreadyVoid", Language);
                                        return objTransactionRefundResponse;
                                    }
                                }
                                // Payments are all of the invoice's rows whose status is not
                                // failed and whose TenderType is not refund. Refunds are the
                                // non-failed rows whose TenderType is refund. Both are compared
                                // case-insensitively, and an empty sum counts as 0.
                                decimal TotalpaidAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && !x.TenderType.ToLower().Equals("refund")).Sum(x => x.PaidAmount) ?? default(decimal);

                                decimal TotalpaidRefundAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && x.TenderType.ToLower().Equals("refund")).Sum(x => x.PaidAmount) ?? default(decimal);

                                // Example: payments of 60 and 40 with a 40 refund already recorded
                                // give 100 paid and 40 refunded, so 40 >= 100 is false and the
                                // request proceeds. Once refunds reach 100, every further request
                                // for this invoice stops with AlreadyRefunded. An invoice with no
                                // qualifying payments gives 0 >= 0 and also stops here.
                                if (TotalpaidRefundAmount >= TotalpaidAmount)
                                {
                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("AlreadyRefunded", Language);
                                    return objTransactionRefundResponse;
                                }

                                // The invoice's order discounts are copied into objCashBack, with
                                // a null Price taken as 0.
                                var OrderDiscountDetail = getData.MobileOrderDiscount.Where(x => x.InvoiceId == objInvoiceDetail.Id).ToList();

                                if (OrderDiscountDetail != null && OrderDiscountDetail.Count > 0)
                                {
                                    objCashBack.OrderDiscounts = OrderDiscountDetail.Select(x => new Model.OrderDiscount
                                    {
                                        Discount = x.Discount,
                                        Price = x.Price ?? default(decimal),
                                        InvoiceId = x.InvoiceId,
                                        Amount = x.amount,
                                        DollarOrPercent = x.dollarOrPercent,
                                        CustomDiscount = x.CustomDiscount
                                    }).ToList();
                                }


                                if (!string.IsNullOrEmpty(transactionRefundRequest.DeviceType))
                                {
                                    transactionRefundRequest.DeviceType = transactionRefundRequest.DeviceType;
                                }
                                //If request is for gift card qrcode
                                if (!string.IsNullOrEmpty(transactionRefundRequest.GiftCardQRCode))
                                {
                                    // A gift card QR code in the request forces the redeem path,
                                    // whatever the payment mode was.
                                    tenderType = "redeem";
                                }
                                else
                                {
                                    // Otherwise the starting value is the payment's TenderType
                                    // lower-cased, for example "cash". The PaymentMode mappings
                                    // below may replace it.
                                    tenderType = objPaymentDetail.TenderType.ToLower().ToString();



                                    // PaymentMode is matched case-insensitively. creditcard,
                                    // debitcard, credit and card become emv, giftcard becomes
                                    // redeem, and ach and ath keep their names. Any other mode
                                    // leaves the lower-cased TenderType in place.
                                    if (objPaymentDetail.PaymentMode.ToLower().Equals("creditcard") || objPaymentDetail.PaymentMode.ToLower().Equals("debitcard") || objPaymentDetail.PaymentMode.ToLower().Equals("credit") || objPaymentDetail.PaymentMode.ToLower().Equals("card"))
                                    {
                                        tenderType = "emv";
                                    }
                                    else if (objPaymentDetail.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        tenderType = "redeem";
                                    }
                                    else if (objPaymentDetail.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        tenderType = "ach";
                                    }
                                    else if (objPaymentDetail.PaymentMode.ToLower().Equals("ath"))
                                    {
                                        tenderType = "ath";
                                    }
                                    // For invoices whose own TenderType is invoice, the mode is
                                    // mapped again with a different list. applepay and googlepay
                                    // also become emv, and any unlisted mode is used lower-cased
                                    // as the tender type. Example: PaymentMode "ApplePay" gives
                                    // emv on such an invoice, while on other invoices the
                                    // payment's TenderType is kept.
                                    if (!string.IsNullOrEmpty(objInvoiceDetail.TenderType))
                                    {
                                        if (objInvoiceDetail.TenderType.ToLower().Equals("invoice"))
                                        {
                                            if (objPaymentDetail.PaymentMode.ToLower().Equals("creditcard") || objPaymentDetail.PaymentMode.ToLower().Equals("debitcard") || objPaymentDetail.PaymentMode.ToLower().Equals("credit") || objPaymentDetail.PaymentMode.ToLower().Equals("applepay") || objPaymentDetail.PaymentMode.ToLower().Equals("googlepay"))
                                            {
                                                tenderType = "emv";
                                            }
                                            else if (objPaymentDetail.PaymentMode.ToLower().Equals("giftcard"))
                                            {
                                                tenderType = "redeem";
                                            }
                                            else if (objPaymentDetail.PaymentMode.ToLower().Equals("ach"))
                                            {
                                                tenderType = "ach";
                                            }
                                            else
                                            {
                                                tenderType = objPaymentDetail.PaymentMode.ToLower().ToString();
                                            }

                                        }
                                    }

                                }

                                // The ath and ach cases finish the refund themselves, committing
                                // or rolling back and returning inside the case. The cash, emv and
                                // redeem cases only set result and break, leaving parsing and
                                // bookkeeping to the block after the switch. Any other key fails
                                // with TenderTypeNotValid.
                                switch (tenderType)
                                {
                                    case "ath":
                                        {
                                            //  adding for ATHPayment

                                            if (!string.IsNullOrEmpty(objPaymentDetail.ATHReferenceNo))
                                            {
                                                // GenericHandler.SendRequestForATHMovilRefund
                                                // performs the ath refund with the token pair, the
                                                // reference and the full amount placed in
                                                // requestdata above. It runs only when the original
                                                // payment carries an ATHReferenceNo.
                                                refundBtnResponse = GenericHandler.SendRequestForATHMovilRefund(requestdata);
                                                JavaScriptSerializer jsSerializer = new JavaScriptSerializer();
                                                string objrefundresponse = jsSerializer.Serialize(refundBtnResponse);

                                                // When the reply has both a refund and an original
                                                // transaction, the refund status must read
                                                // completed, ignoring case, or the refund fails with
                                                // TransactionFailed.
                                                if (refundBtnResponse.refund != null && refundBtnResponse.originalTransaction != null)
                                                {
                                                    if (!refundBtnResponse.refund.status.ToLower().Equals("completed"))
                                                    {
                                                        dbContextTransaction.Rollback();
                                                        objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                        objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TransactionFailed", Language);
                                                        return objTransactionRefundResponse;
                                                    }
                                                }
                                                // A reply with neither part also fails. A reply with
                                                // only originalTransaction passes both checks, and
                                                // the read of refund.refundedAmount below then
                                                // throws, which the inner catch rolls back.
                                                if (refundBtnResponse.refund == null && refundBtnResponse.originalTransaction == null)
                                                {
                                                    dbContextTransaction.Rollback();
                                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TransactionFailed", Language);
                                                    return objTransactionRefundResponse;
                                                }
                                                // Get6Digits supplies the refund's receipt number.
                                                // If CheckReceiptNumberAlreadyExists reports it as
                                                // taken, one new number is drawn and used without a
                                                // second check.
                                                receiptNumber = Get6Digits();
                                                int CheckReceiptExists = CheckReceiptNumberAlreadyExists(receiptNumber);
                                                if (CheckReceiptExists > 0)
                                                {
                                                    receiptNumber = Get6Digits();
                                                }
                                                // The receipt link is the MobileReciptURL setting
                                                // followed by the Base64 of the receipt number's
                                                // UTF-8 bytes; for receipt 123456 the suffix is
                                                // MTIzNDU2.
                                                string ShortReceiptLink = ConfigurationManager.AppSettings["MobileReciptURL"];
                                                string ConvertedReceiptNumber = Convert.ToBase64String(Encoding.UTF8.GetBytes(receiptNumber));
                                                string shortedreceiptUrl = ShortReceiptLink + ConvertedReceiptNumber;

                                                // The shortener call is async, so it runs on the
                                                // thread pool and this thread blocks on Wait. An
                                                // exception inside it surfaces as an
                                                // AggregateException, which the inner catch turns
                                                // into a rollback. The shortUrl from its result is
                                                // what the refund row stores.
                                                var task = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                                                task.Wait();
                                                if (task != null)
                                                {
                                                    shortedreceiptUrl = task.Result.shortUrl;
                                                    shorturl = shortedreceiptUrl;
                                                }
                                                else
                                                {
                                                    shorturl = shortedreceiptUrl;

                                                }

                                                // The refund row copies order, tip, tax, discount,
                                                // mode and item fields from the original payment. It
                                                // is marked Success with TenderType refund and
                                                // linked to the invoice and the acting user.
                                                objMobilePayment.OrderNumber = transactionRefundRequest.InvoiceNumber;
                                                objMobilePayment.TenderType = MobileAppStaticValue.refund;
                                                objMobilePayment.AmountTender = objPaymentDetail.AmountTender;
                                                objMobilePayment.AmountChanges = objPaymentDetail.AmountChanges;
                                                // On this path the refunded amount comes from the
                                                // ath reply rather than from the original payment,
                                                // and ATHReferenceNo becomes the refund's own
                                                // reference.
                                                objMobilePayment.PaidAmount = Convert.ToDecimal(refundBtnResponse.refund.refundedAmount);
                                                objMobilePayment.CreatedDate = DateTime.UtcNow;
                                                objMobilePayment.ReceiptNumber = receiptNumber;
                                                objMobilePayment.PaymentStatus = MessageLog.Success.ToString();
                                                objMobilePayment.TipAmount = objPaymentDetail.TipAmount;
                                                objMobilePayment.PaymentMode = objPaymentDetail.PaymentMode;
                                                objMobilePayment.OrderDiscount = objPaymentDetail.OrderDiscount;
                                                objMobilePayment.TaxAmount = objPaymentDetail.TaxAmount;
                                                objMobilePayment.OrderType = objPaymentDetail.OrderType;
                                                objMobilePayment.ItemIds = objPaymentDetail.ItemIds;
                                                objMobilePayment.SplitItemIds = objPaymentDetail.SplitItemIds;
                                                objMobilePayment.IsRefundedByAmount = true;
                                                objMobilePayment.InvoiceDetailsId = objInvoiceDetail.Id;
                                                objMobilePayment.CreatedOn = userDetails.UserId;
                                                objMobilePayment.Parent_UserID = UserId;
                                                objMobilePayment.IsSubUser = Convert.ToBoolean(userDetails.IsSubUser);
                                                objMobilePayment.ReceiptShortUrl = shorturl;
                                                objMobilePayment.ATHTransactionId = objPaymentDetail.ATHTransactionId;
                                                objMobilePayment.ATHReferenceNo = refundBtnResponse.refund.referenceNumber;
                                                // The row is saved before the totals below are read,
                                                // so the refund just added already counts in
                                                // TotalRefundAmount.
                                                getData.MobilePaymentDetail.Add(objMobilePayment);
                                                getData.SaveChanges();

                                                // The invoice takes the new receipt number, the
                                                // refunded item ids, a modified time in UTC and the
                                                // refund-by-amount flag.
                                                objInvoiceDetail.RecieptNumber = receiptNumber;
                                                objInvoiceDetail.RefundedItemId = objPaymentDetail.ItemIds;
                                                objInvoiceDetail.ModifiedDate = DateTime.UtcNow;
                                                objInvoiceDetail.IsRefundByAmount = true;
                                                // The totals are recomputed after the new row with
                                                // the same filters as the checks above. The
                                                // invoice's PaidAmount becomes payments minus
                                                // refunds.
                                                decimal TotalAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && !x.TenderType.ToLower().Equals("refund")).Sum(x => x.PaidAmount) ?? default(decimal);

                                                decimal TotalRefundAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && x.TenderType.ToLower().Equals("refund")).Sum(x => x.PaidAmount) ?? default(decimal);
                                                // Example: 100 paid and 30 refunded gives 70 and
                                                // PartiallyRefunded with IsRefundable true. 100 paid
                                                // and 100 refunded gives 0 and Refunded with
                                                // IsRefundable false. With no payments, or when the
                                                // original payment exceeds the total, the invoice
                                                // amount and status are left as they were.
                                                if (TotalAmount > 0)
                                                {
                                                    if (objPaymentDetail.PaidAmount <= TotalAmount)
                                                    {
                                                        objInvoiceDetail.PaidAmount = TotalAmount - TotalRefundAmount;
                                                        if (objInvoiceDetail.PaidAmount <= 0)
                                                        {
                                                            objInvoiceDetail.PaymentStatus = "Refunded";
                                                            objInvoiceDetail.IsRefundable = false;
                                                        }
                                                        else
                                                        {
                                                            objInvoiceDetail.PaymentStatus = "PartiallyRefunded";
                                                            objInvoiceDetail.IsRefundable = true;
                                                        }
                                                    }
                                                }
                                                // The invoice changes are saved first, then the
                                                // original payment is flagged and saved.
                                                getData.SaveChanges();
                                                // Flagging the original payment is what blocks a
                                                // second refund of it through the IsRefundedByAmount
                                                // check.
                                                objPaymentDetail.IsRefundedByAmount = true;
                                                getData.SaveChanges();
                                                // Items are marked refunded only when the original
                                                // payment row's PaymentStatus reads exactly
                                                // Refunded, case included, and the row lists
                                                // ItemIds.
                                                if (!string.IsNullOrEmpty(objPaymentDetail.PaymentStatus))
                                                {
                                                    if (objPaymentDetail.PaymentStatus.Equals("Refunded"))
                                                    {
                                                        if (!string.IsNullOrEmpty(objPaymentDetail.ItemIds))
                                                        {
                                                            // ItemIds is a comma-separated list. Empty entries
                                                            // and entries that do not parse to a positive
                                                            // integer are skipped, so "12,,x,15" touches items
                                                            // 12 and 15 only.
                                                            string[] itemUpdateId = objPaymentDetail.ItemIds.Split(',');
                                                            if (itemUpdateId.Length > 0)
                                                            {
                                                                for (int i = 0; i < itemUpdateId.Length; i++)
                                                                {
                                                                    if (!string.IsNullOrEmpty(itemUpdateId[i]))
                                                                    {
                                                                        int itemId = 0;
                                                                        int.TryParse(itemUpdateId[i], out itemId);
                                                                        if (itemId > 0)
                                                                        {
                                                                            // Each item found is marked refunded with nothing
                                                                            // left. Its whole Quantity, passed through an int
                                                                            // cast, is recorded as refunded, and the change is
                                                                            // saved at once.
                                                                            var itemUpdate = getData.MobileItemsDetails.Where(x => x.ItemId == itemId).FirstOrDefault();
                                                                            if (itemUpdate != null)
                                                                            {
                                                                                itemUpdate.IsRefunded = true;
                                                                                itemUpdate.LeftQuantityAfterRefund = 0;
                                                                                itemUpdate.QuantityRefunded = itemUpdate.Quantity == null ? (decimal?)null : new decimal((int)itemUpdate.Quantity);
                                                                                getData.SaveChanges();
                                                                                // The copy added to listItem replaces null amounts
                                                                                // and quantities with 0, a null category with an
                                                                                // empty string and a null discount with zero.
                                                                                // FoodAmount falls back to 0 only when Amount is
                                                                                // null. Modifiers, discounts and taxes are loaded
                                                                                // for this item on this invoice.
                                                                                listItem.Add(new Items
                                                                                {
                                                                                    ItemId = itemUpdate.ItemId,
                                                                                    ItemName = itemUpdate.ItemName,
                                                                                    Amount = itemUpdate.Amount == null ? 0 : itemUpdate.Amount,
                                                                                    FoodAmount = itemUpdate.Amount == null ? 0 : itemUpdate.FoodAmount,
                                                                                    Quantity = itemUpdate.Quantity == null ? 0 : itemUpdate.Quantity,
                                                                                    ItemTaxAmount = itemUpdate.ItemTaxAmount == null ? 0 : itemUpdate.ItemTaxAmount,
                                                                                    ItemODAmount = itemUpdate.ItemODAmount == null ? 0 : itemUpdate.ItemODAmount,
                                                                                    IsRefunded = itemUpdate.IsRefunded,
                                                                                    LeftQuantityAfterRefund = itemUpdate.LeftQuantityAfterRefund ?? default(int),
                                                                                    IsInventoryItem = itemUpdate.IsInventoryItem,
                                                                                    InventoryID = itemUpdate.InventoryID ?? default(int),
                                                                                    Category = itemUpdate.Category == null ? string.Empty : itemUpdate.Category,
                                                                                    Discount = itemUpdate.Discount == null ? decimal.Zero : itemUpdate.Discount,
                                                                                    Modifiers = GetItemModifiers(itemUpdate.ItemId, objInvoiceDetail.Id),
                                                                                    ItemDiscounts = GetItemDiscount(itemUpdate.ItemId, objInvoiceDetail.Id),
                                                                                    ItemTax = GetItemTaxInvoice(itemUpdate.ItemId, objInvoiceDetail.Id)
                                                                                });
                                                                            }
                                                                        }


                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }

                                                // Commit makes the refund row, the invoice update,
                                                // the payment flag and the item updates permanent
                                                // together.
                                                dbContextTransaction.Commit();

                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                objTransactionRefundResponse.Status = MessageLog.Success.ToString();
                                                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TransactionSuccessful", Language);
                                                return objTransactionRefundResponse;
                                            }

                                            else
                                            {
                                                // A payment without an ATHReferenceNo sends nothing
                                                // and is rolled back. The Message is
                                                // objTransactionInfoStatus.Status, which nothing has
                                                // assigned on this path.
                                                dbContextTransaction.Rollback();
                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                objTransactionRefundResponse.Message = objTransactionInfoStatus.Status;
                                                return objTransactionRefundResponse;
                                            }


                                        }
                                    case "cash":

                                        {
                                            // The cash path needs the payment's original
                                            // TransactionInfo row for its system trace and AID.
                                            // Without it no request is sent, result stays empty
                                            // and the method ends in the generic rollback after
                                            // the switch.
                                            var transactionDetail = getData.TransactionInfo.Where(x => x.TransactionID == objPaymentDetail.TransactionInfoId).FirstOrDefault();
                                            if (transactionDetail != null)
                                            {
                                                // The cash refund request carries the payment's full
                                                // PaidAmount as a double, the merchant and terminal
                                                // ids, the original system trace and AID,
                                                // MessageType 3, an empty AuthCode and
                                                // IsRefundRequest.
                                                transactionRefundRequestModel.UserID = objMobileUser.UserId;
                                                transactionRefundRequestModel.TransactionAmount = Convert.ToDouble(objPaymentDetail.PaidAmount);
                                                transactionRefundRequestModel.MID = objMobileUser.MerchantId;
                                                transactionRefundRequestModel.TID = objMobileUser.TerminalId;
                                                transactionRefundRequestModel.UserSystemTrace = transactionDetail.SystemTrace;
                                                transactionRefundRequestModel.FirstName = objMobileUser.FirstName;
                                                transactionRefundRequestModel.EMailId = objMobileUser.EmailId;
                                                transactionRefundRequestModel.MessageType = 3;
                                                transactionRefundRequestModel.AID = transactionDetail.AID;
                                                transactionRefundRequestModel.InvoiceNumber = transactionRefundRequest.InvoiceNumber;

                                                // IsIVULotoIDGenerate is true only when the original
                                                // transaction row has a positive IVULotoID.
                                                if (transactionDetail.IVULotoID > 0)
                                                {
                                                    transactionRefundRequestModel.IsIVULotoIDGenerate = true;
                                                }
                                                else
                                                {
                                                    transactionRefundRequestModel.IsIVULotoIDGenerate = false;
                                                }
                                                transactionRefundRequestModel.AuthCode = string.Empty;
                                                transactionRefundRequestModel.IsRetail = transactionRefundRequest.IsRetail;
                                                transactionRefundRequestModel.DeviceModel = transactionRefundRequest.DeviceType;
                                                transactionRefundRequestModel.EmployeeId = transactionRefundRequest.SubUserId;
                                                transactionRefundRequestModel.IsRefundRequest = true;
                                                // GenericHandler.GetFormattedTransactionRequest
                                                // turns the model into the string that SendToServer
                                                // posts. The lower-cased payment mode and IsRetail
                                                // are passed along with it.
                                                string objTransactionRefundRequest = GenericHandler.GetFormattedTransactionRequest(transactionRefundRequestModel);

                                                // Serializing a string with JavaScriptSerializer
                                                // wraps it in quotes and escapes it, so the log
                                                // shows the request and the reply as JSON string
                                                // literals.
                                                ErrorLogging.LogInfo("RefundByAmount Request for CashTransaction:" + new JavaScriptSerializer().Serialize(objTransactionRefundRequest));

                                                result = GenericHandler.SendToServer(objTransactionRefundRequest, objPaymentDetail.PaymentMode.ToString().ToLower(), transactionRefundRequest.IsRetail);

                                                ErrorLogging.LogInfo("RefundByAmount Response for CashTransaction:" + new JavaScriptSerializer().Serialize(result));
                                            }
                                            break;
                                        }
                                    case "emv":
                                        {

                                            // Every card path needs the original TransactionInfo
                                            // row. Without it result stays empty and the method
                                            // ends in the generic rollback after the switch.
                                            var transactionDetail = getData.TransactionInfo.Where(x => x.TransactionID == objPaymentDetail.TransactionInfoId).FirstOrDefault();
                                            if (transactionDetail != null)
                                            {
                                                // A card detail whose CardType is anything but
                                                // debit, ignoring case, gets its request built right
                                                // here. A debit card, or a request without a card
                                                // detail, goes to the Type-based branches below,
                                                // where a null card detail matches none of them. A
                                                // card detail with a null CardType throws on ToLower
                                                // and is rolled back.
                                                if (transactionRefundRequest.CardDetail is CardDetail && transactionRefundRequest.CardDetail.CardType.ToLower() != "debit")
                                                {
                                                    transactionRefundRequestModel.UserID = objMobileUser.UserId;
                                                    transactionRefundRequestModel.MID = objMobileUser.MerchantId;
                                                    transactionRefundRequestModel.TID = objMobileUser.TerminalId;
                                                    transactionRefundRequestModel.UserSystemTrace = transactionDetail.SystemTrace;
                                                    transactionRefundRequestModel.CardType = transactionDetail.ActualCardType;
                                                    // The request takes ActualCardType, the original
                                                    // system trace and AID from the transaction row,
                                                    // Type 0, MessageType 3 and the merchant's zip code.
                                                    transactionRefundRequestModel.Type = 0;
                                                    transactionRefundRequestModel.FirstName = objMobileUser.FirstName;
                                                    transactionRefundRequestModel.EMailId = objMobileUser.EmailId;
                                                    transactionRefundRequestModel.MessageType = 3;
                                                    transactionRefundRequestModel.ZipCode = objMobileUser.MerchantZipCode;
                                                    transactionRefundRequestModel.AID = transactionDetail.AID;
                                                    transactionRefundRequestModel.InvoiceNumber = transactionRefundRequest.InvoiceNumber;
                                                    // IsIVULotoIDGenerate follows the original row's
                                                    // IVULotoID as on the cash path.
                                                    if (transactionDetail.IVULotoID > 0)
                                                    {
                                                        transactionRefundRequestModel.IsIVULotoIDGenerate = true;
                                                    }
                                                    else
                                                    {
                                                        transactionRefundRequestModel.IsIVULotoIDGenerate = false;
                                                    }
                                                    transactionRefundRequestModel.IsRetail = transactionRefundRequest.IsRetail;
                                                    transactionRefundRequestModel.DeviceModel = transactionRefundRequest.DeviceType;
                                                    transactionRefundRequestModel.EmployeeId = transactionRefundRequest.SubUserId;
                                                    // CardCountry is usa when the original row's
                                                    // IsUSissureCard is set, and empty otherwise.
                                                    if (transactionDetail.IsUSissureCard)
                                                    {
                                                        transactionRefundRequestModel.CardCountry = "usa";
                                                    }
                                                    else
                                                    {
                                                        transactionRefundRequestModel.CardCountry = "";
                                                    }
                                                    string objTransactionRefundRequest = GenericHandler.GetFormattedTransactionRequest(transactionRefundRequestModel);
                                                    ErrorLogging.LogInfo("RefundByAmount Request for Card Transaction:" + new JavaScriptSerializer().Serialize(objTransactionRefundRequest));

                                                    // This reply is parsed only once, by the block after
                                                    // the switch, unlike the replies of the debit
                                                    // branches.
                                                    result = GenericHandler.SendToServer(objTransactionRefundRequest, objPaymentDetail.PaymentMode.ToString().ToLower(), transactionRefundRequest.IsRetail);
                                                    ErrorLogging.LogInfo("RefundByAmount Response for Card Transaction:" + new JavaScriptSerializer().Serialize(result));
                                                }
                                                else
                                                {
                                                    // The debit branches are chosen by CardDetail.Type:
                                                    // 0 reads Track2Data directly, while 1 and 2 parse
                                                    // ICData as BER-TLV. Each is a separate if, but Type
                                                    // holds one value, so at most one runs.
                                                    if (transactionRefundRequest.CardDetail is CardDetail && transactionRefundRequest.CardDetail.Type == 0)
                                                    {

                                                        if (transactionRefundRequest.CardDetail is CardDetail && !string.IsNullOrEmpty(transactionRefundRequest.CardDetail.Track2Data))
                                                        {
                                                            // ConvertIntoTrack2Data yields the track text, and
                                                            // the part before the first '=' is taken as the card
                                                            // number and stored on the invoice. Example:
                                                            // "1234=5678" gives "1234". ExpiryDate is cleared
                                                            // before the request is built.
                                                            string track2Data = ConvertIntoTrack2Data(transactionRefundRequest.CardDetail.Track2Data);
                                                            cardNumber = track2Data.Split('=')[0].ToString();
                                                            objInvoiceDetail.CardNumber = cardNumber;
                                                            transactionRefundRequest.CardDetail.ExpiryDate = string.Empty;
                                                            // SetTransactionRequestValueForRefundCardTransaction
                                                            // builds the request from the refund request,
                                                            // original transaction, payment, merchant, track
                                                            // text and tagData, which is still empty on this
                                                            // path.
                                                            transactionRefundRequestModel = SetTransactionRequestValueForRefundCardTransaction(transactionRefundRequest, transactionDetail, objPaymentDetail, objMobileUser, track2Data, tagData);
                                                            // When the card number starts with the digit 3, the
                                                            // request also carries the number itself and an
                                                            // empty EMailId.
                                                            if (!string.IsNullOrEmpty(cardNumber))
                                                            {
                                                                if (cardNumber[0] == '3')
                                                                {
                                                                    transactionRefundRequestModel.CardNumber = cardNumber;
                                                                    transactionRefundRequestModel.EMailId = "";
                                                                }
                                                            }
                                                            string objTransactionRefundRequest = GenericHandler.GetFormattedTransactionRequest(transactionRefundRequestModel);
                                                            ErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + transactionRefundRequest.InvoiceNumber);

                                                            // Debit requests go out with the CreditCardC mode
                                                            // constant rather than the payment's own mode.
                                                            result = GenericHandler.SendToServer(objTransactionRefundRequest, MobileAppStaticValue.CreditCardC, transactionRefundRequest.IsRetail);
                                                            ErrorLogging.LogInfo("Generate Invoice Response of Card Transaction:" + new JavaScriptSerializer().Serialize(result));

                                                            // The reply is split on '&', and its first two pairs
                                                            // are split on '='. A reply with fewer than two
                                                            // pairs, or one of those pairs without '=', throws
                                                            // IndexOutOfRangeException and is rolled back by the
                                                            // inner catch.
                                                            spliteddata = result.Split('&');
                                                            transactionSerach = spliteddata[0].ToString().Split('=');
                                                            InvoiceStatus = spliteddata[1].ToString().Split('=');
                                                            spliteddata = result.Split('&');
                                                            transactionSerach = spliteddata[0].ToString().Split('=');
                                                            InvoiceStatus = spliteddata[1].ToString().Split('=');
                                                            // When the reply has more than 25 pairs, the value
                                                            // of the twenty-sixth is kept on
                                                            // objTransactionResponseModel if non-empty. That
                                                            // pair must contain '=' or the read of its value
                                                            // throws.
                                                            if (spliteddata.Count() > 25)
                                                            {
                                                                if (spliteddata[25] != null)
                                                                {
                                                                    var tempdata = Convert.ToString(spliteddata[25]).Split('=');
                                                                    if (tempdata != null)
                                                                    {
                                                                        if (!string.IsNullOrEmpty(tempdata[1]))
                                                                        {
                                                                            objTransactionResponseModel.FirstDataResponse = Convert.ToString(tempdata[1]);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            objTransactionInfoStatus.StatusCode = transactionSerach[1].ToString();
                                                            objTransactionInfoStatus.Status = InvoiceStatus[1].ToString();
                                                            // A status code equal to
                                                            // debitReversalStatusCodeSuccess is rewritten to
                                                            // statusCodeSuccess.
                                                            if (objTransactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.debitReversalStatusCodeSuccess.ToString()))
                                                            {
                                                                objTransactionInfoStatus.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                            }
                                                        }

                                                    }

                                                    // Type 1 uses chip data, and a card detail without
                                                    // ICData sends nothing, leaving result empty.
                                                    if (transactionRefundRequest.CardDetail is CardDetail && transactionRefundRequest.CardDetail.Type == 1)
                                                    {
                                                        if (transactionRefundRequest.CardDetail is CardDetail && !string.IsNullOrEmpty(transactionRefundRequest.CardDetail.ICData))
                                                        {
                                                            ICollection<BerTlv.Tlv> tags;
                                                            try
                                                            {
                                                                // Chip data that fails to parse answers Transaction
                                                                // Declined straight away, and nothing has been
                                                                // written yet.
                                                                tags = BerTlv.Tlv.ParseTlv(transactionRefundRequest.CardDetail.ICData.ToString());
                                                            }
                                                            catch
                                                            {
                                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                                objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                                                                objTransactionRefundResponse.Message = "Transaction Declined";
                                                                return objTransactionRefundResponse;
                                                            }
                                                            // Track2Data is still read from the card detail, not
                                                            // from the parsed chip tags.
                                                            string track2Data = ConvertIntoTrack2Data(transactionRefundRequest.CardDetail.Track2Data);

                                                            cardNumber = track2Data.Split('=')[0].ToString();
                                                            objInvoiceDetail.CardNumber = cardNumber;
                                                            if (!string.IsNullOrEmpty(cardNumber))
                                                            {
                                                                // The first digit of the card number is compared
                                                                // with four prefix constants to pick a provider
                                                                // label, which is empty when none matches or the
                                                                // number is empty.
                                                                startWith = cardNumber.ToString().Substring(0, 1);
                                                            }
                                                            string providerType = startWith == MobileAppStaticValue.Start_MCCardValue ? MobileAppStaticValue.Start_MCCardString : startWith == MobileAppStaticValue.Start_VICardValue ? MobileAppStaticValue.Start_VICardString : startWith == MobileAppStaticValue.Start_ElvibexCardValue ? MobileAppStaticValue.Start_ElvibexCardString : startWith == MobileAppStaticValue.Start_DICardValue ? MobileAppStaticValue.Start_DICardString : string.Empty;
                                                            // The tag value comes from the tag4F entry. The
                                                            // tag9F06 entry and then the tag84 entry are tried
                                                            // only when a tag4F entry exists but its value is
                                                            // empty. Without any tag4F entry, tagData keeps its
                                                            // previous value.
                                                            if (tags != null)
                                                            {
                                                                BerTlv.Tlv aIdValue = tags.Where(x => x.HexTag == MobileAppStaticValue.tag4F).FirstOrDefault();
                                                                if (!Equals(aIdValue, null))
                                                                {
                                                                    tagData = Convert.ToString(aIdValue.HexValue);

                                                                    if (string.IsNullOrEmpty(tagData))
                                                                    {
                                                                        BerTlv.Tlv aIdValueNew = tags.Where(x => x.HexTag == MobileAppStaticValue.tag9F06).FirstOrDefault();
                                                                        if (!object.Equals(aIdValueNew, null))
                                                                        {
                                                                            tagData = Convert.ToString(aIdValueNew.HexValue);
                                                                        }
                                                                        if (string.IsNullOrEmpty(tagData))
                                                                        {
                                                                            BerTlv.Tlv aIdValueNew1 = tags.Where(x => x.HexTag == MobileAppStaticValue.tag84).FirstOrDefault();
                                                                            if (!object.Equals(aIdValueNew1, null))
                                                                            {
                                                                                tagData = Convert.ToString(aIdValueNew1.HexValue);
                                                                            }
                                                                        }
                                                                    }

                                                                }
                                                            }

                                                            // The card type sent follows PinKSN: without a
                                                            // PinKSN the card goes out as Credit, and with one
                                                            // as Debit.
                                                            transactionRefundRequest.CardDetail.ExpiryDate = string.Empty;
                                                            if (string.IsNullOrEmpty(transactionRefundRequest.CardDetail.PinKSN))
                                                            {
                                                                transactionRefundRequest.CardDetail.CardType = "Credit";
                                                            }
                                                            if (transactionRefundRequest.CardDetail.Type == 3 && string.IsNullOrEmpty(transactionRefundRequest.CardDetail.PinKSN))
                                                            {
                                                                transactionRefundRequest.CardDetail.CardType = "Credit";
                                                            }
                                                            else if (transactionRefundRequest.CardDetail.Type == 3 && !string.IsNullOrEmpty(transactionRefundRequest.CardDetail.PinKSN))
                                                            {
                                                                transactionRefundRequest.CardDetail.CardType = "Debit";
                                                            }
                                                            else if (transactionRefundRequest.CardDetail.Type == 1 && !string.IsNullOrEmpty(transactionRefundRequest.CardDetail.PinKSN))
                                                            {
                                                                transactionRefundRequest.CardDetail.CardType = "Debit";
                                                            }
                                                            // The request is built after CardType and the
                                                            // cleared ExpiryDate have been set on the card
                                                            // detail, so the builder sees those values.
                                                            transactionRefundRequestModel = SetTransactionRequestValueForRefundCardTransaction(transactionRefundRequest, transactionDetail, objPaymentDetail, objMobileUser, track2Data, tagData);
                                                            if (!string.IsNullOrEmpty(cardNumber))
                                                            {
                                                                if (cardNumber[0] == '3')
                                                                {
                                                                    transactionRefundRequestModel.CardNumber = cardNumber;
                                                                    transactionRefundRequestModel.EMailId = "";
                                                                }
                                                            }
                                                            string objTransactionRefundRequest = GenericHandler.GetFormattedTransactionRequest(transactionRefundRequestModel);
                                                            ErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + transactionRefundRequest.InvoiceNumber);

                                                            // The reply goes through the same handling as on the
                                                            // Type 0 path: the split, the two status pairs, the
                                                            // optional twenty-sixth pair and the debit reversal
                                                            // code mapping.
                                                            result = GenericHandler.SendToServer(objTransactionRefundRequest, MobileAppStaticValue.CreditCardC, transactionRefundRequest.IsRetail);
                                                            ErrorLogging.LogInfo("Generate Invoice Response of Card Transaction:" + new JavaScriptSerializer().Serialize(result));

                                                            spliteddata = result.Split('&');
                                                            transactionSerach = spliteddata[0].ToString().Split('=');
                                                            InvoiceStatus = spliteddata[1].ToString().Split('=');
                                                            if (spliteddata.Count() > 25)
                                                            {
                                                                if (spliteddata[25] != null)
                                                                {
                                                                    var tempdata = Convert.ToString(spliteddata[25]).Split('=');
                                                                    if (tempdata != null)
                                                                    {
                                                                        if (!string.IsNullOrEmpty(tempdata[1]))
                                                                        {
                                                                            objTransactionResponseModel.FirstDataResponse = Convert.ToString(tempdata[1]);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            objTransactionInfoStatus.StatusCode = transactionSerach[1].ToString();
                                                            objTransactionInfoStatus.Status = InvoiceStatus[1].ToString();
                                                            if (objTransactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.debitReversalStatusCodeSuccess.ToString()))
                                                            {
                                                                objTransactionInfoStatus.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                            }
                                                        }
                                                    }

                                                    // Type 2 follows the Type 1 steps with three
                                                    // differences. The chip parse is not guarded,
                                                    // CardType is left as sent, and InvoiceNumber is set
                                                    // again after the builder returns.
                                                    if (transactionRefundRequest.CardDetail is CardDetail && transactionRefundRequest.CardDetail.Type == 2)
                                                    {
                                                        if (transactionRefundRequest.CardDetail is CardDetail && !string.IsNullOrEmpty(transactionRefundRequest.CardDetail.ICData))
                                                        {
                                                            // A chip-data parse failure here is not caught
                                                            // locally. The exception reaches the inner catch,
                                                            // which rolls back and answers ModuleNotFound.
                                                            ICollection<BerTlv.Tlv> tags = BerTlv.Tlv.ParseTlv(transactionRefundRequest.CardDetail.ICData.ToString());
                                                            string track2Data = ConvertIntoTrack2Data(transactionRefundRequest.CardDetail.Track2Data);
                                                            cardNumber = track2Data.Split('=')[0].ToString();
                                                            objInvoiceDetail.CardNumber = cardNumber;
                                                            if (!string.IsNullOrEmpty(cardNumber))
                                                            {
                                                                startWith = cardNumber.ToString().Substring(0, 1);
                                                            }
                                                            string providerType = startWith == MobileAppStaticValue.Start_MCCardValue ? MobileAppStaticValue.Start_MCCardString : startWith == MobileAppStaticValue.Start_VICardValue ? MobileAppStaticValue.Start_VICardString : startWith == MobileAppStaticValue.Start_ElvibexCardValue ? MobileAppStaticValue.Start_ElvibexCardString : startWith == MobileAppStaticValue.Start_DICardValue ? MobileAppStaticValue.Start_DICardString : string.Empty;
                                                            // The same tag lookup order as on the Type 1 path:
                                                            // tag4F first, with tag9F06 and tag84 as fallbacks
                                                            // only for an empty tag4F value.
                                                            BerTlv.Tlv aIdValue = tags.Where(x => x.HexTag == MobileAppStaticValue.tag4F).FirstOrDefault();
                                                            if (!Equals(aIdValue, null))
                                                            {
                                                                tagData = Convert.ToString(aIdValue.HexValue);
                                                                if (string.IsNullOrEmpty(tagData))
                                                                {
                                                                    BerTlv.Tlv aIdValueNew = tags.Where(x => x.HexTag == MobileAppStaticValue.tag9F06).FirstOrDefault();
                                                                    if (!object.Equals(aIdValueNew, null))
                                                                    {
                                                                        tagData = Convert.ToString(aIdValueNew.HexValue);
                                                                    }
                                                                    if (string.IsNullOrEmpty(tagData))
                                                                    {
                                                                        BerTlv.Tlv aIdValueNew1 = tags.Where(x => x.HexTag == MobileAppStaticValue.tag84).FirstOrDefault();
                                                                        if (!object.Equals(aIdValueNew1, null))
                                                                        {
                                                                            tagData = Convert.ToString(aIdValueNew1.HexValue);
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                            transactionRefundRequest.CardDetail.ExpiryDate = string.Empty;
                                                            // Only marker lines are logged around this send; the
                                                            // request and reply text are not.
                                                            ErrorLogging.LogInfo("Track2Data from ICData :: ");

                                                            transactionRefundRequestModel = SetTransactionRequestValueForRefundCardTransaction(transactionRefundRequest, transactionDetail, objPaymentDetail, objMobileUser, track2Data, tagData);
                                                            // InvoiceNumber is set after the builder returns, so
                                                            // this request carries the invoice being refunded
                                                            // whatever the builder put there.
                                                            transactionRefundRequestModel.InvoiceNumber = transactionRefundRequest.InvoiceNumber;
                                                            if (!string.IsNullOrEmpty(cardNumber))
                                                            {
                                                                if (cardNumber[0] == '3')
                                                                {
                                                                    transactionRefundRequestModel.CardNumber = cardNumber;
                                                                    transactionRefundRequestModel.EMailId = "";
                                                                }
                                                            }
                                                            string objTransactionRefundRequest = GenericHandler.GetFormattedTransactionRequest(transactionRefundRequestModel);
                                                            ErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + transactionRefundRequest.InvoiceNumber);
                                                            ErrorLogging.LogInfo("Send Transaction Request Data to Emv Server:");
                                                            result = GenericHandler.SendToServer(objTransactionRefundRequest, MobileAppStaticValue.CreditCardC, transactionRefundRequest.IsRetail);
                                                            ErrorLogging.LogInfo("Send Transaction Response Data to Emv Server:");
                                                            spliteddata = result.Split('&');
                                                            transactionSerach = spliteddata[0].ToString().Split('=');
                                                            InvoiceStatus = spliteddata[1].ToString().Split('=');

                                                            if (spliteddata.Count() > 25)
                                                            {
                                                                if (spliteddata[25] != null)
                                                                {
                                                                    var tempdata = Convert.ToString(spliteddata[25]).Split('=');
                                                                    if (tempdata != null)
                                                                    {
                                                                        if (!string.IsNullOrEmpty(tempdata[1]))
                                                                        {
                                                                            objTransactionResponseModel.FirstDataResponse = Convert.ToString(tempdata[1]);
                                                                        }
                                                                    }
                                                                }
                                                            }

                                                            objTransactionInfoStatus.StatusCode = transactionSerach[1].ToString();
                                                            objTransactionInfoStatus.Status = InvoiceStatus[1].ToString();
                                                            // As in the other debit branches, the debit reversal
                                                            // success code is mapped to statusCodeSuccess.
                                                            if (objTransactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.debitReversalStatusCodeSuccess.ToString()))
                                                            {
                                                                objTransactionInfoStatus.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                            }
                                                        }
                                                    }
                                                }

                                            }
                                            break;
                                        }
                                    case "redeem":
                                        {
                                            // A redeem without a gift card QR code stops with
                                            // ModuleNotFound, which is what happens when the
                                            // payment mode was giftcard.
                                            if (string.IsNullOrEmpty(transactionRefundRequest.GiftCardQRCode))
                                            {
                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                                                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                return objTransactionRefundResponse;
                                            }
                                            // The gift card request uses the scanned code as the
                                            // card number and the payment's full PaidAmount as a
                                            // double, along with the merchant and terminal ids.
                                            string giftCardNumber = transactionRefundRequest.GiftCardQRCode;
                                            objGiftCardRequest.UserId = objMobileUser.UserId;
                                            objGiftCardRequest.TransactionAmount = Convert.ToDouble(objPaymentDetail.PaidAmount);
                                            objGiftCardRequest.CardNumber = giftCardNumber;
                                            objGiftCardRequest.MerchantId = objMobileUser.MerchantId;
                                            objGiftCardRequest.TerminalId = objMobileUser.TerminalId;

                                            // Tax and service tax are enabled, with the
                                            // CalculationType_A constant, the fixed category text,
                                            // Type 1 and MessageType 1.
                                            objGiftCardRequest.IsTaxEnable = true;
                                            objGiftCardRequest.IsAllowServiceTax = true;
                                            objGiftCardRequest.CalculationType = MobileAppStaticValue.CalculationType_A;
                                            objGiftCardRequest.Category = "Belviria";
                                            objGiftCardRequest.Type = 1;
                                            objGiftCardRequest.MessageType = 1;
                                            objGiftCardRequest.DeviceType = transactionRefundRequest.DeviceType;
                                            objGiftCardRequest.EmployeeId = transactionRefundRequest.SubUserId;

                                            string objRedeemRequest = GenericHandler.GetFormattedGiftCardRequest(objGiftCardRequest);
                                            ErrorLogging.LogInfo("RefundByAmount Request for Gift Card Transaction:" + new JavaScriptSerializer().Serialize(objRedeemRequest));

                                            // The reply is parsed after the switch, where a redeem
                                            // reply takes its transaction id from the fifth pair.
                                            result = GenericHandler.SendToServer(objRedeemRequest, MobileAppStaticValue.GiftCard, transactionRefundRequest.IsRetail);
                                            ErrorLogging.LogInfo("RefundByAmount Response for Gift Card Transaction:" + new JavaScriptSerializer().Serialize(result));

                                            break;
                                        }
                                    case "ach":
                                        {
                                            // The ach path uses the DLDetails class of the
                                            // ACHProfitStar.DAL namespace, a different class from
                                            // this one.
                                            ACHProfitStar.DAL.DLDetails objAchRefundTransactionDAL = new ACHProfitStar.DAL.DLDetails();
                                            RefundTransactionReq objAchRefundTransactionReq = new RefundTransactionReq();
                                            RefundTransactionResponse objRefundTransactionResponse = new RefundTransactionResponse();
                                            // The original ACH record is the one linked from the
                                            // payment by ACHTransactionsInfoId, and a missing
                                            // record fails with ModuleNotFound.
                                            var achSaleDetails = getData.ACHTransactionsInfo.Where(x => x.ID == objPaymentDetail.ACHTransactionsInfoId).FirstOrDefault();

                                            if (achSaleDetails == null)
                                            {
                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                                                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                return objTransactionRefundResponse;
                                            }

                                            // The ACH record must still be a sale. A voided record
                                            // answers AlreadyVoid; a refunded one, or any other
                                            // non-sale, answers AlreadyRefund.
                                            if (!achSaleDetails.IsSale)
                                            {
                                                if (achSaleDetails.IsVoid)
                                                {
                                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("AlreadyVoid", Language);
                                                }
                                                else if (achSaleDetails.IsRefund)
                                                {
                                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("AlreadyRefund", Language);
                                                }
                                                else
                                                {
                                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("AlreadyRefund", Language);
                                                }
                                                objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                return objTransactionRefundResponse;
                                            }

                                            // The original reference number is required because
                                            // the refund call identifies the sale by it.
                                            if (string.IsNullOrEmpty(achSaleDetails.ReferenceNumber))
                                            {
                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                                                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                return objTransactionRefundResponse;
                                            }

                                            // The refund request carries the merchant id, the
                                            // original reference, the device type and the employee
                                            // id; no amount is set on it.
                                            objAchRefundTransactionReq.UserId = UserId;
                                            objAchRefundTransactionReq.OriginalReferenceNumber = Convert.ToString(achSaleDetails.ReferenceNumber);
                                            objAchRefundTransactionReq.DeviceType = transactionRefundRequest.DeviceType;
                                            objAchRefundTransactionReq.EmployeeId = transactionRefundRequest.SubUserId;
                                            // RefundTransaction performs the ACH refund; its
                                            // response decides every step below.
                                            objRefundTransactionResponse = objAchRefundTransactionDAL.RefundTransaction(objAchRefundTransactionReq);
                                            // The is-check is false only when RefundTransaction
                                            // returned null, which rolls back with ModuleNotFound.
                                            if (objRefundTransactionResponse is RefundTransactionResponse)
                                            {
                                                // An unsuccessful response rolls back with
                                                // TransactionFailed.
                                                if (!objRefundTransactionResponse.Success)
                                                {
                                                    dbContextTransaction.Rollback();
                                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TransactionFailed", Language);
                                                    return objTransactionRefundResponse;
                                                }
                                                // A successful response also needs ResponseCode
                                                // Success and a reference number. Otherwise the
                                                // method answers ModuleNotFound, and the uncommitted
                                                // transaction is discarded when disposed.
                                                if (objRefundTransactionResponse.ResponseCode.Equals("Success") && !string.IsNullOrEmpty(objRefundTransactionResponse.ReferenceNumber))
                                                {
                                                    if (achSaleDetails != null)
                                                    {
                                                        if (achSaleDetails.IsSale)
                                                        {
                                                            // The sale record loses its IsSale flag, which is
                                                            // what makes later ach refund requests for it fail.
                                                            achSaleDetails.IsSale = false;
                                                        }
                                                        getData.SaveChanges();

                                                        // The refund record is the first whose
                                                        // RefundReferenceNumber contains the returned
                                                        // reference. If none is found, id stays 0.
                                                        ACHTransactionsInfo achRefundDetails = getData.ACHTransactionsInfo.Where(x => x.RefundReferenceNumber.Contains(objRefundTransactionResponse.ReferenceNumber)).FirstOrDefault();

                                                        if (achRefundDetails != null)
                                                        {
                                                            id = achRefundDetails.ID;
                                                        }
                                                        // The receipt number and short link are produced as
                                                        // on the ath path.
                                                        receiptNumber = Get6Digits();
                                                        int CheckReceiptExists = CheckReceiptNumberAlreadyExists(receiptNumber);
                                                        if (CheckReceiptExists > 0)
                                                        {
                                                            receiptNumber = Get6Digits();
                                                        }
                                                        string ShortReceiptLink = ConfigurationManager.AppSettings["MobileReciptURL"];
                                                        string ConvertedReceiptNumber = Convert.ToBase64String(Encoding.UTF8.GetBytes(receiptNumber));
                                                        string shortedreceiptUrl = ShortReceiptLink + ConvertedReceiptNumber;

                                                        var task = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                                                        task.Wait();
                                                        if (task != null)
                                                        {
                                                            shortedreceiptUrl = task.Result.shortUrl;
                                                            shorturl = shortedreceiptUrl;
                                                        }
                                                        else
                                                        {
                                                            shorturl = shortedreceiptUrl;
                                                        }

                                                        objMobilePayment.OrderNumber = transactionRefundRequest.InvoiceNumber;
                                                        objMobilePayment.TenderType = MobileAppStaticValue.refund;
                                                        objMobilePayment.AmountTender = objPaymentDetail.AmountTender;
                                                        objMobilePayment.AmountChanges = objPaymentDetail.AmountChanges;
                                                        // The ach refund row records the original payment's
                                                        // full PaidAmount.
                                                        objMobilePayment.PaidAmount = Convert.ToDecimal(objPaymentDetail.PaidAmount);
                                                        objMobilePayment.CreatedDate = DateTime.UtcNow;
                                                        objMobilePayment.ReceiptNumber = receiptNumber;
                                                        objMobilePayment.PaymentStatus = MessageLog.Success.ToString();
                                                        objMobilePayment.TipAmount = objPaymentDetail.TipAmount;
                                                        objMobilePayment.PaymentMode = objPaymentDetail.PaymentMode;
                                                        objMobilePayment.OrderDiscount = objPaymentDetail.OrderDiscount;
                                                        objMobilePayment.TaxAmount = objPaymentDetail.TaxAmount;
                                                        objMobilePayment.OrderType = objPaymentDetail.OrderType;
                                                        objMobilePayment.ItemIds = objPaymentDetail.ItemIds;
                                                        objMobilePayment.SplitItemIds = objPaymentDetail.SplitItemIds;
                                                        objMobilePayment.IsRefundedByAmount = true;
                                                        objMobilePayment.InvoiceDetailsId = objInvoiceDetail.Id;
                                                        objMobilePayment.CreatedOn = userDetails.UserId;
                                                        objMobilePayment.Parent_UserID = UserId;
                                                        objMobilePayment.IsSubUser = Convert.ToBoolean(userDetails.IsSubUser);
                                                        objMobilePayment.ReceiptShortUrl = shorturl;
                                                        // The ACH refund record is linked through
                                                        // ACHTransactionsInfoId only when the mode is ach or
                                                        // cheque, ignoring case.
                                                        if (!string.IsNullOrEmpty(objPaymentDetail.PaymentMode))
                                                        {
                                                            if (objPaymentDetail.PaymentMode.ToLower().Equals("ach") || objPaymentDetail.PaymentMode.ToLower().Equals("cheque"))
                                                                objMobilePayment.ACHTransactionsInfoId = id;
                                                        }
                                                        getData.MobilePaymentDetail.Add(objMobilePayment);
                                                        getData.SaveChanges();

                                                        // transactionId is still empty on this path, so the
                                                        // invoice's TransactionId is set to an empty string.
                                                        // Parent_UserID is set on the invoice only on this
                                                        // path.
                                                        objInvoiceDetail.TransactionId = transactionId;
                                                        objInvoiceDetail.RecieptNumber = receiptNumber;
                                                        objInvoiceDetail.RefundedItemId = objPaymentDetail.ItemIds;
                                                        objInvoiceDetail.ModifiedDate = DateTime.UtcNow;
                                                        objInvoiceDetail.IsRefundByAmount = true;
                                                        objInvoiceDetail.Parent_UserID = Convert.ToInt32(userDetails.Parent_UserId);
                                                        // These totals pick refund rows with Contains on
                                                        // TenderType instead of the lower-cased equality the
                                                        // other paths use.
                                                        decimal TotalAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && !x.TenderType.Contains("refund")).Sum(x => x.PaidAmount) ?? default(decimal);

                                                        decimal TotalRefundAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && x.TenderType.Contains("refund")).Sum(x => x.PaidAmount) ?? default(decimal);
                                                        // The invoice amount and status then follow the same
                                                        // rule as on the ath path. No item rows are updated
                                                        // on the ach path.
                                                        if (TotalAmount > 0)
                                                        {
                                                            if (Convert.ToDecimal(objPaymentDetail.PaidAmount) <= TotalAmount)
                                                            {
                                                                objInvoiceDetail.PaidAmount = TotalAmount - TotalRefundAmount;
                                                                if (objInvoiceDetail.PaidAmount <= 0)
                                                                {
                                                                    objInvoiceDetail.PaymentStatus = "Refunded";
                                                                    objInvoiceDetail.IsRefundable = false;
                                                                }
                                                                else
                                                                {
                                                                    objInvoiceDetail.PaymentStatus = "PartiallyRefunded";
                                                                    objInvoiceDetail.IsRefundable = true;
                                                                }
                                                            }
                                                        }
                                                        getData.SaveChanges();
                                                        objPaymentDetail.IsRefundedByAmount = true;
                                                        getData.SaveChanges();
                                                        // Commit happens here, so the ach path never reaches
                                                        // the shared block after the switch.
                                                        dbContextTransaction.Commit();
                                                        objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                        objTransactionRefundResponse.Status = MessageLog.Success.ToString();
                                                        objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TransactionSuccessful", Language);
                                                        return objTransactionRefundResponse;
                                                    }
                                                }
                                                else
                                                {
                                                    // A response without ResponseCode Success or without
                                                    // a reference number ends here.
                                                    objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                                                    objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                    return objTransactionRefundResponse;
                                                }

                                            }
                                            else
                                            {
                                                // A null response from RefundTransaction ends here
                                                // with a rollback.
                                                dbContextTransaction.Rollback();
                                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                                return objTransactionRefundResponse;
                                            }
                                            break;

                                        }
                                    default:
                                        {
                                            // An unknown tender type, such as a lower-cased
                                            // TenderType that no case names, fails without writing
                                            // anything.
                                            objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                            objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TenderTypeNotValid", Language);
                                            return objTransactionRefundResponse;
                                        }
                                }


                                #region Update response in table


                                // The shared block handles cash, emv and redeem replies. It parses
                                // result again even when a card branch already did, reassigning
                                // StatusCode and Status from the first two pairs.
                                if (!string.IsNullOrEmpty(result))
                                {
                                    spliteddata = result.Split('&');

                                    if (!string.IsNullOrEmpty(spliteddata[0]))
                                    {
                                        transactionSerach = spliteddata[0].ToString().Split('=');
                                        // Double quotes in the second pair become spaces and
                                        // trailing spaces are trimmed, so a pair msg=Approved
                                        // followed by a double quote yields Approved.
                                        InvoiceStatus = spliteddata[1].Replace('"', ' ').TrimEnd().ToString().Split('=');
                                        objTransactionInfoStatus.StatusCode = transactionSerach[1].ToString();
                                        objTransactionInfoStatus.Status = InvoiceStatus[1].ToString();
                                        // For redeem, the transaction id is the value of the fifth
                                        // pair cut at its first double quote, so tid=789 followed
                                        // by a quote gives 789. For the other tenders it is the
                                        // value of the third pair. A reply with fewer pairs leaves
                                        // transactionId empty.
                                        if (tenderType.Equals("redeem"))
                                        {

                                            if (spliteddata.Count() > 4)
                                            {
                                                if (spliteddata[4] != null)
                                                {
                                                    var Redeemtid = spliteddata[4].ToString().Split('=');
                                                    var RedeemFinaltid = Redeemtid[1].ToString().Split('"');
                                                    transactionId = Convert.ToString(RedeemFinaltid[0]);
                                                }
                                            }

                                        }
                                        else
                                        {
                                            if (spliteddata.Count() > 2)
                                            {
                                                if (spliteddata[2] != null)
                                                {
                                                    var tid = spliteddata[2].ToString().Split('=');
                                                    transactionId = Convert.ToString(tid[1]);
                                                }
                                            }
                                        }

                                        // The twenty-sixth pair is read again as in the card
                                        // branches.
                                        if (spliteddata.Count() > 25)
                                        {
                                            if (spliteddata[25] != null)
                                            {
                                                var tempdata = Convert.ToString(spliteddata[25]).Split('=');
                                                if (tempdata != null)
                                                {
                                                    if (!string.IsNullOrEmpty(tempdata[1]))
                                                    {
                                                        objTransactionResponseModel.FirstDataResponse = Convert.ToString(tempdata[1]);
                                                    }
                                                }
                                            }
                                        }


                                    }
                                    if (objTransactionInfoStatus != null || spliteddata.Count() > 0)
                                    {

                                        // Any status code other than statusCodeSuccess, compared
                                        // as text, rolls back and returns the gateway's status
                                        // text as the Message. A null StatusCode, left on the cash
                                        // or redeem path when the first pair is empty, throws here
                                        // and is rolled back by the inner catch.
                                        if (!objTransactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                                        {
                                            dbContextTransaction.Rollback();
                                            objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                            objTransactionRefundResponse.Message = objTransactionInfoStatus.Status;
                                            return objTransactionRefundResponse;
                                        }

                                        // The receipt number and short link are produced exactly
                                        // as on the ath path.
                                        receiptNumber = Get6Digits();
                                        int CheckReceiptExists = CheckReceiptNumberAlreadyExists(receiptNumber);
                                        if (CheckReceiptExists > 0)
                                        {
                                            receiptNumber = Get6Digits();
                                        }
                                        string ShortReceiptLink = ConfigurationManager.AppSettings["MobileReciptURL"];
                                        string ConvertedReceiptNumber = Convert.ToBase64String(Encoding.UTF8.GetBytes(receiptNumber));
                                        string shortedreceiptUrl = ShortReceiptLink + ConvertedReceiptNumber;

                                        var task = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl));
                                        task.Wait();
                                        if (task != null)
                                        {
                                            shortedreceiptUrl = task.Result.shortUrl;
                                            shorturl = shortedreceiptUrl;
                                        }
                                        else
                                        {
                                            shorturl = shortedreceiptUrl;

                                        }

                                        // The refund row for these tenders records the original
                                        // payment's full PaidAmount, as on the ach path.
                                        objMobilePayment.OrderNumber = transactionRefundRequest.InvoiceNumber;
                                        objMobilePayment.TenderType = MobileAppStaticValue.refund;
                                        objMobilePayment.AmountTender = objPaymentDetail.AmountTender;
                                        objMobilePayment.AmountChanges = objPaymentDetail.AmountChanges;
                                        objMobilePayment.PaidAmount = Convert.ToDecimal(objPaymentDetail.PaidAmount);
                                        objMobilePayment.CreatedDate = DateTime.UtcNow;
                                        objMobilePayment.ReceiptNumber = receiptNumber;
                                        objMobilePayment.PaymentStatus = MessageLog.Success.ToString();
                                        objMobilePayment.TipAmount = objPaymentDetail.TipAmount;
                                        objMobilePayment.PaymentMode = objPaymentDetail.PaymentMode;
                                        objMobilePayment.OrderDiscount = objPaymentDetail.OrderDiscount;
                                        objMobilePayment.TaxAmount = objPaymentDetail.TaxAmount;
                                        objMobilePayment.OrderType = objPaymentDetail.OrderType;
                                        objMobilePayment.ItemIds = objPaymentDetail.ItemIds;
                                        objMobilePayment.SplitItemIds = objPaymentDetail.SplitItemIds;
                                        objMobilePayment.IsRefundedByAmount = true;
                                        objMobilePayment.InvoiceDetailsId = objInvoiceDetail.Id;
                                        objMobilePayment.CreatedOn = userDetails.UserId;
                                        objMobilePayment.Parent_UserID = UserId;
                                        objMobilePayment.IsSubUser = Convert.ToBoolean(userDetails.IsSubUser);
                                        objMobilePayment.ReceiptShortUrl = shorturl;
                                        // A redeem refund is stored with the GiftCard mode and the
                                        // gateway id in GiftCardTransactionInfoId, and other
                                        // refunds store the id in TransactionInfoId. Either way
                                        // transactionId must parse as an integer: an empty id
                                        // throws FormatException, and the inner catch rolls back.
                                        if (tenderType.Equals("redeem"))
                                        {
                                            objMobilePayment.PaymentMode = MobileAppStaticValue.GiftCard;
                                            objMobilePayment.GiftCardTransactionInfoId = Convert.ToInt32(transactionId);
                                        }
                                        else
                                        {
                                            objMobilePayment.TransactionInfoId = Convert.ToInt32(transactionId);
                                        }

                                        getData.MobilePaymentDetail.Add(objMobilePayment);
                                        getData.SaveChanges();
                                        // The invoice takes the gateway transaction id, the new
                                        // receipt and the refunded item ids.
                                        objInvoiceDetail.TransactionId = transactionId;
                                        objInvoiceDetail.RecieptNumber = receiptNumber;
                                        objInvoiceDetail.RefundedItemId = objPaymentDetail.ItemIds;
                                        objInvoiceDetail.ModifiedDate = DateTime.UtcNow;
                                        objInvoiceDetail.IsRefundByAmount = true;
                                        decimal TotalAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && !x.TenderType.ToLower().Equals("refund")).Sum(x => x.PaidAmount) ?? default(decimal);

                                        decimal TotalRefundAmount = getData.MobilePaymentDetail.Where(x => x.OrderNumber == transactionRefundRequest.InvoiceNumber && !x.PaymentStatus.ToLower().Equals("failed") && x.TenderType.ToLower().Equals("refund")).Sum(x => x.PaidAmount) ?? default(decimal);
                                        // The invoice's amount and status follow the same totals
                                        // rule as on the ath path.
                                        if (TotalAmount > 0)
                                        {
                                            if (objPaymentDetail.PaidAmount <= TotalAmount)
                                            {
                                                objInvoiceDetail.PaidAmount = TotalAmount - TotalRefundAmount;
                                                if (objInvoiceDetail.PaidAmount <= 0)
                                                {
                                                    objInvoiceDetail.PaymentStatus = "Refunded";
                                                    objInvoiceDetail.IsRefundable = false;
                                                }
                                                else
                                                {
                                                    objInvoiceDetail.PaymentStatus = "PartiallyRefunded";
                                                    objInvoiceDetail.IsRefundable = true;
                                                }
                                            }
                                        }
                                        // The invoice is saved before the original payment is
                                        // flagged, as on the other paths.
                                        getData.SaveChanges();
                                        objPaymentDetail.IsRefundedByAmount = true;
                                        getData.SaveChanges();
                                        // Items are updated under the same condition, and in the
                                        // same way, as on the ath path.
                                        if (!string.IsNullOrEmpty(objPaymentDetail.PaymentStatus))
                                        {
                                            if (objPaymentDetail.PaymentStatus.Equals("Refunded"))
                                            {
                                                if (!string.IsNullOrEmpty(objPaymentDetail.ItemIds))
                                                {
                                                    string[] itemUpdateId = objPaymentDetail.ItemIds.Split(',');
                                                    if (itemUpdateId.Length > 0)
                                                    {
                                                        for (int i = 0; i < itemUpdateId.Length; i++)
                                                        {
                                                            if (!string.IsNullOrEmpty(itemUpdateId[i]))
                                                            {
                                                                int itemId = 0;
                                                                int.TryParse(itemUpdateId[i], out itemId);
                                                                if (itemId > 0)
                                                                {
                                                                    var itemUpdate = getData.MobileItemsDetails.Where(x => x.ItemId == itemId).FirstOrDefault();
                                                                    if (itemUpdate != null)
                                                                    {
                                                                        itemUpdate.IsRefunded = true;
                                                                        itemUpdate.LeftQuantityAfterRefund = 0;
                                                                        itemUpdate.QuantityRefunded = itemUpdate.Quantity == null ? (decimal?)null : new decimal((int)itemUpdate.Quantity);
                                                                        getData.SaveChanges();
                                                                        listItem.Add(new Items
                                                                        {
                                                                            ItemId = itemUpdate.ItemId,
                                                                            ItemName = itemUpdate.ItemName,
                                                                            Amount = itemUpdate.Amount == null ? 0 : itemUpdate.Amount,
                                                                            FoodAmount = itemUpdate.Amount == null ? 0 : itemUpdate.FoodAmount,
                                                                            Quantity = itemUpdate.Quantity == null ? 0 : itemUpdate.Quantity,
                                                                            ItemTaxAmount = itemUpdate.ItemTaxAmount == null ? 0 : itemUpdate.ItemTaxAmount,
                                                                            ItemODAmount = itemUpdate.ItemODAmount == null ? 0 : itemUpdate.ItemODAmount,
                                                                            IsRefunded = itemUpdate.IsRefunded,
                                                                            LeftQuantityAfterRefund = itemUpdate.LeftQuantityAfterRefund ?? default(int),
                                                                            IsInventoryItem = itemUpdate.IsInventoryItem,
                                                                            InventoryID = itemUpdate.InventoryID ?? default(int),
                                                                            Category = itemUpdate.Category == null ? string.Empty : itemUpdate.Category,
                                                                            Discount = itemUpdate.Discount == null ? decimal.Zero : itemUpdate.Discount,
                                                                            Modifiers = GetItemModifiers(itemUpdate.ItemId, objInvoiceDetail.Id),
                                                                            ItemDiscounts = GetItemDiscount(itemUpdate.ItemId, objInvoiceDetail.Id),
                                                                            ItemTax = GetItemTaxInvoice(itemUpdate.ItemId, objInvoiceDetail.Id)
                                                                        });
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }



                                        // Commit covers everything written since BeginTransaction
                                        // on this path.
                                        dbContextTransaction.Commit();
                                        objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        objTransactionRefundResponse.Status = MessageLog.Success.ToString();
                                        objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("TransactionSuccessful", Language);
                                        return objTransactionRefundResponse;


                                    }
                                    else
                                    {
                                        dbContextTransaction.Rollback();
                                        objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                        objTransactionRefundResponse.Message = objTransactionInfoStatus.Status;
                                        return objTransactionRefundResponse;
                                    }

                                }

                                #endregion

                                // Reached when result is empty, so no gateway reply was parsed,
                                // and the Message is the unassigned status text.
                                dbContextTransaction.Rollback();
                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                objTransactionRefundResponse.Message = objTransactionInfoStatus.Status;
                                return objTransactionRefundResponse;
                            }
                            else
                            {
                                // A missing invoice or payment row is rolled back with
                                // ModuleNotFound.
                                dbContextTransaction.Rollback();
                                objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                                return objTransactionRefundResponse;
                            }
                        }
                        else
                        {
                            dbContextTransaction.Rollback();
                            objTransactionRefundResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                            objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", Language);
                            return objTransactionRefundResponse;
                        }
                    }
                    catch (Exception ex)
                    {
                        // The exception is logged and rolled back and ModuleNotFound is set, after
                        // which control falls to the final return.
                        ErrorLogging.LogError(ex);
                        dbContextTransaction.Rollback();
                        objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                        objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                        objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                // Catches failures outside the inner handler, such as creating the context,
                // beginning the transaction or a failure inside the inner handler itself. Language
                // may still be empty here.
                objTransactionRefundResponse.Message = GenericHandler.GetResourceValue("ModuleNotFound", Language);
                objTransactionRefundResponse.Status = MessageLog.Failed.ToString();
                objTransactionRefundResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            // Reached only after one of the handlers has filled the failure response.
            return objTransactionRefundResponse;
        }

    }
}
