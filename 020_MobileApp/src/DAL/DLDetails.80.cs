/*
 * Captures tip adjustments in bulk, for a list of receipt numbers that all share one tip amount.
 * For each receipt it loads the stored transaction, picks the merchant's active gateway terminal,
 * sends a formatted request to the card server, and parses the '&'-separated reply. On success it
 * adds the tip to the invoice and the payment detail and saves both. It then rebuilds a receipt
 * view and adds it to the result. One success anywhere makes the whole response succeed, and the
 * list holds only the receipts that succeeded.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns a response whose StatusCode is success only if at least one receipt was
        /// captured; no receipts, no successes, or any exception give the failed code.
        /// </summary>
        public MobilePaymentDetailResponse captureBulkTransaction(TipAdjustmentInRestaurant Request, MerchantInfo objMerchantInfo, MobileApp_Entities databaseEntities)
        {
            // The response is built up across all receipts; ResponseData is set only on the
            // success path, so a failed response carries only its status code.
            MobilePaymentDetailResponse objMobilePaymentDetailResponse = new MobilePaymentDetailResponse();
            MobilePaymentDetailTipResponse responseTipData = new MobilePaymentDetailTipResponse();
            try
            {
                // Collects one PaymentDetail per receipt that the server accepted; receipts that
                // fail or are skipped add nothing.
                var paymentdetails = new List<PaymentDetail>();
                // Shared by the whole loop and never reset, so one accepted receipt is enough to
                // report success for the batch.
                bool success = false;
                // Both are passed unchanged into the request builders; terminalID is filled from
                // the merchant's gateway device below and stays empty when none is found.
                string SAF_Error_Date = string.Empty;
                string terminalID = string.Empty;
                User UserInfo = new User();
                // An empty ReceiptNumbers list skips all work and returns the failed status.
                if (Request.ReceiptNumbers.Count > 0)
                {
                    // Each receipt is processed and saved on its own, so receipts handled before a
                    // later exception keep their saved changes even though the method then reports
                    // failure.
                    foreach (var receiptNumber in Request.ReceiptNumbers)
                    {
                        // These parsing buffers are declared inside the loop, so no reply values
                        // carry over from one receipt to the next.
                        string[] RequestArray = null;
                        string[] statusCodeArray = null;
                        string[] statusArray = null;
                        string statusCode = string.Empty;
                        string TransactionId = string.Empty;
                        TransactionInfoStatus transactionInfoStatus = new TransactionInfoStatus();
                        var invoiceDetailRequest = new InvoiceDetailsRequest();
                        MobilePaymentDetail objMobilePaymentDetails = new MobilePaymentDetail();
                        // The stored transaction is mapped into an InvoiceDetailsRequest that
                        // mixes database values with the caller's values (tip, device type, user
                        // ids); when the procedure yields several rows, LastOrDefault keeps the
                        // last one.
                        invoiceDetailRequest = (from x in databaseEntities.usp_getTransactionInfoUsingReceiptNo(receiptNumber)
                                                select new InvoiceDetailsRequest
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
                                                    UserId = Request.UserId,
                                                    SubUserId = Convert.ToInt32(x.CreatedOn),
                                                    ParentUserId = Request.ParentUserId,
                                                    IsSubUser = Request.IsSubUser,
                                                    CardDetail = new CardDetails
                                                    {
                                                        CardType = x.ActualCardType,
                                                        CardEntryMode = x.CardEntryMode
                                                    }
                                                }).LastOrDefault();

                        // The merchant's user record is looked up again for each receipt; its
                        // EmailId selects the device rows that are searched for a terminal.
                        UserInfo = databaseEntities.User.Where(x => x.UserId == objMerchantInfo.UserId).FirstOrDefault();
                        // The device rows depend only on the merchant, so every receipt in a batch
                        // resolves to the same terminal.
                        List<USP_GetMechantTransactionUserDetails_Result> MerchantUserDetails = databaseEntities.USP_GetMechantTransactionUserDetails(UserInfo.EmailId).ToList();
                        if (MerchantUserDetails != null && MerchantUserDetails.Count > 0)
                        {
                            // Takes the CreditTerminalID of the first row whose device type is
                            // "gateway" (any letter case) with IspaymentActive equal to 1, and
                            // stops searching there; rows with a null or empty device type are
                            // passed over.
                            foreach (var MerchantUser in MerchantUserDetails)
                            {
                                if (MerchantUser.DeviceType != null && MerchantUser.DeviceType != "")
                                {
                                    if (MerchantUser.DeviceType.ToLower() == "gateway" && MerchantUser.IspaymentActive == 1)
                                    {
                                        terminalID = MerchantUser.CreditTerminalID;
                                        break;
                                    }
                                }
                            }
                        }
                        // Receipts that are already tip-adjusted are skipped entirely: no request
                        // is sent, nothing is saved and no detail is added.
                        if (!invoiceDetailRequest.IsTipAdjusted)
                        {
                            // Maps the stored entry mode to a numeric card Type: mag_swipe 0, chip
                            // 1, emvctls 2, msrctls 3; any other mode leaves Type at its default
                            // value.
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
                            // Only cash and emv tenders, compared without regard to case, produce
                            // a server request; every other tender type falls to default and is
                            // skipped.
                            switch (invoiceDetailRequest.TenderType.ToLower())
                            {
                                case "cash":
                                    // The cash request is built with an empty status code argument
                                    // and the gateway terminal found above.
                                    var _TransactionRequestForCash = SetTransactionRequestValueForCash(invoiceDetailRequest, objMerchantInfo, SAF_Error_Date, string.Empty, terminalID);
                                    string str_bulkTipsRequestForCash = GenericHandler.GetFormattedTransactionRequest(_TransactionRequestForCash);
                                    // The formatted request string is JSON-serialized before
                                    // logging, so the log shows it as a quoted, escaped string.
                                    ErrorLogging.LogInfo("BulkTipAdjustment Request for Cash Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(str_bulkTipsRequestForCash));
                                    // Both tender branches send to the same CreditCardC endpoint;
                                    // IsRetail is always false here, as set in the query above.
                                    string str_bulkTipsResponseForCash = GenericHandler.SendToServer(str_bulkTipsRequestForCash, MobileAppStaticValue.CreditCardC, invoiceDetailRequest.IsRetail);
                                    ErrorLogging.LogInfo("BulkTipAdjustment Response of Cash Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(str_bulkTipsResponseForCash));
                                    // The reply is read by position, not by key: the first three
                                    // '&' pairs are taken as status code, status and transaction
                                    // id, each value being the text after '='. For example,
                                    // "k1=v1&k2=v2&k3=42" gives StatusCode v1, Status v2 and
                                    // TransactionId 42.
                                    RequestArray = str_bulkTipsResponseForCash.Split('&');
                                    statusCodeArray = RequestArray[0].ToString().Split('=');
                                    statusArray = RequestArray[1].ToString().Split('=');
                                    transactionInfoStatus.StatusCode = statusCodeArray[1].ToString();
                                    transactionInfoStatus.Status = statusArray[1].ToString();
                                    var transactionIdArray = RequestArray[2].ToString().Split('=');
                                    TransactionId = Convert.ToString(transactionIdArray[1]);
                                    // Only an exact string match with the success code counts as
                                    // accepted; any other code leaves this receipt out and changes
                                    // nothing in the database.
                                    if (transactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                                    {

                                        success = true;
                                        // update the invoiceobject in database
                                        var invoice = databaseEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                        // The tip is added onto the invoice's existing tip and
                                        // total. For example, a stored tip of 2 and total of 20
                                        // with a request tip of 3 become 5 and 23; the change is
                                        // saved at once.
                                        if (invoice != null)
                                        {
                                            invoice.ModifiedDate = DateTime.UtcNow;
                                            invoice.TipAmount = invoice.TipAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            invoice.TotalAmount = invoice.TotalAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            databaseEntities.SaveChanges();
                                        }
                                        // updte mpd
                                        objMobilePaymentDetails = databaseEntities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                        // On the payment detail the tip is replaced, not added,
                                        // while PaidAmount grows by the tip. For example, a stored
                                        // tip of 2, a paid amount of 20 and a tip of 3 give a tip
                                        // of 3 and a paid amount of 23.
                                        objMobilePaymentDetails.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                        objMobilePaymentDetails.IsTipAdjusted = true;
                                        objMobilePaymentDetails.PaidAmount = objMobilePaymentDetails.PaidAmount + Convert.ToDecimal(invoiceDetailRequest.TipAmount);
                                        objMobilePaymentDetails.PaymentStatus = MobileAppStaticValue.Captured;
                                        objMobilePaymentDetails.IsCaptured = true;
                                        // Links the payment detail to the transaction id returned
                                        // by the server; a non-numeric id makes Convert.ToInt32
                                        // throw, and that fails the whole batch.
                                        objMobilePaymentDetails.TransactionInfoId = Convert.ToInt32(TransactionId);
                                        // In Entity Framework, marking the entity Modified right
                                        // after Add makes SaveChanges write it as an update of the
                                        // existing row, with all its properties, instead of an
                                        // insert.
                                        databaseEntities.MobilePaymentDetail.Add(objMobilePaymentDetails);
                                        databaseEntities.Entry(objMobilePaymentDetails).State = System.Data.Entity.EntityState.Modified;
                                        databaseEntities.SaveChanges();
                                      

                                        // The receipt view is rebuilt from GetReceiptData after
                                        // saving, so it reflects the new tip, paid amount and
                                        // captured status.
                                        if (objMobilePaymentDetails != null)
                                        {
                                            var result = databaseEntities.GetReceiptData(invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                            if (result != null)
                                            {
                                                PaymentDetail obj = new PaymentDetail();
                                                // AutoHostTimeZone from app settings is used only
                                                // for the auto-close time; CreatedDate uses the
                                                // merchant's own time zone.
                                                string time = ConfigurationManager.AppSettings["AutoHostTimeZone"];
                                                obj.IsTipAdjusted = result.MPDIsTipAdjusted;
                                                obj.OrderNumber = result.MPDOrderNumber;
                                                obj.TenderType = result.MPDTenderType;
                                                obj.PaidAmount = result.MPDPaidAmount;
                                                obj.TipAmount = result.TipAmount;
                                                // CreatedDate is the stored creation time converted
                                                // into the merchant's time zone and rendered with
                                                // the default DateTime string format.
                                                obj.CreatedDate = GenericHandler.ConvertTimeZone(Convert.ToDateTime(result.MPDCreatedDate), objMerchantInfo.MerchantTimeZone).ToString();
                                                // The auto-close day is the creation date as seen in
                                                // the AutoHostTimeZone; a null creation date falls
                                                // back to the current UTC time.
                                                var dateAutoClose = GenericHandler.ConvertTimeZone(result.MPDCreatedDate ?? DateTime.UtcNow, time).Date.ToString("MM/dd/yyyy");
                                                // The merchant's AutoHostTime is joined to that day
                                                // and parsed back. For example, with an AutoHostTime
                                                // of 23:00 this gives 23:00 on the creation day in
                                                // that zone, which is then converted to UTC.
                                                var fullDate = Convert.ToDateTime(dateAutoClose + " " + objMerchantInfo.AutoHostTime); //Here is Date with Required Time
                                                obj.AutoCloseDateTime = GenericHandler.ConvertTimeToUTC(fullDate, time).ToString(); //Here is AutoHost time
                                                obj.AmountChanges = Convert.ToDouble(result.IDSAmountChanges);
                                                obj.AmountTender = Convert.ToDouble(result.IDSAmountTender);
                                                obj.AID = result.TIAID == null ? string.Empty : result.TIAID;
                                                obj.AuthCode = result.TIAuthCode == null ? string.Empty : result.TIAuthCode;
                                                // IVULotoID is set for every tender here and set
                                                // again in the emv block below.
                                                obj.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                                obj.ReceiptNumber = result.MPDReceiptNumber;
                                                obj.PaymentMode = result.PaymentMode;
                                                obj.PaymentStatus = result.PaymentStatus;
                                                obj.OrderDiscount = result.OrderDiscount;
                                                obj.OrderType = result.OrderType;
                                                obj.TaxAmount = result.TaxAmount;
                                                obj.ItemIds = result.ItemIds;
                                                obj.SplitItemIds = result.SplitItemIds;
                                                obj.IsRefundedByAmount = result.IsRefundedByAmount;
                                                obj.TypeOfRecord = result.RecordType == null ? string.Empty : result.RecordType;
                                                obj.CreatedOn = result.MPDCreatedOn;
                                                obj.IsSubUser = result.MPDIsSubUser;
                                                obj.Parent_UserID = result.MPDParentUSerId;
                                                obj.IsCaptured = result.MPDIsCaptured;
                                                // A null CreatedOn is passed as 0 when looking up
                                                // the employee name.
                                                obj.EmployeeName = getEmployeeNameById(databaseEntities, obj.CreatedOn ?? 0, obj.IsSubUser);
                                                // Card fields (number, trace, type, issuer,
                                                // transaction id) are filled only when the stored
                                                // tender type is emv, so cash receipts leave them
                                                // unset.
                                                if (result.MPDTenderType.ToLower().Equals("emv"))
                                                {
                                                    obj.CardNumber = result.TICardNumber == null ? string.Empty : result.TICardNumber;
                                                    obj.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                                    obj.ActualCardType = result.TICardType;
                                                    obj.CardIssuer = result.TICardIssuer;
                                                    obj.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                                    obj.ID = Convert.ToInt32(result.TransactionID);
                                                    obj.TransactionNumber = Convert.ToString(result.TransactionID);
                                                }
                                                // Only receipts that were accepted and found by
                                                // GetReceiptData end up in the response list.
                                                paymentdetails.Add(obj);
                                            }
                                        }
                                    }
                                    break;
                                case "emv":
                                    string SourceKey = string.Empty;
                                    // The card request gets the same empty SAF date, the empty
                                    // statusCode and the gateway terminal as the cash request,
                                    // plus the card Type set above.
                                    var _TransactionRequestForEMV = SetTransactionRequestValueForCardTransaction(invoiceDetailRequest, objMerchantInfo, SAF_Error_Date, statusCode, terminalID);
                                    if (!string.IsNullOrEmpty(SourceKey))
                                    {
                                        if (SourceKey[0] == '3')
                                        {
                                            _TransactionRequestForEMV.CardNumber = SourceKey;
                                            _TransactionRequestForEMV.EMailId = "";
                                        }
                                    }
                                    // From here on the card branch repeats the cash branch: same
                                    // logging, same endpoint, same positional parsing of the
                                    // reply.
                                    string str_bulkTipsRequestForEMV = GenericHandler.GetFormattedTransactionRequest(_TransactionRequestForEMV);
                                    ErrorLogging.LogInfo("BulkTipAdjustment Request for Card Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(str_bulkTipsRequestForEMV));
                                    string str_bulkTipsResponseForEMV = GenericHandler.SendToServer(str_bulkTipsRequestForEMV, MobileAppStaticValue.CreditCardC, invoiceDetailRequest.IsRetail);
                                    ErrorLogging.LogInfo("BulkTipAdjustment Response of Card Transaction:" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(str_bulkTipsResponseForEMV));
                                    // The reply must have at least three '&' pairs, each
                                    // containing '='; a shorter reply throws, and the catch then
                                    // reports failure for the whole batch.
                                    RequestArray = str_bulkTipsResponseForEMV.Split('&');
                                    statusCodeArray = RequestArray[0].ToString().Split('=');
                                    statusArray = RequestArray[1].ToString().Split('=');
                                    transactionInfoStatus.StatusCode = statusCodeArray[1].ToString();
                                    transactionInfoStatus.Status = statusArray[1].ToString();
                                    var transactionIdArrayEMV = RequestArray[2].ToString().Split('=');
                                    TransactionId = Convert.ToString(transactionIdArrayEMV[1]);
                                    // The same exact-match rule on the success code decides
                                    // whether this card receipt is saved and reported.
                                    if (transactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                                    {
                                        success = true;
                                        // update the invoiceobject in database
                                        var invoice = databaseEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                        // Adds the tip to the invoice's stored tip and total, as
                                        // in the cash branch, and saves at once.
                                        if (invoice != null)
                                        {
                                            invoice.ModifiedDate = DateTime.UtcNow;
                                            invoice.TipAmount = invoice.TipAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            invoice.TotalAmount = invoice.TotalAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            databaseEntities.SaveChanges();
                                        }


                                        // The payment detail is found by receipt number; its tip
                                        // is replaced, the tip is added to PaidAmount, and it is
                                        // marked captured with the server's transaction id.
                                        objMobilePaymentDetails = databaseEntities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                        objMobilePaymentDetails.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                        objMobilePaymentDetails.IsTipAdjusted = true;
                                        objMobilePaymentDetails.PaidAmount = objMobilePaymentDetails.PaidAmount + Convert.ToDecimal(invoiceDetailRequest.TipAmount);
                                        objMobilePaymentDetails.PaymentStatus = MobileAppStaticValue.Captured;
                                        objMobilePaymentDetails.IsCaptured = true;
                                        objMobilePaymentDetails.TransactionInfoId = Convert.ToInt32(TransactionId);
                                        databaseEntities.MobilePaymentDetail.Add(objMobilePaymentDetails);
                                        // The state is forced to Modified so that SaveChanges
                                        // updates the row loaded above rather than inserting a new
                                        // one.
                                        databaseEntities.Entry(objMobilePaymentDetails).State = System.Data.Entity.EntityState.Modified;
                                        databaseEntities.SaveChanges();
                                      
                                        if (objMobilePaymentDetails != null)
                                        {
                                            // Rebuilds the receipt view for the response from the
                                            // data just saved.
                                            var result = databaseEntities.GetReceiptData(invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                            if (result != null)
                                            {
                                                PaymentDetail obj = new PaymentDetail();
                                                string time = ConfigurationManager.AppSettings["AutoHostTimeZone"];
                                                obj.IsTipAdjusted = result.MPDIsTipAdjusted;
                                                obj.OrderNumber = result.MPDOrderNumber;
                                                obj.TenderType = result.MPDTenderType;
                                                obj.PaidAmount = result.MPDPaidAmount;
                                                obj.TipAmount = result.TipAmount;
                                                obj.CreatedDate = GenericHandler.ConvertTimeZone(Convert.ToDateTime(result.MPDCreatedDate), objMerchantInfo.MerchantTimeZone).ToString();
                                                // The auto-close time is worked out as in the cash
                                                // branch: the creation day in AutoHostTimeZone, plus
                                                // the merchant's AutoHostTime, then converted to
                                                // UTC.
                                                var dateAutoClose = GenericHandler.ConvertTimeZone(result.MPDCreatedDate ?? DateTime.UtcNow, time).Date.ToString("MM/dd/yyyy");
                                                var fullDate = Convert.ToDateTime(dateAutoClose + " " + objMerchantInfo.AutoHostTime); //Here is Date with Required Time
                                                obj.AutoCloseDateTime = GenericHandler.ConvertTimeToUTC(fullDate, time).ToString(); //Here is AutoHost time
                                                obj.AmountChanges = Convert.ToDouble(result.IDSAmountChanges);
                                                obj.AmountTender = Convert.ToDouble(result.IDSAmountTender);
                                                obj.AID = result.TIAID == null ? string.Empty : result.TIAID;
                                                obj.AuthCode = result.TIAuthCode == null ? string.Empty : result.TIAuthCode;
                                                obj.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                                obj.ReceiptNumber = result.MPDReceiptNumber;
                                                obj.PaymentMode = result.PaymentMode;
                                                obj.PaymentStatus = result.PaymentStatus;
                                                obj.OrderDiscount = result.OrderDiscount;
                                                obj.OrderType = result.OrderType;
                                                obj.TaxAmount = result.TaxAmount;
                                                obj.ItemIds = result.ItemIds;
                                                obj.SplitItemIds = result.SplitItemIds;
                                                obj.IsRefundedByAmount = result.IsRefundedByAmount;
                                                obj.TypeOfRecord = result.RecordType == null ? string.Empty : result.RecordType;
                                                obj.CreatedOn = result.MPDCreatedOn;
                                                obj.IsSubUser = result.MPDIsSubUser;
                                                obj.Parent_UserID = result.MPDParentUSerId;
                                                obj.IsCaptured = result.MPDIsCaptured;
                                                // Resolves the employee name from CreatedOn (0 when
                                                // null) and the sub-user flag.
                                                obj.EmployeeName = getEmployeeNameById(databaseEntities, obj.CreatedOn ?? 0, obj.IsSubUser);
                                                // The card fields are added only when the stored
                                                // tender type is emv, compared without regard to
                                                // case.
                                                if (result.MPDTenderType.ToLower().Equals("emv"))
                                                {
                                                    obj.CardNumber = result.TICardNumber == null ? string.Empty : result.TICardNumber;
                                                    obj.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                                    obj.ActualCardType = result.TICardType;
                                                    obj.CardIssuer = result.TICardIssuer;
                                                    obj.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                                    obj.ID = Convert.ToInt32(result.TransactionID);
                                                    obj.TransactionNumber = Convert.ToString(result.TransactionID);
                                                }
                                                // Adds this receipt's view to the list shared across
                                                // the whole loop.
                                                paymentdetails.Add(obj);
                                            }
                                        }
                                    }
                                    break;
                                // Tender types other than cash and emv send nothing and leave
                                // success unchanged.
                                default:
                                    break;
                            }
                        }
                    }
                    // The batch succeeds if any receipt succeeded, even when others failed or were
                    // skipped; the list holds just the receipts that succeeded.
                    if (success)
                    {
                        responseTipData.PaymentDetails = paymentdetails;
                        objMobilePaymentDetailResponse.ResponseData = responseTipData;
                        objMobilePaymentDetailResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // Reached when every receipt was skipped, already tip-adjusted or rejected
                        // by the server; no ResponseData is attached.
                        objMobilePaymentDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
                else
                {
                    objMobilePaymentDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                }
            }
            catch (Exception ex)
            {
                // Any exception stops the loop and logs the error; the details gathered so far are
                // dropped, but database changes already saved for earlier receipts are kept.
                ErrorLogging.LogError(ex);
                objMobilePaymentDetailResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }
            // The same response object is returned on every path; only its StatusCode, and on
            // success its ResponseData, differ.
            return objMobilePaymentDetailResponse;
        }
    }
}
