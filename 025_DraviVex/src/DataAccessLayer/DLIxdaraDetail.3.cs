/*
 * Sends an invoice link to a customer by SMS, WhatsApp, email or a mix of these, chosen by the
 * invoice's SendVia value. It also voids or refunds the payment behind an invoice.
 * SendEmailandMessage builds each text from a template, a mobile invoice URL and an encoded
 * invoice number. It hands the text to the SendMessageDetail sender held in the class field, or
 * calls SendEmail, and returns a summary of the invoice. IxdaRaVoidRefundInvoice opens one
 * IxdaRaEntities context, resolves the user from the merchant and terminal ids, loads the invoice
 * and its latest transaction, and then either forwards a void or refund to a payment server or,
 * when no transaction exists, updates the invoice directly through a stored procedure. Both
 * methods catch exceptions, log them and return a failure response rather than throwing.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Linq;
using System.Web.Script.Serialization;
using TwilioMessageServices.BusinessLayer;
using DraviVex.Entities;
using DraviVex.Models;
using DraviVex.Utility;

namespace DraviVex.DataAccessLayer
{
    public partial class DLIxdaraDetail
    {
        /// <summary>
        /// Sender used by the messaging branches of SendEmailandMessage. Each call to that method
        /// replaces it with a new SendMessageDetail, so it holds the instance created by the latest
        /// call on this object.
        /// </summary>
        SendMessageDetail _objSendMessageDetail;

        /// <summary>
        /// Method for generating to invoice
        /// </summary>
        /// <param name="invoiceDetail">InvoiceDetails object</param>
        /// <param name="message">Message Body Template</param>
        /// <param name="URLMobileInvoice">URLMobileInvoice</param>
        /// <param name="email">email object</param>
        /// <param name="encodedInvoiceNumber">encoded Invoice Number</param>
        /// <param name="language">language code</param>
        /// <param name="userId">user id</param>
        /// <returns>IxdaRaCashReceiptResponse</returns>
        public IxdaRaCashReceiptResponse SendEmailandMessage(InvoiceDetails invoiceDetail, string message, string URLMobileInvoice, IxdaRaEmailRequest email, string encodedInvoiceNumber, string language, int userId)
        {
            // The response is created outside the try, so the catch block can fill in the failure
            // fields and the method returns an object instead of throwing.
            IxdaRaCashReceiptResponse objResponse = new IxdaRaCashReceiptResponse();
            try
            {
                _objSendMessageDetail = new SendMessageDetail();
                IxdaRaCashReceiptResponseData objData = new IxdaRaCashReceiptResponseData();
                // SendVia is upper-cased and compared with the upper-cased name of a MessageLog
                // member, so "Sms" and "SMS" both select this branch. Branches are tried in order
                // and only the first whose name and required contact fields match runs. If none
                // matches, for example SendVia "sms" with an empty mobile number, nothing is sent
                // but success is still reported below. A null SendVia throws at ToUpper and ends
                // in the catch block.
                if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.sms.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                {
                    // The template, URL and encoded invoice number are joined with no separator,
                    // so the encoded number lands directly after the URL text.
                    _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                }
                else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.email.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId))
                {
                    // Only a non-empty CustomerEmailId is required here. The prepared email
                    // request goes to SendEmail together with a method-name constant.
                    SendEmail(email, IxdaRaMobileAppStaticValue.GenerateResponseMethodName);
                }
                else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.Whatsapp.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                {
                    // Logs the number, the full text and the invoice's user id before the WhatsApp
                    // call, so a failure inside the sender can be matched to the text it was
                    // given.
                    IxdaRaErrorLogging.LogInfo(" Before Calling SendMessageViaWhatsapp Funcation" + invoiceDetail.CustomerMobileNumber + "/n URL" + message + URLMobileInvoice + encodedInvoiceNumber + "User Id" + Convert.ToInt32(invoiceDetail.UserId));
                    // WhatsApp gets the same combined text as SMS, labelled "Invoice". The user id
                    // passed is the invoice's UserId converted to int, not the userId parameter.
                    // The five trailing empty strings are passed as they are.
                    _objSendMessageDetail.SendMessageViaWhatsapp(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber, "Invoice", Convert.ToInt32(invoiceDetail.UserId), "", "", "", "", ""); 
                }
                else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.WT.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                {
                    // WT sends the same text twice, first by WhatsApp and then by SMS. If the
                    // WhatsApp call throws, the SMS is not sent and the catch block returns a
                    // failure.
                    _objSendMessageDetail.SendMessageViaWhatsapp(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber, "Invoice", Convert.ToInt32(invoiceDetail.UserId), "", "", "", "", "");
                    _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                }
                else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.both.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                {
                    // The "both" choice needs an email address and a mobile number. When the URL
                    // starts with the fixed prefix tested here, the encoded invoice number is left
                    // off; otherwise it is appended. The WhatsApp text is only the link, without
                    // the message template.
                    if(URLMobileInvoice.StartsWith("https://pre.invoice-portal.example")){
                        _objSendMessageDetail.SendMessageViaWhatsapp(invoiceDetail.CustomerMobileNumber, URLMobileInvoice, "Invoice", Convert.ToInt32(invoiceDetail.UserId), "", "", "", "", "");
                    }else{
                        _objSendMessageDetail.SendMessageViaWhatsapp(invoiceDetail.CustomerMobileNumber, URLMobileInvoice + encodedInvoiceNumber, "Invoice", Convert.ToInt32(invoiceDetail.UserId), "", "", "", "", "");
                    }
                    // The same prefix test is repeated for the SMS text, which keeps the template
                    // in front of the link.
                    if(URLMobileInvoice.StartsWith("https://pre.invoice-portal.example")){
                        _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice);
                    }else{
                        _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                    }
                    // Email goes last, so an exception from either text sender means no email is
                    // sent.
                    SendEmail(email, IxdaRaMobileAppStaticValue.GenerateResponseMethodName);
                }
                else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.ET.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                {
                    // ET sends SMS and then email, and requires both contact fields to be
                    // non-empty.
                    _objSendMessageDetail.SendTwilioMessage(invoiceDetail.CustomerMobileNumber, message + URLMobileInvoice + encodedInvoiceNumber);
                    SendEmail(email, IxdaRaMobileAppStaticValue.GenerateResponseMethodName);
                }
                else if (invoiceDetail.SendVia.ToUpper().Equals(IxdaRaStructureAndEnum.MessageLog.WE.ToString().ToUpper()) && !string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) && !string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber))
                {
                    // WE sends WhatsApp and then email. As in the "both" branch, the WhatsApp text
                    // is the link plus the encoded number, without the template.
                    _objSendMessageDetail.SendMessageViaWhatsapp(invoiceDetail.CustomerMobileNumber, URLMobileInvoice + encodedInvoiceNumber, "Invoice", Convert.ToInt32(invoiceDetail.UserId), "", "", "", "", "");
                    SendEmail(email, IxdaRaMobileAppStaticValue.GenerateResponseMethodName);
                }
                // Success is reported whenever no exception occurred, whether or not a branch
                // above sent anything. The status text is looked up in the requested language.
                objResponse.Status = IxdaraGenericHandler.GetResourceValue("Success", language);
                objData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                objResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeSuccess;
                objData.SendVia = invoiceDetail.SendVia;
                objData.PaymentStatus = invoiceDetail.PaymentStatus;
                objData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                // PaymentStatus is lower-cased here, so a null status throws and returns the
                // failure response even after messages have already been sent.
                if (invoiceDetail.PaymentStatus.ToLower() == "due")
                {
                    objData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                    objData.TaxAmount = Convert.ToDouble(invoiceDetail.TaxAmount);
                }
                else
                {
                    objData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                    objData.TaxAmount = Convert.ToDouble(invoiceDetail.TaxAmount);
                }
                // The response's UserId comes from the userId parameter, not from
                // invoiceDetail.UserId, which the WhatsApp calls use.
                objData.UserId = userId;
                objResponse.ResponseData = objData;
            }
            catch (Exception ex)
            {
                objResponse.Message = IxdaraGenericHandler.GetResourceValue("", language);
                // Any exception from a sender or a conversion ends here. Messages sent before it
                // stay sent, and the response has no ResponseData because that is only assigned at
                // the end of the try.
                objResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                objResponse.Status = IxdaraGenericHandler.GetResourceValue("Failed", language);
                IxdaRaErrorLogging.LogError(ex);
            }
            return objResponse;
        }

        /// <summary>
        /// Method for void or refund to invoice
        /// </summary>
        /// <param name="objIxdaraRequest">IxdaRaVoid object</param>
        /// <returns>IxdaRaCashReceiptResponse</returns>
        public IxdaRaCashReceiptResponse IxdaRaVoidRefundInvoice(IxdaRaVoid objIxdaraRequest)
        {
            // All working state is declared before the try, so both catch blocks and the final
            // return share one response object.
            IxdaRaCashReceiptResponse objResponse = new IxdaRaCashReceiptResponse();
            IxdaRaCashReceiptResponseData objData = new IxdaRaCashReceiptResponseData();
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            // The null-conditional keeps this log line from throwing on a null request. A null
            // request then throws at the merchant check below and is handled by the inner catch.
            IxdaRaErrorLogging.LogInfo("call " + objIxdaraRequest?.ToString());
            IxdaRaVoid objIxdaraDeviceRequest = objIxdaraRequest;
            // This language is used only for the resource lookups in the two catch blocks.
            string language = "USA";
            string CoreResponse = string.Empty;
            // These arrays hold the parts of the card gateway's reply after it is split on '&' and
            // '='.
            string[] detail;
            string[] statuscode;
            string[] status;
            string invoiceData = string.Empty;
            string absoluteURL = string.Empty;
            string URLMobileInvoice = string.Empty;
            // Only StatusCode and Status are set on this object, and both are parsed from the card
            // gateway reply; it is never loaded from the database.
            IxdaRaTransactionInfo objIxdaRaTransactionInfo = new IxdaRaTransactionInfo();
            // The ticket is filled only on the wallet level-3 path.
            PayeezyVoidrefund objTicket = new PayeezyVoidrefund();

            try
            {
                // One context serves every lookup, stored-procedure call and reload. The early
                // returns inside leave through the using block, which disposes the context.
                using (IxdaRaEntities objEntity = new IxdaRaEntities())
                {
                    // The inner catch handles failures while the context is open; the outer catch
                    // covers creating or disposing it.
                    try
                    {
                        // User resolution runs only when both ids are present. The credit
                        // merchant/terminal pair is tried first and the debit pair second. If
                        // neither matches, the UserId supplied in the request is kept, and the
                        // later queries use it.
                        if (!string.IsNullOrEmpty(objIxdaraRequest.MerchantId) && !string.IsNullOrEmpty(objIxdaraRequest.TerminalId))
                        {
                            User user = objEntity.User.Where(x => x.CreditMerchantID == objIxdaraRequest.MerchantId && x.CreditTerminalID == objIxdaraRequest.TerminalId).FirstOrDefault();
                            if (!object.Equals(user, null))
                            {
                                objIxdaraRequest.UserId = user.UserId;
                            }
                            else
                            {
                                user = objEntity.User.Where(x => x.DebitMerchantID == objIxdaraRequest.MerchantId && x.DebitTerminalID == objIxdaraRequest.TerminalId).FirstOrDefault();
                                if (!object.Equals(user, null))
                                {
                                    objIxdaraRequest.UserId = user.UserId;
                                }
                            }
                        }
                        TransactionRequest objIxdaRaTransactionRequest = new TransactionRequest();
                        // The invoice is loaded after user resolution, so the request passed in
                        // already carries any resolved UserId.
                        invoiceDetail = GetInvoiceDetails(objEntity, objIxdaraRequest);

                        // check for wallet payment
                        if (invoiceDetail.PaymentMode == "GooglePay" || invoiceDetail.PaymentMode == "ApplePay")
                        {
                            // Wallet payments are rejected before any transaction lookup. The
                            // comparison is case-sensitive, so only exactly "GooglePay" and
                            // "ApplePay" match. The reply has code "00", the message in Status and
                            // no ResponseData.
                            objResponse.Status = "Void Not Allowed on Wallet Transaction";
                            objResponse.StatusCode = "00";                            
                            return objResponse;
                        }

                        // An invoice already void or refunded is not sent to any server again; its
                        // current data is returned with code "00". The status is rewritten for
                        // display, so "Void" becomes "Already Voided".
                        if (invoiceDetail.PaymentStatus.ToLower() == "void" || invoiceDetail.PaymentStatus.ToLower() == "refunded")
                        {
                            invoiceDetail.PaymentStatus = "Already " + invoiceDetail.PaymentStatus + "ed";
                            // GenerateResponse's result replaces objResponse, and its
                            // ResponseData, Status and StatusCode are then overwritten below.
                            objResponse = GenerateResponse(invoiceDetail, false, "USA", true, objIxdaraRequest.UserId,objIxdaraRequest.Type);
                            objData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                            objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                            objData.RFNNumber = invoiceDetail.RFNNumber;
                            objData.CustomerFirstName = invoiceDetail.CustomerFirstName;
                            objData.CustomerLastName = invoiceDetail.CustomerLastName;
                            objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                            objData.SendVia = invoiceDetail.SendVia;
                            objData.PaymentMode = invoiceDetail.PaymentMode;
                            // TotalAmount is recomputed as subtotal plus tax and leaves out the
                            // tip. For example, subtotal 100 and tax 8.25 give 108.25 even if
                            // TipAmount is 5.
                            objData.TotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount) + Convert.ToDouble(invoiceDetail.TaxAmount);
                            objData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                            objData.TaxAmount = Convert.ToDouble(invoiceDetail.TaxAmount);
                            objData.TaxPercentage = Convert.ToDouble(invoiceDetail.TaxPercentage);
                            objData.TipAmount = Convert.ToDouble(invoiceDetail.TipAmount);
                            objData.PaymentStatus = invoiceDetail.PaymentStatus;
                            objResponse.ResponseData = objData;
                            objResponse.Status = "Success";
                            objResponse.StatusCode = "00";                            
                            return objResponse;
                        }

                        IxdaRaErrorLogging.LogInfo("Before TransactionInfo invoiceDetail");
                        // Takes the newest transaction (highest TransactionID) for this user,
                        // merchant, terminal and invoice. If none exists, the else branch changes
                        // the invoice without contacting any server.
                        TransactionInfo TransactionInfo = objEntity.TransactionInfo.Where(x => x.UserId == objIxdaraRequest.UserId && x.MerchantID == objIxdaraRequest.MerchantId && x.TerminalID == objIxdaraRequest.TerminalId && x.InvoiceNumber == objIxdaraRequest.InvoiceNumber).OrderByDescending(x => x.TransactionID).FirstOrDefault();
                        if (!object.Equals(TransactionInfo, null))
                        {
                            // The same row is fetched again by its id, and its IsLevel3 flag is
                            // what the wallet path checks.
                            var TransactionLevel3 = objEntity.TransactionInfo.Where(x => x.TransactionID == TransactionInfo.TransactionID).FirstOrDefault();
                            // isApproved is true only for the exact text "Approved". It is passed
                            // to the request formatter on the card path.
                            bool isApproved = TransactionInfo.ApprovedOrDeclinedMessage == "Approved" ? true : false;
                            string _transacid = String.Empty;
                            _transacid = TransactionInfo.AuthCode.ToString() ?? "";
                            // A wallet payment record is matched when its transaction_id equals
                            // the stored AuthCode. Whether one exists decides between the Payeezy
                            // ticket path and the card gateway path.
                            TBL_WalletPaymentInfo wallet = objEntity.TBL_WalletPaymentInfo.Where(x => x.transaction_id == _transacid).FirstOrDefault();
                            IxdaRaErrorLogging.LogInfo("After TransactionInfo invoiceDetail");
                            if (!object.Equals(TransactionInfo, null))
                            {
                                // The stored SystemTrace is copied onto the request, so the card
                                // request built from the request carries it.
                                objIxdaraRequest.SystemTrace = TransactionInfo.SystemTrace;
                                if (!object.Equals(invoiceDetail, null))
                                {
                                    var invoiceDetailLevel3 = objEntity.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber).FirstOrDefault();
                                    // For type "talrivik", a refund (MessageType 3) of an invoice
                                    // still "authorized" sets code "11" and a rejection message.
                                    // The code below still runs and can overwrite Status.
                                    if (objIxdaraRequest.Type.ToLower() == "talrivik" && objIxdaraRequest.MessageType == 3 && invoiceDetail.PaymentStatus.ToLower() == "authorized")
                                    {
                                        objResponse.StatusCode = "11";
                                        objResponse.Status = "Refund not allowed on Auth Transaction.";
                                    }
                                    if (!object.Equals(wallet, null))
                                    {
                                        // The ticket is sent only when the AuthCode matches the
                                        // wallet id and the row is flagged level 3. MessageType 2
                                        // sets "void" and 3 sets "refund"; any other value leaves
                                        // transactiontype unset.
                                        if (TransactionInfo.AuthCode == wallet.transaction_id && TransactionLevel3.IsLevel3 == true)
                                        {
                                            objTicket.transaction_id = TransactionInfo.AuthCode;
                                            if (objIxdaraRequest.MessageType == 2)
                                            {

                                                objTicket.transactiontype = "void";
                                            }
                                            if (objIxdaraRequest.MessageType == 3)
                                            {
                                                objTicket.transactiontype = "refund";
                                            }
                                            // On this path the Payeezy reply is stored in
                                            // CoreResponse but is not parsed into
                                            // objIxdaRaTransactionInfo.
                                            CoreResponse = IxdaraGenericHandler.SendToServerTalriVikforPayyezy(objTicket);
                                        }
                                    }
                                    else
                                    {
                                        // The card request starts from the void/refund request.
                                        // The device, cardholder name, email, US-issuer flag and
                                        // amount are then copied from the stored transaction, so
                                        // the amount sent is the original transaction amount.
                                        objIxdaRaTransactionRequest = IxdaraGenericHandler.SetTransactionRequestValueForCardTransaction(objIxdaraRequest);
                                        objIxdaRaTransactionRequest.DeviceModel = TransactionInfo.DeviceModel;
                                        objIxdaRaTransactionRequest.FirstName = TransactionInfo.FirstName;
                                        objIxdaRaTransactionRequest.LastName = TransactionInfo.LastName;
                                        objIxdaRaTransactionRequest.EMailId = TransactionInfo.EMailId;
                                        objIxdaRaTransactionRequest.IsUSissureCard = TransactionInfo.IsUSissureCard;
                                        objIxdaRaTransactionRequest.TransactionAmount = Convert.ToDouble(TransactionInfo.TransactionAmount);
                                        // The formatter turns the request into the string sent to
                                        // the server, using the approval flag found above.
                                        string invoiceRequest = IxdaraGenericHandler.GetFormattedTransactionRequest(objIxdaRaTransactionRequest, isApproved);
                                        // update all table according to that..
                                        IxdaRaErrorLogging.LogInfo("Generate Invoice Request for Card Transaction:" + new JavaScriptSerializer().Serialize(invoiceRequest));
                                        // The request string is sent together with the request
                                        // Type, and the raw reply is logged before it is parsed.
                                        CoreResponse = IxdaraGenericHandler.SendToServer(invoiceRequest, objIxdaraRequest.Type);
                                        IxdaRaErrorLogging.LogInfo("Generate Invoice Response for Card Transaction:" + new JavaScriptSerializer().Serialize(CoreResponse));
                                        // The reply is read as "key=value&key=value": the first
                                        // pair gives the status code and the second the status
                                        // text. For example, "Code=00&Status=Approved" gives
                                        // StatusCode "00" and Status "Approved". A reply with
                                        // fewer than two pairs, or a pair without '=', throws and
                                        // ends in the inner catch.
                                        detail = CoreResponse.Split('&');
                                        statuscode = detail[0].ToString().Split('=');
                                        status = detail[1].ToString().Split('=');
                                        objIxdaRaTransactionInfo.StatusCode = statuscode[1].ToString();
                                        objIxdaRaTransactionInfo.Status = status[1].ToString();
                                        objData.PaymentMode = invoiceDetail.PaymentMode;
                                    }
                                    // Only a reply code equal to statusCodeSuccess changes the
                                    // invoice. Any other code leaves the tables untouched, and
                                    // only the Status text is returned.
                                    if (objIxdaRaTransactionInfo.StatusCode.Equals(IxdaRaMobileAppStaticValue.statusCodeSuccess.ToString()))
                                    {
                                        if (objIxdaraRequest.MessageType == 2)
                                        { //Update table with status Void
                                            // The stored procedure records the void with
                                            // CreditCard mode. The invoice is then reloaded, and
                                            // PaymentStatus on the reloaded copy is set to the
                                            // Void constant.
                                            objEntity.USP_IxdaRaUpdateInvoiceDetails(objIxdaraRequest.Type, objIxdaraRequest.UserId, objIxdaraRequest.InvoiceNumber, IxdaRaMobileAppStaticValue.invoice, IxdaRaMobileAppStaticValue.CreditCard, IxdaRaMobileAppStaticValue.Void);
                                            invoiceDetail = GetInvoiceDetails(objEntity, objIxdaraRequest);
                                            invoiceDetail.PaymentStatus = IxdaRaMobileAppStaticValue.Void;
                                        }
                                        else if (objIxdaraRequest.MessageType == 3)
                                        {//Update table with status Refund
                                            // Same sequence for a refund: record Refund with
                                            // CreditCard mode, reload, then set PaymentStatus to
                                            // the Refund constant.
                                            objEntity.USP_IxdaRaUpdateInvoiceDetails(objIxdaraRequest.Type, objIxdaraRequest.UserId, objIxdaraRequest.InvoiceNumber, IxdaRaMobileAppStaticValue.invoice, IxdaRaMobileAppStaticValue.CreditCard, IxdaRaMobileAppStaticValue.Refund);
                                            invoiceDetail = GetInvoiceDetails(objEntity, objIxdaraRequest);
                                            invoiceDetail.PaymentStatus = IxdaRaMobileAppStaticValue.Refund;
                                        }
                                        // As in the already-processed branch, GenerateResponse's
                                        // result becomes the response and its ResponseData is
                                        // replaced by the figures below, with TotalAmount again
                                        // subtotal plus tax.
                                        objResponse = GenerateResponse(invoiceDetail, false, "USA", true, objIxdaraRequest.UserId,objIxdaraRequest.Type);
                                        objData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                                        objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                                        objData.RFNNumber = invoiceDetail.RFNNumber;
                                        objData.CustomerFirstName = invoiceDetail.CustomerFirstName;
                                        objData.CustomerLastName = invoiceDetail.CustomerLastName;
                                        objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                                        objData.SendVia = invoiceDetail.SendVia;
                                        objData.PaymentMode = invoiceDetail.PaymentMode;
                                        objData.PaymentStatus = invoiceDetail.PaymentStatus;
                                        objData.TotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount) + Convert.ToDouble(invoiceDetail.TaxAmount);
                                        objData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                                        objData.TaxAmount = Convert.ToDouble(invoiceDetail.TaxAmount);
                                        objData.TaxPercentage = Convert.ToDouble(invoiceDetail.TaxPercentage);
                                        objData.TipAmount = Convert.ToDouble(invoiceDetail.TipAmount);
                                        objResponse.ResponseData = objData;
                                    }
                                    // Status is taken from the parsed reply whether or not the
                                    // code was success. It replaces any status set by
                                    // GenerateResponse or by the talrivik check.
                                    objResponse.Status = objIxdaRaTransactionInfo.Status;
                                }
                            }
                            else if (invoiceDetail.PaymentMode.ToLower() == "Cancelled".ToLower() || invoiceDetail.PaymentMode.ToLower() == "Void".ToLower() || invoiceDetail.PaymentMode.ToLower() == "Refund".ToLower())
                            {
                                objData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                                objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                                objData.RFNNumber = invoiceDetail.RFNNumber;
                                objData.CustomerFirstName = invoiceDetail.CustomerFirstName;
                                objData.CustomerLastName = invoiceDetail.CustomerLastName;
                                objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                                objData.SendVia = invoiceDetail.SendVia;
                                // "Cancelled" becomes "Already Cancelled", while "Void" and
                                // "Refund" get "ed" added: "Already Voided", "Already Refunded".
                                if (invoiceDetail.PaymentMode.ToLower() == "Cancelled".ToLower())
                                {
                                    objData.PaymentMode = "Already " + invoiceDetail.PaymentMode;
                                }
                                else
                                {
                                    objData.PaymentMode = "Already " + invoiceDetail.PaymentMode + "ed";
                                }
                                objResponse.ResponseData = objData;
                                objResponse.Status = "Success";
                                objResponse.StatusCode = "00";
                            }
                        }
                        else
                        {
                            // With no stored transaction, no server is contacted. MessageType 2
                            // records the invoice as cancelled with status Void, and 3 records it
                            // with Credit mode and status Refund. Any other MessageType changes
                            // nothing but still returns success.
                            if (objIxdaraRequest.MessageType == 2)
                            { //Update table with status Void
                                objEntity.USP_IxdaRaUpdateInvoiceDetails(objIxdaraRequest.Type, objIxdaraRequest.UserId, objIxdaraRequest.InvoiceNumber, IxdaRaMobileAppStaticValue.invoice, IxdaRaMobileAppStaticValue.cancelled, IxdaRaMobileAppStaticValue.Void);
                                // The in-memory invoice is set directly instead of being reloaded,
                                // and the response below is built from it.
                                invoiceDetail.PaymentMode = IxdaRaMobileAppStaticValue.cancelled;
                                invoiceDetail.PaymentStatus = IxdaRaMobileAppStaticValue.Void;
                            }
                            else if (objIxdaraRequest.MessageType == 3)
                            {//Update table with status Refund
                                objEntity.USP_IxdaRaUpdateInvoiceDetails(objIxdaraRequest.Type, objIxdaraRequest.UserId, objIxdaraRequest.InvoiceNumber, IxdaRaMobileAppStaticValue.invoice, IxdaRaMobileAppStaticValue.Credit, IxdaRaMobileAppStaticValue.Refund);
                                invoiceDetail.PaymentMode = IxdaRaMobileAppStaticValue.cancelled;
                                invoiceDetail.PaymentStatus = IxdaRaMobileAppStaticValue.Void;
                            }
                            objData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                            objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                            objData.RFNNumber = invoiceDetail.RFNNumber;
                            objData.CustomerFirstName = invoiceDetail.CustomerFirstName;
                            objData.CustomerLastName = invoiceDetail.CustomerLastName;
                            objData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                            objData.SendVia = invoiceDetail.SendVia;
                            objData.PaymentMode = invoiceDetail.PaymentMode;
                            objData.PaymentStatus = invoiceDetail.PaymentStatus;
                            // As on the other paths, TotalAmount is subtotal plus tax without the
                            // tip.
                            objData.TotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount) + Convert.ToDouble(invoiceDetail.TaxAmount);
                            objData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                            objData.TaxAmount = Convert.ToDouble(invoiceDetail.TaxAmount);
                            objData.TaxPercentage = Convert.ToDouble(invoiceDetail.TaxPercentage);
                            objData.TipAmount = Convert.ToDouble(invoiceDetail.TipAmount);
                            objResponse.ResponseData = objData;
                            GenerateResponse(invoiceDetail, false, "Usa", true, Convert.ToInt32(invoiceDetail.UserId),objIxdaraRequest.Type);
                            // This branch reports "Success" with code "00" whenever the update
                            // call returns without throwing.
                            objResponse.Status = "Success";
                            objResponse.StatusCode = "00";
                        }
                    }
                    catch (Exception ex)
                    {
                        // The error is logged, then the failure message and codes are set. Any
                        // ResponseData assigned before the exception stays on the response.
                        IxdaRaErrorLogging.LogError(ex);
                        objResponse.Message = IxdaraGenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                        objResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                        objResponse.Status = IxdaraGenericHandler.GetResourceValue("Failed", language);
                    }
                }
            }
            catch (Exception ex)
            {
                // Sets the same failure fields as the inner catch for errors it does not cover,
                // such as creating or disposing the context.
                objResponse.Message = IxdaraGenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                objResponse.StatusCode = IxdaRaMobileAppStaticValue.statusCodeFailed;
                objResponse.Status = IxdaraGenericHandler.GetResourceValue("Failed", language);
                IxdaRaErrorLogging.LogError(ex);
            }
            return objResponse;
        }
    }

}
