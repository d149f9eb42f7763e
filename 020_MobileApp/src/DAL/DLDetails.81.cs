/*
 * Adds tips to earlier cash and EMV sales in bulk: for each receipt and tip pair it loads the
 * stored transaction, sends a capture request to the payment server and, when the server accepts
 * it, adds the tip to the invoice and payment rows, then returns freshly read receipt data. The
 * method relies on helpers from the rest of the partial class (SetTransactionRequestValueForCash,
 * SetTransactionRequestValueForCardTransaction, getEmployeeNameById) and on GenericHandler to
 * format, send and convert time zones. All database work goes through the one MobileApp_Entities
 * context passed in. Each receipt's changes are saved as soon as its reply is accepted, and this
 * method itself undoes nothing already saved when a later receipt fails. The response is a success
 * when at least one receipt is captured, and receipts that fail or are skipped are left out of the
 * returned list.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Script.Serialization;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Each entry of Request.ReceiptTipAmounts pairs a receipt number (Key) with the tip to add
        /// (Value). objMerchantInfo supplies the user id, both time zones and the auto-host time.
        /// The method returns statusCodeFailed when the list is empty, when no receipt is captured,
        /// or when any exception escapes; in that last case the payment details gathered so far are
        /// dropped.
        /// </summary>
        public MobilePaymentDetailResponse captureWithTipAmount(TipAdjustmentInRestaurant Request, MerchantInfo objMerchantInfo, MobileApp_Entities databaseEntities)
        {

            MobilePaymentDetailResponse response = new MobilePaymentDetailResponse();
            MobilePaymentDetailTipResponse restrospectivetippaymentdetailResponse = new MobilePaymentDetailTipResponse();
            List<PaymentDetail> mobilePaymentInfos = new List<PaymentDetail>();
            // Declared outside the loop, so if a later receipt's merchant lookup finds no active
            // gateway row, the terminal found for an earlier receipt is used again.
            string gatewayTerminalID = string.Empty;
            User objUser = new User();
            string OriginatorId = string.Empty;
            // Becomes true on the first receipt the server accepts and is never reset, so one
            // success is enough for an overall success status.
            bool startCapture = false;

            try
            {
                // An empty list goes straight to the failed status; a null list throws and the
                // catch reports it as failed.
                if (Request.ReceiptTipAmounts.Count > 0)
                {
                    foreach (var item in Request.ReceiptTipAmounts)
                    {
                        var ReceiptWithTip = item;

                        string[] XmlResultArray = null;
                        string[] ResponseCode = null;
                        string[] ResponseText = null;
                        string JSonResult = string.Empty;
                        string ResponseTransactionID = string.Empty;
                        TransactionInfoStatus transactionInfoStatus = new TransactionInfoStatus();
                        InvoiceDetailsRequest invoiceDetailRequest = new InvoiceDetailsRequest();
                        // Builds the request from the first row the stored procedure returns for
                        // this receipt. The tip comes from the pair's Value, not from the
                        // database. If no row matches, the result is null and the IsTipAdjusted
                        // check below throws, which fails the whole call.
                        invoiceDetailRequest = databaseEntities.usp_getTransactionInfoUsingReceiptNo(ReceiptWithTip.Key).Select(x => new InvoiceDetailsRequest()
                        {
                            SystemTrace = Convert.ToString(x.SystemTrace),
                            PaidAmount = Convert.ToDouble(x.PaidAmount),
                            InvoiceNumber = x.OrderNumber,
                            IsIVULotoIDGenerate = true,
                            IsTipAdjusted = x.IsTipAdjusted,
                            TenderType = x.TenderType,
                            TipAmount = Convert.ToDouble(ReceiptWithTip.Value),
                            ReceiptNumber = x.ReceiptNumber,
                            LoggedInUserName = x.EmailId,
                            IsRetail = false,
                            DeviceType = Request.DeviceType,
                            UserId = Request.UserId,
                            SubUserId = Convert.ToInt32(x.CreatedOn),
                            ParentUserId = Request.ParentUserId,
                            IsSubUser = Request.IsSubUser,
                            CardDetail = new CardDetails()
                            {
                                CardType = x.ActualCardType,
                                CardEntryMode = x.CardEntryMode
                            }
                        }).FirstOrDefault();
                        // The user is looked up by the merchant's UserId on every pass; if none
                        // exists objUser is null and reading EmailId on the next line throws into
                        // the catch.
                        objUser = databaseEntities.User.Where(x => x.UserId == objMerchantInfo.UserId).FirstOrDefault();


                        List<USP_GetMechantTransactionUserDetails_Result> objMerchant = databaseEntities.USP_GetMechantTransactionUserDetails(objUser.EmailId).ToList();
                        if (objMerchant != null && objMerchant.Count > 0)
                        {
                            foreach (var item1 in objMerchant)
                            {
                                // Takes the first active row whose DeviceType is "gateway" in any
                                // letter case; its CreditTerminalID is passed to the request
                                // builders below.
                                if (item1.DeviceType != null && item1.DeviceType != "" && item1.DeviceType.ToLower() == "gateway" && item1.IspaymentActive == 1)
                                {
                                    gatewayTerminalID = item1.CreditTerminalID;
                                    break;
                                }
                            }
                        }
                        // Receipts already marked as tip-adjusted are skipped entirely: no server
                        // call, no database change and no entry in the returned list.
                        if (invoiceDetailRequest.IsTipAdjusted == false)
                        {
                            // Maps the stored entry mode string to CardDetail.Type: mag_swipe
                            // gives 0, chip 1, emvctls 2 and msrctls 3. The comparisons are
                            // case-sensitive, and any other value leaves Type as it was.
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
                            // The tender type is lowered first, so "EMV" and "emv" both take the
                            // card branch. Tenders other than cash and emv fall to default and are
                            // skipped, and a null TenderType throws.
                            switch (invoiceDetailRequest.TenderType.ToLower())
                            {
                                case "cash":

                                    #region For Cash
                                    // Builds the cash request from the invoice data, the merchant
                                    // and the gateway terminal found above.
                                    TransactionRequest TransactionRequest = SetTransactionRequestValueForCash(invoiceDetailRequest, objMerchantInfo, OriginatorId, string.Empty, gatewayTerminalID);

                                    string jsonRequestForCash = GenericHandler.GetFormattedTransactionRequest(TransactionRequest);
                                    // JavaScriptSerializer wraps the already formatted request
                                    // string in JSON quotes and escapes it, so the log shows it as
                                    // one JSON string.
                                    ErrorLogging.LogInfo("BulkTipAdjustment Request for Cash Transaction:" + new JavaScriptSerializer().Serialize(jsonRequestForCash));

                                    string result = GenericHandler.SendToServer(jsonRequestForCash, MobileAppStaticValue.CreditCardC, invoiceDetailRequest.IsRetail);
                                    ErrorLogging.LogInfo("BulkTipAdjustment Response of Cash Transaction:" + new JavaScriptSerializer().Serialize(result));
                                    // The reply is split first on '&' and then on '='. By
                                    // position, segment 0 gives the status code, segment 1 the
                                    // status text and segment 2 the transaction id; the keys are
                                    // ignored. For example "a=X&b=Y&c=42" yields StatusCode "X",
                                    // Status "Y" and ResponseTransactionID "42". A reply with
                                    // fewer than three segments, or a segment without '=', throws
                                    // IndexOutOfRangeException into the catch.
                                    XmlResultArray = result.Split('&');
                                    ResponseCode = XmlResultArray[0].ToString().Split('=');
                                    ResponseText = XmlResultArray[1].ToString().Split('=');
                                    transactionInfoStatus.StatusCode = ResponseCode[1].ToString();
                                    transactionInfoStatus.Status = ResponseText[1].ToString();
                                    string[] ResponseTransactionArray = XmlResultArray[2].ToString().Split('=');
                                    ResponseTransactionID = Convert.ToString(ResponseTransactionArray[1]);
                                    // Only a status code equal to statusCodeSuccess, compared as
                                    // strings, leads to database updates; any other code leaves
                                    // this receipt out of the result.
                                    if (transactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                                    {
                                        // Set before the database writes, but an exception in
                                        // those writes still ends the call as failed through the
                                        // catch.
                                        startCapture = true;
                                        // The invoice is matched through the OrderNumber that was
                                        // read from the transaction info.
                                        InvoiceDetails invoiceDetail = databaseEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                        if (invoiceDetail != null)
                                        {
                                            invoiceDetail.ModifiedDate = DateTime.UtcNow;
                                            // The tip is added to both the invoice's tip and its
                                            // total; for example tip 2.00 and total 20.00 with a
                                            // new tip of 3.50 become 5.50 and 23.50.
                                            invoiceDetail.TipAmount = invoiceDetail.TipAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            invoiceDetail.TotalAmount = invoiceDetail.TotalAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            // Saved at once, so this invoice change stays even if
                                            // the payment update below throws.
                                            databaseEntities.SaveChanges();
                                        }
                                        MobilePaymentDetail mobilePayment = new MobilePaymentDetail();
                                        // The payment row is found by receipt number. Unlike the
                                        // invoice, its TipAmount is replaced by the new tip while
                                        // PaidAmount is raised by it: paid 20.00 with tip 3.50
                                        // gives TipAmount 3.50 and PaidAmount 23.50.
                                        mobilePayment = databaseEntities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                        mobilePayment.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                        mobilePayment.IsTipAdjusted = true;
                                        mobilePayment.PaidAmount = mobilePayment.PaidAmount + Convert.ToDecimal(invoiceDetailRequest.TipAmount);
                                        // Marks the payment as captured and ties it to the
                                        // transaction id returned by the server.
                                        mobilePayment.PaymentStatus = MobileAppStaticValue.Captured;
                                        mobilePayment.IsCaptured = true;
                                        // Convert.ToInt32 throws FormatException on a non-numeric
                                        // id; by then the invoice update has already been saved.
                                        mobilePayment.TransactionInfoId = Convert.ToInt32(ResponseTransactionID);
                                        // Add marks the entity loaded above as Added; setting its
                                        // state to Modified right after makes SaveChanges write an
                                        // UPDATE of the existing row instead of an INSERT.
                                        databaseEntities.MobilePaymentDetail.Add(mobilePayment);
                                        databaseEntities.Entry(mobilePayment).State = System.Data.Entity.EntityState.Modified;
                                        databaseEntities.SaveChanges();
                                        if (mobilePayment != null)
                                        {
                                            // Receipt data is read after SaveChanges, so the
                                            // returned detail carries the new tip, paid amount and
                                            // capture flags.
                                            var invoiceDetails1 = databaseEntities.GetReceiptData(invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                            if (invoiceDetails1 != null)
                                            {
                                                PaymentDetail mobilePaymentInfo = new PaymentDetail();
                                                // AutoHostTimeZone from app settings is used only
                                                // for the auto-close time; CreatedDate uses the
                                                // merchant's own time zone.
                                                var timeZone = System.Configuration.ConfigurationManager.AppSettings["AutoHostTimeZone"];
                                                mobilePaymentInfo.IsTipAdjusted = invoiceDetails1.MPDIsTipAdjusted;
                                                mobilePaymentInfo.OrderNumber = invoiceDetails1.MPDOrderNumber;
                                                mobilePaymentInfo.TenderType = invoiceDetails1.MPDTenderType;
                                                mobilePaymentInfo.PaidAmount = invoiceDetails1.MPDPaidAmount;
                                                mobilePaymentInfo.TipAmount = invoiceDetails1.TipAmount;
                                                // Convert.ToDateTime turns a null created date into
                                                // DateTime.MinValue here, while the next line uses
                                                // the current UTC time instead.
                                                mobilePaymentInfo.CreatedDate = GenericHandler.ConvertTimeZone(Convert.ToDateTime(invoiceDetails1.MPDCreatedDate), objMerchantInfo.MerchantTimeZone).ToString();
                                                var MPDCreatedDate = GenericHandler.ConvertTimeZone(invoiceDetails1.MPDCreatedDate ?? DateTime.UtcNow, timeZone);
                                                // The auto-close time is the merchant's AutoHostTime
                                                // on the local day of the sale. The created date is
                                                // shifted into AutoHostTimeZone, cut to its date as
                                                // MM/dd/yyyy, joined with AutoHostTime, parsed, and
                                                // converted back to UTC. For example, a sale on
                                                // local day D with AutoHostTime "23:00" gives 23:00
                                                // of day D in that zone, expressed in UTC.
                                                // Convert.ToDateTime parses with the current
                                                // culture, which must read the month first.
                                                var x = MPDCreatedDate.Date.ToString("MM/dd/yyyy");
                                                DateTime createdDate = Convert.ToDateTime(x + " " + objMerchantInfo.AutoHostTime);
                                                mobilePaymentInfo.AutoCloseDateTime = GenericHandler.ConvertTimeToUTC(createdDate, timeZone).ToString();
                                                mobilePaymentInfo.AmountChanges = Convert.ToDouble(invoiceDetails1.IDSAmountChanges);
                                                mobilePaymentInfo.AmountTender = Convert.ToDouble(invoiceDetails1.IDSAmountTender);
                                                mobilePaymentInfo.AID = invoiceDetails1.TIAID == null ? string.Empty : invoiceDetails1.TIAID;
                                                mobilePaymentInfo.AuthCode = invoiceDetails1.TIAuthCode == null ? string.Empty : invoiceDetails1.TIAuthCode;
                                                mobilePaymentInfo.IVULotoID = Convert.ToInt32(invoiceDetails1.TIIVULotoID);
                                                mobilePaymentInfo.ReceiptNumber = invoiceDetails1.MPDReceiptNumber;
                                                mobilePaymentInfo.PaymentMode = invoiceDetails1.PaymentMode;
                                                mobilePaymentInfo.PaymentStatus = invoiceDetails1.PaymentStatus;
                                                mobilePaymentInfo.OrderDiscount = invoiceDetails1.OrderDiscount;
                                                mobilePaymentInfo.OrderType = invoiceDetails1.OrderType;
                                                mobilePaymentInfo.TaxAmount = invoiceDetails1.TaxAmount;
                                                mobilePaymentInfo.ItemIds = invoiceDetails1.ItemIds;
                                                mobilePaymentInfo.SplitItemIds = invoiceDetails1.SplitItemIds;
                                                mobilePaymentInfo.IsRefundedByAmount = invoiceDetails1.IsRefundedByAmount;
                                                mobilePaymentInfo.TypeOfRecord = invoiceDetails1.RecordType == null ? string.Empty : invoiceDetails1.RecordType;
                                                mobilePaymentInfo.CreatedOn = invoiceDetails1.MPDCreatedOn;
                                                mobilePaymentInfo.IsSubUser = invoiceDetails1.MPDIsSubUser;
                                                mobilePaymentInfo.Parent_UserID = invoiceDetails1.MPDParentUSerId;
                                                mobilePaymentInfo.IsCaptured = invoiceDetails1.MPDIsCaptured;
                                                // A null CreatedOn becomes 0 before the employee
                                                // name lookup.
                                                mobilePaymentInfo.EmployeeName = getEmployeeNameById(databaseEntities, mobilePaymentInfo.CreatedOn.GetValueOrDefault(), mobilePaymentInfo.IsSubUser);
                                                // Card fields are filled only when the tender type
                                                // re-read from the receipt data is emv in any case;
                                                // a null tender type here would throw.
                                                if (invoiceDetails1.MPDTenderType.ToLower().Equals("emv"))
                                                {
                                                    mobilePaymentInfo.CardNumber = invoiceDetails1.TICardNumber == null ? string.Empty : invoiceDetails1.TICardNumber;
                                                    mobilePaymentInfo.SystemTrace = Convert.ToInt32(invoiceDetails1.TISystemTrace);
                                                    mobilePaymentInfo.ActualCardType = invoiceDetails1.TICardType;
                                                    mobilePaymentInfo.CardIssuer = invoiceDetails1.TICardIssuer;
                                                    mobilePaymentInfo.IVULotoID = Convert.ToInt32(invoiceDetails1.TIIVULotoID);
                                                    mobilePaymentInfo.ID = Convert.ToInt32(invoiceDetails1.TransactionID);
                                                    mobilePaymentInfo.TransactionNumber = Convert.ToString(invoiceDetails1.TransactionID);
                                                }
                                                // Only receipts that were captured and whose receipt
                                                // data could be read reach the list.
                                                mobilePaymentInfos.Add(mobilePaymentInfo);
                                            }
                                        }
                                    }
                                    #endregion
                                    break;
                                // Follows the cash branch step for step and differs only in the
                                // request builder and the log text, so any change to one branch
                                // needs the same change in the other.
                                case "emv":

                                    #region For Card
                                    var cardNumber = string.Empty;
                                    // Builds the card request from the same invoice data, merchant
                                    // and gateway terminal as the cash branch.
                                    TransactionRequest TransactionRequestForCard = SetTransactionRequestValueForCardTransaction(invoiceDetailRequest, objMerchantInfo, OriginatorId, JSonResult, gatewayTerminalID);
                                    if (!string.IsNullOrEmpty(cardNumber))
                                    {
                                        if (cardNumber[0] == '3')
                                        {
                                            TransactionRequestForCard.CardNumber = cardNumber;
                                            TransactionRequestForCard.EMailId = "";
                                        }
                                    }
                                    string jsonRequestForCard = GenericHandler.GetFormattedTransactionRequest(TransactionRequestForCard);
                                    ErrorLogging.LogInfo("BulkTipAdjustment Request for Card Transaction:" + new JavaScriptSerializer().Serialize(jsonRequestForCard));

                                    // Goes to the same CreditCardC endpoint as cash, and the reply
                                    // is parsed by position exactly as in the cash branch.
                                    string resultForCard = GenericHandler.SendToServer(jsonRequestForCard, MobileAppStaticValue.CreditCardC, invoiceDetailRequest.IsRetail);
                                    ErrorLogging.LogInfo("BulkTipAdjustment Response of Card Transaction:" + new JavaScriptSerializer().Serialize(resultForCard));
                                    XmlResultArray = resultForCard.Split('&');
                                    ResponseCode = XmlResultArray[0].ToString().Split('=');
                                    ResponseText = XmlResultArray[1].ToString().Split('=');
                                    transactionInfoStatus.StatusCode = ResponseCode[1].ToString();
                                    transactionInfoStatus.Status = ResponseText[1].ToString();
                                    string[] ResponseTransactionArrayForCard = XmlResultArray[2].ToString().Split('=');
                                    ResponseTransactionID = Convert.ToString(ResponseTransactionArrayForCard[1]);
                                    // Any code other than statusCodeSuccess leaves this card
                                    // receipt unsaved and out of the result.
                                    if (transactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()))
                                    {
                                        startCapture = true;
                                        InvoiceDetails invoiceDetailForCard = databaseEntities.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                        if (invoiceDetailForCard != null)
                                        {
                                            invoiceDetailForCard.ModifiedDate = DateTime.UtcNow;
                                            // Adds the tip to the invoice's tip and total, just as
                                            // in the cash branch.
                                            invoiceDetailForCard.TipAmount = invoiceDetailForCard.TipAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            invoiceDetailForCard.TotalAmount = invoiceDetailForCard.TotalAmount + Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                            databaseEntities.SaveChanges();
                                        }
                                        // As for cash, TipAmount is replaced by the tip while
                                        // PaidAmount is raised by it.
                                        MobilePaymentDetail mobilePaymentForCard = databaseEntities.MobilePaymentDetail.Where(x => x.ReceiptNumber == invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                        mobilePaymentForCard.TipAmount = Convert.ToDouble(invoiceDetailRequest.TipAmount);
                                        mobilePaymentForCard.IsTipAdjusted = true;
                                        mobilePaymentForCard.PaidAmount = mobilePaymentForCard.PaidAmount + Convert.ToDecimal(invoiceDetailRequest.TipAmount);
                                        mobilePaymentForCard.PaymentStatus = MobileAppStaticValue.Captured;
                                        mobilePaymentForCard.IsCaptured = true;
                                        mobilePaymentForCard.TransactionInfoId = Convert.ToInt32(ResponseTransactionID);
                                        databaseEntities.MobilePaymentDetail.Add(mobilePaymentForCard);
                                        // Switching to Modified after Add makes SaveChanges update
                                        // the existing payment row.
                                        databaseEntities.Entry(mobilePaymentForCard).State = System.Data.Entity.EntityState.Modified;
                                        databaseEntities.SaveChanges();

                                        if (mobilePaymentForCard != null)
                                        {
                                            // Read after the save so the detail shows the captured
                                            // state and the new amounts.
                                            var invoiceDetails1 = databaseEntities.GetReceiptData(invoiceDetailRequest.ReceiptNumber).FirstOrDefault();
                                            if (invoiceDetails1 != null)
                                            {
                                                PaymentDetail paymentDetailInfo = new PaymentDetail();
                                                var timeZone = System.Configuration.ConfigurationManager.AppSettings["AutoHostTimeZone"];
                                                paymentDetailInfo.IsTipAdjusted = invoiceDetails1.MPDIsTipAdjusted;
                                                paymentDetailInfo.OrderNumber = invoiceDetails1.MPDOrderNumber;
                                                paymentDetailInfo.TenderType = invoiceDetails1.MPDTenderType;
                                                paymentDetailInfo.PaidAmount = invoiceDetails1.MPDPaidAmount;
                                                paymentDetailInfo.TipAmount = invoiceDetails1.TipAmount;
                                                paymentDetailInfo.CreatedDate = GenericHandler.ConvertTimeZone(Convert.ToDateTime(invoiceDetails1.MPDCreatedDate), objMerchantInfo.MerchantTimeZone).ToString();
                                                var MPDCreatedDate = GenericHandler.ConvertTimeZone(invoiceDetails1.MPDCreatedDate ?? DateTime.UtcNow, timeZone);
                                                // Same auto-close calculation as in the cash branch:
                                                // the sale's local date in AutoHostTimeZone plus
                                                // AutoHostTime, converted back to UTC.
                                                var x = MPDCreatedDate.Date.ToString("MM/dd/yyyy");
                                                DateTime createdDate = Convert.ToDateTime(x + " " + objMerchantInfo.AutoHostTime);
                                                paymentDetailInfo.AutoCloseDateTime = GenericHandler.ConvertTimeToUTC(createdDate, timeZone).ToString();
                                                paymentDetailInfo.AmountChanges = Convert.ToDouble(invoiceDetails1.IDSAmountChanges);
                                                paymentDetailInfo.AmountTender = Convert.ToDouble(invoiceDetails1.IDSAmountTender);
                                                paymentDetailInfo.AID = invoiceDetails1.TIAID == null ? string.Empty : invoiceDetails1.TIAID;
                                                paymentDetailInfo.AuthCode = invoiceDetails1.TIAuthCode == null ? string.Empty : invoiceDetails1.TIAuthCode;
                                                paymentDetailInfo.IVULotoID = Convert.ToInt32(invoiceDetails1.TIIVULotoID);
                                                paymentDetailInfo.ReceiptNumber = invoiceDetails1.MPDReceiptNumber;
                                                paymentDetailInfo.PaymentMode = invoiceDetails1.PaymentMode;
                                                paymentDetailInfo.PaymentStatus = invoiceDetails1.PaymentStatus;
                                                paymentDetailInfo.OrderDiscount = invoiceDetails1.OrderDiscount;
                                                paymentDetailInfo.OrderType = invoiceDetails1.OrderType;
                                                paymentDetailInfo.TaxAmount = invoiceDetails1.TaxAmount;
                                                paymentDetailInfo.ItemIds = invoiceDetails1.ItemIds;
                                                paymentDetailInfo.SplitItemIds = invoiceDetails1.SplitItemIds;
                                                paymentDetailInfo.IsRefundedByAmount = invoiceDetails1.IsRefundedByAmount;
                                                paymentDetailInfo.TypeOfRecord = invoiceDetails1.RecordType == null ? string.Empty : invoiceDetails1.RecordType;
                                                paymentDetailInfo.CreatedOn = invoiceDetails1.MPDCreatedOn;
                                                paymentDetailInfo.IsSubUser = invoiceDetails1.MPDIsSubUser;
                                                paymentDetailInfo.Parent_UserID = invoiceDetails1.MPDParentUSerId;
                                                paymentDetailInfo.IsCaptured = invoiceDetails1.MPDIsCaptured;
                                                paymentDetailInfo.EmployeeName = getEmployeeNameById(databaseEntities, paymentDetailInfo.CreatedOn.GetValueOrDefault(), paymentDetailInfo.IsSubUser);
                                                // Card number, trace, card type, issuer and
                                                // transaction id are set only for EMV tenders.
                                                if (invoiceDetails1.MPDTenderType.ToLower().Equals("emv"))
                                                {
                                                    paymentDetailInfo.CardNumber = invoiceDetails1.TICardNumber == null ? string.Empty : invoiceDetails1.TICardNumber;
                                                    paymentDetailInfo.SystemTrace = Convert.ToInt32(invoiceDetails1.TISystemTrace);
                                                    paymentDetailInfo.ActualCardType = invoiceDetails1.TICardType;
                                                    paymentDetailInfo.CardIssuer = invoiceDetails1.TICardIssuer;
                                                    paymentDetailInfo.IVULotoID = Convert.ToInt32(invoiceDetails1.TIIVULotoID);
                                                    paymentDetailInfo.ID = Convert.ToInt32(invoiceDetails1.TransactionID);
                                                    paymentDetailInfo.TransactionNumber = Convert.ToString(invoiceDetails1.TransactionID);
                                                }
                                                // Adds the refreshed card receipt to the list
                                                // returned to the client.
                                                mobilePaymentInfos.Add(paymentDetailInfo);
                                            }
                                        }
                                    }
                                    #endregion
                                    break;
                                // Other tender types are ignored and leave startCapture unchanged.
                                default:
                                    break;
                            }
                        }
                    }


                    // One captured receipt is enough for success. Failed or skipped receipts are
                    // simply missing from PaymentDetails, so a caller has to compare receipt
                    // numbers to see which tips were applied.
                    if (startCapture)
                    {
                        restrospectivetippaymentdetailResponse.PaymentDetails = mobilePaymentInfos;
                        response.ResponseData = restrospectivetippaymentdetailResponse;
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // No receipt was captured, so ResponseData is left unset.
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
                else
                {
                    // An empty receipt list is reported as a failure without touching the
                    // database.
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                }
            }
            catch (Exception ex)
            {
                // Any exception drops the collected payment details, while database changes
                // already saved for earlier receipts remain.
                ErrorLogging.LogError(ex);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
            }

            return response;
        }

    }
}
