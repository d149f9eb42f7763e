/*
 * Business-layer pass-through over the invoice data layer. Nearly every method creates a fresh
 * DLIxdaraDetail, forwards its arguments unchanged and returns the data layer's result, so no
 * state is shared between calls. A few methods add logic of their own: the save path logs failures
 * before rethrowing, token validation converts the data layer's answer to a bool, the WhatsApp
 * method fills numbered placeholders, and SendEmail assembles a message with its CC and BCC lists.
 * Data-layer exceptions reach callers as they are raised, except in SendEmail, whose catch
 * discards them.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Web;
using DraviVex.DataAccessLayer;
using DraviVex.Utility;
using System.Net.Mail;
using System.Data.Entity;
using DraviVex.Models;
using System.Net.NetworkInformation;
namespace DraviVex.BusinessLayer
{
    public class BLIxdaraDetail
    {

        ///<summary>
        /// Save invoice deatail into 
        /// <parm name="VeriphoneinvoiceDetailRequest">invoice post request</parm>
        /// <summary>
        IxdaRaErrorLogging errorLogging = new IxdaRaErrorLogging();
        public DraviVex.Models.IxdaRaCashReceiptResponse IxdaRaSaveInvoiceDetails(IxdaRaInvoiceDetailsRequest VeriphoneinvoiceDetailRequest)
        {
            try
            {
                DraviVex.Models.IxdaRaCashReceiptResponse IxdaraModel = null;

                DraviVex.DataAccessLayer.DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
                IxdaraModel = objdlIxdaraDetail.IxdaRaSaveInvoiceDetails(VeriphoneinvoiceDetailRequest);
                return IxdaraModel;
            }
            catch (Exception ex)
            {
                // Writes the full exception text followed by the inner exception's text. The
                // null-conditional leaves the inner part empty when there is no inner exception,
                // and the exception is then rethrown to the caller.
                IxdaRaErrorLogging.WriteLog("Exception in generate ixdara invoice" + ex.ToString() + ex.InnerException?.ToString());

                throw ex;
            }
        }
        ///<summary>
        /// This method is to validate security token before send invoice 
        /// <parm name="token">invoice token post request</parm>
        /// <summary>
        public bool ixdaraIsValidateToken(IxdaraTokenRequest tokenRequest)
        {
            DLIxdaraDetail objdlIxdaraInvoice = new DLIxdaraDetail();
            // Convert.ToBoolean turns the data layer's value into a bool, and a null result
            // converts to false.
            return Convert.ToBoolean(objdlIxdaraInvoice.IxdaraIsValidateToken(tokenRequest));
        }
        ///<summary>
        /// Void an invoice from  verify terminal
        /// <parm name="objIxdaRaVoid">Void invoice from ixdara device</parm>
        /// <summary>
        public DraviVex.Models.IxdaRaCashReceiptResponse IxdaRaVoidRefundInvoice(IxdaRaVoid objIxdaRaVoid)
        {
            DraviVex.Models.IxdaRaCashReceiptResponse IxdaraVoidModel = null;

            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            IxdaraVoidModel = objdlIxdaraDetail.IxdaRaVoidRefundInvoice(objIxdaRaVoid);
            return IxdaraVoidModel;
        }
        ///<summary>
        /// Reprint invoice
        /// <parm name="objIxdaRaReprint">Reprint post request</parm>
        /// <summary>
        public DraviVex.Models.IxdaraInvoiceReprintResponse IxdaRaReprintInvoice(IxdaRaReprint objIxdaRaReprint)
        {
            DraviVex.Models.IxdaraInvoiceReprintResponse IxdaraReprintModel = null;

            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            IxdaraReprintModel = objdlIxdaraDetail.IxdaRaReprintInvoice(objIxdaRaReprint);
            return IxdaraReprintModel;
        }
        ///<summary>
        /// Invoice report
        /// <parm name="objInvoiceReport">report post request</parm>
        /// <summary>
        public DraviVex.Models.IxdaraInvoiceReprintResponse IxdaRaInvoiceReport(InvoiceReportModels objInvoiceReport)
        {
            IxdaraInvoiceReprintResponse IxdaraReprintModel = null;

            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            IxdaraReprintModel = objdlIxdaraDetail.IxdaRaInvoiceReport(objInvoiceReport);
            return IxdaraReprintModel;
        }

        ///<summary>
        /// Get invoice detail
        /// <parm name="invoiceNumber">invoice number</parm>
        /// <summary>
        public IxdaRaInvoiceResponse IxdaraGetInvoiceDetail(string invoiceNumber,string Type)
        {
            IxdaRaInvoiceResponse IxdaraReprintModel = null;

            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            // Type is passed through unchanged, and the data layer decides how it affects the
            // lookup.
            IxdaraReprintModel = objdlIxdaraDetail.IxdaRaGetInvoiceDetail(invoiceNumber, Type);
            return IxdaraReprintModel;
        }

        ///<summary>
        /// GEt Ixdara invoice response data
        /// <parm name="invoiceNumber">invoice number</parm>
        /// <summary>
        public IxdaraReciptInfo IxdaraGetReceiptInformation(string invoiceNumber)
        {
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            IxdaraReciptInfo IxdaraReprintModel = null;

            IxdaraReprintModel = objdlIxdaraDetail.IxdaraGetReceiptInformation(invoiceNumber);

            return IxdaraReprintModel;
        }

        ///<summary>
        /// Update saleinvioce after payment
        /// <parm name="invoiceNumber">after invoice send to ixdara update status</parm>
        /// <summary>
        public string ixdaraUpdateInvoicePayment(string invoiceNumber, string paymentStatus, 
            string paymentMode, string tenderType, string CNumber,string IndustryType,string TaxAmount,string PaidAmount,string TalriVikAuthCapture)
        {
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            // All nine values are passed as strings in this order, and the status string comes
            // straight from the data layer.
            string status = objdlIxdaraDetail.IxdaraUpdateInvoicePayment(invoiceNumber, paymentStatus, paymentMode, tenderType, CNumber, IndustryType, TaxAmount, PaidAmount, TalriVikAuthCapture);
            return status;
        }
        
        ///<summary>
        /// Get logoimage 
        /// <summary>
        public Stream GetImage(string MerchantId, string TerminalId)
        {
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            // The returned stream is left open, so whoever consumes it must dispose it. It is null
            // when no user with a logo matches the merchant and terminal pair.
            Stream imageStream = objdlIxdaraDetail.GetImage(MerchantId, TerminalId);

            return imageStream;

        }

        /// <summary>
        /// Forwards the invoice, account, routing, account type and industry values to the data
        /// layer and returns its ACH response unchanged. No check of the numbers happens at this
        /// level.
        /// </summary>
        public IxdaraACHInvoiceResponse InvoicePaymentByACH(string invoiceNumber, string accountNumber, string routingNumber, string AccountType, string industryType)
        {
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            IxdaraACHInvoiceResponse response = objdlIxdaraDetail.InvoicePaymentByACH(invoiceNumber, accountNumber, routingNumber, AccountType, industryType);

            return response;
        }

        /// <summary>
        /// Passes the account SID and auth code to the data layer and returns its result string.
        /// </summary>
        public string SaveTwilioAcDetails(string AccountSId, string AuthCode)
        {
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            string strValue = string.Empty;
            strValue = objdlIxdaraDetail.SaveTwilioAcDetails(AccountSId, AuthCode);
            return strValue;
        }

        /// <summary>
        /// Returns the data layer's Twilio details. The instance created on the next lines is
        /// replaced by that result.
        /// </summary>
        public TwilioDetails GetTwilioAcDetails()
        {
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            TwilioDetails TwillioDetail = new TwilioDetails();
            string strValue = string.Empty;
            TwillioDetail = objdlIxdaraDetail.GetTwilioAcDetails();
            return TwillioDetail;
        }

        /// <summary>
        /// This payment methods is used to close invoice or purchase only (ticket only)
        /// </summary>
        /// <param name="closeRequest"></param>
        /// <returns></returns>
        public CloseTalriVikResponse CloseTalriVik(CloseTalriVikRequest closeRequest)
        {
            CloseTalriVikResponse response = new CloseTalriVikResponse();
            DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
            try
            {
                // Any exception from the data layer reaches the caller. The empty response created
                // above is replaced on success.
                response = objdlIxdaraDetail.CloseTalriVik(closeRequest);
                return response;
            }
            catch(Exception ex)
            {
                throw ex;
            }
           
        }

        /// <summary>
        /// Builds an HTML message from the request's sender, recipient, subject and body, and an
        /// SMTP client whose credentials are the request's sender and password. Any exception,
        /// including one from a malformed address, is discarded, so the caller never sees a
        /// failure.
        /// </summary>
        public void SendEmail(IxdaRaEmailRequest emailRequest, string callingMethodName)
        {

            try
            {
                // Sets TLS 1.2 on the process-wide ServicePointManager, so it holds for later
                // connections made through it anywhere in the process, not only for this client.
                ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;

                SmtpClient client = new SmtpClient()
                {
                    DeliveryMethod = SmtpDeliveryMethod.Network,
                    UseDefaultCredentials = false,
                    Credentials = new NetworkCredential(emailRequest.FromEmailId, emailRequest.FromPassword),

                };
                MailMessage message = new MailMessage(emailRequest.FromEmailId, emailRequest.ToEmailId)
                {
                    Subject = emailRequest.Subject,
                    Body = emailRequest.Body
                };

                // The using block disposes the message when the block ends.
                using (var mailMsg = message)
                {
                    mailMsg.IsBodyHtml = true;
                    if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
                    {
                        // Comma-separated list where each piece becomes one CC address. A trailing
                        // comma yields an empty piece, which MailAddress rejects with an exception
                        // that the outer catch discards.
                        var splitCC = emailRequest.ToCCEmailId.Split(',');
                        for (int ic = 0; ic < splitCC.Length; ic++)
                        {
                            mailMsg.CC.Add(new MailAddress(splitCC[ic].ToString()));
                        }
                    }
                    if (!string.IsNullOrEmpty(emailRequest.ToBCCEmailId))
                    {
                        // Same comma split as the CC list, applied to BCC addresses.
                        var splitBcc = emailRequest.ToBCCEmailId.Split(',');
                        for (int ib = 0; ib < splitBcc.Length; ib++)
                        {
                            mailMsg.Bcc.Add(new MailAddress(splitBcc[ib].ToString()));
                        }
                    }
                }
                client.Dispose();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Looks up the merchant name for the credit merchant and terminal pair, and exceptions
        /// pass to the caller.
        /// </summary>
        public string getMarchantName(string CreditMerchantID,string CreditTerminalID)
        {
            string Name =string.Empty;
            try
            {
                DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
                Name = objdlIxdaraDetail.getMarchantName(CreditMerchantID, CreditTerminalID);
            }
            catch (Exception ex)
            { 
                throw ex; 
            }

            return Name;
        }
        /// <summary>
        /// Encodes the text's UTF-8 bytes as Base64, so "ab" becomes "YWI=". A null input throws.
        /// </summary>
        public string Base64Encode(string plainText)
        {
            var plainTextBytes = System.Text.Encoding.UTF8.GetBytes(plainText);
            return System.Convert.ToBase64String(plainTextBytes);
        }

        /// <summary>
        /// Fetches the receipt for a transaction in the requested language from the data layer, and
        /// exceptions pass to the caller.
        /// </summary>
        public ReceiptIxdaraResponse GetReceiptIxdaraByTransactionID(string TransactionID, string Language)
        {
            string Name = string.Empty;
            ReceiptIxdaraResponse objResponse = null;
            try
            {
                DLIxdaraDetail objdlIxdaraDetail = new DLIxdaraDetail();
                objResponse = objdlIxdaraDetail.GetReceiptIxdaraByTransactionID(TransactionID, Language);
            }
            catch (Exception ex)
            { 
                throw ex; 
            }
            return objResponse;
        }
        public string GetWhatsAppTemplateDetails(string ApplicationName, string[] DynamicParts)
        {
            string Template = string.Empty;
            WhatsappTemplateRequest objClsWhatsappTempletRequest = new WhatsappTemplateRequest();
            DLIxdaraDetail objdl = new DLIxdaraDetail();
            try
            {
                // Loads the stored template for the application name, with 0 passed as the second
                // argument.
                objClsWhatsappTempletRequest = objdl.GetWhatsAppTemplateDetails(ApplicationName, 0);
                int i = 0;


                StringBuilder builder = new StringBuilder();
                // Placeholders are numbered from 1, so DynamicParts[j] replaces {{j+1}}. For
                // example, the template "Total {{1}} due {{2}}" with parts ["5", "today"] becomes
                // "Total 5 due today". An empty part is skipped and its placeholder stays in the
                // text, while a null entry throws on ToString and the exception is rethrown.
                if (DynamicParts.Length > 0)
                {
                    for (int j = 0; j < DynamicParts.Length; j++)
                    {
                        if (!string.IsNullOrEmpty(DynamicParts[j].ToString()))
                        {
                            i = j + 1;
                            objClsWhatsappTempletRequest.Template = objClsWhatsappTempletRequest.Template.Replace("{{" + i.ToString() + "}}", DynamicParts[j]);

                        }
                    }
                }
                Template = objClsWhatsappTempletRequest.Template;
            }
            catch (Exception ex)
            {
                
                throw ex;
            }
            return Template;
        }

    }
}
