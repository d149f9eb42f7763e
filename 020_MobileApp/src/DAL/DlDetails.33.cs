/*
 * Persists mobile security answers and in-app payment records, resends invoices, reminders and
 * receipts, and checks tokens against the database. Each method opens its own MobileApp_Entities
 * context, does its work inside a try, and on any exception logs it and returns a failure
 * response, or false or an empty object, instead of throwing. The invoice and receipt methods
 * share one path: usp_MultipleMobileMerchantIdByEmailId finds the merchant row, GetUserLanguage
 * picks a language from it, GetInvoiceDetail loads the invoice, and the fields are copied into an
 * InvoiceDetails. That object then goes to GenerateResponse, or to PopulateMailerBody and then
 * GenerateResponseForMail. Status and message text comes from GenericHandler.GetResourceValue in
 * that language, which stays an empty string when no merchant row is found.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Linq;

namespace MobileApp.DAL
{

    /// <summary>
    /// data layer methods for Invoice module
    /// </summary>
    public partial class DLDetails
    {
        /// <summary>
        /// Replaces the stored security answers of one user and marks that user's account as
        /// activated. It deletes every existing MobileSecurityAnswer for the user named in the
        /// first list entry, writes the submitted answers, then clears OTP and sets
        /// IsAlreadyActivated on the matching user. Each SaveChanges commits on its own, so an
        /// exception partway through leaves the earlier steps saved. The response carries Status
        /// and StatusCode only, with a Message added on failure.
        /// </summary>
        public SaveSecurityQuestionResponse SaveSecurityAnswer(SaveSecurityAnswerListRequest securityAnswerRequest)
        {
            SaveSecurityQuestionResponse securityQuestionResponse = new SaveSecurityQuestionResponse();
            MobileSecurityAnswer MobileSecurityAnswerModel = new MobileSecurityAnswer();
            // Language is read before the try so the catch can still localise its failure text.
            var Language = securityAnswerRequest.Language;
            List<MobileSecurityAnswer> listOfSecurityAnswer;
            MobileUserDetails mobileUser;
            List<MobileSecurityAnswer> listSecurityAnswer;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Only the first entry's UserName decides whose stored answers are removed. An
                    // empty list makes the index throw ArgumentOutOfRangeException, which the
                    // catch turns into a DataNotSaved failure before anything is deleted.
                    var userNameVal = securityAnswerRequest.ListSecurityAnswer.ToList()[0].UserName;
                    listOfSecurityAnswer = db.MobileSecurityAnswer.Where(x => x.UserName == userNameVal)?.ToList();

                    if (!object.Equals(listOfSecurityAnswer, null))
                    {
                        // Every existing answer row for that user is marked for removal and
                        // deleted in one SaveChanges, before any submitted answer is added.
                        listSecurityAnswer = listOfSecurityAnswer.ToList();
                        foreach (MobileSecurityAnswer objSecurityAnswer in listSecurityAnswer)
                        {
                            db.MobileSecurityAnswer.Remove(objSecurityAnswer);
                        }
                        db.SaveChanges();
                    }

                    // For each request entry the answer entity gets its question, user name,
                    // answer text, the current UTC time and IsActive true, and SaveChanges runs
                    // once per entry.
                    foreach (SecurityAnswerRequest securityAnswer in securityAnswerRequest.ListSecurityAnswer)
                    {
                        MobileSecurityAnswerModel.QuestionId = securityAnswer.QuestionId;
                        MobileSecurityAnswerModel.UserName = securityAnswer.UserName;
                        MobileSecurityAnswerModel.Answer = securityAnswer.Answer;
                        MobileSecurityAnswerModel.CreatedDate = DateTime.UtcNow;
                        MobileSecurityAnswerModel.IsActive = true;
                        db.MobileSecurityAnswer.Add(MobileSecurityAnswerModel);
                        db.SaveChanges();
                    }

                    // The user is matched again from the first entry. The match is on EmailId,
                    // ignoring case, and the user must have IsActive true and IsDeleted false.
                    var userName = securityAnswerRequest.ListSecurityAnswer.AsEnumerable().FirstOrDefault().UserName.ToString();
                    mobileUser = db.MobileUserDetails.Where(x => x.EmailId.ToLower() == userName.ToLower() && x.IsActive == true && x.IsDeleted == false).FirstOrDefault();
                    // If no user matches, the answers stay saved, no account flag changes, and the
                    // response is still Success.
                    if (!object.Equals(mobileUser, null))
                    {
                        // Clearing OTP and setting IsAlreadyActivated happens only after the
                        // answers are stored, in a separate SaveChanges.
                        mobileUser.OTP = string.Empty;
                        mobileUser.IsAlreadyActivated = true;
                        db.SaveChanges();
                    }
                }
                // Success is set only after the using block has disposed the context without an
                // exception; Message is left unset on this path.
                securityQuestionResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                securityQuestionResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception ex)
            {
                // Any failure, including the empty-list case above, returns DataNotSaved and
                // Failed in the request's language and logs the exception.
                securityQuestionResponse.Message = GenericHandler.GetResourceValue("DataNotSaved", Language);
                securityQuestionResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                securityQuestionResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return securityQuestionResponse;
        }

        /// <summary>
        /// Stores one Google or Apple payment record. It copies invoice number, amount, user id,
        /// user name, transaction id and date, and device type from the request into a new
        /// AndroidIosPaymentDetails row and saves it.
        /// </summary>
        public GoogleApplepayDetail SaveGoogleApplePayment(GoogleApplepayDetail objGoogleApplePaymentRequest)
        {
            // The returned object is this new, unfilled GoogleApplepayDetail. It is returned both
            // after a successful insert and after a logged exception.
            GoogleApplepayDetail objGoogleApplePayment = new GoogleApplepayDetail();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    AndroidIosPaymentDetails objAndroidPaymentDetail = new AndroidIosPaymentDetails();
                    objAndroidPaymentDetail.Invoicenumber = objGoogleApplePaymentRequest.Invoicenumber;
                    objAndroidPaymentDetail.Amount = objGoogleApplePaymentRequest.Amount;
                    objAndroidPaymentDetail.Userid = objGoogleApplePaymentRequest.Userid;
                    objAndroidPaymentDetail.Username = objGoogleApplePaymentRequest.Username;
                    objAndroidPaymentDetail.Transactionid = objGoogleApplePaymentRequest.Transactionid;
                    // A null Transactiondate converts to DateTime.MinValue. A value
                    // Convert.ToDateTime cannot parse throws, which lands in the catch and skips
                    // the insert.
                    objAndroidPaymentDetail.Transactiondate = Convert.ToDateTime(objGoogleApplePaymentRequest.Transactiondate);
                    objAndroidPaymentDetail.DeviceType = objGoogleApplePaymentRequest.DeviceType;

                    db.AndroidIosPaymentDetails.Add(objAndroidPaymentDetail);
                    db.SaveChanges();
                }
            }
            catch (Exception ex)
            {
                // Failures are only logged; the caller gets no status that separates them from
                // success.
                ErrorLogging.LogError(ex);
            }

            return objGoogleApplePayment;
        }
        /// <summary>
        /// Resends an existing invoice to the contact details in the request. It resolves the
        /// caller's language, loads the invoice with no tender-type filter, copies the invoice
        /// fields into an InvoiceDetails, and passes it to GenerateResponse as type "Invoice". If
        /// no invoice data comes back, or anything throws, it returns invoiceNotSent and Failed.
        /// </summary>
        public CashReceiptResponse ResendInvoice(ResendReceiptRequest resendReceiptRequest)
        {
            // Stays empty when no merchant row is found, and that empty value is then passed to
            // GetUserLanguage's callers and to every resource lookup.
            string Language = String.Empty;
            CashReceiptResponse objCashReceiptResponse = new CashReceiptResponse();
            InvoiceDetails objInvoiceDetail = new InvoiceDetails();
            InvoiceResponse objInvoiceResponse = new InvoiceResponse();
            var invoiceNumber = resendReceiptRequest.InvoiceNumber;
            var userName = resendReceiptRequest.LoggedInUserName;
            var phoneNo = resendReceiptRequest.PhoneNumber;
            var sendVia = resendReceiptRequest.SendVia;
            var email = resendReceiptRequest.EmailId;
            var appName = resendReceiptRequest.AppName;

            ErrorLogging.LogInfo("Resend Invoice request: Invoice Number: " + resendReceiptRequest);

            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The stored procedure takes the logged-in user name and ParentUserId; only
                    // its first row is used.
                    var results = db.usp_MultipleMobileMerchantIdByEmailId(userName, resendReceiptRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(results, null))
                    {
                        // Convert.ToInt32 turns a null UserId into 0 and Convert.ToBoolean turns a
                        // null IsSubUser into false before the language lookup.
                        Language = GetUserLanguage(Convert.ToInt32(results.UserId), Convert.ToBoolean(results.IsSubUser));
                    }

                    // An empty tender type is passed, so the invoice is looked up by number alone.
                    objInvoiceResponse = GetInvoiceDetail(invoiceNumber, string.Empty, Language);
                    // A null ResponseData means the invoice was not found or could not be loaded,
                    // and the call fails with invoiceNotSent.
                    if (!object.Equals(objInvoiceResponse.ResponseData, null))
                    {
                        objInvoiceDetail.CreateInvoiceFrom = objInvoiceResponse.ResponseData.CreateInvoiceFrom;
                        objInvoiceDetail.UpdateInvoiceFrom = objInvoiceResponse.ResponseData.UpdateInvoiceFrom;
                        objInvoiceDetail.CustomerEmailId = email;
                        objInvoiceDetail.SendVia = sendVia;
                        objInvoiceDetail.CustomerMobileNumber = phoneNo;
                        objInvoiceDetail.InvoiceNumber = objInvoiceResponse.ResponseData.InvoiceNumber;
                        objInvoiceDetail.TenderType = objInvoiceResponse.ResponseData.TenderType;
                        objInvoiceDetail.TotalAmount = objInvoiceResponse.ResponseData.TotalAmount;
                        objInvoiceDetail.TaxAmount = objInvoiceResponse.ResponseData.TaxAmount;
                        objInvoiceDetail.InvoiceTitle = objInvoiceResponse.ResponseData.InvoiceTitle;
                        objInvoiceDetail.CompanyName = objInvoiceResponse.ResponseData.CompanyName;
                        // A null DueDate converts to DateTime.MinValue here; IssueDate below is
                        // handled the same way.
                        objInvoiceDetail.DueDate = Convert.ToDateTime(objInvoiceResponse.ResponseData.DueDate);
                        objInvoiceDetail.PaymentStatus = objInvoiceResponse.ResponseData.PaymentStatus;
                        objInvoiceDetail.CustomerFirstName = objInvoiceResponse.ResponseData.CustomerFirstName;
                        objInvoiceDetail.CustomerLastName = objInvoiceResponse.ResponseData.CustomerLastName;
                        objInvoiceDetail.CustomerEmailId = objInvoiceResponse.ResponseData.CustomerEmailId;
                        objInvoiceDetail.CustomerMobileNumber = objInvoiceResponse.ResponseData.MobileNumber;
                        objInvoiceDetail.SubTotalAmount = objInvoiceResponse.ResponseData.SubTotalAmount;
                        objInvoiceDetail.UserId = objInvoiceResponse.ResponseData.UserId;
                        objInvoiceDetail.IsSubUser = objInvoiceResponse.ResponseData.IsSubUser;
                        objInvoiceDetail.IssueDate = Convert.ToDateTime(objInvoiceResponse.ResponseData.IssueDate);
                        // The merchant row's UserId and IsSubUser replace the invoice's values set
                        // just above. If no merchant row was found, results is null here and the
                        // NullReferenceException ends the call in the catch with invoiceNotSent;
                        // .Value also throws if either column is null.
                        objInvoiceDetail.UserId = results.UserId.Value;
                        objInvoiceDetail.IsSubUser = results.IsSubUser.Value;
                        objInvoiceDetail.InvoiceMessage = objInvoiceResponse.ResponseData.InvoiceMessage;
                        objInvoiceDetail.IsSpanishLanguage = objInvoiceResponse.ResponseData.IsSpanishLanguage;
                        // The request's SendVia, phone number and email are assigned last, so they
                        // win over the stored customer email and mobile number copied above.
                        objInvoiceDetail.SendVia = sendVia;
                        objInvoiceDetail.CustomerMobileNumber = phoneNo;
                        objInvoiceDetail.CustomerEmailId = email;
                        // GenerateResponse receives the request's app name, country code key and
                        // WhatsApp number along with the copied invoice.
                        objCashReceiptResponse = GenerateResponse(objInvoiceDetail, Language, InvoiceType: "Invoice", appName, CountryCodeKeyValue: resendReceiptRequest.CountryCodeKeyValue, WhatsappNumber: resendReceiptRequest.WhatsappNumber);
                        // Status and StatusCode are set to success after GenerateResponse returns,
                        // replacing whatever it set; the Message it produced is kept.
                        objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                        objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;                        
                    }
                    else
                    {
                        objCashReceiptResponse.Message = GenericHandler.GetResourceValue("invoiceNotSent", Language);
                        objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                        objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
                // The response is logged as JSON via JavaScriptSerializer. Because this runs
                // inside the try, an exception while serialising also turns the result into a
                // failure.
                ErrorLogging.LogInfo("Resend Invoice response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objCashReceiptResponse));
            }
            catch (Exception ex)
            {
                // The catch uses whatever Language had been resolved before the exception, which
                // is empty if the merchant lookup had not finished.
                objCashReceiptResponse.Message = GenericHandler.GetResourceValue("invoiceNotSent", Language);
                objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objCashReceiptResponse;
        }

        /// <summary>
        /// Sends a payment reminder for an existing invoice. It follows the same lookup path as the
        /// invoice resend, but sends to the customer email and mobile number stored on the invoice
        /// rather than to ones supplied in the request. It also copies the invoice Id, additional
        /// recipients, parent invoice number, recurring flag and the merchant's parent user id.
        /// Then it calls GenerateResponse as type "Reminder" with the request's custom message.
        /// </summary>
        public CashReceiptResponse InvoiceReminder(InvoiceReminderRequest invoiceReminderRequest)
        {
            string Language = string.Empty;
            CashReceiptResponse objCashReceiptResponse = new CashReceiptResponse();
            InvoiceDetails objInvoiceDetail = new InvoiceDetails();
            InvoiceResponse objInvoiceResponse = new InvoiceResponse();
            var invoiceNumber = invoiceReminderRequest.InvoiceNumber;
            var userName = invoiceReminderRequest.LoggedInUserName;

            // Holds the merchant id used for reminders: the parent's id for a sub-user, otherwise
            // the user's own id.
            int UserId = 0;
            var appName = invoiceReminderRequest.AppName;
            var customMessage = invoiceReminderRequest.SendReminderMessage;
            ErrorLogging.LogInfo("Resend Invoice request: Invoice Number: " + invoiceReminderRequest);

            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // The same merchant lookup as the invoice resend, keyed on the logged-in user
                    // name and ParentUserId.
                    var results = db.usp_MultipleMobileMerchantIdByEmailId(userName, invoiceReminderRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(results, null))
                    {
                        Language = GetUserLanguage(Convert.ToInt32(results.UserId), Convert.ToBoolean(results.IsSubUser));
                    }
                    // results is read here without the null guard above. A missing merchant row
                    // therefore throws NullReferenceException and ends in the invoiceNotSent
                    // failure.
                    if (results.IsSubUser == true)
                    {
                        // Convert.ToInt32 turns a null Parent_UserId into 0.
                        UserId = Convert.ToInt32(results.Parent_UserId);
                    }
                    else
                    {
                        // GetValueOrDefault gives 0 when UserId is null.
                        UserId = results.UserId.GetValueOrDefault();
                    }
                    objInvoiceResponse = GetInvoiceDetail(invoiceNumber, string.Empty, Language);
                    // Without invoice data the reminder is not sent and the response carries
                    // invoiceNotSent and Failed.
                    if (!object.Equals(objInvoiceResponse.ResponseData, null))
                    {
                        objInvoiceDetail.CreateInvoiceFrom = objInvoiceResponse.ResponseData.CreateInvoiceFrom;
                        objInvoiceDetail.UpdateInvoiceFrom = objInvoiceResponse.ResponseData.UpdateInvoiceFrom;
                        objInvoiceDetail.CustomerEmailId = objInvoiceResponse.ResponseData.CustomerEmailId;
                        objInvoiceDetail.Id = objInvoiceResponse.ResponseData.Id;
                        // Only the channel comes from the request; the recipients come from the
                        // stored invoice.
                        objInvoiceDetail.SendVia = invoiceReminderRequest.SendVia;
                        objInvoiceDetail.CustomerMobileNumber = objInvoiceResponse.ResponseData.MobileNumber;
                        objInvoiceDetail.InvoiceNumber = objInvoiceResponse.ResponseData.InvoiceNumber;
                        objInvoiceDetail.TenderType = objInvoiceResponse.ResponseData.TenderType;
                        objInvoiceDetail.TotalAmount = objInvoiceResponse.ResponseData.TotalAmount;
                        objInvoiceDetail.TaxAmount = objInvoiceResponse.ResponseData.TaxAmount;
                        objInvoiceDetail.InvoiceTitle = objInvoiceResponse.ResponseData.InvoiceTitle;
                        objInvoiceDetail.InvoiceMessage = objInvoiceResponse.ResponseData.InvoiceMessage;
                        objInvoiceDetail.CompanyName = objInvoiceResponse.ResponseData.CompanyName;
                        objInvoiceDetail.IssueDate = Convert.ToDateTime(objInvoiceResponse.ResponseData.IssueDate);
                        objInvoiceDetail.DueDate = Convert.ToDateTime(objInvoiceResponse.ResponseData.DueDate);
                        objInvoiceDetail.PaymentStatus = objInvoiceResponse.ResponseData.PaymentStatus;
                        objInvoiceDetail.CustomerFirstName = objInvoiceResponse.ResponseData.CustomerFirstName;
                        objInvoiceDetail.CustomerLastName = objInvoiceResponse.ResponseData.CustomerLastName;
                        objInvoiceDetail.CustomerEmailId = objInvoiceResponse.ResponseData.CustomerEmailId;
                        objInvoiceDetail.CustomerMobileNumber = objInvoiceResponse.ResponseData.MobileNumber;
                        objInvoiceDetail.SubTotalAmount = objInvoiceResponse.ResponseData.SubTotalAmount;
                        objInvoiceDetail.UserId = objInvoiceResponse.ResponseData.UserId;
                        objInvoiceDetail.IsSubUser = objInvoiceResponse.ResponseData.IsSubUser;
                        objInvoiceDetail.AdditionalRecipients = objInvoiceResponse.ResponseData.AdditionalRecipients;
                        objInvoiceDetail.Parent_InvoiceNumber = objInvoiceResponse.ResponseData.Parent_InvoiceNumber;
                        objInvoiceDetail.IsRecurringPayment = objInvoiceResponse.ResponseData.IsRecurringPayment;
                        // The parent user id comes from the merchant row, not the invoice, and is
                        // 0 when that column is null.
                        objInvoiceDetail.Parent_UserID = Convert.ToInt32(results.Parent_UserId);
                        // The custom reminder text, country code key and WhatsApp number are
                        // passed positionally after the named AppName argument.
                        objCashReceiptResponse = GenerateResponse(objInvoiceDetail, Language, InvoiceType: "Reminder", AppName: appName, customMessage, invoiceReminderRequest.CountryCodeKeyValue,invoiceReminderRequest.WhatsappNumber);
                        // Message is replaced with ReminderSent after GenerateResponse returns,
                        // discarding any message it set, and the call is marked successful.
                        objCashReceiptResponse.Message = GenericHandler.GetResourceValue("ReminderSent", Language);
                        objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                        objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        objCashReceiptResponse.Message = GenericHandler.GetResourceValue("invoiceNotSent", Language);
                        objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                        objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
                // The reminder outcome is logged as JSON inside the try, so a serialisation error
                // also produces the failure response.
                ErrorLogging.LogInfo("Resend Invoice response: " + new System.Web.Script.Serialization.JavaScriptSerializer().Serialize(objCashReceiptResponse));
            }
            catch (Exception ex)
            {
                objCashReceiptResponse.Message = GenericHandler.GetResourceValue("invoiceNotSent", Language);
                objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objCashReceiptResponse;
        }

        /// <summary>
        /// Re-sends the receipt for one payment on an invoice. It loads the invoice with the
        /// request's tender type and fills in defaults for missing values. It keeps only the
        /// payment details whose ReceiptNumber matches the request. Then it builds the mail body
        /// with PopulateMailerBody and sends it through GenerateResponseForMail, with a branch for
        /// each tender type.
        /// </summary>
        public CashReceiptResponse ResendReceipt(ResendReceiptRequest resendReceiptRequest)
        {
            CashReceiptResponse objCashReceiptResponse = new CashReceiptResponse();
            InvoiceDetails objInvoiceDetail = new InvoiceDetails();
            List<MobileApp.Model.PaymentDetail> paymentDetail = new List<MobileApp.Model.PaymentDetail>();
            List<MobileApp.Model.OrderDiscount> orderDiscounts = new List<MobileApp.Model.OrderDiscount>();
            List<MobileApp.Model.SplitItemsDiscount> splitItemsDiscounts = new List<MobileApp.Model.SplitItemsDiscount>();

            string Language = string.Empty;
            var invoiceNumber = resendReceiptRequest.InvoiceNumber;
            var tenderType = resendReceiptRequest.TenderType;
            var customerEmailId = resendReceiptRequest.EmailId;
            var customerMobile = resendReceiptRequest.PhoneNumber;
            var sendVia = resendReceiptRequest.SendVia;
            var deviceUserName = resendReceiptRequest.LoggedInUserName;
            var receiptNumber = resendReceiptRequest.ReceiptNumber;
            var appName = resendReceiptRequest.AppName;
            var countryCodeKey= resendReceiptRequest.CountryCodeKeyValue;
            var whatsappNumber = resendReceiptRequest.WhatsappNumber;
            InvoiceResponse invoiceResponse = new InvoiceResponse();
            // Filled from the invoice's receipt-logo setting and passed to every
            // PopulateMailerBody call.
            bool IsReceiptLogoFlagEnable = false;
            bool isReviewGenerationEnable = false;
            try
            {
                // Only a null user name skips the language lookup; an empty string still runs the
                // stored procedure.
                if (!object.Equals(deviceUserName, null))
                {
                    using (MobileApp_Entities db = new MobileApp_Entities())
                    {
                        var results = db.usp_MultipleMobileMerchantIdByEmailId(deviceUserName, resendReceiptRequest.ParentUserId).FirstOrDefault();
                        if (!object.Equals(results, null))
                        {
                            // Language falls back to empty when the user name is null or no
                            // merchant row matches.
                            Language = GetUserLanguage(Convert.ToInt32(results.UserId), Convert.ToBoolean(results.IsSubUser));
                        }
                    }
                }
                invoiceResponse = GetInvoiceDetail(invoiceNumber, tenderType, Language);
                // An empty request email falls back to the stored customer email. ResponseData and
                // CustomerInfo are read without null checks, so a missing invoice throws here and
                // the result is ReceiptNotSent.
                objInvoiceDetail.CustomerEmailId = string.IsNullOrEmpty(customerEmailId) ? invoiceResponse.ResponseData.CustomerInfo.EmailId : customerEmailId;
                // When the request has no phone number, CustomerMobileNumber is left unset rather
                // than filled from the stored customer info.
                if (!string.IsNullOrEmpty(customerMobile))
                {
                    objInvoiceDetail.CustomerMobileNumber = (string.IsNullOrEmpty(customerMobile)) ? invoiceResponse.ResponseData.CustomerInfo.MobileNumber : customerMobile;
                }
                objInvoiceDetail.CreateInvoiceFrom = invoiceResponse.ResponseData.CreateInvoiceFrom;
                objInvoiceDetail.UpdateInvoiceFrom = invoiceResponse.ResponseData.UpdateInvoiceFrom;
                objInvoiceDetail.InvoiceNumber = invoiceResponse.ResponseData.InvoiceNumber;
                objInvoiceDetail.TenderType = invoiceResponse.ResponseData.TenderType;
                objInvoiceDetail.InvoiceNumber = invoiceResponse.ResponseData.InvoiceNumber;
                objInvoiceDetail.Latitude = invoiceResponse.ResponseData.Latitude;
                objInvoiceDetail.Longitude = invoiceResponse.ResponseData.Longitude;
                objInvoiceDetail.CustomerFirstName = invoiceResponse.ResponseData.CustomerFirstName;
                objInvoiceDetail.CustomerLastName = invoiceResponse.ResponseData.CustomerLastName;
                objInvoiceDetail.M_Language = invoiceResponse.ResponseData.Language;
                objInvoiceDetail.PaymentStatus = invoiceResponse.ResponseData.PaymentStatus;
                objInvoiceDetail.RecieptNumber = invoiceResponse.ResponseData.ReceiptNumber;
                objInvoiceDetail.TotalAmount = invoiceResponse.ResponseData.TotalAmount;
                objInvoiceDetail.SubTotalAmount = invoiceResponse.ResponseData.SubTotalAmount;
                // Null tax, tip and user id become 0, so the mail code always gets numbers for
                // these fields.
                objInvoiceDetail.TaxAmount = (invoiceResponse.ResponseData.TaxAmount == null) ? 0 : invoiceResponse.ResponseData.TaxAmount;
                objInvoiceDetail.TipAmount = (invoiceResponse.ResponseData.TipAmount == null) ? 0 : invoiceResponse.ResponseData.TipAmount;
                objInvoiceDetail.UserId = (invoiceResponse.ResponseData.UserId == null) ? 0 : invoiceResponse.ResponseData.UserId;
                objInvoiceDetail.TenderType = invoiceResponse.ResponseData.TenderType;
                objInvoiceDetail.Reason = invoiceResponse.ResponseData.Reason;
                objInvoiceDetail.PaymentMode = invoiceResponse.ResponseData.PaymentMode;
                // Convert.ToInt32 maps a null CustomerId to 0.
                objInvoiceDetail.CustomerId = Convert.ToInt32(invoiceResponse.ResponseData.CustomerId);
                objInvoiceDetail.IsSpanishLanguage = invoiceResponse.ResponseData.IsSpanishLanguage;
                // MerchantId is set only when MerchantInfo exists, and a null id becomes an empty
                // string.
                if (invoiceResponse.ResponseData.MerchantInfo != null)
                    objInvoiceDetail.MerchantId = invoiceResponse.ResponseData.MerchantInfo.MerchantId == null ? string.Empty : invoiceResponse.ResponseData.MerchantInfo.MerchantId;
                objInvoiceDetail.CardNumber = invoiceResponse.ResponseData.CardNumber;
                objInvoiceDetail.IsSubUser = invoiceResponse.ResponseData.IsSubUser;
                objInvoiceDetail.IssueDate = Convert.ToDateTime(invoiceResponse.ResponseData.IssueDate);

                // DueDate is converted only when present, whereas IssueDate above is always
                // converted.
                if (invoiceResponse.ResponseData.DueDate != null)
                    objInvoiceDetail.DueDate = Convert.ToDateTime(invoiceResponse.ResponseData.DueDate);

                // An empty request SendVia falls back to the channel stored on the invoice.
                objInvoiceDetail.SendVia = (string.IsNullOrEmpty(sendVia)) ? invoiceResponse.ResponseData.SendVia : sendVia;
                objInvoiceDetail.ImagePath = invoiceResponse.ResponseData.ImagePath;
                // A null discount is sent as 0.
                objInvoiceDetail.Discount = Convert.ToDecimal(invoiceResponse.ResponseData.Discount == null ? 0 : invoiceResponse.ResponseData.Discount);
                objInvoiceDetail.IsSplitPayment = invoiceResponse.ResponseData.IsSplitPayment;

                // A missing transaction id is sent as the string "0".
                objInvoiceDetail.TransactionId = (invoiceResponse.ResponseData.TransactionId == null) ? "0" : invoiceResponse.ResponseData.TransactionId;
                // The invoice's own PaymentDetails list is narrowed to the requested receipt, so
                // every branch below sees only those payments. A receipt number with no match
                // gives an empty list, and a null PaymentDetails throws here.
                invoiceResponse.ResponseData.PaymentDetails = invoiceResponse.ResponseData.PaymentDetails.Where(x => x.ReceiptNumber == receiptNumber).ToList();

                IsReceiptLogoFlagEnable = invoiceResponse.ResponseData.IsReceiptLogoFlagEnable;

                // Order and split-item discounts are taken from the invoice; split-item discounts
                // go to every PopulateMailerBody call.
                orderDiscounts = invoiceResponse.ResponseData.OrderDiscounts;
                splitItemsDiscounts = invoiceResponse.ResponseData.splitItemsDiscounts;

                // The request flag decides whether review-generation content goes to both the body
                // builder and the mailer.
                if (resendReceiptRequest.IsReviewGenerationEnable)
                {
                    isReviewGenerationEnable = true;
                }
                else
                {
                    isReviewGenerationEnable = false;
                }
                    // The branch is chosen from the stored tender type, lowercased, and a null
                    // tender type throws into the catch. A value that matches no case sends
                    // nothing and still falls through to the success status below with an
                    // otherwise empty response.
                    switch (invoiceResponse.ResponseData.TenderType.ToLower())
                    {
                        case "invoice":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            // Every branch passes the request's tenderType, not the stored one, to
                            // PopulateMailerBody and then hands the body to
                            // GenerateResponseForMail. The branches differ only in whether order
                            // discounts are also passed to the mailer.
                            var bodyInvoice = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyInvoice, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                        // EMV and card payments share one branch.
                        case "emv":
                        case "card":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            var bodyCard = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyCard, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                        case "cash":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            // orderDiscounts is read again from the invoice. Whether it is null or
                            // not, it is passed as the discount argument to both calls.
                            orderDiscounts = invoiceResponse.ResponseData.OrderDiscounts;
                            if (orderDiscounts != null)
                            {
                                var bodyCash = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                                objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyCash, Language, null, orderDiscounts, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            }
                            else
                            {
                                var bodyCash = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                                objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyCash, Language, null, orderDiscounts, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            }
                            break;
                        case "refund":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            // Refunds handle order discounts the same way as cash receipts.
                            orderDiscounts = invoiceResponse.ResponseData.OrderDiscounts;
                            if (orderDiscounts != null)
                            {
                                var bodyRefund = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                                objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyRefund, Language, null, orderDiscounts, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            }
                            else
                            {
                                var bodyRefund = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                                objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyRefund, Language, null, orderDiscounts, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            }
                            break;
                        case "redeem":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            var body = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, body, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                        case "recurring":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            var bodyRecurring = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyRecurring, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                        case "ach":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            // For ACH the order discounts go to the mailer directly from the
                            // invoice, which is the same list just assigned to orderDiscounts.
                            orderDiscounts = invoiceResponse.ResponseData.OrderDiscounts;
                            var bodyAch = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyAch, Language, null, invoiceResponse.ResponseData.OrderDiscounts, paymentDetail: paymentDetail,IsReviewGeneration: isReviewGenerationEnable,AppName: appName,CountryCode: countryCodeKey);
                            break;
                        case "check":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            var bodyCheck = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyCheck, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                        case "mrdc":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            var bodyMrdc = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyMrdc, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                        case "athmovil":
                            paymentDetail = invoiceResponse.ResponseData.PaymentDetails;
                            var bodyAthmovil = PopulateMailerBody(objInvoiceDetail, invoiceResponse.ResponseData.MerchantInfo, invoiceResponse.ResponseData.CustomerInfo, invoiceResponse.ResponseData.Items, tenderType, null, paymentDetail, isReviewGenerationEnable, IsReceiptLogoFlagEnable, orderDiscounts, splitItemsDiscounts);
                            objCashReceiptResponse = GenerateResponseForMail(objInvoiceDetail, invoiceResponse.ResponseData.Items, invoiceResponse.ResponseData.MerchantInfo, bodyAthmovil, Language, paymentDetail: paymentDetail, IsReviewGeneration: isReviewGenerationEnable, AppName: appName, CountryCode: countryCodeKey);
                            break;
                }
                // Success is set whenever no exception occurred, including the unmatched
                // tender-type case, and replaces any status set by GenerateResponseForMail.
                objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Success", Language);
                objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
            }
            catch (Exception ex)
            {
                // Any exception while loading or mailing returns ReceiptNotSent and Failed in
                // whatever language had been resolved, and logs the error.
                objCashReceiptResponse.Message = GenericHandler.GetResourceValue("ReceiptNotSent", Language);
                objCashReceiptResponse.Status = GenericHandler.GetResourceValue("Failed", Language);
                objCashReceiptResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);
            }
            return objCashReceiptResponse;
        }
        /// <summary>
        /// Checks a user name and token pair with usp_MobileValidateToken and returns its first
        /// result converted to bool. Convert.ToBoolean turns an absent or null result into false.
        /// An exception is logged and also yields false, so a rejected token and a database error
        /// look the same to the caller.
        /// </summary>
        public bool IsValidateToken(TokenRequest tokenRequest)
        {
            bool returnValue = false;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    returnValue = Convert.ToBoolean(db.usp_MobileValidateToken(tokenRequest.UserName, tokenRequest.Token).FirstOrDefault());
                }
            }
            catch (Exception ex)
            {
                ErrorLogging.LogError(ex);
            }
            return returnValue;
        }
    }
}
