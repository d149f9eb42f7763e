/*
 * Closes an EMV-flagged invoice that is still authorized by sending a capture or close request to
 * the payment host. It parses the host's positional '&'-separated key=value reply into a
 * CloseTicketResponseData and writes the final amounts, taxes and identifiers back to the invoice.
 * CloseTalriVik runs the whole flow inside one IxdaRaEntities context: it reads invoice and
 * transaction records, saves the updated invoice and its first item row, then gathers merchant,
 * item and language data for the receipt. PopulateMailerBodyTalriVik turns that saved state into
 * an HTML receipt, which CloseTalriVik passes to SendEmailandMessage with a receipt link built
 * from the Base64 transaction id. The receipt must be built after the invoice is updated, because
 * it reads the amounts and status that the host reply wrote.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net;
using System.Text;
using System.Web.Script.Serialization;
using DraviVex.Entities;
using DraviVex.Models;
using DraviVex.Utility;
using ParadigmGateway.Utility;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {

        /// <summary>
        /// Returns Success/"00" with a filled ReponseData only when the host reply's first field
        /// matches the success status code. A missing invoice, a non-success reply, an already
        /// closed invoice or a non-authorized invoice each give status code "05" with a different
        /// Status text. Exceptions are caught and logged, and output is returned as it stood at
        /// that moment.
        /// </summary>
        public CloseTalriVikResponse CloseTalriVik(CloseTalriVikRequest closeRequest)
        {
            var output = new CloseTalriVikResponse();
            var closeResponse = new CloseTicketResponseData();
            var ResponseString = string.Empty;
            string[] Response_List;
            string[] Response_Approved;
            string[] Response_Code;
            var Message = string.Empty;
            var Msg_descr = string.Empty;
            var CurrentLanguage = string.Empty;
            // The email request starts from the shared configuration; subject, recipients and body
            // are filled in only on the success path.
            var emailRequest = SetEmailConfiguration();
            var merchantInfo = new IxdaraMerchantInfo();
            var imgPath = string.Empty;
            List<IxdaRaItem> Items = new List<IxdaRaItem>();
            IxdaRaTransactionInfo transactionInfo = new IxdaRaTransactionInfo();
            // Used only when a wallet payment record shares the transaction's auth code.
            PayeezyVoidrefund payeezy = new PayeezyVoidrefund();
            
            try
            {
                using (IxdaRaEntities context = new IxdaRaEntities())
                {
                    // Only invoices flagged IsEmvTalriVik are eligible; if several share the
                    // invoice number, the first one returned is used.
                    var invoiceDetail = context.InvoiceDetails.Where(x => (x.IsEmvTalriVik == true && x.InvoiceNumber == closeRequest.InvoiceNumber)).FirstOrDefault();
                    // The request's UserID is replaced by the invoice owner's id, or 0 when no
                    // invoice matched, so every later lookup keyed on UserID follows the invoice
                    // rather than the caller.
                    closeRequest.UserID = Convert.ToInt32(invoiceDetail?.UserId);
                    if (invoiceDetail != null)
                    {
                        // The authorized check ignores case, while the "Success" check further
                        // down compares exactly; this method writes "Success" itself when it
                        // closes an invoice.
                        if (invoiceDetail.PaymentStatus.ToLower() == "authorized")
                        {

                            var TransactionInfo = context.USP_IxdaraGetTransactionInfo("TalriVik", closeRequest.UserID, closeRequest.MerchantID, closeRequest.TerminalID, closeRequest.InvoiceNumber).FirstOrDefault();
                            var transactioninfos = context.TransactionInfo.Where(x => x.TransactionID == TransactionInfo.TransactionID).FirstOrDefault();
                            // This flag chooses the request format and send call for card
                            // transactions, and which reply positions hold the subtotal and
                            // reduced state tax.
                            bool ApprovedOrDeclinedMessage = TransactionInfo.ApprovedOrDeclinedMessage == "Approved" ? true : false;

                            string _transacid = string.Empty;
                            // The auth code, as text, is the key that links this transaction to a
                            // wallet payment record.
                            _transacid = Convert.ToString(TransactionInfo.AuthCode) ?? "";
                            var WalletTransac = context.TBL_WalletPaymentInfo.Where(x => x.transaction_id == _transacid).FirstOrDefault();
                            IxdaRaErrorLogging.LogInfo("After TransactionInfo invoiceDetail");
                            if (!object.Equals(TransactionInfo, null))
                            {
                                // A matching wallet record sends the close as a "capture" through
                                // the wallet handler, but only when the ids match and the
                                // transaction is marked level 3. Otherwise the request goes
                                // through the regular formatted close-ticket path.
                                if (!object.Equals(WalletTransac, null))
                                {
                                    if (TransactionInfo.AuthCode == WalletTransac.transaction_id && transactioninfos.IsLevel3 == true)
                                    {
                                        payeezy.transaction_id = TransactionInfo.AuthCode;
                                        payeezy.transactiontype = "capture";
                                        ResponseString = IxdaraGenericHandler.SendToServerTalriVikforPayyezy(payeezy);
                                    }

                                }
                                else
                                {
                                    var requestString = IxdaraGenericHandler.GetFormattedTransactionRequestCloseTicket(closeRequest, ApprovedOrDeclinedMessage, Convert.ToBoolean(invoiceDetail.IsAllied));
                                    IxdaRaErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + (new JavaScriptSerializer().Serialize(requestString)));
                                    ResponseString = IxdaraGenericHandler.SendToServerTalriVik(requestString, ApprovedOrDeclinedMessage);
                                }

                                IxdaRaErrorLogging.LogInfo("Generate Invoice Response for Card Transaction:" + (new JavaScriptSerializer().Serialize(ResponseString)));

                                // The reply is read by position, not by key: for "k0=A&k1=B&…",
                                // StatusCode becomes A and Status becomes B. Every later index
                                // refers to the same fixed field order.
                                Response_List = ResponseString.Split('&');
                                Response_Approved = Response_List[0].ToString().Split('=');
                                Response_Code = Response_List[1].ToString().Split('=');
                                transactionInfo.StatusCode = Response_Approved[1].ToString();
                                transactionInfo.Status = Response_Code[1].ToString();

                                if (transactionInfo.StatusCode.Equals(IxdaRaMobileAppStaticValue.statusCodeSuccess.ToString()))
                                {
                                    // Position 12 is the total. On the approved path the subtotal
                                    // is total minus the position-11 municipal tax, so 10.70 and
                                    // 0.10 give 10.60. Otherwise the subtotal is read directly
                                    // from position 9.
                                    closeResponse.TotalAmount = Convert.ToDecimal(Response_List[12].Split('=')[1]);
                                    if (ApprovedOrDeclinedMessage)
                                    {
                                        decimal val = Convert.ToDecimal(Response_List[12].Split('=')[1]) - Convert.ToDecimal(Response_List[11].Split('=')[1]);
                                        closeResponse.SubTotalAmount = val == 0 ? 0 : val;
                                    }
                                    else
                                    {
                                        closeResponse.SubTotalAmount = Convert.ToDecimal(Response_List[9].Split('=')[1]);
                                    }

                                    // Municipal tax sits at position 11 and state tax at position
                                    // 10. Reduced state tax at position 39 exists only on the
                                    // approved path.
                                    closeResponse.MunicipalTax = Convert.ToDecimal(Response_List[11].Split('=')[1]);
                                    closeResponse.StateTax = Convert.ToDecimal(Response_List[10].Split('=')[1]);
                                    if (ApprovedOrDeclinedMessage)
                                    {
                                        closeResponse.ReducedStateTax = Convert.ToDecimal(Response_List[39].Split('=')[1]);
                                    }
                                    closeResponse.AuthCode = Response_List[6].Split('=')[1];

                                    // Response values are decimals; the invoice stores doubles, so
                                    // each is converted here.
                                    invoiceDetail.TotalAmount = Convert.ToDouble(closeResponse.TotalAmount);
                                    invoiceDetail.SubTotalAmount = Convert.ToDouble(closeResponse.SubTotalAmount);
                                    invoiceDetail.MunicipalTax = Convert.ToDouble(closeResponse.MunicipalTax);
                                    invoiceDetail.StateTax = Convert.ToDouble(closeResponse.StateTax);
                                    if (ApprovedOrDeclinedMessage)
                                    {
                                        invoiceDetail.ReducedStateTax = Convert.ToDouble(closeResponse.ReducedStateTax);
                                    }
                                    else
                                    {
                                        // A non-approved close has no reduced state tax field, so
                                        // the invoice records zero.
                                        invoiceDetail.ReducedStateTax = 0;
                                    }
                                    // The stored tax total adds only municipal and state tax;
                                    // reduced state tax is kept separately and not included.
                                    invoiceDetail.TaxAmount = invoiceDetail.MunicipalTax + invoiceDetail.StateTax;
                                    invoiceDetail.PaymentMode = "creditcard";
                                    invoiceDetail.PaymentStatus = "Success";
                                    // Position 8 carries the trace id and position 2 the host
                                    // transaction id. The transaction id later becomes the Base64
                                    // part of the receipt link.
                                    invoiceDetail.Traceid = Response_List[8].Split('=')[1];
                                    invoiceDetail.TransactionId = Response_List[2].Split('=')[1];
                                    // The control id is stored only when the position-14 value
                                    // contains a colon. The whole pair is split on ':' and the
                                    // second piece is taken, so "ctl=AB:1234" stores "1234".
                                    if (Response_List[14].Split('=')[1].Split(':').Length > 1)
                                    {
                                        invoiceDetail.Controlid = Response_List[14].Split(':')[1];
                                    }

                                    // Only the first item row of the invoice gets the new subtotal
                                    // as its amount.
                                    var itemsdetails = context.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();
                                    if (itemsdetails != null) { itemsdetails.Amount = invoiceDetail.SubTotalAmount; }
                                    // Persists the invoice and item changes before the receipt and
                                    // notifications are built. This method makes no second
                                    // SaveChanges call, so later edits to invoiceDetail in this
                                    // method are not written by it.
                                    context.SaveChanges();


                                    // Batch and host for the response come from a separate close
                                    // lookup. Each falls back to an empty string when the row or
                                    // the column is null.
                                    var transInfo = context.USP_GetTransactionInfoTalriVikClose("TalriVik", closeRequest.UserID, closeRequest.MerchantID, closeRequest.TerminalID, closeRequest.InvoiceNumber).FirstOrDefault();
                                    if (!object.Equals(transInfo, null))
                                    {
                                        if (!object.Equals(transInfo.OrderNumber, null))
                                        {
                                            closeResponse.Batch = transInfo.OrderNumber;
                                        }
                                        else
                                        {
                                            closeResponse.Batch = string.Empty;
                                        }

                                        if (!object.Equals(transInfo.CardIssuer, null))
                                        {
                                            closeResponse.Host = transInfo.CardIssuer;
                                        }
                                        else
                                        {
                                            closeResponse.Host = string.Empty;
                                        }
                                    }

                                    closeResponse.OpenTrace = closeRequest.SystemTrace;
                                    DateTime Date = Convert.ToDateTime(TransactionInfo.TransactionDateTime);
                                    // The open date is month/day/year with no zero padding, taken
                                    // from the original transaction's date-time.
                                    closeResponse.OpenDate = Date.Month.ToString() + '/' + Date.Day.ToString() + '/' + Date.Year.ToString();
                                    closeResponse.PaymentMode = invoiceDetail.PaymentMode;
                                    closeResponse.InvoiceNumber = invoiceDetail.InvoiceNumber;
                                    // Merchant and terminal ids in the response come from reply
                                    // positions 4 and 5, not from the request.
                                    closeResponse.MerchantID = Response_List[4].Split('=')[1];
                                    closeResponse.TerminalID = Response_List[5].Split('=')[1];
                                    closeResponse.RFNumber = invoiceDetail.RFNNumber;
                                    // The control number line and its signature mark appear only
                                    // when a control id was parsed above; otherwise both are empty
                                    // strings.
                                    if (!string.IsNullOrEmpty(invoiceDetail.Controlid))
                                    {
                                        closeResponse.ControlNumber = "CONTROL :" + invoiceDetail.Controlid;
                                        closeResponse.ControlSignature = "P.S";
                                    }
                                    else
                                    {
                                        closeResponse.ControlNumber = string.Empty;
                                        closeResponse.ControlSignature = string.Empty;
                                    }
                                    // The account number is read only when the reply has more than
                                    // 35 fields. Both branches drop the first 12 characters, so a
                                    // 16-character value keeps its last 4, and a value shorter
                                    // than 12 characters throws.
                                    if (Response_List.Length > 35)
                                    {
                                        if (ApprovedOrDeclinedMessage)
                                        {
                                            closeResponse.AccountNumber = Response_List[35].Split('=')[1].Substring(12);
                                        }
                                        else
                                        {
                                            closeResponse.AccountNumber = Response_List[35].Split('=')[1].Substring(12);
                                        }
                                    }
                                    closeResponse.SystemTrace = invoiceDetail.Traceid;

                                    // Success is set before the merchant lookup and notifications.
                                    // An exception in those later steps is caught, and the caller
                                    // still receives Success with the parsed data.
                                    output.Status = "Success";
                                    output.StatusCode = "00";
                                    output.ReponseData = closeResponse;
                                    var MInfo = context.USP_IxdaRaGetMerchantInfo(closeRequest.UserID, "TalriVik").FirstOrDefault();
                                    merchantInfo.UserId = MInfo.UserId;
                                    // Null merchant text fields become empty strings so the
                                    // receipt and recipient list never hold nulls from this
                                    // source.
                                    merchantInfo.FirstName = MInfo.FirstName == null ? string.Empty : MInfo.FirstName;
                                    merchantInfo.LastName = MInfo.LastName == null ? string.Empty : MInfo.LastName;
                                    merchantInfo.MiddleName = MInfo.MiddleName == null ? string.Empty : MInfo.MiddleName;
                                    merchantInfo.Address = MInfo.Address == null ? string.Empty : MInfo.Address;
                                    merchantInfo.EmailId = MInfo.EmailId == null ? string.Empty : MInfo.EmailId;
                                    merchantInfo.PhoneNumber = MInfo.PhoneNumber == null ? string.Empty : MInfo.PhoneNumber;
                                    merchantInfo.IsSubuser = Convert.ToBoolean(MInfo.IsSubuser);
                                    merchantInfo.MerchantId = MInfo.MerchantId == null ? string.Empty : MInfo.MerchantId;
                                    merchantInfo.TerminalId = MInfo.TerminalId == null ? string.Empty : MInfo.TerminalId;
                                    merchantInfo.MerchantName = MInfo.MerchantName == null ? string.Empty : MInfo.MerchantName;
                                    merchantInfo.Parent_UserId = Convert.ToInt32(MInfo.Parent_UserId);
                                    // A null IsBelviriaGo is treated as false.
                                    merchantInfo.IsBelviriaGo = MInfo.IsBelviriaGo != null ? MInfo.IsBelviriaGo : false;
                                    merchantInfo.LogoImagePath = MInfo.LogoImagePath;

                                    // Receipt items come from the invoice's item rows. Null
                                    // amount, quantity and name become zero or empty, and a
                                    // non-empty image path is prefixed with iosImageURL.
                                    Items = context.usp_IxdaRaGetMobileItemDetailsOnInvoiceId(Convert.ToInt32(invoiceDetail.Id), "TalriVik").Select(x => new IxdaRaItem
                                    {
                                        Amount = x.Amount == null ? 0.0 : x.Amount,
                                        Quantity = x.Quantity == null ? 0 : x.Quantity,
                                        ItemName = x.ItemName == null ? string.Empty : x.ItemName,
                                        ItemTaxAmount = x.ItemTaxAmount == 0 ? 0 : x.ItemTaxAmount,
                                        ImagePath = string.IsNullOrEmpty(x.ImagePath) ? string.Empty : iosImageURL + x.ImagePath

                                    }).ToList();
                                    // Without a user detail row, CurrentLanguage stays empty when
                                    // looking up the receipt message and subject resources. The
                                    // user's background image also becomes the invoice image that
                                    // the receipt shows as its logo.
                                    var UserDetail = context.USP_IxdaraGetUserDetail(closeRequest.UserID, "TalriVik").FirstOrDefault();
                                    if (!object.Equals(UserDetail, null))
                                    {
                                        CurrentLanguage = GetUserLanguage(UserDetail.UserId, Convert.ToBoolean(UserDetail.IsActive), "TalriVik");
                                        invoiceDetail.ImagePath = UserDetail.BackgroundImagePath;
                                        imgPath = (!string.IsNullOrEmpty(UserDetail.BackgroundImagePath)) ? UserDetail.BackgroundImagePath : string.Empty;
                                    }
                                    Message = IxdaraGenericHandler.GetResourceValue("messageForReceipt", CurrentLanguage);
                                    var url = System.Configuration.ConfigurationManager.AppSettings["IxdaraReciptUrl"];
                                    // The link suffix is two separately Base64-encoded pieces
                                    // joined together, the transaction id and "/Card", appended to
                                    // the configured receipt URL.
                                    var redirectUrl = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.TransactionId)) + Convert.ToBase64String(Encoding.UTF8.GetBytes("/Card"));
                                    url = url + redirectUrl;
                                    emailRequest.Subject = IxdaraGenericHandler.GetResourceValue("ViewReceiptDetail", CurrentLanguage);
                                    emailRequest.ToEmailId = invoiceDetail.CustomerEmailId;
                                    IxdaRaErrorLogging.LogInfo("EmailId  :" + invoiceDetail.CustomerEmailId);
                                    // The body is built from the invoice after it was updated, so
                                    // it shows the host's amounts and the "Success" status.
                                    var mailerBody = PopulateMailerBodyTalriVik(invoiceDetail, merchantInfo, Items, "invoice", output.ReponseData);
                                    IxdaRaErrorLogging.LogInfo("EmailId  :" + mailerBody); emailRequest.Body = mailerBody;
                                    // The counter makes sure the SMS branch assigns the merchant
                                    // address only once, however many numbers are in the list.
                                    int i = 1;
                                    string Mobilenumbers = string.Empty;

                                    var MobileNumberList = new List<string>();

                                    // The list holds just the customer's number, so the loop below
                                    // runs once.
                                    MobileNumberList.Add(invoiceDetail.CustomerMobileNumber);

                                    foreach (var Mobilenumber in MobileNumberList)
                                    {
                                        string SenderEmailName = string.Empty;
                                        invoiceDetail.CustomerMobileNumber = Mobilenumber;
                                        // When the customer has an email, a comma and the
                                        // merchant's address are appended both to the invoice's
                                        // customer email and to the recipients, so the merchant
                                        // gets a copy.
                                        if (!string.IsNullOrEmpty(emailRequest.ToEmailId))
                                        {
                                            SenderEmailName = "," + merchantInfo.EmailId;
                                            invoiceDetail.CustomerEmailId = invoiceDetail.CustomerEmailId + SenderEmailName;
                                            emailRequest.ToEmailId = emailRequest.ToEmailId + SenderEmailName;
                                        }
                                        else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.sms.ToString().ToUpper()))
                                        {
                                            if (i == 1)
                                            {
                                                emailRequest.ToEmailId = merchantInfo.EmailId;
                                                i = i + 1;
                                            }
                                        }
                                        // The invoice number is passed to the sender in Base64
                                        // form; the original invoiceDetail, URL and language go
                                        // alongside it.
                                        string invNumber = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
                                        SendEmailandMessage(invoiceDetail, Message, url, emailRequest, invNumber, CurrentLanguage, closeRequest.UserID);
                                    }
                                }
                                else
                                {
                                    // A non-success reply leaves the invoice unchanged and returns
                                    // no response data.
                                    output.Status = "Fail";
                                    output.StatusCode = "05";
                                }
                            }
                        }
                        else if (invoiceDetail.PaymentStatus == "Success")
                        {
                            output.Status = "Invoice is already Closed";
                            output.StatusCode = "05";
                        }
                        else
                        {
                            output.Status = "Invoice is not Authorized";
                            output.StatusCode = "05";
                        }
                    }
                    else
                    {
                        // Reached when no EMV-flagged invoice has the requested number.
                        output.Status = "Fail";
                        output.StatusCode = "05";
                    }
                }
            }
            catch(Exception ex)
            {
                // Only the inner exception's text is logged. When there is none, the entry holds
                // just the prefix, and the exception does not reach the caller.
                IxdaRaErrorLogging.LogInfo("Close Ticket Only:"+ ex.InnerException?.ToString());

            }

            return output;
        }


         /// <summary>
         /// Builds the receipt as one HTML string. Text fields are HTML-encoded, while amounts are
         /// formatted to two decimals in the current culture. If any step throws, the error is
         /// logged and the markup appended so far is returned.
         /// </summary>
         private string PopulateMailerBodyTalriVik(InvoiceDetails invoiceDetail, IxdaraMerchantInfo merchantInfo, List<IxdaRaItem> item, string tenderType, CloseTicketResponseData closeResponse)
        {
            var stringBuilder = new StringBuilder();

            var receiptImage = string.Empty;

            // The QR data is the configured receipt URL followed by the escaped invoice number.
            // "&amp;" is used because the URL sits inside an HTML attribute, and the mail client
            // decodes it to '&' before the size parameter is sent.
            var vourl = "https://api.qrserver.com/v1/create-qr-code/?data=" + System.Configuration.ConfigurationManager.AppSettings["IxdaraReciptUrl"].ToString() + Uri.EscapeDataString(invoiceDetail.InvoiceNumber ?? string.Empty) + "&amp;size=50x50";
            // The image shown as the logo is the one CloseTalriVik copied from the user's
            // background image path.
            if (invoiceDetail.ImagePath != "")
            {
                receiptImage = invoiceDetail.ImagePath;
            }
            else
            {
                receiptImage = string.Empty;
            }

            try
            {
                stringBuilder.Append("<!DOCTYPE html><html lang='en'>");
                stringBuilder.Append("<head>");
                stringBuilder.Append("<meta charset='UTF-8'><meta name='viewport' content='width=device-width, initial-scale=1.0'>");
                stringBuilder.Append("<meta http-equiv='X-UA-Compatible' content='ie=edge'><title>Printer Receipt</title>");
                stringBuilder.Append("<link href='https://fonts.googleapis.com/css?family=Roboto:500,900&display=swap' rel='stylesheet'>");
                stringBuilder.Append("<style>* { padding: 0; margin: 0; box-sizing: border-box;}</style>");
                stringBuilder.Append("</head>");
                stringBuilder.Append("<body style='font-family: 'Roboto', sans-serif; font-size: 14px; line-height: 18px; color: #000;background: #eceef1;font-weight: 500;'>");
                stringBuilder.Append("<table style='padding: 15px; margin: 20px auto; width: 320px; position: relative; background: #fff;box-shadow: 0 2.4px 2.4px 0px rgba(31, 22, 22, 0.1);'>");

                stringBuilder.Append("<thead>");
                // The logo path is HTML-encoded because it is placed inside a single-quoted src
                // attribute.
                stringBuilder.Append("<tr><th><img src='" + WebUtility.HtmlEncode(receiptImage) + "' alt='logo' width='150' style='max-width: 100 %;'></th></tr>");
                stringBuilder.Append("<tr><th style='display: block; text-transform: uppercase; margin-top: 5px;'>");
                stringBuilder.Append("<strong style='display: block;text-transform: uppercase;margin-top: 5px;'>" + WebUtility.HtmlEncode(merchantInfo.MerchantName) + "</strong>");
                stringBuilder.Append("</th></tr>");
                stringBuilder.Append("<tr><th style='padding: 0; margin: 5px 0; box-sizing: border-box; font-weight: normal; '><p>" + WebUtility.HtmlEncode(merchantInfo.Address) + "</p></th></tr>");
                stringBuilder.Append("</thead>");

                stringBuilder.Append("<tbody style='padding: 10px 20px; margin: 0; box-sizing: border-box; '>");

                stringBuilder.Append("<tr>");
                stringBuilder.Append("<td><table style='width: 100%;'>");
                stringBuilder.Append("<td style='width: 40%;'><span>Cashier: </span></td>");
                // This row is labelled Cashier but is filled from the invoice's customer first and
                // last name, each encoded separately.
                stringBuilder.Append("<td><span style='text-transform: capitalize;'>" + WebUtility.HtmlEncode(invoiceDetail.CustomerFirstName) + " " + WebUtility.HtmlEncode(invoiceDetail.CustomerLastName) + "</span></td></table></td>");
                stringBuilder.Append("</tr>");
                stringBuilder.Append("<tr>");
                stringBuilder.Append("<td><table style='width: 100%;'>");
                stringBuilder.Append("<td style='width: 60%;'><span>Payment Status :</span></td>");
                stringBuilder.Append("<td><span style = 'text-transform: capitalize;' > " + WebUtility.HtmlEncode(invoiceDetail.PaymentStatus) + "</span></td></table></td>");
                stringBuilder.Append("</tr>");

                stringBuilder.Append("<tr>");
                stringBuilder.Append("<td><table style='width: 100%;'>");
                stringBuilder.Append("<td style='width: 60%;'><span>Host :</span></td>");
                stringBuilder.Append("<td><span style = 'text-transform: capitalize;' > " + WebUtility.HtmlEncode(closeResponse.Host) + "</span></td></table></td>");
                stringBuilder.Append("</tr>");

                stringBuilder.Append("<tr><td>");
                stringBuilder.Append("<table style='width:100%;'>");
                stringBuilder.Append("<tr><td style='width:20%;'><div class='receipt-date' style='margin-bottom: 5px;'>");
                // The issue date uses its default ToString, so its format follows the server's
                // current culture.
                stringBuilder.Append("<span>Date:</span></div></td><td style='text-align: right'><span>" + invoiceDetail.IssueDate.ToString() + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;'><div class='receipt-date' style='margin-bottom: 5px;'>");
                stringBuilder.Append("<span>Receipt Number:</span></div></td><td style='text-align: right'><span>" + WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.RecieptNumber)) + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Invoice Number:</span>");
                stringBuilder.Append("</td><td style='width:20%; text-align: right'><span>" + WebUtility.HtmlEncode(invoiceDetail.InvoiceNumber) + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Merchant ID:</span></td>");
                stringBuilder.Append("<td style='text-align: right'><span>" + WebUtility.HtmlEncode(Convert.ToString(invoiceDetail.MerchantId)) + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Terminal ID:</span></td>");
                stringBuilder.Append("<td style=' text-align: right'><span>" + WebUtility.HtmlEncode(merchantInfo.TerminalId) + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Control #:</span></td>");
                stringBuilder.Append("<td style=' text-align: right'><span>" + WebUtility.HtmlEncode(invoiceDetail.Controlid) + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Trace ID:</span></td>");
                stringBuilder.Append("<td style=' text-align: right'><span>" + WebUtility.HtmlEncode(invoiceDetail.Traceid) + "</span></td></tr>");
                stringBuilder.Append("<tr><td style='width:20%;margin-bottom: 5px;'><span>Auth Code:</span></td>");
                stringBuilder.Append("<td style=' text-align: right'><span>" + WebUtility.HtmlEncode(closeResponse.AuthCode) + "</span></td></tr>");
                stringBuilder.Append("</table>");
                stringBuilder.Append("</td></tr>");

                stringBuilder.Append("<tr><td>");
                stringBuilder.Append("<table style='width: 300px;'>");
                // One row per item. Amounts use the "0.00" pattern, so 5 prints as 5.00 and 3.456
                // as 3.46.
                foreach (var it in item)
                {
                    stringBuilder.Append("<tr><td style='width:98%;padding-bottom:15px;'><span>   Item: " + WebUtility.HtmlEncode(it.ItemName) + "</span></td> <td style='width:50%;padding-bottom:15px;'><span><strong>$</strong>" + string.Format("{0:0.00}", it.Amount) + "</span></td>");
                }
                stringBuilder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Subtotal :</span></td> <td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + string.Format("{0:0.00}", invoiceDetail.SubTotalAmount) + " </span> </td></tr>");
                // Tax rows appear only for non-allied invoices. A null IsAllied also hides them,
                // because the negated null becomes false through Convert.ToBoolean.
                if (Convert.ToBoolean(!invoiceDetail.IsAllied))
                {
                    stringBuilder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + string.Format("{0:0.00}", invoiceDetail.StateTax) + " </span></td></tr>");
                    stringBuilder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Reduced State Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + string.Format("{0:0.00}", invoiceDetail.ReducedStateTax) + " </span></td></tr>");
                    stringBuilder.Append("<tr><td style='width:50%;padding-bottom:5px;'> <span> Municipal Tax :</span>  </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + string.Format("{0:0.00}", invoiceDetail.MunicipalTax) + " </span></td></tr>");
                }
                stringBuilder.Append("<tr><td style='width:50%;padding-bottom:5px;'><span> Total :</span> </td><td style='width:50%;padding-bottom:5px; text-align: right'><span>$" + string.Format("{0:0.00}", invoiceDetail.TotalAmount) + " </span></td></tr>");
                stringBuilder.Append("</td></td>");
                stringBuilder.Append("</table>");

                stringBuilder.Append("<tfoot>");
                stringBuilder.Append("<tr><td style='text-align: center; width: 100 %; padding-top:20px;'>");
                // The QR image URL is inserted as built, since its query part is already written
                // in attribute-ready form.
                stringBuilder.Append("<img src='" + vourl + "' alt='qr code' width='100' style='max-width: 100 %;'></td></tr>");
                stringBuilder.Append("<tr><td>");
                // The plain invoice number is repeated under the QR code so the receipt can be
                // matched by hand.
                stringBuilder.Append("<p style='padding: 20px 0; margin: 0; ; font-size: 15px; text-align: center; '>" + WebUtility.HtmlEncode(invoiceDetail.InvoiceNumber) + "</p></td></tr>");
                stringBuilder.Append("</tfoot>");
                stringBuilder.Append("</table>");

                stringBuilder.Append("</body>");
                stringBuilder.Append("</html>");

            }

            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }

            // Returns the full document, or the markup built before an exception occurred.
            return stringBuilder.ToString();
        }

    }

}
