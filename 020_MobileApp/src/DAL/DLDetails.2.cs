/*
 * Records one payment toward an open invoice that can be paid in several parts, and returns the
 * receipt response for that payment. UpdateInvoiceDetails first loads the invoice by number, sums
 * the earlier successful payments, and resolves the acting user, the merchant and the gateway
 * terminal. It then dispatches on the tender type: cash and card go to the payment server, gift
 * cards go to the gift card channel, and the athmovil tender is accepted without a server call.
 * The positional '&'-separated server reply decides success and supplies the transaction id, after
 * which item, split, guest, table and discount rows are brought in line with the request. A
 * MobilePaymentDetail row is inserted, the invoice's paid total and status are recomputed, and the
 * stored payments are reloaded to build the mail body and the CashReceiptResponse. All database
 * work shares one MobileApp_Entities context and is saved step by step, and exceptions are caught
 * and turned into a failed response.
 */
using BerTlv;
using MobileApp.Model;
using MobileApp.Model.TableModel;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Resources;
using System.Text;
using System.Web.Script.Serialization;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Data.SqlClient;
using System.Web;
using ZendeskApp;
using System.Threading.Tasks;
using DigitalGiftCard;
using ClosedXML.Excel;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Split Payment

        /// <summary>
        /// Update Invoice Details Based on InvoiceNumber
        /// </summary>
        public CashReceiptResponse UpdateInvoiceDetails(InvoiceDetailsRequest paymentRequest)
        {
            // Stays empty for cash and for the Type 0 card path. Card Types 1 and 2 fill it from
            // the ICData TLV list before their transaction request is built, and whatever value it
            // holds is handed to the request builder in every tender branch.
            string emvApplicationId = string.Empty;
            string language = string.Empty;
            // Default response. The failure branches set its Message, Status and StatusCode
            // directly. The success path later replaces the whole object with the one returned by
            // GenerateResponseForMail and then copies selected values back onto the replacement.
            CashReceiptResponse finalResponse = new CashReceiptResponse();
            CashReceiptResponseData finalData = new CashReceiptResponseData();
            // finalData collects what this method works out itself: the server id and processor
            // code from the reply, the TransactionInfo status, the running PaidSubtotalAmount of
            // split items, and the reloaded PaymentDetails. It starts from the object
            // RemoveNullValues returns, so the freshly constructed instance on the line above is
            // never used.
            finalData = RemoveNullValues();
            // Filled and sent only in the redeem branch, and only when the request's PaymentMethod
            // equals the gift card method constant, compared in lower case.
            GiftCardRequest request = new GiftCardRequest();
            User user = new User();
            // Can receive the processor response code read from the server reply. For every tender
            // except athmovil it is later replaced by the result of GetTransactionDetail, and
            // whatever it holds at the end is passed to both the mail body builder and the
            // response builder.
            TransactionResponseModel transactionInfoResponse = new TransactionResponseModel();
            TransactionRequest transactionRequest = new TransactionRequest();
            // Its StatusCode decides, after the tender switch, whether this payment counts as a
            // success. For athmovil it is set to the success code directly; for the other tenders
            // it comes from the first field of the server reply, with the debit reversal code
            // mapped to success.
            TransactionInfoStatus transactionInfoStatus = new TransactionInfoStatus();
            // Holds the stored invoice row while the pre-checks run. Each tender branch then
            // replaces it with the object GenericHandler.SetInvoiceDetailsValue builds from the
            // request, and its Id is the invoice key used by every item, split, modifier, tax and
            // discount query below.
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            MobileApp.Model.MerchantInfo merchantInfo = new MobileApp.Model.MerchantInfo();
            // A single instance serves every split match in the loops below: each match fills it,
            // adds it and saves. The SplitID it carries afterwards is what the later
            // MobileItemSplitDetails lookups compare against, so those lookups see the split row
            // saved most recently.
            MobileItemSplitDetails splitItemDetails = new MobileItemSplitDetails();
            // Set from GetPaymentDetailByUSP after this payment is saved. It feeds the split
            // reconstruction loop, the mail body and the response builder, so it includes the
            // payment written by this call.
            List<PaymentDetail> finalPaymentData = new List<PaymentDetail>();
            List<Items> refundItems = new List<Items>();
            string transactionId = string.Empty;
            TableLogRequest tableLogRequest = new TableLogRequest();
            // The merchant owner's user id: the parent id when the logged-in user is a sub-user,
            // otherwise the user's own id. It selects the merchant settings, the owner's user row
            // and the register check, and it ends up as Parent_UserID on the payment row.
            int userId = 0;
            // Comma-separated ids of the item rows this payment updates, stored on the payment row
            // as ItemIds. For item ids 5 and then 9 it ends as "5,9"; items without a stored row,
            // or with an id of 0 or less, are not listed.
            string itemIds = string.Empty;
            // Comma-separated SplitID values of the split rows this payment creates, stored on the
            // payment row as SplitItemIds. The reconstruction loop near the end splits this text
            // on commas again to rebuild each payment's split items.
            string splitItemIds = string.Empty;
            // The card or gift card number for this payment. It starts from CardDetail; card
            // tenders replace it with the part of the track data before '=', and redeem replaces
            // it with the Base64-decoded gift card number. It drives the BIN lookup and the gift
            // card balance refresh.
            string cardNumber = string.Empty;
            string trackData = string.Empty;
            // The server reply split on '&'. Fields are read purely by position (0, 1, 2, 14, 21
            // and 25), never by key name.
            string[] arrayResponse = null;
            // Key and value of the reply's first field; the value part is the status code that
            // decides success.
            string[] status = null;
            // Key and value of the reply's field at index 21. It is read only when the reply has
            // more than 25 fields, and its value becomes finalData.ServerId when not empty.
            string[] serverId = null;
            // Key and value of the reply's field at index 25. It is read only when the reply has
            // more than 25 fields, and a non-empty value is copied onto both
            // transactionInfoResponse and finalData.
            string[] errorCode = null;
            // The raw server reply. It stays empty for athmovil, for a redeem whose PaymentMethod
            // is not the gift card method, for an unknown tender type, and when no gateway
            // terminal id was found.
            string response = string.Empty;
            string invoiceNumberStr = string.Empty;
            string receiptNumberStr = string.Empty;
            // Sum of the stored Amount values of every item row this payment updates. The
            // response's RemainingSplitItemAmount is this sum minus the split amounts paid in this
            // request.
            double KOTNameAmount = 0;
            string appName = paymentRequest.AppName;
            // The short receipt link produced by the shortening call. It is stored on the payment
            // row as ReceiptShortUrl.
            string receiptUrl = string.Empty;
            bool isReviewGenerationEnable = false;
            // Never reassigned in this method, so the mail body is always built with this flag
            // false.
            bool isPartialPaymentPrint = false;
            string terminalID = string.Empty;
            // First name of the acting employee. It is looked up only for positive user ids and is
            // written only into the table log entries near the end.
            string empFirstL4Name = string.Empty;

            // Outer guard around creating and disposing the context. Like the inner catch, it logs
            // the error and answers with SplitPaymentFailed; if it fires before the user lookup,
            // language is still empty and the resource strings are fetched with it.
            try
            {
                // One context serves every query and SaveChanges call below. No transaction wraps
                // them, so any rows saved before a later exception stay saved while the catch
                // turns that exception into a failed response.
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    try
                    {
                        // When the request has no invoice number, invoiceNumberStr stays empty.
                        // The lookup below then searches for an empty number and ends in the
                        // InvalidInvoiceNumber response unless such a row exists.
                        if (!string.IsNullOrEmpty(paymentRequest.InvoiceNumber))
                        {
                            invoiceNumberStr = paymentRequest.InvoiceNumber;
                        }
                        if (!string.IsNullOrEmpty(paymentRequest.DeviceType))
                        {
                            paymentRequest.DeviceType = paymentRequest.DeviceType;
                        }

                        // The local copy is what PopulateMailerBody and GenerateResponseForMail
                        // receive at the end.
                        if (paymentRequest.IsReviewGenerationEnable)
                        {
                            isReviewGenerationEnable = true;
                        }
                        else
                        {
                            isReviewGenerationEnable = false;
                        }

                        // Only invoices that are neither deleted nor canceled qualify. If several
                        // rows share the number, FirstOrDefault takes one of them without any
                        // ordering.
                        invoiceDetail = (from x in dbEntities.InvoiceDetails where x.InvoiceNumber == invoiceNumberStr && x.IsDeleted == false && x.IsInvoiceCanceled == false select x).FirstOrDefault();
                        if (invoiceDetail != null)
                        {
                            // The stored id is put on the request before any tender branch calls
                            // SetInvoiceDetailsValue(paymentRequest), so the request carries the
                            // real invoice id into that helper.
                            paymentRequest.Id = invoiceDetail.Id;
                            // Sums PaidAmount over the earlier payments of this invoice whose
                            // status contains "success" or "captured" and whose tender type does
                            // not contain "refund". A sum over no rows yields null, hence the ??
                            // 0. Example: rows of 40 success, 25 captured, 10 failed and 5 from a
                            // refund tender give 65.
                            decimal totalPaidAmount = (from x in dbEntities.MobilePaymentDetail where x.OrderNumber == invoiceNumberStr && (x.PaymentStatus.Contains("success") || x.PaymentStatus.Contains("captured")) && (!(x.TenderType.Contains("refund"))) select x.PaidAmount).Sum() ?? 0;
                            // Both totals are compared as double here. The decimal sum is kept as
                            // well, because the invoice's new PaidAmount is computed from it after
                            // this payment is saved.
                            double paidAmount = Convert.ToDouble(totalPaidAmount);
                            double totalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                            // Starting card number. The card branches overwrite it from the
                            // decrypted track data and the redeem branch from the decoded gift
                            // card number.
                            if (paymentRequest.CardDetail != null)
                            {
                                cardNumber = paymentRequest.CardDetail.CardNumber;
                            }
                            // A new payment is accepted only while the invoice still has a
                            // balance. With a total of 100, an earlier 99.99 lets the payment
                            // proceed, while an earlier 100 returns PaymentCompleted without
                            // contacting any server.
                            if (paidAmount < totalAmount)
                            {
                                // The stored procedure resolves the logged-in user from the email
                                // and the parent id; only its first row is used. Without a row the
                                // method answers invalidUser.
                                var reqUserData = dbEntities.usp_MultipleMobileMerchantIdByEmailId(paymentRequest.LoggedInUserName, paymentRequest.ParentUserId).FirstOrDefault();
                                if (!object.Equals(reqUserData, null))
                                {
                                    // From here on, resource strings use the user's language.
                                    // Messages produced before this point, including the invalid
                                    // invoice and payment-completed answers, use an empty language
                                    // value.
                                    language = GetUserLanguage(Convert.ToInt32(reqUserData.UserId), Convert.ToBoolean(reqUserData.IsSubUser));
                                    // Receipt number for this payment. When
                                    // CheckReceiptNumberAlreadyExists returns a positive count,
                                    // another number is drawn.
                                    receiptNumberStr = Get6Digits();
                                    int chkReceiptNumberExists = CheckReceiptNumberAlreadyExists(receiptNumberStr);
                                    if (chkReceiptNumberExists > 0)
                                    {
                                        receiptNumberStr = Get6Digits();
                                    }
                                    // The employee name lookup runs only for a positive user id.
                                    if (reqUserData.UserId > 0)
                                    {
                                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                        empFirstL4Name = getEmployeeFirstNameById(dbEntities, (int)reqUserData.UserId, reqUserData.IsSubUser ?? false);
                                        ErrorLogging.LogInfo("Calling getEmployeeFirstNameById function");
                                    }

                                    // The receipt link is the configured MobileReciptURL base
                                    // followed by the Base64 of the receipt number's UTF-8 bytes.
                                    // Receipt "123456" becomes the suffix "MTIzNDU2".
                                    string reqShortUrl = ConfigurationManager.AppSettings["MobileReciptURL"];
                                    string receiptBase64Number = Convert.ToBase64String(Encoding.UTF8.GetBytes(receiptNumberStr));
                                    string receiptUrlFull = reqShortUrl + receiptBase64Number;

                                    // The async shortening call runs on the thread pool and this
                                    // thread blocks on Wait, so the awaited continuation never
                                    // needs the request's synchronization context. A failure
                                    // surfaces as an AggregateException, which the inner catch
                                    // reports as SplitPaymentFailed.
                                    var task = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(receiptUrlFull));
                                    task.Wait();
                                    var response1 = task.Result.shortUrl;
                                    receiptUrl = response1;
                                    // Sub-user case: the merchant data comes from the parent, and
                                    // the sub-user's own id is kept as SubUserId for the gift card
                                    // request's EmployeeId. Example: sub-user 57 under parent 12
                                    // gives userId 12 and SubUserId 57.
                                    if (reqUserData.IsSubUser == true)
                                    {
                                        userId = Convert.ToInt32(reqUserData.Parent_UserId);
                                        paymentRequest.SubUserId = reqUserData.UserId ?? 0;
                                    }
                                    else
                                    {
                                        userId = reqUserData.UserId ?? 0;
                                    }
                                    // Merchant settings of the owner. MerchantId, TerminalId and
                                    // UserId feed the BIN lookup and the gift card request,
                                    // MerchantTimeZone feeds the issue date conversion, and the
                                    // whole object goes to the request builders and the mailer.
                                    merchantInfo = GetMerchantDetails(userId, false);
                                    // The owner's user row. Its EmailId is the key for the stored
                                    // procedure that lists the merchant's transaction devices.
                                    user = (from x in dbEntities.User where x.UserId == userId select x).FirstOrDefault();
                                    // Takes the first row whose DeviceType is "gateway" in any
                                    // letter case and whose IspaymentActive is 1, and uses its
                                    // CreditTerminalID. Without such a row terminalID stays empty;
                                    // cash and card then fail with TerminalIdNotRegistered, while
                                    // redeem and athmovil do not check it.
                                    var appKeys = (dbEntities.USP_GetMechantTransactionUserDetails(user.EmailId).ToList());
                                    if (appKeys != null && appKeys.Count > 0)
                                    {
                                        foreach (var itm in appKeys)
                                        {
                                            if (itm.DeviceType != null && itm.DeviceType != "")
                                            {
                                                if (itm.DeviceType.ToLower() == "gateway" && itm.IspaymentActive == 1)
                                                {
                                                    terminalID = itm.CreditTerminalID;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                    // Becomes MessageLog.Failed or MessageLog.Success once the
                                    // reply is judged, and is stored on the payment row. Later
                                    // paid-amount sums count only statuses containing "success" or
                                    // "captured".
                                    string paymentStatus = "";

                                    // Flattens the ItemTax lists of all request items so that
                                    // three named tax values can be picked from them.
                                    if (paymentRequest.Items != null)
                                    {
                                        if (paymentRequest.Items != null && paymentRequest.Items.Count > 0)
                                        {
                                            var Tax = paymentRequest.Items.SelectMany(itemsList => itemsList.ItemTax, (itemsList, itemTaxList) => itemTaxList);
                                            if (Tax != null)
                                            {
                                                // Each probe takes the first tax whose lower-cased
                                                // name contains "reduce", "mun" or "stat". A name
                                                // such as "Reduced State" contains both "reduce" and
                                                // "stat", so whichever matching entry comes first
                                                // wins each probe. A probe with no match leaves that
                                                // request tax at 0.
                                                double? REDTax = Tax.Where(x => x.TaxName.ToLower().Contains("reduce")).Select(x => x.TaxValue).FirstOrDefault();
                                                double? MUNTax = Tax.Where(x => x.TaxName.ToLower().Contains("mun")).Select(x => x.TaxValue).FirstOrDefault();
                                                double? STATETax = Tax.Where(x => x.TaxName.ToLower().Contains("stat")).Select(x => x.TaxValue).FirstOrDefault();
                                                paymentRequest.StateTax = STATETax.GetValueOrDefault();
                                                paymentRequest.MunicipalTax = MUNTax.GetValueOrDefault();
                                                paymentRequest.ReduceStateTax = REDTax.GetValueOrDefault();
                                            }
                                        }
                                    }

                                    // Runs after the item-tax step, so when PayingAmountTax has
                                    // entries, its values replace the ones taken from the items.
                                    // It uses the same lower-case substring probes.
                                    if (paymentRequest.PayingAmountTax != null && paymentRequest.PayingAmountTax.Count > 0)
                                    {
                                        var PayingAmountTax = paymentRequest.PayingAmountTax.Select(itemsList => itemsList);
                                        if (PayingAmountTax != null)
                                        {
                                            // Same first-match rule as for the item taxes, applied
                                            // to the per-payment tax list.
                                            double? REDTax = PayingAmountTax.Where(x => x.TaxName.ToLower().Contains("reduce")).Select(x => x.TaxValue).FirstOrDefault();
                                            double? MUNTax = PayingAmountTax.Where(x => x.TaxName.ToLower().Contains("mun")).Select(x => x.TaxValue).FirstOrDefault();
                                            double? STATETax = PayingAmountTax.Where(x => x.TaxName.ToLower().Contains("stat")).Select(x => x.TaxValue).FirstOrDefault();
                                            paymentRequest.StateTax = STATETax.GetValueOrDefault();
                                            paymentRequest.MunicipalTax = MUNTax.GetValueOrDefault();
                                            paymentRequest.ReduceStateTax = REDTax.GetValueOrDefault();
                                        }
                                    }

                                    // Without a per-payment tax list, the whole request TaxAmount
                                    // is recorded as the tax paid by this transaction.
                                    if (paymentRequest.PayingAmountTax == null || paymentRequest.PayingAmountTax.Count == 0)
                                    {
                                        paymentRequest.PayingTaxPerTranscation = Convert.ToDecimal(paymentRequest.TaxAmount);
                                    }
                                    // The tender type is compared in lower case. A null TenderType
                                    // throws here and ends in the SplitPaymentFailed response.
                                    switch (paymentRequest.TenderType.ToLower())
                                    {
                                        case "cash":
                                            // Cash is still reported to the payment server through
                                            // the credit channel, with empty track data and an
                                            // empty application id.
                                            invoiceDetail = GenericHandler.SetInvoiceDetailsValue(paymentRequest);
                                            transactionRequest = SetTransactionRequestValueForCash(paymentRequest, merchantInfo, trackData, emvApplicationId, terminalID);
                                            // The JavaScriptSerializer wraps the request string in
                                            // quotes and escapes it before it is logged.
                                            string CashPartialPaymentxmlRequestStr = GenericHandler.GetFormattedTransactionRequest(transactionRequest);
                                            ErrorLogging.LogInfo("Partial Payment Request for Cash Transaction:" + new JavaScriptSerializer().Serialize(CashPartialPaymentxmlRequestStr));
                                            // Cash and card requests need a gateway terminal id.
                                            // Without one, the failure fields are set and the
                                            // switch is left without contacting the server.
                                            if (!string.IsNullOrEmpty(terminalID))
                                            {
                                                // Blocking call to the server on the CreditCardC
                                                // channel, with IsRetail passed through; the reply
                                                // is parsed after the switch.
                                                response = GenericHandler.SendToServer(CashPartialPaymentxmlRequestStr, MobileAppStaticValue.CreditCardC, paymentRequest.IsRetail);
                                            }
                                            else
                                            {
                                                finalResponse.MessageStatus = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                                                finalResponse.Message = GenericHandler.GetResourceValue("TerminalIdNotRegistered", language);
                                                finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                                break;
                                            }
                                            ErrorLogging.LogInfo("Partial Payment Response of Cash Transaction:" + new JavaScriptSerializer().Serialize(response));
                                            break;
                                        case "emv":
                                            // The card branch checks CardDetail.Type. Type 0 uses
                                            // only Track2Data, while Types 1 and 2 also parse
                                            // ICData as TLV. The three checks run in sequence, but
                                            // only the one matching the sent Type does any work.
                                            invoiceDetail = GenericHandler.SetInvoiceDetailsValue(paymentRequest);
                                            if (!object.Equals(paymentRequest.CardDetail, null) && paymentRequest.CardDetail.Type == 0)
                                            {
                                                // Type 0 needs Track2Data; when it is empty, no
                                                // request is built and response stays empty.
                                                if (!object.Equals(paymentRequest.CardDetail, null) && !string.IsNullOrEmpty(paymentRequest.CardDetail.Track2Data))
                                                {
                                                    // ConvertIntoTrack2Data turns the received
                                                    // Track2Data into plain track 2 text. The card
                                                    // number is the part before the '=' separator, so
                                                    // "1234567890123456=2512..." yields
                                                    // "1234567890123456".
                                                    string decryptTrackData = ConvertIntoTrack2Data(paymentRequest.CardDetail.Track2Data);
                                                    cardNumber = decryptTrackData.Split('=')[0].ToString();
                                                    // The card number on the invoice object is what the
                                                    // mail body and the response builder receive.
                                                    invoiceDetail.CardNumber = cardNumber;
                                                    // These request fields are blanked before the
                                                    // transaction request is built from the request. The
                                                    // decrypted track string is passed to the builder as
                                                    // the card source instead.
                                                    paymentRequest.CardDetail.ExpiryDate = string.Empty;
                                                    paymentRequest.CardDetail.CardNumber = string.Empty;
                                                    // The BIN lookup result is replaced by "Credit" when
                                                    // it returns "NA" or when the first six digits equal
                                                    // one of the four listed prefixes. Substring(0, 6)
                                                    // throws for numbers shorter than six digits, which
                                                    // ends in SplitPaymentFailed.
                                                    var cardType = GetCardTypeFromGlobalBin(cardNumber, merchantInfo.MerchantId, merchantInfo.TerminalId, merchantInfo.UserId);
                                                    var BIN = cardNumber.Substring(0, 6);
                                                    if (cardType.Equals("NA") || BIN == "511858" || BIN == "454951" || BIN == "539294" || BIN == "487038")
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    else
                                                        paymentRequest.CardDetail.CardType = cardType;
                                                    // Built after CardType is settled, so the
                                                    // transaction request carries the final credit or
                                                    // debit choice.
                                                    transactionRequest = SetTransactionRequestValueForCardTransaction(paymentRequest, merchantInfo, decryptTrackData, emvApplicationId, terminalID);

                                                    // For card numbers starting with '3', the number is
                                                    // set on the transaction request directly and
                                                    // EMailId is blanked, overriding what the builder
                                                    // put there.
                                                    if (!string.IsNullOrEmpty(cardNumber))
                                                    {
                                                        if (cardNumber[0] == '3')
                                                        {
                                                            transactionRequest.CardNumber = cardNumber;
                                                            transactionRequest.EMailId = "";
                                                        }
                                                    }

                                                    string partialPaymentXMLRequest = GenericHandler.GetFormattedTransactionRequest(transactionRequest);
                                                    // Only a marker is logged for card requests, whereas
                                                    // the cash path logs the whole request string.
                                                    ErrorLogging.LogInfo("Partial Payment Request for Card Transaction prepared");
                                                    if (!string.IsNullOrEmpty(terminalID))
                                                    {
                                                        // Same blocking CreditCardC call as for cash; the
                                                        // reply is judged after the switch.
                                                        response = GenericHandler.SendToServer(partialPaymentXMLRequest, MobileAppStaticValue.CreditCardC, paymentRequest.IsRetail);
                                                    }
                                                    else
                                                    {
                                                        finalResponse.MessageStatus = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                                                        finalResponse.Message = GenericHandler.GetResourceValue("TerminalIdNotRegistered", language);
                                                        finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                                        break;
                                                    }
                                                    ErrorLogging.LogInfo("Partial Payment Response of Card Transaction:" + new JavaScriptSerializer().Serialize(response));
                                                }
                                            }
                                            if (!object.Equals(paymentRequest.CardDetail, null) && paymentRequest.CardDetail.Type == 1)
                                            {
                                                // Type 1 needs ICData. The TLV list supplies the
                                                // application id, while the card number still comes
                                                // from Track2Data, so both fields have to be sent.
                                                if (!object.Equals(paymentRequest.CardDetail, null) && !string.IsNullOrEmpty(paymentRequest.CardDetail.ICData))
                                                {
                                                    // BerTlv parses the ICData string into tag/value
                                                    // entries, which are then searched by HexTag.
                                                    var tlvList = Tlv.ParseTlv(paymentRequest.CardDetail.ICData.ToString());
                                                    var track2Data = ConvertIntoTrack2Data(paymentRequest.CardDetail.Track2Data);
                                                    // As in the Type 0 path, the card number is the text
                                                    // before '=' in the converted track data.
                                                    cardNumber = track2Data.Split('=')[0].ToString();
                                                    invoiceDetail.CardNumber = cardNumber;
                                                    // Application id search: the value under tag4F is
                                                    // used, and only when that entry exists but is empty
                                                    // are tag9F06 and then tag84 tried. When no tag4F
                                                    // entry exists at all, emvApplicationId stays empty.
                                                    var EMVDataObj = tlvList.Where(x => x.HexTag == MobileAppStaticValue.tag4F).FirstOrDefault();
                                                    if (!object.Equals(EMVDataObj, null))
                                                    {
                                                        emvApplicationId = Convert.ToString(EMVDataObj.HexValue);
                                                        if (string.IsNullOrEmpty(emvApplicationId))
                                                        {
                                                            var EMVApplicationIdentifierObj = tlvList.Where(x => x.HexTag == MobileAppStaticValue.tag9F06).FirstOrDefault();
                                                            if (!object.Equals(EMVApplicationIdentifierObj, null))
                                                            {
                                                                emvApplicationId = Convert.ToString(EMVApplicationIdentifierObj.HexValue);
                                                            }
                                                            if (string.IsNullOrEmpty(emvApplicationId))
                                                            {
                                                                var EmvPayObj = tlvList.Where(x => x.HexTag == MobileAppStaticValue.tag84).FirstOrDefault();
                                                                if (!object.Equals(EmvPayObj, null))
                                                                {
                                                                    emvApplicationId = Convert.ToString(EmvPayObj.HexValue);
                                                                }
                                                            }
                                                        }
                                                    }
                                                    // Blanked before the request is built, as in the
                                                    // Type 0 path.
                                                    paymentRequest.CardDetail.ExpiryDate = string.Empty;
                                                    paymentRequest.CardDetail.CardNumber = string.Empty;
                                                    // Same BIN rule as the Type 0 path: "NA" or one of
                                                    // the four listed prefixes forces Credit.
                                                    var cardType = GetCardTypeFromGlobalBin(cardNumber, merchantInfo.MerchantId, merchantInfo.TerminalId, merchantInfo.UserId);
                                                    var BIN = cardNumber.Substring(0, 6);
                                                    if (cardType.Equals("NA") || BIN == "511858" || BIN == "454951" || BIN == "539294" || BIN == "487038")
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    else
                                                        paymentRequest.CardDetail.CardType = cardType;
                                                    // An empty PinKSN forces Credit whatever the BIN
                                                    // lookup said, so a Debit result survives only when
                                                    // the card data carries a PinKSN.
                                                    if (string.IsNullOrEmpty(paymentRequest.CardDetail.PinKSN))
                                                    {
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    }
                                                    if (paymentRequest.CardDetail.Type == 3 && string.IsNullOrEmpty(paymentRequest.CardDetail.PinKSN))
                                                    {
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    }
                                                    else if (paymentRequest.CardDetail.Type == 3 && !string.IsNullOrEmpty(paymentRequest.CardDetail.PinKSN))
                                                    {
                                                        paymentRequest.CardDetail.CardType = "Debit";
                                                    }
                                                    // Built from the converted track string and the
                                                    // application id found in the TLV list.
                                                    transactionRequest = SetTransactionRequestValueForCardTransaction(paymentRequest, merchantInfo, track2Data, emvApplicationId, terminalID);

                                                    if (!string.IsNullOrEmpty(cardNumber))
                                                    {
                                                        // Same '3'-prefix rule as in the Type 0 path.
                                                        if (cardNumber[0] == '3')
                                                        {
                                                            transactionRequest.CardNumber = cardNumber;
                                                            transactionRequest.EMailId = "";
                                                        }
                                                    }

                                                    string partialPaymentXMLRequest = GenericHandler.GetFormattedTransactionRequest(transactionRequest);
                                                    ErrorLogging.LogInfo("Partial Payment Request for Card Transaction prepared");
                                                    if (!string.IsNullOrEmpty(terminalID))
                                                    {
                                                        // Same terminal requirement and CreditCardC channel
                                                        // as the other card paths.
                                                        response = GenericHandler.SendToServer(partialPaymentXMLRequest, MobileAppStaticValue.CreditCardC, paymentRequest.IsRetail);
                                                    }
                                                    else
                                                    {
                                                        finalResponse.MessageStatus = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                                                        finalResponse.Message = GenericHandler.GetResourceValue("TerminalIdNotRegistered", language);
                                                        finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                                        break;
                                                    }
                                                    ErrorLogging.LogInfo("Partial Payment Response of Card Transaction:" + new JavaScriptSerializer().Serialize(response));
                                                }
                                            }
                                            // Type 2 follows the Type 1 steps with two
                                            // differences: its BIN rule only turns "NA" into
                                            // Credit, without the four listed prefixes, and the
                                            // invoice number is copied onto the transaction
                                            // request after it is built.
                                            if (paymentRequest.CardDetail.Type == 2)
                                            {
                                                if (!object.Equals(paymentRequest.CardDetail, null) && !string.IsNullOrEmpty(paymentRequest.CardDetail.ICData))
                                                {
                                                    var tlvList = Tlv.ParseTlv(paymentRequest.CardDetail.ICData.ToString());
                                                    var track2Data = ConvertIntoTrack2Data(paymentRequest.CardDetail.Track2Data);
                                                    cardNumber = track2Data.Split('=')[0].ToString();
                                                    invoiceDetail.CardNumber = cardNumber;
                                                    // Same application id fallback as Type 1: tag4F
                                                    // first, then tag9F06 and tag84 only when tag4F is
                                                    // present but empty.
                                                    var EMVDataObj = tlvList.Where(x => x.HexTag == MobileAppStaticValue.tag4F).FirstOrDefault();
                                                    if (!object.Equals(EMVDataObj, null))
                                                    {
                                                        emvApplicationId = Convert.ToString(EMVDataObj.HexValue);
                                                        if (string.IsNullOrEmpty(emvApplicationId))
                                                        {
                                                            var EMVApplicationIdentifierObj = tlvList.Where(x => x.HexTag == MobileAppStaticValue.tag9F06).FirstOrDefault();
                                                            if (!object.Equals(EMVApplicationIdentifierObj, null))
                                                            {
                                                                emvApplicationId = Convert.ToString(EMVApplicationIdentifierObj.HexValue);
                                                            }
                                                            if (string.IsNullOrEmpty(emvApplicationId))
                                                            {
                                                                var EmvPayObj = tlvList.Where(x => x.HexTag == MobileAppStaticValue.tag84).FirstOrDefault();
                                                                if (!object.Equals(EmvPayObj, null))
                                                                {
                                                                    emvApplicationId = Convert.ToString(EmvPayObj.HexValue);
                                                                }
                                                            }
                                                        }
                                                    }

                                                    // Blanked before the request is built, as in the
                                                    // other card paths.
                                                    paymentRequest.CardDetail.ExpiryDate = string.Empty;
                                                    paymentRequest.CardDetail.CardNumber = string.Empty;
                                                    ErrorLogging.LogInfo("Track2Data from ICData :: " + trackData);
                                                    // Only an "NA" lookup result becomes Credit here;
                                                    // the PinKSN check below can still force Credit.
                                                    var cardType = GetCardTypeFromGlobalBin(cardNumber, merchantInfo.MerchantId, merchantInfo.TerminalId, merchantInfo.UserId);
                                                    if (cardType.Equals("NA"))
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    else
                                                        paymentRequest.CardDetail.CardType = cardType;
                                                    if (string.IsNullOrEmpty(paymentRequest.CardDetail.PinKSN))
                                                    {
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    }
                                                    if (paymentRequest.CardDetail.Type == 3 && string.IsNullOrEmpty(paymentRequest.CardDetail.PinKSN))
                                                    {
                                                        paymentRequest.CardDetail.CardType = "Credit";
                                                    }
                                                    else if (paymentRequest.CardDetail.Type == 3 && !string.IsNullOrEmpty(paymentRequest.CardDetail.PinKSN))
                                                    {
                                                        paymentRequest.CardDetail.CardType = "Debit";
                                                    }
                                                    transactionRequest = SetTransactionRequestValueForCardTransaction(paymentRequest, merchantInfo, track2Data, emvApplicationId, terminalID);
                                                    // Only this card path sets InvoiceNumber on the
                                                    // transaction request explicitly after the builder
                                                    // has run.
                                                    transactionRequest.InvoiceNumber = paymentRequest.InvoiceNumber;
                                                    if (!string.IsNullOrEmpty(cardNumber))
                                                    {
                                                        if (cardNumber[0] == '3')
                                                        {
                                                            transactionRequest.CardNumber = cardNumber;
                                                            transactionRequest.EMailId = "";
                                                        }
                                                    }

                                                    string generateInvoiceXMLRequest = GenericHandler.GetFormattedTransactionRequest(transactionRequest);
                                                    ErrorLogging.LogInfo("Generate Invoice Request for Card Transaction prepared");
                                                    if (!string.IsNullOrEmpty(terminalID))
                                                    {
                                                        // Same terminal requirement and channel as the other
                                                        // card paths; this path logs the raw reply without
                                                        // JSON serialization.
                                                        response = GenericHandler.SendToServer(generateInvoiceXMLRequest, MobileAppStaticValue.CreditCardC, paymentRequest.IsRetail);
                                                    }
                                                    else
                                                    {
                                                        finalResponse.MessageStatus = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                                                        finalResponse.Message = GenericHandler.GetResourceValue("TerminalIdNotRegistered", language);
                                                        finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                        finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                                        break;
                                                    }
                                                    ErrorLogging.LogInfo("Generate Invoice Response of Card Transaction:" + response);
                                                }
                                            }
                                            break;
                                        case "redeem":
                                            invoiceDetail = GenericHandler.SetInvoiceDetailsValue(paymentRequest);
                                            // Redeem contacts the server only when PaymentMethod
                                            // equals MobileAppStaticValue.GiftCard, ignoring case.
                                            // Otherwise response stays empty, the reply indexing
                                            // after the switch throws, and the request ends in
                                            // SplitPaymentFailed.
                                            if (paymentRequest.PaymentMethod.ToLower().Equals(MobileAppStaticValue.GiftCard.ToLower().ToString()))
                                            {
                                                // The gift card request uses the merchant's UserId
                                                // and MerchantId but takes its TerminalId from
                                                // GiftCardDetail.DeviceId, so the gateway terminalID
                                                // found above plays no part here.
                                                request.UserId = merchantInfo.UserId;
                                                // The amount is this payment's PaidAmount. Tax and
                                                // service tax calculation are switched off and
                                                // CalculationType_A is used.
                                                request.TransactionAmount = Convert.ToDouble(paymentRequest.PaidAmount);
                                                // The gift card number goes to the server exactly as
                                                // received, while the local cardNumber holds its
                                                // Base64-decoded form for the balance refresh after
                                                // a success.
                                                request.CardNumber = paymentRequest.GiftCardDetail.CardNumber;
                                                request.MerchantId = merchantInfo.MerchantId;
                                                request.TerminalId = paymentRequest.GiftCardDetail.DeviceId;
                                                request.MessageType = paymentRequest.GiftCardDetail.Type;
                                                request.PinNumber = paymentRequest.GiftCardDetail.PinNumber;
                                                request.Category = paymentRequest.GiftCardDetail.Category;
                                                request.IsTaxEnable = false;
                                                request.IsAllowServiceTax = false;
                                                request.CalculationType = MobileAppStaticValue.CalculationType_A;
                                                request.Type = paymentRequest.GiftCardDetail.Type;
                                                request.DeviceType = paymentRequest.DeviceType;
                                                // EmployeeId is the sub-user id set during the user
                                                // lookup, or, for an owner, whatever SubUserId the
                                                // request already carried.
                                                request.EmployeeId = paymentRequest.SubUserId;
                                                cardNumber = ConvertFromBase64ToString(paymentRequest.GiftCardDetail.CardNumber);
                                                string xmlRequest = GenericHandler.GetFormattedGiftCardRequest(request);
                                                // Sent on the "GiftCard" channel. The reply uses the
                                                // same '&'-separated layout and is parsed below,
                                                // with the transaction id read from field 14.
                                                response = GenericHandler.SendToServer(xmlRequest, "GiftCard", paymentRequest.IsRetail);
                                            }
                                            break;
                                        case "athmovil":
                                            // The athmovil tender makes no server call: the
                                            // payment is treated as successful at once and stored
                                            // with PaymentMode MessageLog.ath.
                                            invoiceDetail = GenericHandler.SetInvoiceDetailsValue(paymentRequest);
                                            invoiceDetail.PaymentMode = MessageLog.ath.ToString();
                                            transactionInfoStatus.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                                            break;
                                        default:
                                            // Unknown tender types set a TenderTypeNotValid
                                            // failure, and response stays empty.
                                            finalResponse.Message = GenericHandler.GetResourceValue("TenderTypeNotValid", language);
                                            finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                            break;
                                    }
                                    // Every tender except athmovil is judged from the reply, which
                                    // is split on '&' into key=value fields and read by position.
                                    // Example: "A=X&B=Approved&C=555" gives status code "X" from
                                    // field 0, message "Approved" from field 1 and transaction id
                                    // "555" from field 2. A reply with fewer than two fields makes
                                    // the indexing throw, ending in SplitPaymentFailed.
                                    if (!paymentRequest.TenderType.ToLower().Equals("athmovil"))
                                    {
                                        arrayResponse = response.Split('&');
                                        status = arrayResponse[0].ToString().Split('=');
                                        var Message = arrayResponse[1].ToString().Split('=');
                                        // The server id (field 21) and the processor response code
                                        // (field 25) are read only from replies with more than 25
                                        // fields, and empty values are skipped.
                                        if (arrayResponse.Count() > 25 && arrayResponse[25] != null)
                                        {
                                            serverId = Convert.ToString(arrayResponse[21]).Split('=');
                                            if (serverId != null)
                                            {
                                                if (!string.IsNullOrEmpty(serverId[1]))
                                                {
                                                    finalData.ServerId = Convert.ToString(serverId[1]);
                                                }
                                            }
                                            errorCode = Convert.ToString(arrayResponse[25]).Split('=');
                                            if (errorCode != null)
                                            {
                                                if (!string.IsNullOrEmpty(errorCode[1]))
                                                {
                                                    transactionInfoResponse.FirstDataResponse = Convert.ToString(errorCode[1]);
                                                    finalData.FirstDataResponse = transactionInfoResponse.FirstDataResponse;
                                                }
                                            }
                                        }
                                        // The status code and message come from the value parts of
                                        // the first two fields.
                                        transactionInfoStatus.StatusCode = status[1].ToString();
                                        transactionInfoStatus.Status = Message[1].ToString();
                                        // A debit reversal success code is mapped to the general
                                        // success code, so both count as an approved payment from
                                        // here on.
                                        if (transactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.debitReversalStatusCodeSuccess.ToString()))
                                        {
                                            transactionInfoStatus.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                        }
                                    }
                                    // Failure path: the server message becomes both Status and
                                    // Message. The method does not return here; transactionId
                                    // stays empty, so converting it for the payment row further
                                    // down throws FormatException and the request ends in
                                    // SplitPaymentFailed.
                                    if (!transactionInfoStatus.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess.ToString()) && !paymentRequest.TenderType.ToLower().Equals("athmovil"))
                                    {
                                        paymentStatus = MessageLog.Failed.ToString();
                                        finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        finalResponse.Status = transactionInfoStatus.Status;
                                        finalResponse.Message = transactionInfoStatus.Status;
                                    }
                                    else
                                    {
                                        // Success path, also taken by athmovil whatever its status
                                        // code says.
                                        paymentStatus = MessageLog.Success.ToString();
                                        if (paymentRequest.TenderType.ToLower() == "redeem")
                                        {
                                            // Gift card replies carry the transaction id in field
                                            // 14, and the value is cut at the first double quote.
                                            // A field such as TransId=4321" gives "4321".
                                            var Ids = arrayResponse[14].ToString().Split('=');
                                            var transID = Ids[1].ToString().Split('"');
                                            transactionId = Convert.ToString(transID[0]);
                                            // After a successful redeem with a decoded card
                                            // number, GiftCardHandler refreshes the stored balance
                                            // and then sends the device notification.
                                            if (!string.IsNullOrEmpty(cardNumber))
                                            {
                                                GiftCardHandler GFC = new GiftCardHandler();
                                                GFC.UpdateGiftCardBalanceOnGPay(cardNumber);
                                                GFC.NotifyAppleDevices(cardNumber);
                                            }
                                        }
                                        else
                                        {
                                            if (!paymentRequest.TenderType.ToLower().Equals("athmovil"))
                                            {
                                                // Cash and card replies carry the transaction id as
                                                // the value of field 2.
                                                var Id = arrayResponse[2].ToString().Split('=');
                                                transactionId = Convert.ToString(Id[1]);
                                            }
                                        }
                                    }

                                    // finalData is attached now. The success path later replaces
                                    // finalResponse and copies finalData's PaymentDetails and
                                    // PaidSubtotalAmount back explicitly.
                                    finalData.TransactionInfo = transactionInfoStatus;
                                    finalResponse.ResponseData = finalData;

                                    // Table orders update guest, table, item and split rows, and
                                    // the table must exist and not be deleted. The RecordNotFound
                                    // return happens after the server call above and before the
                                    // MobilePaymentDetail row is written.
                                    if (paymentRequest.IsTableOrder == true)
                                    {
                                        var chkTable = (from x in dbEntities.TableDetails where x.Id == paymentRequest.TableId && x.IsDeleted == false select x).FirstOrDefault();
                                        if (chkTable != null)
                                        {
                                            // Neither split by guest nor by item. Partial versus
                                            // full is decided by comparing only this request's
                                            // PaidAmount with its TotalAmount; amounts already
                                            // stored on the invoice are not part of this test.
                                            // Example: TotalAmount 90 with PaidAmount 30 marks
                                            // only the listed guests paid, while PaidAmount 90
                                            // marks every open guest and the table.
                                            if (paymentRequest.IsSplitByGuest == false)
                                            {
                                                if (paymentRequest.IsSplitByItem == false)
                                                {
                                                    double paidAmount1 = paymentRequest.PaidAmount;
                                                    if (paidAmount1 < paymentRequest.TotalAmount)
                                                    {
                                                        if (paymentRequest.GuestDetails != null)
                                                        {
                                                            foreach (GuestData objGuestData in paymentRequest.GuestDetails)
                                                            {
                                                                // Only guests the request flags as paid are marked,
                                                                // and only if they belong to this table, are flagged
                                                                // and are not released.
                                                                if (objGuestData.IsPaid == true)
                                                                {
                                                                    var objGuestDetails = (from x in dbEntities.GuestDetails where x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId select x).FirstOrDefault();
                                                                    if (objGuestDetails != null)
                                                                    {
                                                                        objGuestDetails.IsPaid = true;
                                                                        dbEntities.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Full payment: every flagged, unreleased and unpaid
                                                        // guest of the table is marked paid, each saved on
                                                        // its own, and then the table is flagged IsFullPaid.
                                                        var objGuestDetails = (from x in dbEntities.GuestDetails where x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false select x).ToList();
                                                        if (objGuestDetails != null)
                                                        {
                                                            foreach (GuestDetails obj in objGuestDetails)
                                                            {
                                                                obj.IsPaid = true;
                                                                dbEntities.SaveChanges();
                                                            }
                                                            chkTable.IsFullPaid = true;
                                                            dbEntities.SaveChanges();
                                                        }
                                                    }
                                                }
                                                // Split-by-item table order. The partial branch
                                                // updates items and records split rows; the full
                                                // branch does the same with name matching and then
                                                // closes the table and its guests.
                                                if (paymentRequest.IsSplitByItem == true)
                                                {
                                                    double paidAmount1 = paymentRequest.PaidAmount;
                                                    if (paidAmount1 < paymentRequest.TotalAmount)
                                                    {
                                                        if (paymentRequest.Items != null)
                                                        {
                                                            if (paymentRequest.Items != null && paymentRequest.Items.Count > 0)
                                                            {
                                                                foreach (Items invoice in paymentRequest.Items)
                                                                {
                                                                    // Only existing item rows of this invoice are
                                                                    // updated. A request item with no stored row is
                                                                    // skipped and adds nothing to itemIds or
                                                                    // KOTNameAmount.
                                                                    MobileItemsDetails objitemdetails = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == invoice.ItemId select x).FirstOrDefault();
                                                                    if (objitemdetails != null)
                                                                    {
                                                                        // Overwrites the stored item from the request,
                                                                        // turning nulls into zero or empty.
                                                                        // LeftQuantityAfterRefund is reset to the new
                                                                        // quantity and CreatedDate to the current local
                                                                        // time.
                                                                        objitemdetails.InvoiceId = invoiceDetail.Id;
                                                                        objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                        objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                        objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                        objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                        objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                        objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                        objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;
                                                                        objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;
                                                                        objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;
                                                                        objitemdetails.IsActive = true;
                                                                        objitemdetails.CreatedDate = DateTime.Now;
                                                                        objitemdetails.Discount = invoice.Discount == null ? decimal.Zero : Convert.ToDecimal(invoice.Discount);
                                                                        objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;
                                                                        objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                        // IsSplitItemPayment records whether the request
                                                                        // carries split entries at all, not whether this
                                                                        // particular item has one.
                                                                        if (paymentRequest.SplitItems != null && paymentRequest.SplitItems.Count > 0)
                                                                        {
                                                                            objitemdetails.IsSplitItemPayment = true;
                                                                        }
                                                                        else
                                                                        {
                                                                            objitemdetails.IsSplitItemPayment = false;
                                                                        }
                                                                        // Each item is saved on its own, so a later
                                                                        // exception leaves the earlier items updated.
                                                                        dbEntities.SaveChanges();
                                                                        // Builds the comma list: the first id is written
                                                                        // alone, and each later id is prefixed with a comma.
                                                                        if (objitemdetails.ItemId > 0)
                                                                        {
                                                                            if (string.IsNullOrEmpty(itemIds))
                                                                            {
                                                                                itemIds = itemIds + objitemdetails.ItemId;
                                                                            }
                                                                            else
                                                                            {
                                                                                itemIds = itemIds + "," + objitemdetails.ItemId;
                                                                            }
                                                                        }
                                                                        // Amount is read after the update, so the sum uses
                                                                        // the request's amounts, with null counted as 0.
                                                                        KOTNameAmount += objitemdetails.Amount.GetValueOrDefault();
                                                                        if (paymentRequest.SplitItems != null && paymentRequest.SplitItems.Count > 0)
                                                                        {
                                                                            // Re-reads the just-saved item row as the base for
                                                                            // the remaining quantities and amounts.
                                                                            var objSplitItems = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId select x).FirstOrDefault();

                                                                            // In this branch, a split entry is matched to the
                                                                            // item by ItemId; the other split branches match by
                                                                            // ItemName. Only the first matching entry per item
                                                                            // is recorded, because of the break.
                                                                            foreach (SplitItems splitInvoice in paymentRequest.SplitItems)
                                                                            {
                                                                                if (splitInvoice.ItemId == objSplitItems.ItemId)
                                                                                {
                                                                                    // Paid values come from the split entry, while the
                                                                                    // invoice id and inventory data come from the stored
                                                                                    // item. IsRefunded starts false and
                                                                                    // LeftQuantityAfterRefund equals the paid quantity.
                                                                                    splitItemDetails.ItemID = objSplitItems.ItemId;
                                                                                    splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                    splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                    splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                    splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                    splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                    splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                    splitItemDetails.InvoiceId = objSplitItems.InvoiceId;
                                                                                    splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                    splitItemDetails.IsInventoryItem = objSplitItems.IsInventoryItem;
                                                                                    splitItemDetails.InventoryID = objSplitItems.InventoryID;
                                                                                    splitItemDetails.IsRefunded = false;
                                                                                    splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                    splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                    splitItemDetails.PaidODAmount = paymentRequest.PaidODAmount;
                                                                                    // After SaveChanges the entity carries its SplitID,
                                                                                    // which is written back to the split entry and
                                                                                    // appended to splitItemIds.
                                                                                    dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                    dbEntities.SaveChanges();
                                                                                    splitInvoice.ItemID = objSplitItems.ItemId;
                                                                                    splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                    // Remaining values are the stored value minus the
                                                                                    // paid value. Example: a stored quantity of 4 and
                                                                                    // amount of 40 with a split of 1 for 10 give 3 and
                                                                                    // 30 left. A null stored value gives 0.
                                                                                    splitInvoice.LeftQuantityAfterSplit = objSplitItems.Quantity != null ? (objSplitItems.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                                    splitInvoice.LeftAmountAfterSplit = objSplitItems.Amount != null ? (objSplitItems.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                                    splitInvoice.RemainingItemDiscount = objSplitItems.Discount != null ? (Convert.ToDouble(objSplitItems.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                                    splitInvoice.RemainingItemTaxAmount = objSplitItems.ItemTaxAmount != null ? (objSplitItems.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                                    splitInvoice.RemainingItemODAmount = objSplitItems.ItemODAmount != null ? (objSplitItems.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                                    // When nothing of the item is left (left quantity
                                                                                    // 0), the invoice item reports the full stored
                                                                                    // quantity instead, so stored 2 with a split of 2
                                                                                    // gives 2.
                                                                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : objSplitItems.Quantity.GetValueOrDefault();

                                                                                    invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                    invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                    // PaidSubtotalAmount adds up the split amounts of
                                                                                    // this request and becomes the response's
                                                                                    // PaidSubtotalAmount.
                                                                                    finalData.PaidSubtotalAmount = finalData.PaidSubtotalAmount + splitItemDetails.PaidAmount.GetValueOrDefault();
                                                                                    if (splitInvoice.SplitID > 0)
                                                                                    {
                                                                                        if (string.IsNullOrEmpty(splitItemIds))
                                                                                        {
                                                                                            splitItemIds = splitItemIds + splitInvoice.SplitID;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            splitItemIds = splitItemIds + "," + splitInvoice.SplitID;
                                                                                        }
                                                                                    }
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                        // Modifiers, item discounts and item taxes only
                                                                        // update rows already stored for this invoice and
                                                                        // item, matched by modifier name, discount name and
                                                                        // TaxId. Request entries without a matching row are
                                                                        // ignored.
                                                                        if (invoice.Modifiers != null)
                                                                        {
                                                                            foreach (ItemModifier item in invoice.Modifiers)
                                                                            {
                                                                                MobileItemModifier objItemModifier = (from x in dbEntities.MobileItemModifier where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier select x).FirstOrDefault();
                                                                                if (objItemModifier != null)
                                                                                {
                                                                                    objItemModifier.ModifierID = item.ModifierID;
                                                                                    objItemModifier.Price = item.Price;
                                                                                    objItemModifier.Modifier = item.Modifier;
                                                                                    objItemModifier.ItemId = objitemdetails.ItemId;
                                                                                    objItemModifier.Quantity = item.Quantity;
                                                                                    objItemModifier.InvoiceId = invoiceDetail.Id;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                            {
                                                                                MobileItemDiscount objItemDiscount = (from x in dbEntities.MobileItemDiscount where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount select x).FirstOrDefault();
                                                                                if (objItemDiscount != null)
                                                                                {
                                                                                    objItemDiscount.Discount = item.Discount;
                                                                                    objItemDiscount.Price = item.Price;
                                                                                    objItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                    objItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                    objItemDiscount.amount = item.Amount;
                                                                                    objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                    objItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.ItemTax != null)
                                                                        {
                                                                            foreach (ItemTax item in invoice.ItemTax)
                                                                            {
                                                                                MobileItemTaxInvoice objItemDetail = (from x in dbEntities.MobileItemTaxInvoice where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId select x).FirstOrDefault();
                                                                                if (objItemDetail != null)
                                                                                {
                                                                                    objItemDetail.TaxId = item.TaxId;
                                                                                    objItemDetail.TaxName = item.TaxName;
                                                                                    objItemDetail.TaxValue = item.TaxValue;
                                                                                    objItemDetail.ItemId = objitemdetails.ItemId;
                                                                                    objItemDetail.IsActive = true;
                                                                                    objItemDetail.InvoiceId = invoiceDetail.Id;
                                                                                    objItemDetail.Percentage = item.Percentage;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        // For each split entry, the lookup seeks the split
                                                                        // row saved last (splitItemDetails.SplitID) with the
                                                                        // entry's ItemId and ItemName, and child rows are
                                                                        // added only when that row is found. Every entry is
                                                                        // normalized in place along the way, and these same
                                                                        // entries are returned as ResponseData.SplitItems.
                                                                        if (paymentRequest.SplitItems != null && paymentRequest.SplitItems.Count > 0)
                                                                        {
                                                                            foreach (SplitItems splitInvoice in paymentRequest.SplitItems)
                                                                            {
                                                                                var SplitDetails = (from x in dbEntities.MobileItemSplitDetails where x.ItemID == splitInvoice.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID select x).FirstOrDefault();
                                                                                if (splitInvoice != null)
                                                                                {
                                                                                    splitInvoice.ItemID = invoice.ItemId;
                                                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                    splitInvoice.LeftQuantityAfterRefund = invoice.Quantity.GetValueOrDefault();
                                                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                                                    splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);
                                                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                                    splitInvoice.IsRefunded = false;
                                                                                    if (SplitDetails != null)
                                                                                    {
                                                                                        // New modifier rows for the split, tied to the found
                                                                                        // SplitID, the current item and this invoice.
                                                                                        if (splitInvoice.Modifiers != null)
                                                                                        {
                                                                                            foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                            {
                                                                                                var mobSplitItemModifier = new MobileSplitItemModifier();
                                                                                                mobSplitItemModifier.ModifierID = item.ModifierID;
                                                                                                mobSplitItemModifier.Price = item.Price;
                                                                                                mobSplitItemModifier.Modifier = item.Modifier;
                                                                                                mobSplitItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                mobSplitItemModifier.Quantity = item.Quantity;
                                                                                                mobSplitItemModifier.InvoiceId = invoiceDetail.Id;
                                                                                                mobSplitItemModifier.SplitID = SplitDetails.SplitID;
                                                                                                dbEntities.MobileSplitItemModifier.Add(mobSplitItemModifier);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        // New split discount rows, tied to the found
                                                                                        // SplitID.
                                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                                        {
                                                                                            foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                            {
                                                                                                var splitItemDiscount = new MobileSplitItemDiscount();
                                                                                                splitItemDiscount.Discount = item.Discount;
                                                                                                splitItemDiscount.Price = item.Price;
                                                                                                splitItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                splitItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                splitItemDiscount.Amount = item.Amount;
                                                                                                splitItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                splitItemDiscount.SplitID = SplitDetails.SplitID;
                                                                                                dbEntities.MobileSplitItemDiscount.Add(splitItemDiscount);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        // New split tax rows, with TaxValue converted to
                                                                                        // double and tied to the found SplitID.
                                                                                        if (splitInvoice.ItemTax != null)
                                                                                        {
                                                                                            foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                            {
                                                                                                var splitItemTax = new MobileSplitItemTaxInvoice();
                                                                                                splitItemTax.TaxID = item.TaxId;
                                                                                                splitItemTax.TaxName = item.TaxName;
                                                                                                splitItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                splitItemTax.ItemId = objitemdetails.ItemId;
                                                                                                splitItemTax.IsActive = true;
                                                                                                splitItemTax.InvoiceId = invoiceDetail.Id;
                                                                                                splitItemTax.Percentage = item.Percentage;
                                                                                                splitItemTax.SplitID = SplitDetails.SplitID;
                                                                                                dbEntities.MobileSplitItemTaxInvoice.Add(splitItemTax);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        // All request-level split order discounts are
                                                                                        // inserted for each found split row, with that
                                                                                        // SplitID and the current item id. A request whose
                                                                                        // entries match several split rows therefore stores
                                                                                        // these discounts once per match.
                                                                                        if (paymentRequest.SplitOrderDiscounts != null)
                                                                                        {
                                                                                            foreach (SplitOrderDiscount item in paymentRequest.SplitOrderDiscounts)
                                                                                            {
                                                                                                var splitOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                splitOrderDiscount.Discount = item.Discount;
                                                                                                splitOrderDiscount.Price = item.Price;
                                                                                                splitOrderDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                splitOrderDiscount.amount = item.Amount;
                                                                                                splitOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                splitOrderDiscount.SplitID = SplitDetails.SplitID;
                                                                                                splitOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                dbEntities.MobileSplitOrderDiscount.Add(splitOrderDiscount);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    else
                                                    {
                                                        // Full split-by-item payment on a table. Items and
                                                        // split rows are handled as in the partial branch,
                                                        // except that split entries are matched to items by
                                                        // ItemName; afterwards every open guest is marked
                                                        // paid and the table is closed.
                                                        if (paymentRequest.Items != null)
                                                        {
                                                            if (paymentRequest.Items != null && paymentRequest.Items.Count > 0)
                                                            {
                                                                foreach (Items invoice in paymentRequest.Items)
                                                                {
                                                                    MobileItemsDetails objitemdetails = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == invoice.ItemId select x).FirstOrDefault();
                                                                    if (objitemdetails != null)
                                                                    {
                                                                        objitemdetails.InvoiceId = invoiceDetail.Id;
                                                                        objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                        objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                        objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                        objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                        objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                        objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                        objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;
                                                                        objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;
                                                                        objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;
                                                                        objitemdetails.IsActive = true;
                                                                        objitemdetails.CreatedDate = DateTime.Now;
                                                                        objitemdetails.Discount = invoice.Discount == null ? decimal.Zero : Convert.ToDecimal(invoice.Discount);
                                                                        objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;
                                                                        objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                        dbEntities.SaveChanges();
                                                                        if (objitemdetails.ItemId > 0)
                                                                        {
                                                                            if (string.IsNullOrEmpty(itemIds))
                                                                            {
                                                                                itemIds = itemIds + objitemdetails.ItemId;
                                                                            }
                                                                            else
                                                                            {
                                                                                itemIds = itemIds + "," + objitemdetails.ItemId;
                                                                            }
                                                                        }
                                                                        KOTNameAmount += objitemdetails.Amount.GetValueOrDefault();
                                                                        if (paymentRequest.SplitItems != null && paymentRequest.SplitItems.Count > 0)
                                                                        {
                                                                            var objSplitItems = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId select x).FirstOrDefault();
                                                                            foreach (SplitItems splitInvoice in paymentRequest.SplitItems)
                                                                            {
                                                                                // Matching by name means two stored items sharing a
                                                                                // name can both pick up the same split entry.
                                                                                if (splitInvoice.ItemName == objSplitItems.ItemName)
                                                                                {
                                                                                    splitItemDetails.ItemID = objSplitItems.ItemId;
                                                                                    splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                                    splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                                    splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                                    splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                                    splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                                    splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                                    splitItemDetails.InvoiceId = objSplitItems.InvoiceId;
                                                                                    splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                                    splitItemDetails.IsInventoryItem = objSplitItems.IsInventoryItem;
                                                                                    splitItemDetails.InventoryID = objSplitItems.InventoryID;
                                                                                    splitItemDetails.IsRefunded = false;
                                                                                    splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                                    splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                    splitItemDetails.PaidODAmount = paymentRequest.PaidODAmount;
                                                                                    // The split row is saved at once so that its SplitID
                                                                                    // is available to the entry and to splitItemIds.
                                                                                    dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                                    dbEntities.SaveChanges();
                                                                                    splitInvoice.ItemID = objSplitItems.ItemId;
                                                                                    splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                                    splitInvoice.LeftQuantityAfterSplit = objSplitItems.Quantity != null ? (objSplitItems.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                                    splitInvoice.LeftAmountAfterSplit = objSplitItems.Amount != null ? (objSplitItems.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                                    splitInvoice.RemainingItemDiscount = objSplitItems.Discount != null ? (Convert.ToDouble(objSplitItems.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                                    splitInvoice.RemainingItemTaxAmount = objSplitItems.ItemTaxAmount != null ? (objSplitItems.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                                    splitInvoice.RemainingItemODAmount = objSplitItems.ItemODAmount != null ? (objSplitItems.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                                    // Same fallback as in the partial branch: a
                                                                                    // remaining quantity of 0 reports the full stored
                                                                                    // quantity.
                                                                                    invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? splitInvoice.LeftQuantityAfterSplit : objSplitItems.Quantity.GetValueOrDefault();
                                                                                    invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                                    invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                                    finalData.PaidSubtotalAmount = finalData.PaidSubtotalAmount + splitItemDetails.PaidAmount.GetValueOrDefault();
                                                                                    if (splitInvoice.SplitID > 0)
                                                                                    {
                                                                                        if (string.IsNullOrEmpty(splitItemIds))
                                                                                        {
                                                                                            splitItemIds = splitItemIds + splitInvoice.SplitID;
                                                                                        }
                                                                                        else
                                                                                        {
                                                                                            splitItemIds = splitItemIds + "," + splitInvoice.SplitID;
                                                                                        }
                                                                                    }
                                                                                    break;
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.Modifiers != null)
                                                                        {
                                                                            foreach (ItemModifier item in invoice.Modifiers)
                                                                            {
                                                                                MobileItemModifier objItemModifier = (from x in dbEntities.MobileItemModifier where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier select x).FirstOrDefault();
                                                                                if (objItemModifier != null)
                                                                                {
                                                                                    objItemModifier.ModifierID = item.ModifierID;
                                                                                    objItemModifier.Price = item.Price;
                                                                                    objItemModifier.Modifier = item.Modifier;
                                                                                    objItemModifier.ItemId = objitemdetails.ItemId;
                                                                                    objItemModifier.Quantity = item.Quantity;
                                                                                    objItemModifier.InvoiceId = invoiceDetail.Id;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.ItemDiscounts != null)
                                                                        {
                                                                            foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                            {
                                                                                MobileItemDiscount objItemDiscount = (from x in dbEntities.MobileItemDiscount where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount select x).FirstOrDefault();
                                                                                if (objItemDiscount != null)
                                                                                {
                                                                                    objItemDiscount.Discount = item.Discount;
                                                                                    objItemDiscount.Price = item.Price;
                                                                                    objItemDiscount.ItemId = objitemdetails.ItemId;
                                                                                    objItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                    objItemDiscount.amount = item.Amount;
                                                                                    objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                    objItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (invoice.ItemTax != null)
                                                                        {
                                                                            foreach (ItemTax item in invoice.ItemTax)
                                                                            {
                                                                                MobileItemTaxInvoice objItemDetail = (from x in dbEntities.MobileItemTaxInvoice where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId select x).FirstOrDefault();
                                                                                if (objItemDetail != null)
                                                                                {
                                                                                    objItemDetail.TaxId = item.TaxId;
                                                                                    objItemDetail.TaxName = item.TaxName;
                                                                                    objItemDetail.TaxValue = item.TaxValue;
                                                                                    objItemDetail.ItemId = objitemdetails.ItemId;
                                                                                    objItemDetail.IsActive = true;
                                                                                    objItemDetail.InvoiceId = invoiceDetail.Id;
                                                                                    objItemDetail.Percentage = item.Percentage;
                                                                                    dbEntities.SaveChanges();
                                                                                }
                                                                            }
                                                                        }
                                                                        if (paymentRequest.SplitItems != null && paymentRequest.SplitItems.Count > 0)
                                                                        {
                                                                            foreach (SplitItems splitInvoice in paymentRequest.SplitItems)
                                                                            {
                                                                                // Here the split row lookup compares ItemID with the
                                                                                // current stored item's id rather than with the
                                                                                // entry's own ItemId.
                                                                                var SplitDetails = (from x in dbEntities.MobileItemSplitDetails where x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID select x).FirstOrDefault();
                                                                                if (splitInvoice != null)
                                                                                {
                                                                                    splitInvoice.ItemID = invoice.ItemId;
                                                                                    splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                                    splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                                    splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                                    splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                                    splitInvoice.LeftQuantityAfterRefund = invoice.Quantity.GetValueOrDefault();
                                                                                    splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                                                    splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                                                    splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                                                    splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);
                                                                                    splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                                    splitInvoice.IsRefunded = false;
                                                                                    if (SplitDetails != null)
                                                                                    {
                                                                                        if (splitInvoice.Modifiers != null)
                                                                                        {
                                                                                            foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                            {
                                                                                                var mobSplitItemModifier = new MobileSplitItemModifier();
                                                                                                mobSplitItemModifier.ModifierID = item.ModifierID;
                                                                                                mobSplitItemModifier.Price = item.Price;
                                                                                                mobSplitItemModifier.Modifier = item.Modifier;
                                                                                                mobSplitItemModifier.ItemId = objitemdetails.ItemId;
                                                                                                mobSplitItemModifier.Quantity = item.Quantity;
                                                                                                mobSplitItemModifier.InvoiceId = invoiceDetail.Id;
                                                                                                mobSplitItemModifier.SplitID = SplitDetails.SplitID;
                                                                                                dbEntities.MobileSplitItemModifier.Add(mobSplitItemModifier);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        if (splitInvoice.ItemDiscounts != null)
                                                                                        {
                                                                                            foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                            {
                                                                                                var splitItemDiscount = new MobileSplitItemDiscount();
                                                                                                splitItemDiscount.Discount = item.Discount;
                                                                                                splitItemDiscount.Price = item.Price;
                                                                                                splitItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                                splitItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                splitItemDiscount.Amount = item.Amount;
                                                                                                splitItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                splitItemDiscount.SplitID = SplitDetails.SplitID;
                                                                                                dbEntities.MobileSplitItemDiscount.Add(splitItemDiscount);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        if (splitInvoice.ItemTax != null)
                                                                                        {
                                                                                            foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                            {
                                                                                                var splitItemTax = new MobileSplitItemTaxInvoice();
                                                                                                splitItemTax.TaxID = item.TaxId;
                                                                                                splitItemTax.TaxName = item.TaxName;
                                                                                                splitItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                                splitItemTax.ItemId = objitemdetails.ItemId;
                                                                                                splitItemTax.IsActive = true;
                                                                                                splitItemTax.InvoiceId = invoiceDetail.Id;
                                                                                                splitItemTax.Percentage = item.Percentage;
                                                                                                splitItemTax.SplitID = SplitDetails.SplitID;
                                                                                                dbEntities.MobileSplitItemTaxInvoice.Add(splitItemTax);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                        if (paymentRequest.SplitOrderDiscounts != null)
                                                                                        {
                                                                                            foreach (SplitOrderDiscount item in paymentRequest.SplitOrderDiscounts)
                                                                                            {
                                                                                                var splitOrderDiscount = new MobileSplitOrderDiscount();
                                                                                                splitOrderDiscount.Discount = item.Discount;
                                                                                                splitOrderDiscount.Price = item.Price;
                                                                                                splitOrderDiscount.InvoiceId = invoiceDetail.Id;
                                                                                                splitOrderDiscount.amount = item.Amount;
                                                                                                splitOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                                splitOrderDiscount.SplitID = SplitDetails.SplitID;
                                                                                                splitOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                                dbEntities.MobileSplitOrderDiscount.Add(splitOrderDiscount);
                                                                                                dbEntities.SaveChanges();
                                                                                            }
                                                                                        }
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        // Runs once the item loop has finished; it closes
                                                        // all open guests and flags the table IsFullPaid.
                                                        var objGuestDetails = (from x in dbEntities.GuestDetails where x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.IsPaid == false select x).ToList();
                                                        if (objGuestDetails != null)
                                                        {
                                                            foreach (GuestDetails obj in objGuestDetails)
                                                            {
                                                                obj.IsPaid = true;
                                                                dbEntities.SaveChanges();
                                                            }
                                                            chkTable.IsFullPaid = true;
                                                            dbEntities.SaveChanges();
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // Split by guest: guests flagged paid in the request
                                                // are marked. When this request's PaidAmount covers
                                                // its TotalAmount, the table is also flagged
                                                // IsFullPaid; otherwise only the guests change.
                                                // Without GuestDetails nothing is updated.
                                                if (paymentRequest.IsSplitByGuest == true)
                                                {
                                                    if (paymentRequest.GuestDetails != null)
                                                    {
                                                        double paidAmount1 = paymentRequest.PaidAmount;
                                                        if (paidAmount1 < paymentRequest.TotalAmount)
                                                        {
                                                            foreach (GuestData objGuestData in paymentRequest.GuestDetails)
                                                            {
                                                                if (objGuestData.IsPaid == true)
                                                                {
                                                                    var objGuestDetails = (from x in dbEntities.GuestDetails where x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId select x).FirstOrDefault();
                                                                    if (objGuestDetails != null)
                                                                    {
                                                                        objGuestDetails.IsPaid = true;
                                                                        dbEntities.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                        }
                                                        else
                                                        {
                                                            foreach (GuestData objGuestData in paymentRequest.GuestDetails)
                                                            {
                                                                if (objGuestData.IsPaid == true)
                                                                {
                                                                    var objGuestDetails = (from x in dbEntities.GuestDetails where x.TableId == chkTable.Id && x.IsFlag == true && x.IsRelease == false && x.Id == objGuestData.GuestId select x).FirstOrDefault();
                                                                    if (objGuestDetails != null)
                                                                    {
                                                                        objGuestDetails.IsPaid = true;
                                                                        dbEntities.SaveChanges();
                                                                    }
                                                                }
                                                            }
                                                            // Only the covered-total branch flags the table as
                                                            // fully paid.
                                                            chkTable.IsFullPaid = true;
                                                            dbEntities.SaveChanges();
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // A missing or deleted table returns here at once,
                                            // skipping the payment row, the invoice totals and the
                                            // mail response.
                                            finalResponse.Message = GenericHandler.GetResourceValue("RecordNotFound", language);
                                            finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                            finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            return finalResponse;
                                        }
                                    }
                                    else
                                    {
                                        // Orders not tied to a table. Nothing here runs when Items
                                        // is null. If child invoices exist whose
                                        // Parent_InvoiceNumber is this invoice, item data is
                                        // merged from them; otherwise the items and split rows are
                                        // updated as in the table branches.
                                        if (paymentRequest.Items != null)
                                        {
                                            // Child invoices that are neither deleted nor
                                            // canceled.
                                            List<InvoiceDetails> invoiceDetailsList = (from x in dbEntities.InvoiceDetails where x.Parent_InvoiceNumber == invoiceNumberStr && x.IsDeleted == false && x.IsInvoiceCanceled == false select x).ToList();
                                            if (invoiceDetailsList != null && invoiceDetailsList.Count > 0)
                                            {
                                                foreach (Items item in paymentRequest.Items)
                                                {
                                                    // The parent's own item row for this request item;
                                                    // items without one are skipped.
                                                    MobileItemsDetails objItemDetails = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == item.ItemId select x).FirstOrDefault();
                                                    if (objItemDetails != null)
                                                    {
                                                        if (invoiceDetailsList != null && invoiceDetailsList.Count > 0)
                                                        {
                                                            // For every child invoice, the item with the same
                                                            // name is looked up. A match copies its quantities
                                                            // onto the request item and its inventory fields
                                                            // onto the stored parent item.
                                                            foreach (InvoiceDetails objDetail in invoiceDetailsList)
                                                            {
                                                                var mobileItemDetailsList = (from item1 in dbEntities.MobileItemsDetails where item1.InvoiceId == objDetail.Id select item1).ToList();
                                                                MobileItemsDetails singleMobileItemDetails = mobileItemDetailsList.Where(x => x.ItemName == objItemDetails.ItemName).FirstOrDefault();
                                                                if (singleMobileItemDetails != null)
                                                                {
                                                                    // The request item's Quantity and
                                                                    // LeftQuantityAfterRefund are replaced by the child
                                                                    // item's values. The parent row's Quantity is not
                                                                    // assigned in this branch.
                                                                    item.Quantity = singleMobileItemDetails.Quantity == null ? 0 : singleMobileItemDetails.Quantity;
                                                                    item.LeftQuantityAfterRefund = singleMobileItemDetails.LeftQuantityAfterRefund.GetValueOrDefault();
                                                                    objItemDetails.InvoiceId = invoiceDetail.Id;
                                                                    objItemDetails.InventoryID = singleMobileItemDetails.InventoryID;
                                                                    objItemDetails.IsInventoryItem = singleMobileItemDetails.IsInventoryItem;
                                                                    objItemDetails.Category = item.Category == null ? string.Empty : item.Category;
                                                                    objItemDetails.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                                                                    objItemDetails.Amount = item.Amount == null ? 0 : item.Amount;
                                                                    objItemDetails.FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount;
                                                                    objItemDetails.ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount;
                                                                    objItemDetails.IsActive = true;
                                                                    objItemDetails.CreatedDate = DateTime.Now;
                                                                    objItemDetails.Discount = item.Discount == null ? decimal.Zero : Convert.ToDecimal(item.Discount);
                                                                    objItemDetails.ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount;
                                                                    objItemDetails.IsRefunded = item.IsRefunded;
                                                                    dbEntities.SaveChanges();
                                                                    if (objItemDetails.ItemId > 0)
                                                                    {
                                                                        if (string.IsNullOrEmpty(itemIds))
                                                                        {
                                                                            itemIds = itemIds + objItemDetails.ItemId;
                                                                        }
                                                                        else
                                                                        {
                                                                            itemIds = itemIds + "," + objItemDetails.ItemId;
                                                                        }
                                                                    }
                                                                    // The same Amount is added to KOTNameAmount, and the
                                                                    // id to itemIds, once per matching child invoice.
                                                                    KOTNameAmount += objItemDetails.Amount.GetValueOrDefault();
                                                                    dbEntities.SaveChanges();
                                                                    refundItems.Add(new Items
                                                                    {
                                                                        ItemId = item.ItemId,
                                                                        ItemName = item.ItemName,
                                                                        Amount = item.Amount == null ? 0 : item.Amount,
                                                                        FoodAmount = item.Amount == null ? 0 : item.FoodAmount,
                                                                        Quantity = item.Quantity == null ? 0 : item.Quantity,
                                                                        ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount,
                                                                        ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount,
                                                                        IsRefunded = item.IsRefunded,
                                                                        LeftQuantityAfterRefund = item.LeftQuantityAfterRefund,
                                                                        IsInventoryItem = item.IsInventoryItem,
                                                                        Category = item.Category == null ? string.Empty : item.Category,
                                                                        Discount = item.Discount == null ? (decimal?)decimal.Zero : item.Discount
                                                                    });
                                                                }
                                                                // These updates sit inside the child-invoice loop,
                                                                // so they run once for each child invoice, writing
                                                                // the same request values each time.
                                                                if (item.Modifiers != null)
                                                                {
                                                                    foreach (ItemModifier itemModifier in item.Modifiers)
                                                                    {
                                                                        MobileItemModifier objItemModifier = (from x in dbEntities.MobileItemModifier where x.InvoiceId == invoiceDetail.Id && x.ItemId == item.ItemId && x.Modifier == itemModifier.Modifier select x).FirstOrDefault();
                                                                        if (objItemModifier != null)
                                                                        {
                                                                            objItemModifier.ModifierID = itemModifier.ID;
                                                                            objItemModifier.Price = itemModifier.Price;
                                                                            objItemModifier.Modifier = itemModifier.Modifier;
                                                                            objItemModifier.ItemId = item.ItemId;
                                                                            objItemModifier.Quantity = itemModifier.Quantity;
                                                                            objItemModifier.InvoiceId = invoiceDetail.Id;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                if (item.ItemDiscounts != null)
                                                                {
                                                                    foreach (ItemDiscount itemDiscount in item.ItemDiscounts)
                                                                    {
                                                                        MobileItemDiscount objItemDiscount = (from x in dbEntities.MobileItemDiscount where x.InvoiceId == invoiceDetail.Id && x.ItemId == item.ItemId && x.Discount == itemDiscount.Discount select x).FirstOrDefault();
                                                                        if (objItemDiscount != null)
                                                                        {
                                                                            objItemDiscount.Discount = itemDiscount.Discount;
                                                                            objItemDiscount.Price = itemDiscount.Price;
                                                                            objItemDiscount.ItemId = item.ItemId;
                                                                            objItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                            objItemDiscount.amount = itemDiscount.Amount;
                                                                            objItemDiscount.dollarOrPercent = itemDiscount.DollarOrPercent;
                                                                            objItemDiscount.CustomDiscount = itemDiscount.CustomDiscount;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                if (item.ItemTax != null)
                                                                {
                                                                    foreach (ItemTax itemTaxes in item.ItemTax)
                                                                    {
                                                                        var objItemDetail = (from x in dbEntities.MobileItemTaxInvoice where x.InvoiceId == invoiceDetail.Id && x.ItemId == item.ItemId && x.TaxId == itemTaxes.TaxId select x).FirstOrDefault();
                                                                        if (objItemDetail != null)
                                                                        {
                                                                            objItemDetail.TaxId = itemTaxes.TaxId;
                                                                            objItemDetail.TaxName = itemTaxes.TaxName;
                                                                            objItemDetail.TaxValue = itemTaxes.TaxValue;
                                                                            objItemDetail.ItemId = item.ItemId;
                                                                            objItemDetail.IsActive = true;
                                                                            objItemDetail.InvoiceId = invoiceDetail.Id;
                                                                            objItemDetail.Percentage = itemTaxes.Percentage;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                            else
                                            {
                                                // No child invoices: the same updates as in the
                                                // table split-by-item branches, matching split
                                                // entries by ItemName, with SplitItems checked only
                                                // for null.
                                                if (paymentRequest.Items != null)
                                                {
                                                    if (paymentRequest.Items != null && paymentRequest.Items.Count > 0)
                                                    {
                                                        foreach (Items invoice in paymentRequest.Items)
                                                        {
                                                            MobileItemsDetails objitemdetails = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == invoice.ItemId select x).FirstOrDefault();
                                                            if (objitemdetails != null)
                                                            {
                                                                objitemdetails.InvoiceId = invoiceDetail.Id;
                                                                objitemdetails.InventoryID = objitemdetails.InventoryID;
                                                                objitemdetails.IsInventoryItem = objitemdetails.IsInventoryItem;
                                                                objitemdetails.Category = invoice.Category == null ? string.Empty : invoice.Category;
                                                                objitemdetails.ItemName = invoice.ItemName == null ? string.Empty : invoice.ItemName;
                                                                objitemdetails.Quantity = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                objitemdetails.LeftQuantityAfterRefund = invoice.Quantity == null ? 0 : invoice.Quantity;
                                                                objitemdetails.Amount = invoice.Amount == null ? 0 : invoice.Amount;
                                                                objitemdetails.FoodAmount = invoice.FoodAmount == null ? 0 : invoice.FoodAmount;
                                                                objitemdetails.ItemTaxAmount = invoice.ItemTaxAmount == null ? 0 : invoice.ItemTaxAmount;
                                                                objitemdetails.IsActive = true;
                                                                objitemdetails.CreatedDate = DateTime.Now;
                                                                objitemdetails.Discount = invoice.Discount == null ? decimal.Zero : Convert.ToDecimal(invoice.Discount);
                                                                objitemdetails.ItemODAmount = invoice.ItemODAmount == null ? 0 : invoice.ItemODAmount;
                                                                objitemdetails.IsRefunded = invoice.IsRefunded;
                                                                dbEntities.SaveChanges();
                                                                if (objitemdetails.ItemId > 0)
                                                                {
                                                                    if (string.IsNullOrEmpty(itemIds))
                                                                    {
                                                                        itemIds = itemIds + objitemdetails.ItemId;
                                                                    }
                                                                    else
                                                                    {
                                                                        itemIds = itemIds + "," + objitemdetails.ItemId;
                                                                    }
                                                                }
                                                                KOTNameAmount += objitemdetails.Amount.GetValueOrDefault();
                                                                if (paymentRequest.SplitItems != null)
                                                                {
                                                                    // Re-reads the stored item as the base for the
                                                                    // remaining values, as in the table branches.
                                                                    var objSplitItems = (from x in dbEntities.MobileItemsDetails where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId select x).FirstOrDefault();
                                                                    foreach (SplitItems splitInvoice in paymentRequest.SplitItems)
                                                                    {
                                                                        if (splitInvoice.ItemName == objSplitItems.ItemName)
                                                                        {
                                                                            splitItemDetails.ItemID = objSplitItems.ItemId;
                                                                            splitItemDetails.ItemName = splitInvoice.ItemName;
                                                                            splitItemDetails.PaidQuantity = splitInvoice.Quantity;
                                                                            splitItemDetails.PaidAmount = splitInvoice.Amount;
                                                                            splitItemDetails.PaidItemTaxAmount = splitInvoice.ItemTaxAmount;
                                                                            splitItemDetails.PaidDiscount = splitInvoice.Discount;
                                                                            splitItemDetails.PaidItemODAmount = splitInvoice.ItemODAmount;
                                                                            splitItemDetails.InvoiceId = objSplitItems.InvoiceId;
                                                                            splitItemDetails.FoodAmount = splitInvoice.FoodAmount;
                                                                            splitItemDetails.IsInventoryItem = objSplitItems.IsInventoryItem;
                                                                            splitItemDetails.InventoryID = objSplitItems.InventoryID;
                                                                            splitItemDetails.IsRefunded = false;
                                                                            splitItemDetails.LeftQuantityAfterRefund = splitInvoice.Quantity;
                                                                            splitItemDetails.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                            // Only this branch records the request's
                                                                            // PaidTaxAmount on the split row; the table branches
                                                                            // leave it unset.
                                                                            splitItemDetails.PaidTaxAmount = paymentRequest.PaidTaxAmount;
                                                                            splitItemDetails.PaidODAmount = paymentRequest.PaidODAmount;
                                                                            dbEntities.MobileItemSplitDetails.Add(splitItemDetails);
                                                                            dbEntities.SaveChanges();
                                                                            splitInvoice.ItemID = objSplitItems.ItemId;
                                                                            splitInvoice.SplitID = splitItemDetails.SplitID;
                                                                            splitInvoice.LeftQuantityAfterSplit = objSplitItems.Quantity != null ? (objSplitItems.Quantity - splitInvoice.Quantity).GetValueOrDefault() : 0;
                                                                            splitInvoice.LeftAmountAfterSplit = objSplitItems.Amount != null ? (objSplitItems.Amount - splitInvoice.Amount).GetValueOrDefault() : 0;
                                                                            splitInvoice.RemainingItemDiscount = objSplitItems.Discount != null ? (Convert.ToDouble(objSplitItems.Discount) - splitInvoice.Discount).GetValueOrDefault() : 0;
                                                                            splitInvoice.RemainingItemTaxAmount = objSplitItems.ItemTaxAmount != null ? (objSplitItems.ItemTaxAmount - splitInvoice.ItemTaxAmount).GetValueOrDefault() : 0;
                                                                            splitInvoice.RemainingItemODAmount = objSplitItems.ItemODAmount != null ? (objSplitItems.ItemODAmount - splitInvoice.ItemODAmount).GetValueOrDefault() : 0;
                                                                            // The remaining quantity is cast to int before the
                                                                            // fallback to the stored quantity.
                                                                            invoice.LeftQuantityAfterSplit = splitInvoice.LeftQuantityAfterSplit != 0 ? (int)splitInvoice.LeftQuantityAfterSplit : objSplitItems.Quantity.GetValueOrDefault();

                                                                            invoice.PaidItemODAmount = splitItemDetails.PaidItemODAmount;
                                                                            invoice.PaidItemTaxAmount = splitItemDetails.PaidItemTaxAmount;
                                                                            // Adds this split's paid amount to the response
                                                                            // subtotal.
                                                                            finalData.PaidSubtotalAmount = finalData.PaidSubtotalAmount + splitItemDetails.PaidAmount.GetValueOrDefault();
                                                                            if (splitInvoice.SplitID > 0)
                                                                            {
                                                                                if (string.IsNullOrEmpty(splitItemIds))
                                                                                {
                                                                                    splitItemIds = splitItemIds + splitInvoice.SplitID;
                                                                                }
                                                                                else
                                                                                {
                                                                                    splitItemIds = splitItemIds + "," + splitInvoice.SplitID;
                                                                                }
                                                                            }
                                                                            break;
                                                                        }
                                                                    }
                                                                }
                                                                if (invoice.Modifiers != null)
                                                                {
                                                                    foreach (ItemModifier item in invoice.Modifiers)
                                                                    {
                                                                        MobileItemModifier objItemModifier = (from x in dbEntities.MobileItemModifier where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Modifier == item.Modifier select x).FirstOrDefault();
                                                                        if (objItemModifier != null)
                                                                        {
                                                                            objItemModifier.ModifierID = item.ModifierID;
                                                                            objItemModifier.Price = item.Price;
                                                                            objItemModifier.Modifier = item.Modifier;
                                                                            objItemModifier.ItemId = objitemdetails.ItemId;
                                                                            objItemModifier.Quantity = item.Quantity;
                                                                            objItemModifier.InvoiceId = invoiceDetail.Id;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                if (invoice.ItemDiscounts != null)
                                                                {
                                                                    foreach (ItemDiscount item in invoice.ItemDiscounts)
                                                                    {
                                                                        MobileItemDiscount objItemDiscount = (from x in dbEntities.MobileItemDiscount where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.Discount == item.Discount select x).FirstOrDefault();
                                                                        if (objItemDiscount != null)
                                                                        {
                                                                            objItemDiscount.Discount = item.Discount;
                                                                            objItemDiscount.Price = item.Price;
                                                                            objItemDiscount.ItemId = objitemdetails.ItemId;
                                                                            objItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                            objItemDiscount.amount = item.Amount;
                                                                            objItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                            objItemDiscount.CustomDiscount = item.CustomDiscount;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                if (invoice.ItemTax != null)
                                                                {
                                                                    foreach (ItemTax item in invoice.ItemTax)
                                                                    {
                                                                        var objItemDetail = (from x in dbEntities.MobileItemTaxInvoice where x.InvoiceId == invoiceDetail.Id && x.ItemId == objitemdetails.ItemId && x.TaxId == item.TaxId select x).FirstOrDefault();
                                                                        if (objItemDetail != null)
                                                                        {
                                                                            objItemDetail.TaxId = item.TaxId;
                                                                            objItemDetail.TaxName = item.TaxName;
                                                                            objItemDetail.TaxValue = item.TaxValue;
                                                                            objItemDetail.ItemId = objitemdetails.ItemId;
                                                                            objItemDetail.IsActive = true;
                                                                            objItemDetail.InvoiceId = invoiceDetail.Id;
                                                                            objItemDetail.Percentage = item.Percentage;
                                                                            dbEntities.SaveChanges();
                                                                        }
                                                                    }
                                                                }
                                                                if (paymentRequest.SplitItems != null)
                                                                {
                                                                    foreach (SplitItems splitInvoice in paymentRequest.SplitItems)
                                                                    {
                                                                        // Split row lookup by the stored item id, the entry
                                                                        // name and the SplitID saved last, as in the table
                                                                        // branches.
                                                                        var SplitDetails = (from x in dbEntities.MobileItemSplitDetails where x.ItemID == objitemdetails.ItemId && x.ItemName == splitInvoice.ItemName && x.SplitID == splitItemDetails.SplitID select x).FirstOrDefault();
                                                                        if (splitInvoice != null)
                                                                        {
                                                                            splitInvoice.ItemID = invoice.ItemId;
                                                                            splitInvoice.IsInventoryItem = splitInvoice.IsInventoryItem;
                                                                            splitInvoice.Category = splitInvoice.Category == null ? string.Empty : splitInvoice.Category;
                                                                            splitInvoice.ItemName = splitInvoice.ItemName == null ? string.Empty : splitInvoice.ItemName;
                                                                            splitInvoice.Quantity = splitInvoice.Quantity == null ? 0 : splitInvoice.Quantity;
                                                                            splitInvoice.LeftQuantityAfterRefund = invoice.Quantity.GetValueOrDefault();
                                                                            splitInvoice.Amount = splitInvoice.Amount == null ? 0 : splitInvoice.Amount;
                                                                            splitInvoice.FoodAmount = splitInvoice.FoodAmount == null ? 0 : splitInvoice.FoodAmount;
                                                                            splitInvoice.ItemTaxAmount = splitInvoice.ItemTaxAmount == null ? 0 : splitInvoice.ItemTaxAmount;
                                                                            splitInvoice.Discount = Convert.ToDouble(splitInvoice.Discount);
                                                                            splitInvoice.ItemODAmount = splitInvoice.ItemODAmount == null ? 0 : splitInvoice.ItemODAmount;
                                                                            splitInvoice.IsRefunded = false;
                                                                            if (SplitDetails != null)
                                                                            {
                                                                                if (splitInvoice.Modifiers != null)
                                                                                {
                                                                                    foreach (ItemModifier item in splitInvoice.Modifiers)
                                                                                    {
                                                                                        var mobSplitItemModifier = new MobileSplitItemModifier();
                                                                                        mobSplitItemModifier.ModifierID = item.ModifierID;
                                                                                        mobSplitItemModifier.Price = item.Price;
                                                                                        mobSplitItemModifier.Modifier = item.Modifier;
                                                                                        mobSplitItemModifier.ItemId = objitemdetails.ItemId;
                                                                                        mobSplitItemModifier.Quantity = item.Quantity;
                                                                                        mobSplitItemModifier.InvoiceId = invoiceDetail.Id;
                                                                                        mobSplitItemModifier.SplitID = SplitDetails.SplitID;
                                                                                        dbEntities.MobileSplitItemModifier.Add(mobSplitItemModifier);
                                                                                        dbEntities.SaveChanges();
                                                                                    }
                                                                                }
                                                                                if (splitInvoice.ItemDiscounts != null)
                                                                                {
                                                                                    foreach (ItemDiscount item in splitInvoice.ItemDiscounts)
                                                                                    {
                                                                                        var splitItemDiscount = new MobileSplitItemDiscount();
                                                                                        splitItemDiscount.Discount = item.Discount;
                                                                                        splitItemDiscount.Price = item.Price;
                                                                                        splitItemDiscount.ItemID = objitemdetails.ItemId;
                                                                                        splitItemDiscount.InvoiceId = invoiceDetail.Id;
                                                                                        splitItemDiscount.Amount = item.Amount;
                                                                                        splitItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                        splitItemDiscount.SplitID = SplitDetails.SplitID;
                                                                                        dbEntities.MobileSplitItemDiscount.Add(splitItemDiscount);
                                                                                        dbEntities.SaveChanges();
                                                                                    }
                                                                                }
                                                                                if (splitInvoice.ItemTax != null)
                                                                                {
                                                                                    foreach (ItemTax item in splitInvoice.ItemTax)
                                                                                    {
                                                                                        var splitItemTax = new MobileSplitItemTaxInvoice();
                                                                                        splitItemTax.TaxID = item.TaxId;
                                                                                        splitItemTax.TaxName = item.TaxName;
                                                                                        splitItemTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                                                                        splitItemTax.ItemId = objitemdetails.ItemId;
                                                                                        splitItemTax.IsActive = true;
                                                                                        splitItemTax.InvoiceId = invoiceDetail.Id;
                                                                                        splitItemTax.Percentage = item.Percentage;
                                                                                        splitItemTax.SplitID = SplitDetails.SplitID;
                                                                                        dbEntities.MobileSplitItemTaxInvoice.Add(splitItemTax);
                                                                                        dbEntities.SaveChanges();
                                                                                    }
                                                                                }
                                                                                if (paymentRequest.SplitOrderDiscounts != null)
                                                                                {
                                                                                    foreach (SplitOrderDiscount item in paymentRequest.SplitOrderDiscounts)
                                                                                    {
                                                                                        var splitOrderDiscount = new MobileSplitOrderDiscount();
                                                                                        splitOrderDiscount.Discount = item.Discount;
                                                                                        splitOrderDiscount.Price = item.Price;
                                                                                        splitOrderDiscount.InvoiceId = invoiceDetail.Id;
                                                                                        splitOrderDiscount.amount = item.Amount;
                                                                                        splitOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                                                        splitOrderDiscount.SplitID = SplitDetails.SplitID;
                                                                                        splitOrderDiscount.ItemID = objitemdetails.ItemId;
                                                                                        dbEntities.MobileSplitOrderDiscount.Add(splitOrderDiscount);
                                                                                        dbEntities.SaveChanges();
                                                                                    }
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                    }

                                    // Order and offer discounts. For non-table orders, every entry
                                    // of both lists is inserted as a new row for this invoice with
                                    // no lookup of existing rows, so each call adds its entries
                                    // again.
                                    if (paymentRequest.IsTableOrder == false)
                                    {
                                        if (paymentRequest.OrderDiscounts != null)
                                        {
                                            foreach (OrderDiscount item in paymentRequest.OrderDiscounts)
                                            {
                                                var DL_MobileOrderDiscount = new MobileOrderDiscount();
                                                DL_MobileOrderDiscount.Discount = item.Discount;
                                                DL_MobileOrderDiscount.Price = item.Price;
                                                DL_MobileOrderDiscount.InvoiceId = invoiceDetail.Id;
                                                DL_MobileOrderDiscount.amount = item.Amount;
                                                DL_MobileOrderDiscount.dollarOrPercent = item.DollarOrPercent;
                                                DL_MobileOrderDiscount.CustomDiscount = item.CustomDiscount;
                                                DL_MobileOrderDiscount.DiscountID = item.DiscountID;
                                                dbEntities.MobileOrderDiscount.Add(DL_MobileOrderDiscount);
                                                dbEntities.SaveChanges();
                                            }
                                        }
                                        if (paymentRequest.OfferDiscounts != null)
                                        {
                                            foreach (OrderDiscount item in paymentRequest.OfferDiscounts)
                                            {
                                                var DL_MobileOrderDiscount1 = new MobileOrderDiscount();
                                                DL_MobileOrderDiscount1.Discount = item.Discount;
                                                DL_MobileOrderDiscount1.Price = item.Price;
                                                DL_MobileOrderDiscount1.InvoiceId = invoiceDetail.Id;
                                                DL_MobileOrderDiscount1.amount = item.Amount;
                                                DL_MobileOrderDiscount1.dollarOrPercent = item.DollarOrPercent;
                                                DL_MobileOrderDiscount1.CustomDiscount = item.CustomDiscount;
                                                DL_MobileOrderDiscount1.DiscountID = item.DiscountID;
                                                dbEntities.MobileOrderDiscount.Add(DL_MobileOrderDiscount1);
                                                dbEntities.SaveChanges();
                                            }
                                        }
                                    }
                                    else
                                    {
                                        // Table orders check whether this invoice has any order
                                        // discount row at all, not whether the same discount is
                                        // already stored.
                                        if (paymentRequest.OrderDiscounts != null)
                                        {
                                            foreach (OrderDiscount item in paymentRequest.OrderDiscounts)
                                            {
                                                MobileOrderDiscount objOrderDiscount = (from x in dbEntities.MobileOrderDiscount where x.InvoiceId == invoiceDetail.Id select x).FirstOrDefault();
                                                if (objOrderDiscount != null)
                                                {
                                                    if (item.Discount != "Cash Discount")
                                                    {
                                                        var DL_MobileOrderDiscount2 = new MobileOrderDiscount();
                                                        DL_MobileOrderDiscount2.Discount = item.Discount;
                                                        DL_MobileOrderDiscount2.Price = item.Price;
                                                        DL_MobileOrderDiscount2.InvoiceId = invoiceDetail.Id;
                                                        DL_MobileOrderDiscount2.amount = item.Amount;
                                                        DL_MobileOrderDiscount2.dollarOrPercent = item.DollarOrPercent;
                                                        DL_MobileOrderDiscount2.CustomDiscount = item.CustomDiscount;
                                                        DL_MobileOrderDiscount2.DiscountID = item.DiscountID;

                                                        dbEntities.SaveChanges();
                                                    }
                                                    else
                                                    {
                                                        // An entry named exactly "Cash Discount"
                                                        // (case-sensitive) is inserted even when the invoice
                                                        // already has order discount rows.
                                                        var objOrderDiscount1 = new MobileOrderDiscount();
                                                        objOrderDiscount1.Discount = item.Discount;
                                                        objOrderDiscount1.Price = item.Price;
                                                        objOrderDiscount1.InvoiceId = invoiceDetail.Id;
                                                        objOrderDiscount1.amount = item.Amount;
                                                        objOrderDiscount1.dollarOrPercent = item.DollarOrPercent;
                                                        objOrderDiscount1.CustomDiscount = item.CustomDiscount;
                                                        objOrderDiscount1.DiscountID = item.DiscountID;
                                                        dbEntities.MobileOrderDiscount.Add(objOrderDiscount1);
                                                        dbEntities.SaveChanges();
                                                    }
                                                }
                                                else
                                                {
                                                    // When the invoice has no order discount row yet,
                                                    // the entry is inserted.
                                                    var objOrderDiscount2 = new MobileOrderDiscount();
                                                    objOrderDiscount2.Discount = item.Discount;
                                                    objOrderDiscount2.Price = item.Price;
                                                    objOrderDiscount2.InvoiceId = invoiceDetail.Id;
                                                    objOrderDiscount2.amount = item.Amount;
                                                    objOrderDiscount2.dollarOrPercent = item.DollarOrPercent;
                                                    objOrderDiscount2.CustomDiscount = item.CustomDiscount;
                                                    objOrderDiscount2.DiscountID = item.DiscountID;
                                                    dbEntities.MobileOrderDiscount.Add(objOrderDiscount2);
                                                    dbEntities.SaveChanges();
                                                }
                                            }
                                        }
                                        // Offer discounts are inserted without any check, as for
                                        // non-table orders.
                                        if (paymentRequest.OfferDiscounts != null)
                                        {
                                            foreach (OrderDiscount item in paymentRequest.OfferDiscounts)
                                            {
                                                var DL_MobileOrderDiscount3 = new MobileOrderDiscount();
                                                DL_MobileOrderDiscount3.Discount = item.Discount;
                                                DL_MobileOrderDiscount3.Price = item.Price;
                                                DL_MobileOrderDiscount3.InvoiceId = invoiceDetail.Id;
                                                DL_MobileOrderDiscount3.amount = item.Amount;
                                                DL_MobileOrderDiscount3.dollarOrPercent = item.DollarOrPercent;
                                                DL_MobileOrderDiscount3.CustomDiscount = item.CustomDiscount;
                                                DL_MobileOrderDiscount3.DiscountID = item.DiscountID;
                                                dbEntities.MobileOrderDiscount.Add(DL_MobileOrderDiscount3);
                                                dbEntities.SaveChanges();
                                            }
                                        }
                                    }

                                    // One payment row is written for this payment on every path
                                    // that reaches here.
                                    var DL_MobilePaymentDetail = new MobilePaymentDetail();

                                    DL_MobilePaymentDetail.ATHTransactionId = paymentRequest.ATHTransactionId;
                                    DL_MobilePaymentDetail.ATHReferenceNo = paymentRequest.ATHReferenceNo;
                                    // OrderNumber holds the invoice number, which is the key both
                                    // for the paid-amount sum at the start of the method and for
                                    // GetPaymentDetailByUSP.
                                    DL_MobilePaymentDetail.OrderNumber = paymentRequest.InvoiceNumber;
                                    DL_MobilePaymentDetail.InvoiceDetailsId = invoiceDetail.Id;
                                    // Stored in lower case, which is the form the "refund"
                                    // exclusion in the paid-amount sum looks for.
                                    DL_MobilePaymentDetail.TenderType = paymentRequest.TenderType.ToLower();
                                    DL_MobilePaymentDetail.AmountTender = paymentRequest.AmountTender;
                                    DL_MobilePaymentDetail.AmountChanges = paymentRequest.AmountChanges;
                                    DL_MobilePaymentDetail.PaidAmount = Convert.ToDecimal(paymentRequest.PaidAmount);
                                    // Payment rows are stamped in UTC, while the item rows above
                                    // were stamped with local time.
                                    DL_MobilePaymentDetail.CreatedDate = DateTime.UtcNow;
                                    // The id parsed from the reply goes to
                                    // GiftCardTransactionInfoId for redeem and to
                                    // TransactionInfoId for cash and card; athmovil stores
                                    // neither. On the failure path transactionId is empty,
                                    // Convert.ToInt32 throws FormatException, no payment row is
                                    // saved, and the catch answers SplitPaymentFailed.
                                    if (DL_MobilePaymentDetail.TenderType == "redeem")
                                    {
                                        DL_MobilePaymentDetail.GiftCardTransactionInfoId = Convert.ToInt32(transactionId);
                                    }
                                    else
                                    {
                                        if (!paymentRequest.TenderType.ToLower().Equals("athmovil"))
                                        {
                                            DL_MobilePaymentDetail.TransactionInfoId = Convert.ToInt32(transactionId);
                                        }
                                    }
                                    DL_MobilePaymentDetail.ReceiptNumber = receiptNumberStr;
                                    DL_MobilePaymentDetail.ReceiptShortUrl = receiptUrl;
                                    // Success or Failed as decided from the reply. Only rows whose
                                    // status contains "success" or "captured" count toward later
                                    // paid totals.
                                    DL_MobilePaymentDetail.PaymentStatus = paymentStatus;
                                    // A missing tip is stored as 0.
                                    DL_MobilePaymentDetail.TipAmount = paymentRequest.TipAmount ?? 0.0;
                                    // PaymentMethod wins over PaymentMode whenever it is set.
                                    DL_MobilePaymentDetail.PaymentMode = paymentRequest.PaymentMethod == null ? paymentRequest.PaymentMode : paymentRequest.PaymentMethod;
                                    DL_MobilePaymentDetail.OrderDiscount = Convert.ToDecimal(paymentRequest.Discount);
                                    DL_MobilePaymentDetail.TaxAmount = paymentRequest.TaxAmount;
                                    // Either the per-payment tax list's total set by the caller
                                    // or, without that list, the request TaxAmount copied earlier.
                                    DL_MobilePaymentDetail.PayingTaxPerTranscation = paymentRequest.PayingTaxPerTranscation;
                                    DL_MobilePaymentDetail.OrderType = paymentRequest.OrderType;
                                    // Comma lists built while updating items and creating split
                                    // rows; empty when nothing matched.
                                    DL_MobilePaymentDetail.ItemIds = itemIds;
                                    DL_MobilePaymentDetail.Parent_UserID = Convert.ToInt32(reqUserData.Parent_UserId);
                                    DL_MobilePaymentDetail.IsSubUser = Convert.ToBoolean(reqUserData.IsSubUser);
                                    DL_MobilePaymentDetail.SplitItemIds = splitItemIds;
                                    DL_MobilePaymentDetail.IsTipAdjusted = paymentRequest.IsTipAdjusted;
                                    // CreatedOn is the logged-in user's own id, including a
                                    // sub-user's, while RefundBy holds the request's UserId as
                                    // text.
                                    DL_MobilePaymentDetail.CreatedOn = reqUserData.UserId;
                                    DL_MobilePaymentDetail.RefundBy = paymentRequest.UserId.ToString();
                                    // Parent_UserID ends as the owner id resolved earlier.
                                    DL_MobilePaymentDetail.Parent_UserID = userId;

                                    // Cash payments are tied to a register. When
                                    // chkUnassignedEmployeeToRegister returns false, the payment
                                    // goes to the unassigned register and is marked submitted;
                                    // otherwise it goes to the standard register id and is left
                                    // unsubmitted.
                                    if (paymentRequest.TenderType.ToLower() == "cash")
                                    {
                                        bool isPartialPayment = chkUnassignedEmployeeToRegister(dbEntities, DL_MobilePaymentDetail.CreatedOn.GetValueOrDefault(), reqUserData.IsOwner.GetValueOrDefault(), userId);
                                        if (!isPartialPayment)
                                        {
                                            DL_MobilePaymentDetail.RegisterId = MobileAppStaticValue.UnAssignRegisterId;
                                            DL_MobilePaymentDetail.IsSubmittedToRegister = true;
                                        }
                                        else
                                        {
                                            DL_MobilePaymentDetail.RegisterId = MobileAppStaticValue.RegisterId;
                                            DL_MobilePaymentDetail.IsSubmittedToRegister = false;
                                        }
                                    }

                                    // Convert.ToString on a null CardDetail yields an empty
                                    // string, so the card Type is stored only when card details
                                    // were sent; Type 1 is stored as "1".
                                    if (!string.IsNullOrEmpty(Convert.ToString(paymentRequest.CardDetail)))
                                    {
                                        if (!string.IsNullOrEmpty(Convert.ToString(paymentRequest.CardDetail.Type)))
                                        {
                                            DL_MobilePaymentDetail.Type = Convert.ToString(paymentRequest.CardDetail.Type);
                                        }
                                    }
                                    DL_MobilePaymentDetail.IsSubUser = Convert.ToBoolean(reqUserData.IsSubUser);

                                    dbEntities.MobilePaymentDetail.Add(DL_MobilePaymentDetail);
                                    // The payment row is saved before the invoice totals are
                                    // updated.
                                    dbEntities.SaveChanges();

                                    // Reloads the stored invoice row, because invoiceDetail now
                                    // holds the object built from the request.
                                    InvoiceDetails updateInvoiceDetail1 = (from x in dbEntities.InvoiceDetails where x.InvoiceNumber == invoiceNumberStr && x.IsDeleted == false && x.IsInvoiceCanceled == false select x).FirstOrDefault();
                                    // The total comes from the request, rounded to two places, so
                                    // 45.678 becomes 45.68.
                                    updateInvoiceDetail1.TotalAmount = Math.Round(paymentRequest.TotalAmount.GetValueOrDefault(), 2);
                                    // The new paid total is the earlier successful sum plus this
                                    // payment: 65 already paid plus 35 now gives 100.
                                    updateInvoiceDetail1.PaidAmount = Convert.ToDecimal((double)totalPaidAmount + Convert.ToDouble(paymentRequest.PaidAmount));
                                    updateInvoiceDetail1.Discount = Convert.ToDecimal(paymentRequest.Discount);
                                    updateInvoiceDetail1.TaxAmount = paymentRequest.TaxAmount;
                                    updateInvoiceDetail1.Parent_UserID = Convert.ToInt32(reqUserData.Parent_UserId);
                                    // TransactionId is always taken from ATHTransactionId,
                                    // whatever the tender.
                                    updateInvoiceDetail1.TransactionId = paymentRequest.ATHTransactionId;
                                    updateInvoiceDetail1.IsSplitByGuest = paymentRequest.IsSplitByGuest;
                                    // ActualTotalAmount changes only when the request sends a
                                    // non-zero value. Otherwise the stored value is kept, with a
                                    // null becoming 0.
                                    if (paymentRequest.ActualTotalAmount != null && paymentRequest.ActualTotalAmount != 0)
                                    {
                                        updateInvoiceDetail1.ActualTotalAmount = paymentRequest.ActualTotalAmount;
                                    }
                                    else
                                    {
                                        updateInvoiceDetail1.ActualTotalAmount = Convert.ToDouble(updateInvoiceDetail1.ActualTotalAmount);
                                    }
                                    // Paid in full when total ≤ paid. A total of 100 with 100 paid
                                    // becomes Success with TotalAmountPaid, while 99.99 paid stays
                                    // Due. Table orders log FullAmountPayment or PartialPayment
                                    // with this payment's amount.
                                    if (Convert.ToDouble(updateInvoiceDetail1.TotalAmount) <= Convert.ToDouble(updateInvoiceDetail1.PaidAmount))
                                    {
                                        updateInvoiceDetail1.PaymentStatus = MessageLog.Success.ToString();
                                        updateInvoiceDetail1.TotalAmountPaid = true;
                                        if (paymentRequest.IsTableOrder == true)
                                        {
                                            tableLogRequest.APIName = "PartialPayment";
                                            tableLogRequest.TableId = Convert.ToInt32(updateInvoiceDetail1.TableId);
                                            tableLogRequest.ActionId = MobileAppStaticValue.FullAmountPayment;
                                            tableLogRequest.TableName = updateInvoiceDetail1.TableName;
                                            tableLogRequest.EmployeeName = empFirstL4Name;
                                            // A TableLogId of 0 is passed to TableLogs.SetLog for
                                            // each entry written here.
                                            tableLogRequest.TableLogId = 0;
                                            tableLogRequest.Amount = Convert.ToDecimal(paymentRequest.PaidAmount);
                                            TableLogs.SetLog(tableLogRequest);
                                        }
                                    }
                                    else
                                    {
                                        updateInvoiceDetail1.PaymentStatus = MessageLog.Due.ToString();
                                        updateInvoiceDetail1.TotalAmountPaid = false;
                                        if (paymentRequest.IsTableOrder == true)
                                        {
                                            tableLogRequest.APIName = "PartialPayment";
                                            tableLogRequest.TableId = Convert.ToInt32(updateInvoiceDetail1.TableId);
                                            tableLogRequest.ActionId = MobileAppStaticValue.PartialPayment;
                                            tableLogRequest.TableName = updateInvoiceDetail1.TableName;
                                            tableLogRequest.EmployeeName = empFirstL4Name;
                                            tableLogRequest.TableLogId = 0;
                                            tableLogRequest.Amount = Convert.ToDecimal(paymentRequest.PaidAmount);
                                            TableLogs.SetLog(tableLogRequest);
                                        }
                                    }
                                    // A single save commits the invoice totals, the status and
                                    // TotalAmountPaid.
                                    dbEntities.SaveChanges();

                                    // When the request sent order discounts, the list is replaced
                                    // by every stored order discount row of the invoice, including
                                    // rows just inserted. This reloaded list is what the response
                                    // builder receives.
                                    if (paymentRequest.OrderDiscounts != null)
                                    {
                                        paymentRequest.OrderDiscounts = (from x in dbEntities.MobileOrderDiscount
                                                                         where x.InvoiceId == invoiceDetail.Id
                                                                         select new OrderDiscount
                                                                         {
                                                                             ID = x.ID,
                                                                             Discount = x.Discount,
                                                                             Price = x.Price,
                                                                             Amount = x.amount,
                                                                             DollarOrPercent = x.dollarOrPercent,
                                                                             InvoiceId = x.InvoiceId,
                                                                             CustomDiscount = x.CustomDiscount
                                                                         }).ToList();
                                    }
                                    // All payment rows of the invoice, this one included.
                                    finalPaymentData = GetPaymentDetailByUSP(paymentRequest.InvoiceNumber, dbEntities);
                                    finalData.PaymentDetails = finalPaymentData;
                                    if (finalData.PaymentDetails != null)
                                    {
                                        // Rebuilds each payment's split items from its
                                        // SplitItemIds: "12,15" gives split rows 12 and 15, and a
                                        // non-numeric part parses as 0.
                                        foreach (PaymentDetail paymentDetail in finalData.PaymentDetails)
                                        {
                                            double? paidSubtotalAmount = 0;
                                            double? paidODAmount = 0;
                                            double? paidTaxAmount = 0;
                                            if (paymentDetail.SplitItemIds != null)
                                            {
                                                string[] splitIds = paymentDetail.SplitItemIds.Split(',');
                                                if (splitIds.Length != 0)
                                                {
                                                    List<SplitItems> splitItemsList = new List<SplitItems>();
                                                    for (int i = 0; i < splitIds.Length; i++)
                                                    {
                                                        int splID = 0;
                                                        int.TryParse(splitIds[i], out splID);
                                                        MobileItemSplitDetails objSplitPayment = (from x in dbEntities.MobileItemSplitDetails where x.SplitID == splID select x).FirstOrDefault();
                                                        if (objSplitPayment != null)
                                                        {
                                                            // Each split row is joined to an item row by ItemID
                                                            // alone to get its food amount, refund and inventory
                                                            // details.
                                                            MobileItemsDetails splitItemSource = (from x in dbEntities.MobileItemsDetails where x.ItemId == objSplitPayment.ItemID select x).FirstOrDefault();
                                                            SplitItems splitItem = new SplitItems
                                                            {
                                                                ItemID = objSplitPayment.ItemID,
                                                                ItemName = objSplitPayment.ItemName,
                                                                Amount = objSplitPayment.PaidAmount == null ? 0 : objSplitPayment.PaidAmount,
                                                                FoodAmount = splitItemSource.FoodAmount == null ? 0 : splitItemSource.FoodAmount,
                                                                Quantity = objSplitPayment.PaidQuantity,
                                                                ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                                ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                                IsRefunded = splitItemSource.IsRefunded,
                                                                IsInventoryItem = splitItemSource.IsInventoryItem,
                                                                Category = splitItemSource.Category == null ? string.Empty : splitItemSource.Category,
                                                                LeftQuantityAfterRefund = splitItemSource.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(splitItemSource.LeftQuantityAfterRefund),
                                                                Discount = objSplitPayment.PaidDiscount,
                                                                Modifiers = GetSplitItemModifiersByID(objSplitPayment.SplitID, invoiceDetail.Id, dbEntities),
                                                                ItemDiscounts = GetSplitItemDiscountByID(objSplitPayment.SplitID, invoiceDetail.Id, dbEntities),
                                                                ItemTax = GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, invoiceDetail.Id, dbEntities),
                                                                LeftQuantityAfterSplit = splitItemSource.Quantity != null ? (splitItemSource.Quantity - objSplitPayment.PaidQuantity).GetValueOrDefault() : 0,
                                                                SplitID = splID,
                                                                PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                                PaidODAmount = objSplitPayment.PaidODAmount
                                                            };
                                                            splitItemsList.Add(splitItem);
                                                            // The totals use nullable arithmetic, so one null
                                                            // PaidTaxAmount or PaidODAmount makes that total
                                                            // null for the whole payment. Example: tax values of
                                                            // 1.5, then null, then 2.0 give null.
                                                            paidTaxAmount = paidTaxAmount + objSplitPayment.PaidTaxAmount;
                                                            paidODAmount = paidODAmount + objSplitPayment.PaidODAmount;
                                                            paidSubtotalAmount = paidSubtotalAmount + splitItem.Amount;
                                                            // SplitOrderDiscounts is replaced for each split id
                                                            // that has discounts, so the payment ends up with
                                                            // the list of the last such split.
                                                            List<MobileSplitOrderDiscount> splitOrderDiscounts = (from x in dbEntities.MobileSplitOrderDiscount where x.SplitID == splID select x).ToList();
                                                            if (splitOrderDiscounts != null && splitOrderDiscounts.Count > 0)
                                                            {
                                                                paymentDetail.SplitOrderDiscounts = splitOrderDiscounts.Select(x => new SplitOrderDiscount
                                                                {
                                                                    Discount = x.Discount,
                                                                    Price = x.Price,
                                                                    InvoiceId = x.InvoiceId,
                                                                    Amount = x.amount,
                                                                    DollarOrPercent = x.dollarOrPercent,
                                                                    ItemId = x.ItemID.GetValueOrDefault(),
                                                                    SplitId = x.SplitID.GetValueOrDefault()
                                                                }).ToList();
                                                            }
                                                        }
                                                    }
                                                    // These totals are set on a payment entry only when
                                                    // it has SplitItemIds; other payments keep what
                                                    // GetPaymentDetailByUSP returned.
                                                    paymentDetail.PaidODAmount = paidODAmount;
                                                    paymentDetail.PaidTaxAmount = paidTaxAmount;
                                                    paymentDetail.PaidSubtotalAmount = paidSubtotalAmount;
                                                    paymentDetail.SplitItems = splitItemsList;
                                                }
                                            }
                                        }
                                    }

                                    // No SaveChanges follows in this method's own code, so the
                                    // converted date serves only the mail body and the response
                                    // built below.
                                    invoiceDetail.IssueDate = GenericHandler.ConvertTimeZone(Convert.ToDateTime(invoiceDetail.IssueDate), merchantInfo.MerchantTimeZone); // Convert UTC to local time zone
                                    // Takes these two values from the saved invoice row for the
                                    // mail body and the response.
                                    invoiceDetail.ActualTotalAmount = updateInvoiceDetail1.ActualTotalAmount;
                                    invoiceDetail.UserId = updateInvoiceDetail1.UserId;
                                    if (!paymentRequest.TenderType.ToLower().Equals("athmovil"))
                                    {
                                        // athmovil keeps the transactionInfoResponse created at
                                        // the start, since it has no transaction id to look up.
                                        transactionInfoResponse = GetTransactionDetail(Convert.ToInt32(transactionId));
                                    }
                                    ErrorLogging.LogInfo("Send response for Mailer Body:");
                                    // Mail body built from the invoice, merchant, customer, items,
                                    // tender and all payments of the invoice.
                                    string body1 = PopulateMailerBody(invoiceDetail, merchantInfo, paymentRequest.CustomerInfo, paymentRequest.Items, paymentRequest.TenderType, transactionInfoResponse, finalPaymentData, isReviewGenerationEnable, isPartialPaymentPrint, null, null);
                                    ErrorLogging.LogInfo("Final Response:");
                                    // finalResponse is replaced by the builder's result, so every
                                    // field set on it before, status included, now comes from this
                                    // call. The lines below copy back the split data computed in
                                    // this method.
                                    finalResponse = GenerateResponseForMail(invoiceDetail, paymentRequest.Items, merchantInfo, body1, language, transactionInfoResponse, paymentRequest.OrderDiscounts, finalPaymentData, isReviewGenerationEnable, appName, "");
                                    // Returns the request's split entries, which now carry their
                                    // SplitID, remaining values and normalized fields.
                                    finalResponse.ResponseData.SplitItems = paymentRequest.SplitItems;
                                    // Name of the user who created the invoice, found from its
                                    // UserId and IsSubUser.
                                    finalResponse.ResponseData.InvoiceCreatedBy = getEmployeeNameById(dbEntities, invoiceDetail.UserId.GetValueOrDefault(), invoiceDetail.IsSubUser);
                                    finalResponse.ResponseData.PaymentDetails = finalData.PaymentDetails;
                                    // The paid OD and tax amounts are echoed from the request.
                                    finalResponse.ResponseData.PaidODAmount = paymentRequest.PaidODAmount;
                                    finalResponse.ResponseData.PaidTaxAmount = paymentRequest.PaidTaxAmount;
                                    finalResponse.ResponseData.PaidSubtotalAmount = finalData.PaidSubtotalAmount;
                                    // Items paid now = split subtotal + paid tax − paid OD amount,
                                    // so 30 + 2.1 − 1.5 gives 30.6.
                                    finalResponse.ResponseData.PaidItemAmount = finalData.PaidSubtotalAmount + finalResponse.ResponseData.PaidTaxAmount - finalResponse.ResponseData.PaidODAmount;
                                    // Remaining split amount = item amounts updated now minus
                                    // split amounts paid now. Items of 40 and 20 with splits paid
                                    // for 25 give 35.
                                    finalResponse.ResponseData.RemainingSplitItemAmount = KOTNameAmount - finalData.PaidSubtotalAmount;
                                }
                                else
                                {
                                    // The user could not be resolved; nothing has been sent to a
                                    // server or saved.
                                    finalResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                    finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                                }
                            }
                            else
                            {
                                // Earlier payments already cover the total, so no server call is
                                // made. language is still empty at this point.
                                finalResponse.Message = GenericHandler.GetResourceValue("PaymentCompleted", language);
                                finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                            }
                        }
                        else
                        {
                            // No open invoice has this number; language is still empty here.
                            finalResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", language);
                            finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                        }
                    }
                    catch (Exception ex)
                    {
                        // Catches every failure inside the payment flow, including reply parsing
                        // and id conversion, logs it and answers SplitPaymentFailed. Rows saved
                        // before the failure remain.
                        ErrorLogging.LogError(ex);
                        finalResponse.Message = GenericHandler.GetResourceValue("SplitPaymentFailed", language);
                        finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                    }
                }
            }
            catch (Exception ex)
            {
                // Gives the same failure answer for errors outside the inner block.
                finalResponse.Message = GenericHandler.GetResourceValue("SplitPaymentFailed", language);
                finalResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                finalResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(ex);
            }

            // Every path ends here except the RecordNotFound return for a missing table.
            return finalResponse;
        }
        #endregion
    }
}
