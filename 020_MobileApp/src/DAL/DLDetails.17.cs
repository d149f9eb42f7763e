/*
 * Builds customer-facing invoice and receipt notifications for the partial DLDetails class, and
 * answers simple existence checks against the database. GenerateResponse resolves the owning
 * merchant, logo, notification addresses and email settings, renders the invoice body with
 * InvoiceCopy, and optionally sends it through SendEmailandMessage before filling a
 * CashReceiptResponse. GenerateResponseForMail takes an already rendered body, splits the
 * customer's comma-separated emails and phone numbers into To, CC and SMS targets, and picks an
 * English or Spanish SMS text from tender type, payment status and review settings. It then sends
 * and builds the result with SetResponseForTransaction. The remaining methods count matching
 * invoice numbers, receipt numbers or role assignments, and return 0 when the query throws.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web;
using BerTlv;
using MobileApp.Utility;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Public Methods

        /// <summary>
        /// Used to generate URL to be sent in SMS/Email to Customer for online payment.
        /// </summary>
        /// <param name="invoiceDetail"></param>
        /// <returns>Generated URL.</returns>
        public Model.CashReceiptResponse GenerateResponse(InvoiceDetails invoiceDetail, string language, string InvoiceType, string AppName = "", string ReminderMessage = "", string CountryCodeKeyValue = "", string WhatsappNumber = "")
        {
            // Payment-link flow: database lookups run first and the context is closed before
            // rendering, so the send happens outside the using block; GetInvoiceDetail,
            // GetMerchantBusinessName, InvoiceCopy and SendEmailandMessage each run after the
            // context is disposed.
            Model.CashReceiptResponse cashReceiptResponse = new Model.CashReceiptResponse();
            Model.CashReceiptResponseData cashReceiptData = new Model.CashReceiptResponseData();

            Model.InvoiceResponse invoiceResponse = new Model.InvoiceResponse();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();

            // The invoice number travels in links as Base64 of its UTF-8 bytes, e.g. "INV1"
            // becomes "SU5WMQ=="; the receipt number below is encoded the same way only when
            // present, otherwise it stays empty.
            string invoiceNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
            string recieptNumber = string.Empty;
            if (!string.IsNullOrEmpty(invoiceDetail.RecieptNumber))
            {
                recieptNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceDetail.RecieptNumber));
            }
            else
            {
                recieptNumber = string.Empty;
            }
            // Base URL prefixed to the invoice's ImagePath further down; it is read from the
            // WCFGatewayIOSImageURL app setting.
            string domainVendorUrl = Convert.ToString(ConfigurationManager.AppSettings["WCFGatewayIOSImageURL"]);

            string receiptUrl = string.Empty;
            string subject = string.Empty;
            string body = string.Empty;
            string imagePath = string.Empty;
            string logoImagePath = string.Empty;
            // Root of the per-user logo folder; the logo path is built as BucketPath + userId +
            // "/Logo/" + file name.
            string destinationPathForUserIdFolder = ConfigurationManager.AppSettings["BucketPath"];
            string path = "/Logo";
            Model.EmailRequest emailRequest = new Model.EmailRequest();
            int userId = 0;
            string notificationEmailIds = string.Empty;
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                // The stored procedure runs twice, once to count rows and once to read the first
                // row's NotificationEmailId, so only the first notification row is used.
                int countNotifications = db.usp_GetNotifticationEmailId(invoiceDetail.UserId, Convert.ToBoolean(invoiceDetail.IsSubUser)).Count();

                if (countNotifications > 0)
                {
                    notificationEmailIds = db.usp_GetNotifticationEmailId(invoiceDetail.UserId, Convert.ToBoolean(invoiceDetail.IsSubUser)).FirstOrDefault().NotificationEmailId;
                }

                // A sub-user's invoice is attributed to its parent account, whose id drives the
                // User, MerchantBasicInformation, logo folder and business-name lookups; the
                // notification query above still uses the sub-user's own id.
                if (invoiceDetail.IsSubUser)
                {
                    userId = Convert.ToInt32(db.MobileUserDetails.Where(x => x.SubUserId == invoiceDetail.UserId).FirstOrDefault().Parent_UserId);
                }
                else
                {
                    userId = Convert.ToInt32(invoiceDetail.UserId);
                }

                // Assumes a User row exists for the resolved id, since its LogoImagePath is read
                // next without a null check on user.
                User user = db.User.Where(x => x.UserId == userId).FirstOrDefault();

                merchantBasicInformation = db.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                // For userId 42 and LogoImagePath "a.png" this yields "<BucketPath>42/Logo/a.png";
                // an empty LogoImagePath gives the folder path ending in "/", and a null one
                // leaves logoImagePath null.
                if (!Object.Equals(user.LogoImagePath, null))
                {
                    logoImagePath = destinationPathForUserIdFolder + userId.ToString() + path + "/" + (!string.IsNullOrEmpty(user.LogoImagePath) ? user.LogoImagePath : string.Empty);
                }
                else
                {
                    logoImagePath = user.LogoImagePath;
                }

                // A null ImagePath leaves imagePath empty, so ReceiptURL's companion ImagePath is
                // not set on the response; otherwise it becomes the vendor URL, a slash, then the
                // stored relative path.
                switch (invoiceDetail.ImagePath)
                {
                    case null:
                        break;
                    default:
                        if (!Object.Equals(invoiceDetail.ImagePath, null))
                        {
                            imagePath = domainVendorUrl + "/" + invoiceDetail.ImagePath;
                        }
                        else
                        {
                            imagePath = string.Empty;
                        }
                        break;
                }

                // Email settings are chosen by AppName; ToEmailId, BCC, CC, Subject and Body are
                // then written onto the returned object, overriding whatever it carried for those
                // fields.
                emailRequest = SetEmailConfigurationForInvoiceByAppName(AppName, db);

            }
            MobileApp.Utility.ErrorLogging.LogInfo("ImageLogoPath New" + logoImagePath);
            // Supplies the items, merchant info, order discounts and attachments that InvoiceCopy
            // renders into the email body.
            invoiceResponse = GetInvoiceDetail(invoiceDetail.InvoiceNumber, invoiceDetail.TenderType, language);
            emailRequest.ToEmailId = invoiceDetail.CustomerEmailId;
            // Notification addresses go to BCC here, unlike GenerateResponseForMail, which adds
            // them to CC or To.
            if (!string.IsNullOrEmpty(notificationEmailIds))
            {
                emailRequest.ToBCCEmailId = notificationEmailIds;
            }

            receiptUrl = ConfigurationManager.AppSettings["MobileInvoiceURL"];

            string attachmentReceiptUrl = ConfigurationManager.AppSettings["MobileAttachmentInvoiceURL"];

            // URL-encodes the Base64 invoice number so '+', '/' and '=' survive in a query string,
            // e.g. "SU5WMQ==" becomes "SU5WMQ%3d%3d".
            string invoiceUrl = HttpUtility.UrlEncode(invoiceNumber);

            string businessName = string.Empty;

            businessName = GetMerchantBusinessName(userId, AppName);


            // The message prefix depends only on IsUSBased; this requires a
            // MerchantBasicInformation row for the resolved user. The resulting text is passed to
            // SendEmailandMessage in the position that GenerateResponseForMail fills with its SMS
            // message.
            if (merchantBasicInformation.IsUSBased)
            {
                subject = "QuadeLio " + "Hello! Please click here " + receiptUrl + invoiceUrl + " to view and pay an invoice from " + businessName + ". Thanks for your business!";
            }
            else
            {
                subject = "Belviria " + "Hello! Please click here " + receiptUrl + invoiceUrl + " to view and pay an invoice from " + businessName + ". Thanks for your business!";
            }

            string text = invoiceDetail.CustomerMobileNumber;
            // The body embeds two links, the view/pay link from MobileInvoiceURL and an attachment
            // link from MobileAttachmentInvoiceURL, both ending with the URL-encoded invoice
            // number.
            body = InvoiceCopy(invoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.OrderDiscounts, invoiceResponse.ResponseData.invoiceDetailAttachments, (receiptUrl + invoiceUrl), (attachmentReceiptUrl + invoiceUrl), logoImagePath, InvoiceType, AppName, ReminderMessage);
            // Spanish subject is a literal; otherwise the subject comes from the "InvoiceDetail"
            // resource under the "USA" key, regardless of the language argument.
            if (invoiceDetail.IsSpanishLanguage)
            {
                emailRequest.Subject = "Detalles de la factura";
            }
            else
            {
                emailRequest.Subject = GenericHandler.GetResourceValue("InvoiceDetail", "USA");
            }

            emailRequest.Body = body;
            string toEmailids = string.Empty;
            text = invoiceDetail.CustomerMobileNumber;
            if (invoiceDetail.AdditionalRecipients != null)
            {
                string[] AdditionalReceipientsString = invoiceDetail.AdditionalRecipients.Split(',');
                foreach (string Element in AdditionalReceipientsString)
                {
                    string[] SplittedAdditionalReceipients = Element.Split(',');
                    for (int j = 0; j < SplittedAdditionalReceipients.Length; j++)
                    {
                        if (!string.IsNullOrEmpty(SplittedAdditionalReceipients[j]))
                        {
                            if (SplittedAdditionalReceipients[j].Contains('@'))
                            {
                                toEmailids = toEmailids + SplittedAdditionalReceipients[j] + ",";
                                emailRequest.ToCCEmailId = toEmailids;
                            }
                        }
                    }
                }
            }


            // An empty SendVia or "manually" (any case) only returns the link without sending; any
            // other value triggers SendEmailandMessage.
            if (string.IsNullOrWhiteSpace(invoiceDetail.SendVia) || invoiceDetail.SendVia.ToLower().Equals("manually"))
            {
                cashReceiptData.ReceiptURL = receiptUrl + invoiceUrl;
            }
            else
            {
                cashReceiptData.ReceiptURL = receiptUrl + invoiceUrl;

                SendEmailandMessage(invoiceDetail, subject, receiptUrl, text, emailRequest, invoiceNumber, null, language, userId, AppName, null, CountryCodeKeyValue, WhatsappNumber, recieptNumber);
            }

            cashReceiptResponse.ResponseData = cashReceiptData;
            // Only response filling is guarded here; exceptions from the lookups or the send above
            // are not caught in this method and reach the caller.
            try
            {
                cashReceiptData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                cashReceiptData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                cashReceiptData.SendVia = invoiceDetail.SendVia;
                cashReceiptData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                cashReceiptData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                cashReceiptData.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
                cashReceiptData.PaymentStatus = invoiceDetail.PaymentStatus;
                // A null ActualTotalAmount is reported as 0.0.
                cashReceiptData.ActualTotalAmount = invoiceDetail.ActualTotalAmount != null ? (double)invoiceDetail.ActualTotalAmount : 0.0;
                // Replaces the URL set earlier: the returned link uses the raw Base64 invoice
                // number, not the URL-encoded one, and appends "&RecieptNumber=" plus the Base64
                // receipt number when one exists.
                if (!string.IsNullOrEmpty(recieptNumber))
                {
                    cashReceiptData.ReceiptURL = receiptUrl + invoiceNumber + "&RecieptNumber=" + recieptNumber;
                }
                else
                {
                    cashReceiptData.ReceiptURL = receiptUrl + invoiceNumber;
                }
                if (!string.IsNullOrEmpty(imagePath))
                {
                    cashReceiptData.ImagePath = imagePath;
                }
                cashReceiptData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                cashReceiptData.MobileNumber = invoiceDetail.CustomerMobileNumber;
                cashReceiptData.SendVia = invoiceDetail.SendVia;
                cashReceiptData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                cashReceiptData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                cashReceiptData.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
                cashReceiptData.PaymentStatus = invoiceDetail.PaymentStatus;
                cashReceiptResponse.Status = GenericHandler.GetResourceValue("Success", language);
                cashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception e)
            {
                cashReceiptResponse.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                cashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                cashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(e);
            }
            return cashReceiptResponse;
        }

        #region GenerateResponseForMail
        /// <summary>
        /// Used to generate URL to be sent in SMS to Customer for online payment.
        /// </summary>
        /// <param name="invoiceDetail"></param>
        /// <returns>Generated URL.</returns>
        public Model.CashReceiptResponse GenerateResponseForMail(InvoiceDetails invoiceDetail, List<Model.Items> items, Model.MerchantInfo merchantInfo, string body, string language, Model.TransactionResponseModel transactionResponseModel = null, List<Model.OrderDiscount> orderDiscount = null, List<Model.PaymentDetail> paymentDetail = null, bool IsReviewGeneration = false, string AppName = "", string CountryCode = "")
        {
            // Receipt flow: the caller supplies the rendered body; this method works out
            // recipients and the SMS text, sends both, and returns the response built by
            // SetResponseForTransaction, or a failure response if sending or building throws.
            string[] MobileNumberString = null;
            string[] SpliteedCCMails = null;
            string businessName = string.Empty;
            string receiptLocalization = string.Empty;

            Model.CashReceiptResponse cashReceiptResponse = new Model.CashReceiptResponse();
            Model.CashReceiptResponseData cashReceiptData = new Model.CashReceiptResponseData();
            MerchantBasicInformation merchantBasicInformation = new MerchantBasicInformation();
            MobileApp.Utility.ErrorLogging.LogInfo("Entered into Generate Response For Mail Method: Invoice Detail");
            MobileApp.Utility.ErrorLogging.LogInfo("Entered into Generate Response For Mail Method: Items Detail" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(items));
            MobileApp.Utility.ErrorLogging.LogInfo("Entered into Generate Response For Mail Method: merchant Info" + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(merchantInfo));

            // The test reduces to a non-null check, so an empty string is still split and gives a
            // single empty entry; the email branch below relies on that to detect "no customer
            // email".
            if (!string.IsNullOrEmpty(invoiceDetail.CustomerMobileNumber) || invoiceDetail.CustomerMobileNumber != null)
            {
                MobileNumberString = invoiceDetail.CustomerMobileNumber.Split(',');
            }
            if (!string.IsNullOrEmpty(invoiceDetail.CustomerEmailId) || invoiceDetail.CustomerEmailId != null)
            {
                SpliteedCCMails = invoiceDetail.CustomerEmailId.Split(',');
            }
            string message = string.Empty;
            string notificationEmailIds = string.Empty;
            string shortedreceiptUrl = string.Empty;
            string url = string.Empty;
            string recieptNumber = string.Empty;
            string customerLastname = string.Empty;
            string customerFirstname = string.Empty;
            bool isEnableReceiptReviewCarousel = false;
            string fileLocalization = string.Empty;
            int userId = 0;
            string ReviewUrl = string.Empty;
            Model.EmailRequest emailRequest = new Model.EmailRequest();
            // Receipt links use the MobileReciptURL setting, which is separate from the invoice
            // URL used by GenerateResponse.
            string ReceiptUrl = ConfigurationManager.AppSettings["MobileReciptURL"];
            string invoiceNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
            // The receipt number comes from the last entry of paymentDetail, i.e. the most recent
            // payment in list order, Base64-encoded like the invoice number.
            if (!Object.Equals(paymentDetail, null))
            {
                recieptNumber = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(paymentDetail.LastOrDefault().ReceiptNumber));

                if (!string.IsNullOrEmpty(recieptNumber))
                {
                    cashReceiptData.ReceiptURL = ReceiptUrl + invoiceNumber + "&RecieptNumber=" + recieptNumber;
                }
                else
                {
                    cashReceiptData.ReceiptURL = ReceiptUrl + invoiceNumber;
                }
            }
            else
            {
                recieptNumber = string.Empty;
                cashReceiptData.ReceiptURL = ReceiptUrl + invoiceNumber;
            }

            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                // Sub-users resolve to their parent account for merchant, receipt-configuration
                // and business-name lookups; the notification query below still passes the
                // sub-user's own id.
                if (invoiceDetail.IsSubUser)
                {
                    userId = Convert.ToInt32(db.MobileUserDetails.Where(x => x.SubUserId == invoiceDetail.UserId).FirstOrDefault().Parent_UserId);
                }
                else
                {
                    userId = Convert.ToInt32(invoiceDetail.UserId);
                }

                int countNotifications = db.usp_GetNotifticationEmailId(invoiceDetail.UserId, invoiceDetail.IsSubUser).Count();

                if (countNotifications > 0)
                {
                    notificationEmailIds = db.usp_GetNotifticationEmailId(invoiceDetail.UserId, invoiceDetail.IsSubUser).FirstOrDefault().NotificationEmailId;
                }


                // CustomerId only gates the name: when it converts to a non-empty string,
                // customerLastname receives "First Last" if both parts exist, otherwise just the
                // first name, which may be empty.
                customerFirstname = Convert.ToString(invoiceDetail.CustomerId);
                if (!string.IsNullOrEmpty(customerFirstname))
                {
                    if (!string.IsNullOrEmpty(invoiceDetail.CustomerFirstName) && !string.IsNullOrEmpty(invoiceDetail.CustomerLastName))
                    {
                        customerLastname = invoiceDetail.CustomerFirstName + " " + invoiceDetail.CustomerLastName;
                    }
                    else
                    {
                        customerLastname = invoiceDetail.CustomerFirstName;
                    }

                }

                merchantBasicInformation = db.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();

                // The merchant's Language is kept in fileLocalization, but message selection below
                // reads merchantBasicInformation.Language directly, so a merchant row is needed
                // there.
                if (merchantBasicInformation != null)
                {
                    fileLocalization = merchantBasicInformation.Language;
                }

                // The review short URL from ReceiptConfiguration is appended to receipt messages
                // only when IsReviewGeneration is true; without a configuration row it stays
                // empty.
                ReceiptConfiguration receiptConfiguration = db.ReceiptConfiguration.Where(x => x.UserID == userId).FirstOrDefault();

                if (receiptConfiguration != null)
                {
                    url = receiptConfiguration.ReveiwShortURL;
                }

                isEnableReceiptReviewCarousel = IsReviewGeneration;
            }

            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                var BusinessDetail = db.MerchantBasicInformation.Where(x => x.UserID == userId).FirstOrDefault();
                if (BusinessDetail.ID != 0)
                {
                    var merchantbusinessType = db.BusinessDetail.Where(x => x.MerchantId == BusinessDetail.ID).FirstOrDefault();
                }

                // Email settings are taken by AppName; recipients, subject and body are written
                // onto the returned object afterwards.
                emailRequest = SetEmailConfigurationForInvoiceByAppName(AppName, db);
            }
            if (SpliteedCCMails[0].ToString().Length > 0)
            {
                emailRequest.ToEmailId = SpliteedCCMails[0];
                for (int i = 1; i < (SpliteedCCMails.Length); i++)
                    emailRequest.ToCCEmailId = (emailRequest.ToCCEmailId) + (SpliteedCCMails[i]) + ",";
            }
            // When the customer email is empty, the merchant's notification addresses become the
            // To recipient instead.
            if (SpliteedCCMails[0].ToString().Length == 0 && !string.IsNullOrEmpty(notificationEmailIds))
            {
                emailRequest.ToEmailId = notificationEmailIds;
            }
            // For invoice and recurring tenders the merchant's own email is copied via BCC,
            // case-insensitively matched.
            if (invoiceDetail.TenderType.ToLower() == "invoice" || invoiceDetail.TenderType.ToLower() == "recurring")
            {
                emailRequest.ToBCCEmailId = merchantInfo.EmailId;
            }
            if (!string.IsNullOrEmpty(emailRequest.ToCCEmailId))
            {

                if (!string.IsNullOrEmpty(notificationEmailIds))
                {
                    emailRequest.ToCCEmailId = emailRequest.ToCCEmailId + notificationEmailIds;
                }
                else
                {
                    emailRequest.ToCCEmailId = emailRequest.ToCCEmailId.TrimEnd(new char[] { ',' });
                }
                var ToCCEmailId = emailRequest.ToCCEmailId;
                emailRequest.ToCCEmailId = ToCCEmailId;
            }
            else
            {
                emailRequest.ToCCEmailId = "";
            }
            // Phone numbers are rejoined with a trailing comma, e.g. "555,666" gives "555,666,";
            // nothing is added when the first entry is empty.
            var phoneNumber = "";
            if (MobileNumberString != null)
            {
                if (MobileNumberString.Length > 0)
                {
                    if (MobileNumberString[0].ToString().Length > 0)
                    {
                        for (int i = 0; i < MobileNumberString.Length; i++)
                        {
                            phoneNumber = (phoneNumber) + (MobileNumberString[i]) + ",";
                        }
                    }
                }
            }

            // The business name is what messages show as the sender; a null result leaves it as an
            // empty string.
            businessName = GetMerchantBusinessName(userId, AppName);
            if (businessName != null)
            {
                receiptLocalization = businessName;
            }
            // An already shortened receipt URL on the last payment is reused; otherwise ReceiptUrl
            // plus the Base64 receipt number is shortened through GenericHandler, and the thread
            // blocks until that call completes.
            if (!string.IsNullOrEmpty(paymentDetail.LastOrDefault().ReceiptShortedUrl))
            {
                ReviewUrl = paymentDetail.LastOrDefault().ReceiptShortedUrl;

            }
            else
            {
                shortedreceiptUrl = ReceiptUrl + recieptNumber;
                ReviewUrl = Task.Run(async () => await GenericHandler.GetRebrandlyUrlAsync(shortedreceiptUrl)).Result.shortUrl;
            }
            emailRequest.Subject = "Your Transaction Receipt from " + merchantInfo.MerchantName;
            emailRequest.Body = body;
            // Only an invoice tender whose status is "due" gets the pay-invoice text with the
            // ReceiptUrl + receipt-number link; every other case gets the view-receipt text with
            // ReviewUrl.
            if (invoiceDetail.TenderType.ToLower() == "invoice")
            {
                if (invoiceDetail.PaymentStatus.ToLower() == "due")
                {
                    // Language "en" selects English, any other non-empty value selects Spanish,
                    // and an empty language falls back to English; the same rule repeats in each
                    // branch below.
                    if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                    {
                        if (merchantBasicInformation.Language.ToLower() == "en")
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hello " + customerLastname + " ! Please click here " + ReceiptUrl + recieptNumber + " to view and pay an invoice from " + receiptLocalization + " Thanks for your business!";
                            }
                            else
                            {
                                message = "Hello" + " ! Please click here " + ReceiptUrl + recieptNumber + " to view and pay an invoice from " + receiptLocalization + " Thanks for your business!";

                            }

                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hola " + customerLastname + " ! Haga clic aquí " + ReceiptUrl + recieptNumber + " para ver y pagar una factura de " + receiptLocalization + " " + " ¡Gracias por su negocio!";
                            }
                            else
                            {
                                message = "Hola" + " ! Haga clic aquí " + ReceiptUrl + recieptNumber + " para ver y pagar una factura de " + receiptLocalization + " " + " ¡Gracias por su negocio!";

                            }
                        }

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(customerLastname))
                        {
                            message = "Hello " + customerLastname + " ! Please click here " + ReceiptUrl + recieptNumber + " to view and pay an invoice from " + receiptLocalization + " Thanks for your business!";
                        }
                        else
                        {
                            message = "Hello" + " ! Please click here " + ReceiptUrl + recieptNumber + " to view and pay an invoice from " + receiptLocalization + " Thanks for your business!";

                        }
                    }

                }
                else
                {
                    // When review generation was requested, the receipt text also carries the
                    // merchant's review short URL after a review prompt.
                    if (isEnableReceiptReviewCarousel)
                    {
                        if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                        {
                            if (merchantBasicInformation.Language.ToLower() == "en")
                            {
                                if (!string.IsNullOrEmpty(customerLastname))
                                {
                                    message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                                }
                                else
                                {
                                    message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(customerLastname))
                                {
                                    message = "Hola " + " " + customerLastname + " ve tu recibo de :" + receiptLocalization + " " + ReviewUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + url;
                                }
                                else
                                {
                                    message = "Hola" + " ve tu recibo de :" + receiptLocalization + " " + ReviewUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + url;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                            }
                            else
                            {
                                message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                            }
                        }
                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                        {
                            if (merchantBasicInformation.Language.ToLower() == "en")
                            {
                                if (!string.IsNullOrEmpty(customerLastname))
                                {
                                    message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                                }
                                else
                                {
                                    message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(customerLastname))
                                {
                                    message = "Hola" + " " + customerLastname + " ve tu recibo de :" + receiptLocalization + " " + ReviewUrl;
                                }
                                else
                                {
                                    message = "Hola" + " ve tu recibo de :" + receiptLocalization + " " + ReviewUrl;
                                }
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                            }
                            else
                            {
                                message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                            }
                        }
                    }
                }

            }
            else
            {
                // Non-invoice tenders follow the same review-carousel and language rules,
                // regardless of payment status.
                if (isEnableReceiptReviewCarousel)
                {
                    if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                    {
                        if (merchantBasicInformation.Language.ToLower() == "en")
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                            }
                            else
                            {
                                message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hola" + " " + customerLastname + " ! Haga clic aquí :" + receiptLocalization + " " + ReviewUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + url;
                            }
                            else
                            {
                                message = "Hola" + " ! Haga clic aquí :" + receiptLocalization + " " + ReviewUrl + " ¿Disfrutó de su visita? Déjanos una reseña: " + url;
                            }
                        }

                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(customerLastname))
                        {
                            message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                        }
                        else
                        {
                            message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl + " Enjoyed Your Visit? Leave Us A Review: " + url;
                        }
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(merchantBasicInformation.Language))
                    {
                        if (merchantBasicInformation.Language.ToLower() == "en")
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                            }
                            else
                            {
                                message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                            }
                        }
                        else
                        {
                            if (!string.IsNullOrEmpty(customerLastname))
                            {
                                message = "Hola" + " " + customerLastname + " ve tu recibo de :" + receiptLocalization + " " + ReviewUrl;
                            }
                            else
                            {
                                message = "Hola" + " ve tu recibo de :" + receiptLocalization + " " + ReviewUrl;
                            }
                        }


                    }
                    else
                    {
                        if (!string.IsNullOrEmpty(customerLastname))
                        {
                            message = "Hello" + " " + customerLastname + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                        }
                        else
                        {
                            message = "Hello" + " View Your Receipt from :" + receiptLocalization + " " + ReviewUrl;
                        }
                    }
                }

            }

            // Sending happens before the response is built, so a send failure skips
            // SetResponseForTransaction and returns a GatewayError failure; the cashReceiptData
            // prepared above is not part of the returned response.
            try
            {
                SendEmailandMessage(invoiceDetail, message, ReceiptUrl, phoneNumber, emailRequest, invoiceNumber, ReviewUrl, language, userId, AppName, receiptLocalization, CountryCode, null, ReviewUrl);
                cashReceiptResponse = SetResponseForTransaction(invoiceDetail, items, merchantInfo, transactionResponseModel, orderDiscount, paymentDetail);
            }
            catch (Exception e)
            {
                cashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                cashReceiptResponse.Message = GenericHandler.GetResourceValue("GatewayError", language);
                cashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(e);
            }

            return cashReceiptResponse;
        }
        #endregion
        #endregion
        #region Check Invoice Already Exist

        /// <summary>
        /// Method to check the Invoice already present in DB
        /// </summary>
        /// <param name="invoiceNumberStr"></param>
        /// <returns></returns>
        public int CheckInvoiceAlreadyExists(string invoiceNumberStr)
        {
            // Counts invoices whose number matches case-insensitively, e.g. "inv1" matches "INV1";
            // a database error is logged and also yields 0, so callers cannot tell failure from
            // absence.
            int invoiceCount = 0;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    invoiceCount = (from invoice in db.InvoiceDetails
                                    where invoice.InvoiceNumber.ToLower().Equals(invoiceNumberStr.ToLower())
                                    select invoice).Count();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return invoiceCount;
        }

        /// <summary>
        /// Counts rows of an inner join between each User and its MobileUserDetails sub-users where
        /// either side has the role; users without sub-users never count, and a parent with the
        /// role and three sub-users counts 3. Errors are logged and give 0.
        /// </summary>
        public int CheckRoleExits(int RoleId)
        {
            int Returnvalue = 0;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // ToList pulls the joined rows into memory before counting.
                    var resultRoles = (from p in db.User
                                       join q in db.MobileUserDetails
                                       on p.UserId equals q.Parent_UserId
                                       where p.RoleID == RoleId || q.RoleID == RoleId
                                       select p).ToList().Count();
                    Returnvalue = resultRoles;
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return Returnvalue;
        }
        #endregion
        #region Check Receipt Number Already Exists in Mobile

        /// <summary>
        /// Method to check the Receipt Number already present in DB
        /// </summary>
        /// <param name="receiptNumber"></param>
        /// <returns></returns>
        public int CheckReceiptNumberAlreadyExists(string receiptNumber)
        {
            // Case-insensitive count of invoices carrying this receipt number; errors are logged
            // and return 0.
            int invoiceCount = 0;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    invoiceCount = (from invoice in db.InvoiceDetails
                                    where invoice.RecieptNumber.ToLower().Equals(receiptNumber.ToLower())
                                    select invoice).Count();
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return invoiceCount;
        }
        #endregion
    }
}
