/*
 * Handles three parts of an invoice flow: storing an invoice image, building receipt responses,
 * and sending recurring-payment notices. UploadInvoiceImage decodes a base64 picture, sends it
 * through S3Bucket.sendMyFileToS3, and writes an attachment row only after that upload returns
 * true. IsSingleKeySegment is checked first, so path-like names never reach the storage key. The
 * two response builders map an InvoiceDetails record onto a successful CashReceiptResponse; they
 * do no I/O beyond logging and reading configuration. The two recurring methods pick Spanish or
 * English text from the user's language, then notify customer and merchant through SendEmail and
 * SendTwilioMessage, logging and swallowing any exception.
 */
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Web.Script.Serialization;
using TwilioMessageServices.Utility;
using TwilioMessageServices.Model;
using TwilioMessageServices.BusinessLayer;
using System.Net.Mail;
using MobileApp.Business;

using MobileApp.Utility;
using ElvaDor.Utility;
using Newtonsoft.Json;
using System.Net.Http;
using GiactServices;
using ErrorLogging = MobileApp.Utility.ErrorLogging;
using MessageLog = MobileApp.Utility.MessageLog;
using GenericHandler = MobileApp.Utility.GenericHandler;
using EmailRequest = MobileApp.Model.EmailRequest;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Uploads the picture under InvoiceAttachment/{ReferenceID}/{FileName}.jpeg and records an
        /// InvoiceAttachments row for it. Any failure inside the try becomes the DataNotUpdated
        /// failure response rather than an exception, including the path check, a malformed base64
        /// string, a null Picture or a database error. An empty or null ReferenceID gives the
        /// ReferenceIDNull response instead.
        /// </summary>
        public UpdateAttachementResponseModel UploadInvoiceImage(string ReferenceID, string Picture, string FileName)
        {
            UpdateAttachementResponseModel eUpdateResponse = new UpdateAttachementResponseModel();
            UpdateAttachementResponseData dataResponse = new UpdateAttachementResponseData();
            // Stays empty; it is only passed along to each GetResourceValue lookup.
            string sDestinationMailAddress = string.Empty;
            bool isTransferAccepted;
            string S3Key = string.Empty;
            try
            {
                using (MobileApp_Entities dbContext = new MobileApp_Entities())
                {
                    if (!string.IsNullOrEmpty(ReferenceID))
                    {

                        // Runs before anything is decoded or uploaded, so a ReferenceID such as
                        // "a/.." or a FileName of ".." never reaches the storage key. The
                        // ArgumentException is caught below and returned as the DataNotUpdated
                        // response.
                        if (!IsSingleKeySegment(ReferenceID) || !IsSingleKeySegment(FileName))
                        {
                            throw new ArgumentException("ReferenceID and FileName must not contain path separators or relative segments.");
                        }

                        // BucketPath only builds the FilePath that is logged and returned; the
                        // upload itself receives just the folder and key.
                        string sourceAWSPath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];

                        // Only the png, jpg and jpeg data-URL prefixes are stripped, and a bare
                        // base64 string passes through unchanged. Any other prefix stays in the
                        // string, so FromBase64String throws a FormatException that lands in the
                        // catch.
                        string removedQulifierCode = Picture.Replace("data:image/png;base64,", string.Empty).Replace("data:image/jpg;base64,", string.Empty).Replace("data:image/jpeg;base64,", string.Empty);

                        byte[] imageBytes = Convert.FromBase64String(removedQulifierCode);
                        Stream fileContent = new MemoryStream(imageBytes);
                        // The key always ends in .jpeg whatever the source format was; a FileName
                        // of "photo" gives "photo.jpeg".
                        S3Key = FileName + ".jpeg";
                        // With ReferenceID "INV1" this is "InvoiceAttachment/INV1", and the
                        // returned FilePath becomes BucketPath +
                        // "InvoiceAttachment/INV1/photo.jpeg". No separator is added after
                        // BucketPath.
                        string s3StoragePath = "InvoiceAttachment/" + ReferenceID;
                        string FileSizeinMB = "";
                        FileManager file = new FileManager();
                        // The size comes from the length of the original string, data-URL prefix
                        // included, not from the decoded byte count.
                        FileSizeinMB = file.GetSizeInMemory(Picture.Length);
                        // The database row is written only when this returns true.
                        isTransferAccepted = S3Bucket.sendMyFileToS3(fileContent, s3StoragePath, S3Key);

                        // When the upload is refused, nothing sets Message, Status or StatusCode,
                        // so the response is returned with the default values it was constructed
                        // with.
                        if (isTransferAccepted)
                        {
                            ErrorLogging.LogInfo("Saving into database, filepath is : " + sourceAWSPath + s3StoragePath + "/" + S3Key);
                            InvoiceAttachments objInvoice = new InvoiceAttachments();
                            objInvoice.FileName = S3Key;
                            objInvoice.ReferenceId = ReferenceID;
                            objInvoice.FileSize = FileSizeinMB;
                            objInvoice.CreatedDate = DateTime.UtcNow;
                            dbContext.InvoiceAttachments.Add(objInvoice);
                            // SaveChanges runs before objInvoice.Id is read below, so the Id in
                            // the response is the key of the saved row.
                            dbContext.SaveChanges();
                            ErrorLogging.LogInfo("Record Saved");
                            dataResponse.FileName = S3Key;
                            dataResponse.FilePath = sourceAWSPath + s3StoragePath + "/" + S3Key;
                            dataResponse.ReferenceId = ReferenceID;
                            dataResponse.Id = Convert.ToInt32(objInvoice.Id);
                            eUpdateResponse.ResponseData = dataResponse;
                            eUpdateResponse.Message = GenericHandler.GetResourceValue("AttachmentUpdated", sDestinationMailAddress);
                            eUpdateResponse.Status = MessageLog.Success.ToString();
                            eUpdateResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                        }
                    }
                    else
                    {
                        // This branch is reached before any decoding, so no upload happens and
                        // Picture is never read.
                        eUpdateResponse.Message = GenericHandler.GetResourceValue("ReferenceIDNull", sDestinationMailAddress);
                        eUpdateResponse.Status = MessageLog.Failed.ToString();
                        eUpdateResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                eUpdateResponse.Message = GenericHandler.GetResourceValue("DataNotUpdated", sDestinationMailAddress);
                eUpdateResponse.Status = MessageLog.Failed.ToString();
                eUpdateResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                // The response is filled before logging, and the caller sees only the generic
                // DataNotUpdated text, never the exception detail.
                ErrorLogging.LogError(ex);
            }
            return eUpdateResponse;
        }
        /// <summary>
        /// Treats a value as one storage-key segment when it contains no forward slash or backslash
        /// and is neither "." nor "..". Null and empty values also count as valid. For example,
        /// "photo" and "..." pass, while "a/b", "a\b" and ".." fail.
        /// </summary>
        private static bool IsSingleKeySegment(string value)
        {
            return string.IsNullOrEmpty(value) || (value.IndexOfAny(new[] { '/', '\\' }) < 0 && value != "." && value != "..");
        }
        /// <summary>
        /// Maps an invoice plus its items, merchant, discounts and payments onto a
        /// CashReceiptResponse that always carries the Success status. The method has no catch, so
        /// any exception reaches the caller. Null strings become empty strings and null amounts
        /// become 0. InvoiceNumber must be non-null because it is encoded into the receipt link
        /// first.
        /// </summary>
        public CashReceiptResponse SetResponseForTransaction(InvoiceDetails invoiceDetail, List<MobileApp.Model.Items> items, MobileApp.Model.MerchantInfo merchantInfo, TransactionResponseModel transactionResponseModel = null, List<OrderDiscount> orderDiscount = null, List<PaymentDetail> paymentDetail = null)
        {
            ErrorLogging.LogInfo("Items Details: " + new JavaScriptSerializer().Serialize(items));
            ErrorLogging.LogInfo("Merchant Info: " + new JavaScriptSerializer().Serialize(merchantInfo));
            string sReceiptURL = string.Empty;
            CashReceiptResponse cashReceiptResponse = new CashReceiptResponse();
            CashReceiptResponseData responseData = new CashReceiptResponseData();
            // Both settings are read on every call; the image URL is used only to prefix ImagePath
            // further down.
            string sImageUrl = Convert.ToString(ConfigurationManager.AppSettings["WCFGatewayIOSImageURL"]);
            string sgetURL = ConfigurationManager.AppSettings["MobileReciptURL"];

            // The invoice number is UTF-8 encoded and base64 encoded before being appended to
            // MobileReciptURL; "INV1" becomes "SU5WMQ==". The setting is expected to end where the
            // invoice value goes, since the receipt number is added as a further &RecieptNumber=
            // parameter.
            string invoice = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
            // The receipt number is appended only when present, encoded the same way as the
            // invoice number.
            if (!string.IsNullOrEmpty(invoiceDetail.RecieptNumber))
            {
                string numberOfReceipt = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.RecieptNumber));
                responseData.ReceiptURL = sgetURL + invoice + "&RecieptNumber=" + numberOfReceipt;
            }
            else
            {
                responseData.ReceiptURL = sgetURL + invoice;
            }
            responseData.Id = invoiceDetail.Id;
            responseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
            responseData.MobileNumber = invoiceDetail.CustomerMobileNumber == null ? string.Empty : invoiceDetail.CustomerMobileNumber;
            responseData.CustomerEmailId = invoiceDetail.CustomerEmailId == null ? string.Empty : invoiceDetail.CustomerEmailId;
            responseData.ReceiptNumber = invoiceDetail.RecieptNumber == null ? string.Empty : invoiceDetail.RecieptNumber;
            responseData.PaymentStatus = invoiceDetail.PaymentStatus == null ? string.Empty : invoiceDetail.PaymentStatus;
            responseData.CountryCode = invoiceDetail.CountryCode == null ? string.Empty : invoiceDetail.CountryCode;
            responseData.TenderType = invoiceDetail.TenderType == null ? string.Empty : invoiceDetail.TenderType;
            // A null amount becomes 0; otherwise the value is rounded to two places by formatting
            // and parsing it back, so a TaxPercentage of 7.456 becomes 7.46. The tax, tender,
            // change and tip fields all use this pattern.
            responseData.TaxPercentage = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TaxPercentage)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.TaxPercentage));
            responseData.TaxAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TaxAmount)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.TaxAmount));
            responseData.MerchantId = invoiceDetail.MerchantId == null ? string.Empty : invoiceDetail.MerchantId;
            responseData.M_Language = invoiceDetail.M_Language == null ? string.Empty : invoiceDetail.M_Language;
            responseData.PaymentMode = invoiceDetail.PaymentMode == null ? string.Empty : invoiceDetail.PaymentMode;
            responseData.IssueDate = Convert.ToString(invoiceDetail.IssueDate);
            responseData.Latitude = invoiceDetail.Latitude == null ? string.Empty : invoiceDetail.Latitude;
            responseData.Longitude = invoiceDetail.Longitude == null ? string.Empty : invoiceDetail.Longitude;
            responseData.AmountTender = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.AmountTender)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.AmountTender));
            responseData.AmountChanges = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.AmountChanges)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.AmountChanges));
            // Items and MerchantInfo are passed through as given, so a null list or merchant stays
            // null in the response.
            responseData.Items = items;
            responseData.MerchantInfo = merchantInfo;
            responseData.SendVia = invoiceDetail.SendVia;
            // SubTotalAmount and TotalAmount are converted without the two-decimal rounding
            // applied to the tax and tender fields.
            responseData.SubTotalAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.SubTotalAmount)) ? 0 : Convert.ToDouble(invoiceDetail.SubTotalAmount);
            responseData.TotalAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TotalAmount)) ? 0 : Convert.ToDouble(invoiceDetail.TotalAmount);
            responseData.Reason = (invoiceDetail.Reason == null ? string.Empty : invoiceDetail.Reason);
            responseData.CustomerFirstName = invoiceDetail.CustomerFirstName == null ? string.Empty : invoiceDetail.CustomerFirstName;
            responseData.CustomerLastName = invoiceDetail.CustomerLastName == null ? string.Empty : invoiceDetail.CustomerLastName;
            // Convert.ToDateTime turns a null DueDate into DateTime.MinValue, so a missing date
            // shows as that value's short date rather than as an empty string.
            responseData.DueDate = Convert.ToDateTime(invoiceDetail.DueDate).ToShortDateString();
            responseData.CompanyName = invoiceDetail.CompanyName == null ? string.Empty : invoiceDetail.CompanyName;
            // Keeps only the last four characters, so "1234567890123456" gives "3456". A non-empty
            // value shorter than four characters makes Substring throw.
            responseData.CardNumber = string.IsNullOrEmpty(invoiceDetail.CardNumber) ? string.Empty : invoiceDetail.CardNumber.Substring(invoiceDetail.CardNumber.Length - 4, 4);

            responseData.Discount = Convert.ToDouble(invoiceDetail.Discount);
            // This later assignment is the TotalAmount that is kept, and it is the one
            // RemainingAmount uses below.
            responseData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
            responseData.ActualTotalAmount = Convert.ToDouble(invoiceDetail.ActualTotalAmount);
            responseData.AllowCardOnFile = invoiceDetail.AllowCardOnFile == null ? false : invoiceDetail.AllowCardOnFile;
            responseData.IsShippingAddress = Convert.ToBoolean(invoiceDetail.IsShippingAddress);
            responseData.TransactionId = invoiceDetail.TransactionId;
            responseData.OpenOrderID = Convert.ToString(invoiceDetail.Id);

            responseData.TipAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TipAmount)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.TipAmount));

            // With no payment list, PaidAmount is 0, so a non-refund's RemainingAmount equals its
            // TotalAmount.
            if (paymentDetail == null)
            {
                responseData.PaidAmount = 0;
            }
            else
            {
                // Sums only payments whose status contains "success" in any letter case and whose
                // OrderNumber matches this invoice number. Payments of 40 ("Success") and 20
                // ("Failed") on the same order give 40; an empty list gives 0.
                responseData.PaidAmount = Convert.ToDouble(paymentDetail.Where(x => x.PaymentStatus != null && x.PaymentStatus.ToLower().Contains("success") && x.OrderNumber == responseData.InvoiceNumber)
                           .Sum(x => x.PaidAmount));
            }
            // Refunds report nothing remaining. Otherwise RemainingAmount is TotalAmount minus
            // PaidAmount, for example 100 - 40 = 60. The difference is not clamped, so an
            // overpayment shows as a negative amount.
            if (Convert.ToString(invoiceDetail.TenderType).ToLower().Equals("refund"))
            {
                responseData.RemainingAmount = 0;
            }
            else
            {
                responseData.RemainingAmount = (responseData.TotalAmount - responseData.PaidAmount);
            }

            responseData.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
            responseData.IsSplitPayment = invoiceDetail.IsSplitPayment;

            if (merchantInfo != null)
            {
                responseData.MerchantLogoImagePath = merchantInfo.LogoImagePath;
            }
            // A stored image path is prefixed with the WCFGatewayIOSImageURL setting and a slash;
            // a null path stays null.
            if (invoiceDetail.ImagePath != null)
            {
                responseData.ImagePath = sImageUrl + "/" + invoiceDetail.ImagePath;
            }
            else
            {
                responseData.ImagePath = invoiceDetail.ImagePath;
            }

            cashReceiptResponse.Status = MessageLog.Success.ToString();
            cashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            responseData.OrderDiscounts = orderDiscount;
            responseData.PaymentDetails = paymentDetail;
            cashReceiptResponse.ResponseData = responseData;
            // ResponseData is the same object as responseData, so this sets
            // TransactionResponseModel on the payload built above, next to the discount and
            // payment lists.
            cashReceiptResponse.ResponseData.TransactionResponseModel = transactionResponseModel;
            ErrorLogging.LogInfo("Exit from SetResponseForTransaction method:");
            return cashReceiptResponse;
        }
        
        /// <summary>
        /// Builds the same Success-status CashReceiptResponse shape as SetResponseForTransaction,
        /// but fills only identifiers, status, tender and amount fields from the invoice. It uses
        /// the same null-to-empty, null-to-zero and two-decimal rules. Receipt link, customer,
        /// merchant, dates, card digits, image and payment lists stay at their defaults. PaidAmount
        /// and RemainingAmount are not computed. There is no catch and no failure path.
        /// </summary>
        public CashReceiptResponse SetCardResponseForTransaction(InvoiceDetails invoiceDetail)
        {
            CashReceiptResponse cashReceiptResponse = new CashReceiptResponse();
            CashReceiptResponseData responseData = new CashReceiptResponseData();

            responseData.Id = invoiceDetail.Id;
            responseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
            responseData.ReceiptNumber = invoiceDetail.RecieptNumber == null ? string.Empty : invoiceDetail.RecieptNumber;
            responseData.PaymentStatus = invoiceDetail.PaymentStatus == null ? string.Empty : invoiceDetail.PaymentStatus;
            responseData.TenderType = invoiceDetail.TenderType == null ? string.Empty : invoiceDetail.TenderType;
            responseData.TaxPercentage = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TaxPercentage)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.TaxPercentage));
            responseData.TaxAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TaxAmount)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.TaxAmount));
            responseData.MerchantId = invoiceDetail.MerchantId == null ? string.Empty : invoiceDetail.MerchantId;
            responseData.PaymentMode = invoiceDetail.PaymentMode == null ? string.Empty : invoiceDetail.PaymentMode;
            responseData.AmountTender = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.AmountTender)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.AmountTender));
            responseData.AmountChanges = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.AmountChanges)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.AmountChanges));
            responseData.SubTotalAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.SubTotalAmount)) ? 0 : Convert.ToDouble(invoiceDetail.SubTotalAmount);
            responseData.TotalAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TotalAmount)) ? 0 : Convert.ToDouble(invoiceDetail.TotalAmount);

            responseData.Discount = Convert.ToDouble(invoiceDetail.Discount);
            responseData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
            responseData.ActualTotalAmount = Convert.ToDouble(invoiceDetail.ActualTotalAmount);

            responseData.TipAmount = string.IsNullOrEmpty(Convert.ToString(invoiceDetail.TipAmount)) ? 0 : Convert.ToDouble(string.Format("{0:0.00}", invoiceDetail.TipAmount));

            responseData.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
            responseData.IsSplitPayment = invoiceDetail.IsSplitPayment;
            
            cashReceiptResponse.Status = MessageLog.Success.ToString();
            cashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            cashReceiptResponse.ResponseData = responseData;
            ErrorLogging.LogInfo("Exit from SetResponseForTransaction method:");
            return cashReceiptResponse;
        }
        /// <summary>
        /// Notifies the subscription's receipt contacts and the merchant that a recurring payment
        /// was saved, giving the amount and next charge date. Any exception, such as a null
        /// objMerchantInfo, is logged and swallowed. The caller gets no signal, and messages sent
        /// before the failure stay sent.
        /// </summary>
        public void GenerateResponseForRecurring(MobileSubscriptionDetails mobileSubscriptionDetails, MobileApp.Model.MerchantInfo objMerchantInfo, string AppName)
        {
            SendMessageDetail smsServices = new SendMessageDetail();
            string sMessageForMerchant = string.Empty;
            string destinationAddress = string.Empty;
            string sSenderMailAddress = string.Empty;
            EmailRequest eMailMessage = new EmailRequest();
            ErrorLogging.LogInfo("Generate Response For Recurring Transaction Request for mobileSubscriptionDetails:" + new JavaScriptSerializer().Serialize(mobileSubscriptionDetails));
            ErrorLogging.LogInfo("Generate Response For Recurring Transaction Request for Invoice Details: " + new JavaScriptSerializer().Serialize(mobileSubscriptionDetails));
            ErrorLogging.LogInfo("Generate Response For Recurring Transaction Request for Merchant Info Details: " + new JavaScriptSerializer().Serialize(objMerchantInfo));
            string sHtmlMessageBody = string.Empty;
            string sHtmlMessageBodyMerchant = string.Empty;
            string sLanguage = string.Empty;
            string sSubject = string.Empty;
            try
            {
                // The language comes from the merchant's user record. "MX" in any letter case
                // selects the Spanish texts, and any other value selects the English ones. A null
                // result throws on ToUpper and falls into the catch.
                sLanguage = GetUserLanguage(Convert.ToInt32(objMerchantInfo.UserId), Convert.ToBoolean(objMerchantInfo.IsSubuser));
                if (sLanguage.ToUpper().Equals("MX"))
                {
                    // The plain-text message is what goes by SMS to the receipt mobile number. The
                    // first HTML body is emailed to the receipt address, and the second to the
                    // merchant.
                    sMessageForMerchant = "Hola ," + "\n" + " Los detalles de su suscripción se han guardado. " +
                        "Sus detalles de suscripción programados para el pago recurrente con la cantidad $" + mobileSubscriptionDetails.Amount.ToString() + ". Pago cargado en " + mobileSubscriptionDetails.NextChargeDate.ToString() + " " + "\n" + " Para detener su pago recurrente por favor contacte al administrador.";

                    sHtmlMessageBody = "<html>Hello, <br/> Los detalles de su suscripción se han guardado.<br/>" +
                        "<p>Sus detalles de suscripción programados para el pago recurrente con la cantidad $" + mobileSubscriptionDetails.Amount.ToString() + ". Pago cargado en " + mobileSubscriptionDetails.NextChargeDate.ToString() + "</p>" +
                        "Para detener su pago recurrente por favor contacte al administrador.<br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";

                    sHtmlMessageBodyMerchant = "<html>Hola " + objMerchantInfo.FirstName + ",<br/><p>Los detalles de la suscripción se guardaron y se programaron para pagos recurrentes  con la cantidad $" + mobileSubscriptionDetails.Amount.ToString() + ". La fecha de pago recurrente es" + mobileSubscriptionDetails.NextChargeDate.ToString() + "Para detener su pago recurrente por favor contacte al administrador. </p><br/><br/><br/><br/>Saludos<br/>AldaTix Support</p></body></html>";
                    sSubject = "Transacción de pago recurrente";
                }
                else
                {
                    sMessageForMerchant = " Hello " + "\n" + " Your Subscription details has been saved. " + "\n" + " Your subscription details scheduled for recurring payment with Amount $" + mobileSubscriptionDetails.Amount.ToString() + ". Payment charged on " + mobileSubscriptionDetails.NextChargeDate.ToString() + " " + "\n" + " for stop your recurring payment please contact to administrator.";
                    sHtmlMessageBody = "<html>Hello, <br/> Your Subscription details has been saved.<br/>" +
                        "<p>Your subscription details scheduled for recurring payment  with Amount $" + mobileSubscriptionDetails.Amount.ToString() + ". Payment charged on " + mobileSubscriptionDetails.NextChargeDate.ToString() + "</p>" +
                        " for stop your recurring payment please contact to administrator.<br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";

                    sHtmlMessageBodyMerchant = "<html><body><br>Hello " + objMerchantInfo.FirstName + ", <br/>  " +
                        "Subscription details has been saved and it scheduled for recurring payment with Amount $" + mobileSubscriptionDetails.Amount.ToString() +
                        ". Recurring payment date is " + mobileSubscriptionDetails.NextChargeDate.ToString() + " <br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";

                    sSubject = "Recurring Payment Transaction";
                }

                // SetEmailConfiguration returns a new request that replaces the one created above,
                // so Body and Subject must be set after this call.
                eMailMessage = SetEmailConfiguration();
                eMailMessage.Body = sHtmlMessageBody;
                eMailMessage.Subject = sSubject;

                // If the receipt email and mobile number are both set, both channels are used. If
                // only one is set, only that channel is used. If neither is set, nothing goes to
                // the receipt side.
                if (!string.IsNullOrEmpty(mobileSubscriptionDetails.ReceiptEmailId) && !string.IsNullOrEmpty(mobileSubscriptionDetails.ReceiptMobileNumber))
                {
                    smsServices.SendTwilioMessage(mobileSubscriptionDetails.ReceiptMobileNumber, sMessageForMerchant);
                    eMailMessage.ToEmailId = mobileSubscriptionDetails.ReceiptEmailId;
                    // SendEmail receives the subscription's UserId converted to int, not the
                    // merchant's.
                    SendEmail(eMailMessage, "GenerateResponseForRecurring", AppName, Convert.ToInt32(mobileSubscriptionDetails.UserId), sSenderMailAddress);
                }
                else if (!string.IsNullOrEmpty(mobileSubscriptionDetails.ReceiptEmailId))
                {
                    eMailMessage.ToEmailId = mobileSubscriptionDetails.ReceiptEmailId;
                    SendEmail(eMailMessage, "GenerateResponseForRecurring", AppName, Convert.ToInt32(mobileSubscriptionDetails.UserId), sSenderMailAddress);
                }
                else if (!string.IsNullOrEmpty(mobileSubscriptionDetails.ReceiptMobileNumber))
                {
                    smsServices.SendTwilioMessage(mobileSubscriptionDetails.ReceiptMobileNumber, sMessageForMerchant);
                }

                // The same request object is reused for the merchant, so its Body is swapped only
                // after the receipt email has gone out. AlternateEmailId replaces EmailId only
                // when it is non-empty and IsNotification is true. No merchant email is sent when
                // EmailId is empty, even if an alternate address exists.
                if (!string.IsNullOrEmpty(objMerchantInfo.EmailId))
                {
                    eMailMessage.Body = sHtmlMessageBodyMerchant;
                    eMailMessage.ToEmailId = (!string.IsNullOrEmpty(objMerchantInfo.AlternateEmailId) && objMerchantInfo.IsNotification == true) ? objMerchantInfo.AlternateEmailId : objMerchantInfo.EmailId;
                    SendEmail(eMailMessage, "GenerateResponseForRecurring for Merchant", AppName, Convert.ToInt32(mobileSubscriptionDetails.UserId), sSenderMailAddress);
                }
                if (!string.IsNullOrEmpty(objMerchantInfo.PhoneNumber))
                {
                    smsServices.SendTwilioMessage(objMerchantInfo.PhoneNumber, destinationAddress);
                }
                ErrorLogging.LogInfo("Exit from GenerateResponseForRecurring Method");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }

        /// <summary>
        /// Tells an invoice's customer and the merchant that the invoice is scheduled for recurring
        /// payment on the next charge date. The customer's channel follows the invoice's SendVia.
        /// The merchant is emailed and texted whenever those contacts are set. The userId parameter
        /// goes to SendEmail, while the invoice's own UserId is used only for the language lookup.
        /// Exceptions are logged and swallowed.
        /// </summary>
        public void GenerateResponseForRecurringTransaction(MobileSubscriptionDetails mobileSubscriptionDetails, InvoiceDetails objInvoiceDetails, MobileApp.Model.MerchantInfo objMerchantInfo, string AppName, int userId)
        {
            string sHtmlMessageBodyMerchant = string.Empty;
            string sMessageForMerchant = string.Empty;

            string destinationAddress = string.Empty;
            string sSenderMailAddress = string.Empty;
            SendMessageDetail smsServices = new SendMessageDetail();
            EmailRequest eMailMessage = new EmailRequest();
            ErrorLogging.LogInfo("Generate Response For Recurring Transaction Request for mobileSubscriptionDetails:" + new JavaScriptSerializer().Serialize(mobileSubscriptionDetails));
            ErrorLogging.LogInfo("Generate Response For Recurring Transaction Request for Invoice Details: " + new JavaScriptSerializer().Serialize(mobileSubscriptionDetails));
            ErrorLogging.LogInfo("Generate Response For Recurring Transaction Request for Merchant Info Details: " + new JavaScriptSerializer().Serialize(objMerchantInfo));
            string sHtmlMessageBody = string.Empty;
            string sLanguage = string.Empty;
            try
            {
                // The language is looked up from the invoice's user and sub-user flag, whereas
                // GenerateResponseForRecurring uses the merchant's record.
                sLanguage = GetUserLanguage(Convert.ToInt32(objInvoiceDetails.UserId), Convert.ToBoolean(objInvoiceDetails.IsSubUser));
                if (sLanguage.ToUpper().Equals("MX"))
                {

                    // The customer texts name the invoice's customer and invoice number; the
                    // merchant HTML addresses the merchant by FirstName.
                    sMessageForMerchant = "Hola " + objInvoiceDetails.CustomerFirstName + " " + objInvoiceDetails.CustomerLastName + "," + "\n" + " Su número de factura " + objInvoiceDetails.InvoiceNumber + " programado para el pago recurrente. " + "pago reflejado en " + mobileSubscriptionDetails.NextChargeDate.ToString() + ""
                    + "\n" + " Saludos " + "\n" + " " + "AldaTix Support";

                    sHtmlMessageBody = "<html>Hola " + objInvoiceDetails.CustomerFirstName + " " + objInvoiceDetails.CustomerLastName + "," + "<br/>" +
                        "<p>" + "Su número de factura" + objInvoiceDetails.InvoiceNumber + " programado para el pago recurrente. pago reflejado en " + mobileSubscriptionDetails.NextChargeDate.ToString() + "</p>" +
                        "<br/><br/><br/><br/>Saludos<br/>AldaTix Support</p></body></html>";

                    sHtmlMessageBodyMerchant = "<html>Hola " + objMerchantInfo.FirstName + ",<br/><p>Pago recurrente de la factura." + objInvoiceDetails.InvoiceNumber + "programado para el pago recurrente. La fecha de pago recurrente es " + mobileSubscriptionDetails.NextChargeDate.ToString() + "</p><br/><br/><br/><br/>Saludos<br/>AldaTix Support</p></body></html>";

                }
                else
                {
                    sMessageForMerchant = " Hello " + objInvoiceDetails.CustomerFirstName + " " + objInvoiceDetails.CustomerLastName + ","
                       + "\n" + " Your Invoice number " + objInvoiceDetails.InvoiceNumber + " Scheduled for recurring payment. " + "Payment reflect on " + mobileSubscriptionDetails.NextChargeDate.ToString() + "";

                    sHtmlMessageBody = "<html>Hello " + objInvoiceDetails.CustomerFirstName + " " + objInvoiceDetails.CustomerLastName + ",<br/>" +
                        "<p>Your Invoice number " + objInvoiceDetails.InvoiceNumber + " Scheduled for recurring payment. Recurring Payment date on " + mobileSubscriptionDetails.NextChargeDate.ToString() + "</p>" +
                        " for stop you recurring payment please contact to administrator.<br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";

                    sHtmlMessageBodyMerchant = "<html><body><br>Hello " + objMerchantInfo.FirstName + ", <br/>  " +
                        "Recurring payment of invoice   " + objInvoiceDetails.InvoiceNumber + " scheduled for recurring payment. Recurring payment date is " + mobileSubscriptionDetails.NextChargeDate.ToString() + " <br/><br/><br/><br/><br/>Regards<br/>AldaTix Support</p></body></html>";
                }

                eMailMessage = SetEmailConfiguration();
                eMailMessage.Body = sHtmlMessageBody;
                // The subject is this English text whichever language was chosen.
                eMailMessage.Subject = "Recurring Payment through invoice";

                // SendVia is compared, ignoring case, with the names of MessageLog.sms, email and
                // both. A null SendVia throws here, and the catch then skips the merchant notices
                // too. "sms" without a mobile number or "email" without an address sends nothing
                // to the customer. "both" sends nothing unless the invoice has both a mobile
                // number and an email address.
                if (objInvoiceDetails.SendVia.ToUpper().Equals(MessageLog.sms.ToString().ToUpper()) && !string.IsNullOrEmpty(objInvoiceDetails.CustomerMobileNumber))
                {
                    smsServices.SendTwilioMessage(objInvoiceDetails.CustomerMobileNumber, sMessageForMerchant);
                }
                else if (objInvoiceDetails.SendVia.ToUpper().Equals(MessageLog.email.ToString().ToUpper()) && !string.IsNullOrEmpty(objInvoiceDetails.CustomerEmailId))
                {
                    eMailMessage.ToEmailId = objInvoiceDetails.CustomerEmailId;
                    SendEmail(eMailMessage, "GenerateResponseForRecurringTransaction", AppName, userId, sSenderMailAddress);
                }
                else if (objInvoiceDetails.SendVia.ToUpper().Equals(MessageLog.both.ToString().ToUpper()) && !string.IsNullOrEmpty(objInvoiceDetails.CustomerEmailId) && !string.IsNullOrEmpty(objInvoiceDetails.CustomerMobileNumber))
                {
                    smsServices.SendTwilioMessage(objInvoiceDetails.CustomerMobileNumber, sMessageForMerchant);
                    eMailMessage.ToEmailId = objInvoiceDetails.CustomerEmailId;
                    SendEmail(eMailMessage, "GenerateResponseForRecurringTransaction for Customer", AppName, userId, sSenderMailAddress);
                }

                // The shared request gets the merchant body only after any customer email has been
                // sent. AlternateEmailId wins only when it is non-empty and IsNotification is
                // true.
                if (!string.IsNullOrEmpty(objMerchantInfo.EmailId))
                {
                    eMailMessage.Body = sHtmlMessageBodyMerchant;
                    eMailMessage.ToEmailId = (!string.IsNullOrEmpty(objMerchantInfo.AlternateEmailId) && objMerchantInfo.IsNotification == true) ? objMerchantInfo.AlternateEmailId : objMerchantInfo.EmailId;
                    SendEmail(eMailMessage, "GenerateResponseForRecurringTransaction for Merchant", AppName, userId, sSenderMailAddress);
                }

                if (!string.IsNullOrEmpty(objMerchantInfo.PhoneNumber))
                {
                    smsServices.SendTwilioMessage(objMerchantInfo.PhoneNumber, destinationAddress);
                }
                ErrorLogging.LogInfo("Exit from GenerateResponseForRecurringTransaction Method");
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
        }
    }
}
