/*
 * Contains data-access methods that run against the MobileApp_Entities context and application
 * settings. The ACH method loads an invoice through GetInvoiceDetail and picks the merchant user.
 * It sends a check request through GenericHandler. On approval it marks the invoice paid, adds a
 * MobilePaymentDetail row and builds the receipt mail; on rejection it leaves the invoice Due. The
 * other methods read login history, confirm an OTP, convert images to and from Base64 under a
 * single image folder, list users with their sub-users, build mail settings and choose a user
 * language. Each context is opened and disposed inside its method, except where a caller passes
 * one in.
 */
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Hosting;
using Tanneryd.BulkOperations.EF6;
using System.Data.Entity.Core.Metadata.Edm;
using ClosedXML.Excel;
using System.Xml.Serialization;
using System.Data.Entity.Validation;
using System.Data.Entity.Core.Objects;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region "ACH Invoice Methods"

        #region "Make Payment by ACH Methods"
        /// <summary>
        /// Pays an invoice by ACH and reports the outcome only through the returned response, never
        /// by throwing. Each failure path sets Status, StatusCode and a resource message, and so
        /// does any exception, including a missing app setting.
        /// </summary>
        public ACHInvoiceResponse InvoicePaymentByACH(string invoiceNumber, string accountNumber, string routingNumber, string AccountType, bool IsReviewGenerationEnable)
        {
            ACHInvoiceResponse response = new ACHInvoiceResponse();
            MobilePaymentDetail objPayment = new MobilePaymentDetail();
            InvoiceResponse responseData = new InvoiceResponse();
            InvoiceDetails lstTransactionsResponse = new InvoiceDetails();
            ACHRequest _paymentRequest = new ACHRequest();
            string ReceiptNumber = string.Empty;
            string CardReceiptNumber = string.Empty;
            List<PaymentDetail> _lstpaymentDetails = new List<PaymentDetail>();
            List<OrderDiscount> _lstOrderDiscounts = new List<OrderDiscount>();
            int userid = 0;
            bool IsReceiptLogoEnable = false;
            bool IsSendGridReceiptLogoEnable = false;
            // Keeps only the last four digits for the log line, for example "123456789" becomes
            // "****6789". A null, empty or four-character-or-shorter value logs as plain "****".
            string maskedAccountNumber = string.IsNullOrEmpty(accountNumber) || accountNumber.Length <= 4 ? "****" : "****" + accountNumber.Substring(accountNumber.Length - 4);
            ErrorLogging.LogInfo("Get Invoice Payment By ACH Request : Invoice Number = " + invoiceNumber + ", tenderType=" + maskedAccountNumber +
                ", Routing Number" + routingNumber + ",AccountType" + AccountType);
            try
            {
                // The invoice is read through GetInvoiceDetail first, and payment goes ahead only
                // when that call reports "success", compared without regard to case.
                responseData = GetInvoiceDetail(invoiceNumber, string.Empty, string.Empty);
                if (responseData.Status.ToLower().Equals("success"))
                {
                    // Only invoices whose status is Due or Overdue can be paid. Any other status,
                    // such as one already paid, takes the PaymentCompleted branch further down.
                    if (responseData.ResponseData.PaymentStatus.ToLower().Equals(MessageLog.Due.ToString().ToLower())
                        || responseData.ResponseData.PaymentStatus.ToLower().Equals(MessageLog.Overdue.ToString().ToLower()))
                    {

                        lstTransactionsResponse.Id = responseData.ResponseData.Id;
                        lstTransactionsResponse.TaxPercentage = responseData.ResponseData.TaxPercentage;
                        lstTransactionsResponse.TaxAmount = responseData.ResponseData.TaxAmount;
                        lstTransactionsResponse.MerchantId = responseData.ResponseData.MerchantId;
                        lstTransactionsResponse.CustomerFirstName = responseData.ResponseData.CustomerFirstName;
                        lstTransactionsResponse.CustomerLastName = responseData.ResponseData.CustomerLastName;
                        lstTransactionsResponse.CustomerEmailId = responseData.ResponseData.CustomerEmailId;
                        lstTransactionsResponse.SendVia = responseData.ResponseData.SendVia;
                        lstTransactionsResponse.TotalAmount = responseData.ResponseData.TotalAmount;
                        lstTransactionsResponse.SubTotalAmount = responseData.ResponseData.SubTotalAmount;
                        lstTransactionsResponse.InvoiceNumber = responseData.ResponseData.InvoiceNumber;
                        lstTransactionsResponse.PaymentStatus = responseData.ResponseData.PaymentStatus;
                        lstTransactionsResponse.UserId = responseData.ResponseData.UserId;
                        lstTransactionsResponse.IssueDate = Convert.ToDateTime(responseData.ResponseData.IssueDate);
                        lstTransactionsResponse.DueDate = Convert.ToDateTime(responseData.ResponseData.DueDate);
                        lstTransactionsResponse.CompanyName = responseData.ResponseData.CompanyName;
                        lstTransactionsResponse.TenderType = responseData.ResponseData.TenderType;
                        lstTransactionsResponse.PaymentMode = responseData.ResponseData.PaymentMode;
                        lstTransactionsResponse.TipAmount = responseData.ResponseData.TipAmount;
                        lstTransactionsResponse.Latitude = responseData.ResponseData.Latitude;
                        lstTransactionsResponse.Longitude = responseData.ResponseData.Longitude;
                        lstTransactionsResponse.AmountTender = responseData.ResponseData.AmountTender;
                        lstTransactionsResponse.AmountChanges = responseData.ResponseData.AmountChanges;
                        lstTransactionsResponse.Parent_InvoiceNumber = responseData.ResponseData.Parent_InvoiceNumber;
                        lstTransactionsResponse.Reason = responseData.ResponseData.Reason;
                        lstTransactionsResponse.RefundedItemId = responseData.ResponseData.RefundedItemId;
                        lstTransactionsResponse.IsRecurringPayment = responseData.ResponseData.IsRecurringPayment;
                        lstTransactionsResponse.CardNumber = responseData.ResponseData.CardNumber;
                        lstTransactionsResponse.Discount = Convert.ToDecimal(responseData.ResponseData.Discount);
                        using (MobileApp_Entities db = new MobileApp_Entities())
                        {
                            // A sub-user's payment goes under the parent user when Parent_UserId
                            // has a value. For example, a sub-user with parent 12 and own id 40
                            // charges as 12, while a plain merchant always uses its own UserId.
                            if (responseData.ResponseData.IsSubUser)
                            {
                                userid = responseData.ResponseData.MerchantInfo.Parent_UserId != null ? responseData.ResponseData.MerchantInfo.Parent_UserId.GetValueOrDefault() : responseData.ResponseData.MerchantInfo.UserId;
                            }
                            else
                            {
                                userid = responseData.ResponseData.MerchantInfo.UserId;
                            }
                            // The merchant row found here supplies the payer name and background
                            // image. When the procedure returns nothing, no request is sent and
                            // the response keeps its default values.
                            var userInfo = db.usp_MobileMerchantInfoByUserId(userid, false).FirstOrDefault();
                            if (!object.Equals(userInfo, null))
                            {
                                responseData.ResponseData.MerchantInfo.BackgroundImagePath = userInfo.BackgroundImagePath;
                                _paymentRequest.UserID = userid;
                                _paymentRequest.TERMINAL_ID = string.Empty;
                                _paymentRequest.ACCOUNT_TYPE = AccountType;
                                _paymentRequest.ACCOUNT_NUMBER = accountNumber;
                                // Apart from account type, account number, routing number, amount
                                // and name, every request field comes from fixed app settings or
                                // an empty string. An absent key makes ToString throw, and the
                                // catch block then reports ACHPaymentFailed.
                                _paymentRequest.IDENTIFIER = ConfigurationManager.AppSettings["IDENTIFIER"].ToString();
                                _paymentRequest.SEC_CODE = ConfigurationManager.AppSettings["SecCode"].ToString();
                                // The amount charged is the invoice TotalAmount taken from the
                                // lookup, turned into a string.
                                _paymentRequest.CHECK_AMOUNT = Convert.ToString(responseData.ResponseData.TotalAmount);
                                _paymentRequest.CHECK_NUMBER = ConfigurationManager.AppSettings["CHECK_NUMBER"].ToString();
                                _paymentRequest.ROUTING_NUMBER = routingNumber;
                                _paymentRequest.CITY = ConfigurationManager.AppSettings["CITY"].ToString();
                                _paymentRequest.STATE = ConfigurationManager.AppSettings["STATE"].ToString();
                                _paymentRequest.FIRST_NAME = userInfo.FirstName;
                                _paymentRequest.LAST_NAME = userInfo.LastName;
                                _paymentRequest.PHONE_NUMBER = ConfigurationManager.AppSettings["PHONE_NUMBER"].ToString();
                                _paymentRequest.ZIP = ConfigurationManager.AppSettings["ZIP"].ToString();
                                _paymentRequest.COURTESY_CARD_ID = string.Empty;
                                _paymentRequest.COMPANY_NAME = ConfigurationManager.AppSettings["CompanyName"].ToString();
                                _paymentRequest.ADDRESS1 = ConfigurationManager.AppSettings["ADDRESS1"].ToString();
                                _paymentRequest.ADDRESS2 = ConfigurationManager.AppSettings["ADDRESS2"].ToString();
                                _paymentRequest.DL_NUMBER = string.Empty;
                                // The SendGrid logo flag simply mirrors the caller's
                                // review-generation flag.
                                if (IsReviewGenerationEnable)
                                {
                                    IsSendGridReceiptLogoEnable = true;
                                }
                                else
                                {
                                    IsSendGridReceiptLogoEnable = false;
                                }
                                // The receipt logo setting is per user. With no
                                // ReceiptConfiguration row for the merchant, it defaults to off.
                                var receiptConfiguration = db.ReceiptConfiguration.Where(x => x.UserID == userid).FirstOrDefault();
                                if (receiptConfiguration != null)
                                {
                                    IsReceiptLogoEnable = receiptConfiguration.IsReceiptLogoFlagEnable;
                                }
                                else
                                {
                                    IsReceiptLogoEnable = false;
                                }
                                // The gateway result counts as approved only when its lowercased
                                // Result equals MobileAppStaticValue.approval. Every other result,
                                // including an empty one, goes to the Due branch.
                                var responseserver = GenericHandler.SendACHServerGenerateInvoice(_paymentRequest);
                                if (responseserver.Result.ToLower() == MobileAppStaticValue.approval)
                                {
                                    // A six-digit receipt number is drawn. If
                                    // CheckReceiptNumberAlreadyExists reports a match, one
                                    // replacement is drawn.
                                    ReceiptNumber = Get6Digits();
                                    //check for whethere receipt number exists
                                    var receiptExists = CheckReceiptNumberAlreadyExists(ReceiptNumber);
                                    if (receiptExists > 0)
                                    {
                                        ReceiptNumber = Get6Digits();
                                    }
                                    // The invoice is reloaded from this context so that the
                                    // changes below are tracked and saved. If no row has this
                                    // invoice number, the next line throws and the catch block
                                    // returns a failure.
                                    lstTransactionsResponse = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber).FirstOrDefault();
                                    lstTransactionsResponse.PaymentStatus = MessageLog.Success.ToString();
                                    lstTransactionsResponse.TransactionId = responseserver.ACHTransactionInfoID;
                                    lstTransactionsResponse.IsTransactionFailed = false;
                                    lstTransactionsResponse.RecieptNumber = ReceiptNumber;
                                    lstTransactionsResponse.Reason = string.Empty;
                                    lstTransactionsResponse.PaymentMode = MessageLog.Check.ToString();
                                    lstTransactionsResponse.TotalAmountPaid = true;
                                    lstTransactionsResponse.IsSplitPayment = false;
                                    // The invoice update is saved before the payment row is added.
                                    // Because there are two separate SaveChanges calls, the
                                    // invoice can already be marked paid if the insert below
                                    // fails.
                                    db.SaveChanges();
                                    objPayment.OrderNumber = invoiceNumber;
                                    objPayment.TenderType = lstTransactionsResponse.TenderType.ToLower();
                                    objPayment.AmountTender = lstTransactionsResponse.AmountTender;
                                    objPayment.AmountChanges = lstTransactionsResponse.AmountChanges;
                                    // The payment row records the full TotalAmount as paid, with
                                    // PaymentMode Check and IsSplitPayment cleared on the invoice,
                                    // so one ACH payment settles the whole invoice.
                                    objPayment.PaidAmount = Convert.ToDecimal(lstTransactionsResponse.TotalAmount);
                                    objPayment.CreatedDate = System.DateTime.UtcNow;
                                    objPayment.CreatedOn = lstTransactionsResponse.UserId;
                                    // The gateway's ACHTransactionInfoID is copied through the
                                    // invoice's TransactionId and must convert to an int. If it
                                    // does not, Convert throws and the catch block reports failure
                                    // after the invoice has already been saved.
                                    objPayment.ACHTransactionsInfoId = Convert.ToInt32(lstTransactionsResponse.TransactionId);
                                    objPayment.ReceiptNumber = ReceiptNumber;
                                    objPayment.PaymentMode = MessageLog.Check.ToString();
                                    objPayment.PaymentStatus = MessageLog.Success.ToString();
                                    objPayment.TipAmount = lstTransactionsResponse.TipAmount.GetValueOrDefault();
                                    objPayment.OrderDiscount = Convert.ToDecimal(lstTransactionsResponse.Discount);
                                    objPayment.TaxAmount = lstTransactionsResponse.TaxAmount;
                                    db.MobilePaymentDetail.Add(objPayment);
                                    db.SaveChanges();
                                    response.Message = "Transction Approved Amount:" + responseData.ResponseData.TotalAmount.ToString();
                                    response.Status = MessageLog.Success.ToString();
                                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                                    // Payment details are read after the insert, so the list
                                    // passed to the mailer includes the payment just added.
                                    _lstpaymentDetails = GetPaymentDetailByUSP(invoiceNumber, db);
                                    _lstOrderDiscounts = responseData.ResponseData.OrderDiscounts;
                                    // Both branches send the same mail. The only difference is
                                    // that order discounts are passed to PopulateMailerBody when
                                    // the invoice has any.
                                    if (_lstOrderDiscounts.Count == 0)
                                    {

                                        string mailBody = PopulateMailerBody(lstTransactionsResponse, responseData.ResponseData.MerchantInfo, responseData.ResponseData.CustomerInfo,
                                          responseData.ResponseData.Items, MessageLog.Check.ToString(), null, _lstpaymentDetails, IsSendGridReceiptLogoEnable, IsReceiptLogoEnable, null, null);
                                        GenerateResponseForMail(lstTransactionsResponse, responseData.ResponseData.Items,
                                            responseData.ResponseData.MerchantInfo, mailBody, CardReceiptNumber, null, null, _lstpaymentDetails,
                                            IsSendGridReceiptLogoEnable, "", "");
                                    }
                                    else
                                    {
                                        string mailBodySplitpayment = PopulateMailerBody(lstTransactionsResponse, responseData.ResponseData.MerchantInfo, responseData.ResponseData.CustomerInfo,
                                           responseData.ResponseData.Items, MessageLog.Check.ToString(), null, _lstpaymentDetails, IsSendGridReceiptLogoEnable, IsReceiptLogoEnable,
                                           _lstOrderDiscounts, null);
                                        GenerateResponseForMail(lstTransactionsResponse, responseData.ResponseData.Items,
                                        responseData.ResponseData.MerchantInfo, mailBodySplitpayment, CardReceiptNumber, null, null,
                                        _lstpaymentDetails, IsSendGridReceiptLogoEnable, "", "");
                                    }
                                }
                                else
                                {
                                    // On a rejected payment the invoice goes back to Due with
                                    // TotalAmountPaid false. RecieptNumber is written as the
                                    // still-empty string, because a number is only drawn on
                                    // approval.
                                    lstTransactionsResponse = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber).FirstOrDefault();
                                    lstTransactionsResponse.PaymentStatus = MessageLog.Due.ToString();
                                    lstTransactionsResponse.PaymentMode = MessageLog.Check.ToString();
                                    lstTransactionsResponse.TotalAmountPaid = false;
                                    lstTransactionsResponse.IsSplitPayment = false;
                                    lstTransactionsResponse.RecieptNumber = ReceiptNumber;
                                    db.SaveChanges();
                                    response.Status = GenericHandler.GetResourceValue("Failed", CardReceiptNumber);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                                    response.Message = GenericHandler.GetResourceValue("InvoiceNotGeneratedACHPaymentFailed", CardReceiptNumber);
                                }
                            }
                        }
                    }
                    else
                    {
                        // This branch is reached when the invoice exists but is neither Due nor
                        // Overdue.
                        response.Message = GenericHandler.GetResourceValue("PaymentCompleted", CardReceiptNumber);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", CardReceiptNumber);
                    }
                }
                else
                {
                    response.Status = GenericHandler.GetResourceValue("Failed", CardReceiptNumber);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                    response.Message = GenericHandler.GetResourceValue("ACHPaymentFailed", CardReceiptNumber);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                response.Status = GenericHandler.GetResourceValue("Failed", CardReceiptNumber);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                response.Message = GenericHandler.GetResourceValue("ACHPaymentFailed", CardReceiptNumber);
            }
            return response;
        }
        #endregion
        #endregion
        /// <summary>
        /// Returns login history for a user name between optional dates. The procedure receives the
        /// dates as given, including nulls.
        /// </summary>
        public MobileLoginHistoryResponse GetUserLoginHistory(string userName, DateTime? startDate, DateTime? endDate)
        {
            MobileLoginHistoryResponse response = new MobileLoginHistoryResponse();
            var Language = string.Empty;
            try
            {
                List<usp_GetMobileUserLoginHistory_Result> Fristlogin;
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // A null or empty procedure result both produce the DataNotFound failure. At
                    // least one row is needed for ResponseData to be set.
                    Fristlogin = db.usp_GetMobileUserLoginHistory(startDate, endDate, userName).ToList();
                    if (!object.Equals(Fristlogin, null) && Fristlogin.Count > 0)
                    {
                        response.ResponseData = Fristlogin.Select(x =>
                                                new MobileUserLoginHistoryResponseData
                                                {
                                                    UserName = x.UserName,
                                                    APPVersion = x.APPVersion,
                                                    DeviceName = x.DeviceName,
                                                    DeviceVersion = x.DeviceVersion,
                                                    LoggedinDateTime = Convert.ToDateTime(x.LoggedinDateTime).ToString()
                                                }).ToList();
                    }
                    else
                    {
                        // Language stays an empty string throughout, so resource lookups here use
                        // whatever GetResourceValue returns for an empty language.
                        response.Message = GenericHandler.GetResourceValue("DataNotFound", Language);
                        response.Status = GenericHandler.GetResourceValue("Failed", Language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception ex)
            {
                response.Status = GenericHandler.GetResourceValue("Failed", Language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                response.Message = GenericHandler.GetResourceValue("DataNotFound", Language);
                ErrorLogging.LogError(ex);
            }
            return response;
        }

        /// <summary>
        /// Marks a user's OTP as verified when the email and OTP both match a user that is active
        /// and not deleted.
        /// </summary>
        public AddPhoneNumberResponse VerifyPhoneEmailAdded(string OTP, string EmailId)
        {
            AddPhoneNumberResponse response = new AddPhoneNumberResponse();
            AddPhoneNumberResponseData responseData = new AddPhoneNumberResponseData();
            string LanguageType = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Both EmailId and OTP must match exactly, and only the first matching active,
                    // non-deleted row is updated.
                    var result = db.MobileUserDetails.Where(x => x.EmailId == EmailId&&x.OTP==OTP && x.IsDeleted == false && x.IsActive).FirstOrDefault();
                    if (!object.Equals(result, null))
                    {
                        result.IsOTPVerified = true;
                        db.SaveChanges();
                        // A user with no stored language gets "USA" for the success message. The
                        // failure paths keep the empty LanguageType.
                        LanguageType = result.U_Language == null ? "USA" : result.U_Language;
                        responseData.IsPhoneAdded = result.IsPhoneAdded;
                        responseData.IsEmailAdded = result.IsEmailAdded;
                        responseData.IsOTPVerified = result.IsOTPVerified;
                        response.ResponseData = responseData;
                        response.Status = GenericHandler.GetResourceValue("Success", LanguageType);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // A wrong OTP and an unknown email give the same DataNotUpdated failure.
                        response.Message = GenericHandler.GetResourceValue("DataNotUpdated", LanguageType);
                        response.Status = GenericHandler.GetResourceValue("Failed", LanguageType);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception ex)
            {
                response.Message = GenericHandler.GetResourceValue("DataNotUpdated", LanguageType);
                response.Status = GenericHandler.GetResourceValue("Failed", LanguageType);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return response;
        }
        /// <summary>
        /// Decodes Base64 text to a UTF-8 string. Input that is not valid Base64 throws
        /// FormatException, and nothing here catches it.
        /// </summary>
        public string ConvertFromBase64ToString(string encodedData)
        {
            byte[] encodedDataAsBytes = Convert.FromBase64String(encodedData);
            return Encoding.UTF8.GetString(encodedDataAsBytes);
        }
        //To convert base64 to image
        public string Base64ToImage(string base64String, string randomNumber)
        {
            string result = string.Empty;
            Image image = null;
            try
            {
                byte[] imageBytes = Convert.FromBase64String(base64String);
                // The file name is built and checked, and result is set, before the image is
                // decoded and saved. So a bad name or bad Base64 returns an empty string, but a
                // failure during decoding or saving still returns the name. All errors are only
                // logged.
                string imageFileName = "image_" + randomNumber + ".jpeg";
                var imageSavePath = MapItemImagePath(imageFileName);
                result = imageFileName;
                // Sets the shared GenericHandler.IsTransactionInfoLogEnabled flag before the info
                // log call, and it stays set after this method returns.
                GenericHandler.IsTransactionInfoLogEnabled = true;
                ErrorLogging.LogInfo("Base64FromImage Conversion Path: " + imageSavePath);
                using (var ms = new MemoryStream(imageBytes, 0, imageBytes.Length))
                {
                    ms.Write(imageBytes, 0, imageBytes.Length);
                    image = Image.FromStream(ms, true);
                    ms.Flush();
                    // Image.Save writes JPEG whatever format the input bytes held, and overwrites
                    // any existing file with the same name.
                    image.Save(imageSavePath, System.Drawing.Imaging.ImageFormat.Jpeg);
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return result;
        }
        //To convert a stored image file to base 64
        public string Base64FromImage(string fileName)
        {
            // The path is resolved outside the try block, so an invalid name throws
            // ArgumentException without being logged here.
            string fileNewPathName = MapItemImagePath(fileName);
            GenericHandler.IsTransactionInfoLogEnabled = true;
            ErrorLogging.LogInfo("Base64FromImage Conversion Path: " + fileNewPathName);
            string result = string.Empty;
            try
            {
                using (System.Drawing.Image m = System.Drawing.Image.FromFile(fileNewPathName))
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        // Saving in RawFormat keeps the file's own encoding, so the Base64
                        // reflects the stored format rather than a fixed one.
                        m.Save(ms, m.RawFormat);
                        byte[] bytes = ms.ToArray();
                        result = Convert.ToBase64String(bytes);
                    }
                }
                return result;
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
                // Unlike Base64ToImage, errors here are logged and then rethrown to the caller.
                throw;
            }
        }
        //Resolves a file name inside the item image folder
        private static string MapItemImagePath(string fileName)
        {
            string baseFolder = Path.GetFullPath(HostingEnvironment.MapPath("\\IOSItemImages\\"));
            // Adding exactly one trailing separator stops a sibling folder whose name starts with
            // the same text from passing the prefix test.
            string basePrefix = baseFolder.TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            string fullPath = Path.GetFullPath(Path.Combine(basePrefix, fileName ?? string.Empty));
            // Names that resolve outside the folder, such as "..\\web.config", throw. So do null
            // or empty names, which resolve to the folder itself. Comparison ignores case.
            if (!fullPath.StartsWith(basePrefix, StringComparison.OrdinalIgnoreCase) || fullPath.Length == basePrefix.Length)
            {
                throw new ArgumentException("Invalid image file name.", nameof(fileName));
            }
            return fullPath;
        }
        //Get user names of the user along with Sub Users
        public List<PropUserName> GetAllUserName(string userName, int ParentUserId = 0)
        {
            List<PropUserName> objlstuser = new List<PropUserName>();
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                // The first row of the lookup gives the user id and sub-user flag for the second
                // procedure. If the lookup returns no row, result is null and the next line
                // throws; nothing here catches it.
                var result = db.usp_MultipleMobileMerchantIdByEmailId(userName, ParentUserId).FirstOrDefault();
                objlstuser = db.usp_GetMobileUserANDSubUserDetails(userName, result.UserId, result.IsSubUser)
                    .Select(x => new PropUserName
                    {
                        EmailID = x.EmailID,
                        UserID = x.UserId,
                        UserName = x.UserName
                    }).ToList();
            }
            return objlstuser;
        }
        //Set email configuration
        public EmailRequest SetEmailConfiguration()
        {
            EmailRequest _email = new EmailRequest();
            _email.Host = mailHost;
            _email.Port = Convert.ToInt32(mailPort);
            // mailEnableSSL is read as an integer, so "1" turns SSL on, "0" turns it off, and
            // non-numeric text throws FormatException.
            _email.EnableSsl = Convert.ToBoolean(Convert.ToInt32(mailEnableSSL));
            _email.FromEmailId = mailFrom;
            _email.FromPassword = mailPassword;
            _email.FromEmailAddress = mailFrom;
            return _email;
        }
        /// <summary>
        /// Builds SMTP settings from the Invoice* app settings.
        /// </summary>
        public EmailRequest SetEmailConfigurationForInvoice()
        {
            EmailRequest _email = new EmailRequest();
            _email.Host = ConfigurationManager.AppSettings["InvoiceMailHost"];
            _email.Port = Convert.ToInt32(ConfigurationManager.AppSettings["InvoiceMailPort"]);
            // SSL is on only when the setting is exactly "1". Any other text, such as "true",
            // turns it off, and a missing key throws.
            _email.EnableSsl = ConfigurationManager.AppSettings["InvoiceMailEnablessl"].ToString() == "1";
            _email.FromEmailId = ConfigurationManager.AppSettings["InvoiceMailFrom"];
            _email.FromEmailAddress = ConfigurationManager.AppSettings["InvoiceFromMailAddress"];
            _email.FromPassword = ConfigurationManager.AppSettings["InvoiceMailPassword"];
            return _email;
        }
        /// <summary>
        /// Builds invoice SMTP settings whose host, port, SSL and sender id always come from app
        /// settings, while the sender address and password depend on AppName.
        /// </summary>
        public EmailRequest SetEmailConfigurationForInvoiceByAppName(string AppName, MobileApp_Entities _db)
        {
            EmailRequest _email = new EmailRequest();
            _email.Host = ConfigurationManager.AppSettings["InvoiceMailHost"];
            _email.Port = Convert.ToInt32(ConfigurationManager.AppSettings["InvoiceMailPort"]);
            _email.EnableSsl = ConfigurationManager.AppSettings["InvoiceMailEnablessl"].ToString() == "1";
            _email.FromEmailId = ConfigurationManager.AppSettings["InvoiceMailFrom"];
            if (!string.IsNullOrEmpty(AppName))
            {
                // AppName is lowercased and tested for substrings in this order, so the first
                // match wins when a name contains more than one.
                if (AppName.ToLower().Contains("quadelio"))
                {
                    // The database values are taken from the first AppSetting row whose key
                    // contains the given text, so any longer key that contains it can also match.
                    // If nothing matches, the field is null.
                    _email.FromEmailAddress = _db.AppSetting.Where(x => x.Key.Contains("QuadeLioMailAddress")).Select(x => x.Value).FirstOrDefault();
                    _email.FromPassword = _db.AppSetting.Where(x => x.Key.Contains("QuadeLioPassword")).Select(x => x.Value).FirstOrDefault();
                }
                else if (AppName.ToLower().Contains("allied"))
                {
                    _email.FromEmailAddress = _db.AppSetting.Where(x => x.Key.Contains("AlliedMailAddress")).Select(x => x.Value).FirstOrDefault();
                    _email.FromPassword = _db.AppSetting.Where(x => x.Key.Contains("AlliedMailPassword")).Select(x => x.Value).FirstOrDefault();
                }
                else if (AppName.ToLower().Contains("belviria"))
                {
                    _email.FromEmailAddress = _db.AppSetting.Where(x => x.Key.Contains("BelviriaMailAddress")).Select(x => x.Value).FirstOrDefault(); ;
                    _email.FromPassword = _db.AppSetting.Where(x => x.Key.Contains("BelviriaMailPassword")).Select(x => x.Value).FirstOrDefault();
                }
                else
                {
                    // An app name that matches none of the substrings falls back to the same
                    // appSettings sender as SetEmailConfigurationForInvoice.
                    _email.FromEmailAddress = ConfigurationManager.AppSettings["InvoiceFromMailAddress"];
                    _email.FromPassword = ConfigurationManager.AppSettings["InvoiceMailPassword"];
                }
            }
            else
            {
                // An empty or null app name uses the Belviria settings, not the appSettings
                // defaults.
                _email.FromEmailAddress = _db.AppSetting.Where(x => x.Key.Contains("BelviriaMailAddress")).Select(x => x.Value).FirstOrDefault(); ;
                _email.FromPassword = _db.AppSetting.Where(x => x.Key.Contains("BelviriaMailPassword")).Select(x => x.Value).FirstOrDefault();
            }
            return _email;
        }
        /// <summary>
        /// Chooses a language code for a user. Any UserId of zero or below returns an empty string.
        /// </summary>
        public string GetUserLanguage(int UserId, bool isSubUser)
        {
            string Language = string.Empty;
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                if (isSubUser && UserId > 0)
                {
                    // For a sub-user the language is read from the MobileUserDetails row keyed by
                    // SubUserId and returned as stored, which may be null.
                    MobileUserDetails IsPersonInChargeEnabledSubUserLanguage = db.MobileUserDetails.Where(x => x.SubUserId == UserId).FirstOrDefault();
                    if (!object.Equals(IsPersonInChargeEnabledSubUserLanguage, null))
                    {
                        Language = IsPersonInChargeEnabledSubUserLanguage.U_Language;
                    }
                }
                else if (UserId > 0)
                {
                    MerchantBasicInformation MerchantLanguage = db.MerchantBasicInformation.Where(x => x.UserID == UserId).FirstOrDefault();
                    if (MerchantLanguage != null)
                    {
                        // A merchant's stored Language is returned when it is non-empty. Otherwise
                        // the code is derived from IsUSBased: "es" when it is false and "en" in
                        // every other case.
                        if (!string.IsNullOrEmpty(MerchantLanguage.Language))
                        {
                            Language = MerchantLanguage.Language;
                        }
                        else
                        {
                            if (MerchantLanguage.IsUSBased == false)
                            {
                                Language = "es";
                            }
                            else
                            {
                                Language = "en";
                            }
                        }

                    }
                }
            }
            // With no matching sub-user or merchant row, the initial empty string is returned.
            return Language;
        }
    }
}
