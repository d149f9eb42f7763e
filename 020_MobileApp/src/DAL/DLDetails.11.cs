/*
 * Reads and updates invoice and transaction records through the MobileApp_Entities context and
 * turns the results into response models for the app. Most methods first resolve the logged-in
 * user with usp_MultipleMobileMerchantIdByEmailId to choose a language for resource-based
 * messages. The invoice methods then load the invoice through GetInvoiceDetail and pass it to
 * PopulateMailerBody, GenerateResponseForMail or GenerateResponse, all of which live elsewhere in
 * the partial class. Two methods hand card data to GenericHandler for decryption, one of them
 * after a lookup sent through GenericHandler.SendToServer. Every method catches its own exceptions
 * and reports the outcome through status fields on the returned model instead of throwing.
 */
using ACHProfitStar;
using DigitalGiftCard;
using MobileApp.Model;
using MobileApp.Utility;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Data.Entity.ModelConfiguration.Conventions;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;
using Tanneryd.BulkOperations.EF6;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Loads one transaction by system trace and parent invoice number through the stored
        /// procedure and copies its columns into a TransactionResponseModel; only the first row is
        /// used. If the procedure returns no row, reading objTranscationData throws and the empty
        /// catch returns a model with no ResponseCode set. The same happens when
        /// ApprovedOrDeclinedMessage is null at the Contains check.
        /// </summary>
        public TransactionResponseModel GetTransactionBySystemTrace(string SystemTrace, string Parent_InvoiceNumber)
        {
            TransactionResponseModel response = new TransactionResponseModel();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    usp_GetTransactionInfoBySystemTrace_Result objTranscationData = db.usp_GetTransactionInfoBySystemTrace(SystemTrace, Parent_InvoiceNumber).FirstOrDefault();
                    response.TransactionID = objTranscationData.TransactionID;
                    response.AuthCode = objTranscationData.AuthCode;
                    response.SystemTrace = objTranscationData.SystemTrace;
                    response.IVULottoNumber = Convert.ToString(objTranscationData.IVULotoID);
                    response.Host = objTranscationData.Host;
                    response.TerminalID = objTranscationData.TerminalID;
                    response.AID = objTranscationData.AID;
                    response.APPLabel = objTranscationData.APPLabel;
                    response.IAD = objTranscationData.IAD;
                    response.UserID = objTranscationData.UserId;
                    response.TSI = objTranscationData.TSI;
                    response.TVR = objTranscationData.TVR;
                    response.ActualCardType = objTranscationData.ActualCardType;
                    response.CardDigits = objTranscationData.CardNumber;
                    response.CardIssuer = objTranscationData.CardIssuer;
                    response.PaymentMode = objTranscationData.PaymentMode;
                    response.TransactionType = objTranscationData.TransactionType;
                    response.RetrievalRefNo = objTranscationData.RetrievalReferenceNumber;
                    response.DeviceModel = objTranscationData.DeviceModel;
                    if (!string.IsNullOrEmpty(response.IVULottoNumber))
                    {
                        response.IsIVULotoIDGenerate = true;
                    }
                    else
                    {
                        response.IsIVULotoIDGenerate = false;
                    }
                    response.IsIVULotoIDGenerate = true; //THIS VALUE ALWAYS TRUE BECAUSE IVULOTTO CUST ID AVAILABLE OR NOT, IN THE RECEIPT LINE NEED TO SHOW AS IMAGE
                    response.ApprovedOrDeclinedMessage = objTranscationData.ApprovedOrDeclinedMessage;
                    // Success is decided by an ordinal, case-sensitive substring match, so
                    // "Approved 123456" gives statusCodeSuccess. Any other text, including
                    // "APPROVED" or "Declined", gives statusCodeFailed.
                    if (response.ApprovedOrDeclinedMessage.Contains("Approved"))
                    {
                        response.ResponseCode = MobileAppStaticValue.statusCodeSuccess.ToString();
                    }
                    else
                    {
                        response.ResponseCode = MobileAppStaticValue.statusCodeFailed.ToString();
                    }
                }
            }
            catch
            {

            }
            return response;
        }
        /// <summary>
        /// Sets or clears the TimeSheetId on one MobileUserDetails row. The login name and
        /// ParentUserId resolve a UserId through the stored procedure, and that id is matched
        /// against SubUserId, not a primary key. With IsLogout true the value becomes an empty
        /// string and the TimeSheetId argument is ignored. If the procedure finds no user, nothing
        /// is saved and Status and StatusCode stay unset. If no MobileUserDetails row matches, the
        /// null dereference lands in the catch and a failed response comes back.
        /// </summary>
        public UserLoginResponse UpdateTimeSheetId(string TimeSheetId, string LoggedInUserName, bool IsLogout, int ParentUserId = 0)
        {

            ErrorLogging.LogInfo("Entered into UpdateTimeSheetId");
            UserLoginResponse response = new UserLoginResponse();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result objMobileUserDetailsMultiple = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objMobileUserDetailsMultiple, null))
                    {
                        int UserId = Convert.ToInt32(objMobileUserDetailsMultiple.UserId);
                        // FirstOrDefault means only the first row with this SubUserId is updated
                        // when several exist.
                        var user = db.MobileUserDetails.Where(x => x.SubUserId == UserId).FirstOrDefault();

                        if (IsLogout)
                        {
                            user.TimeSheetId = String.Empty;
                        }
                        else
                        {
                            user.TimeSheetId = TimeSheetId;
                        }
                        // One SaveChanges commits the single property change made above.
                        db.SaveChanges();
                        response.Status = MessageLog.Success.ToString();
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                }
            }
            catch (Exception e)
            {
                // Any failure in the lookup, the null dereference or the save ends here with a
                // fixed English message; it does not come from the resource lookup.
                response.Message = "Failed to update time sheet id.";
                response.StatusCode = MobileAppStaticValue.statusCodeFailed.ToString();
                response.Status = MessageLog.Failed.ToString();
                ErrorLogging.LogError(e);
            }
            ErrorLogging.LogInfo("Exit from UpdateTimeSheetId");
            return response;
        }
        /// <summary>
        /// Builds a receipt for an invoice and prepares it for mail or phone delivery. The user
        /// lookup only supplies the language. GetInvoiceDetail loads the invoice. The loaded data
        /// is copied into an InvoiceDetails object, merged with the caller's contact details,
        /// rendered by PopulateMailerBody and packaged by GenerateResponseForMail. A failed invoice
        /// load passes its message and codes straight back. Exceptions are logged and the receipt
        /// response is returned as it stood.
        /// </summary>
        public CashReceiptResponse GenerateReceipt(string InvoiceNumber, string CustomerEmail, string CustomerPhoneNumber, string SendVia, string TenderType, string LoggedInUserName, string AppName, bool IsReviewGenerationEnable, string CountryCodeKeyValue)
        {
            string UserLanguage = string.Empty;
            MobileApp.Model.InvoiceResponse response = new Model.InvoiceResponse();
            InvoiceDetails invoiceDetails = new InvoiceDetails();
            CashReceiptResponse receiptResponse = new CashReceiptResponse();
            var paymentDetails = new List<PaymentDetail>();
            string mailBody = string.Empty;
            var OrderDiscounts = new List<MobileApp.Model.OrderDiscount>();
            var Isdiscountapplied = false;
            Boolean IsReceiptLogoFlagEnable = false;
            var SplitItemsDiscounts = new List<SplitItemsDiscount>();

            ErrorLogging.LogInfo("Generate Reciept Request Invoice Number:" + InvoiceNumber + "CustomerEmail: " + CustomerEmail + " Customer PhoneNumber: " + CustomerPhoneNumber + " SendVia: " + SendVia + " TenderType: " + TenderType + "LoggedInUserName: " + LoggedInUserName);
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Null is passed as the parent user id, unlike the other lookups in this
                    // class. When no user matches, UserLanguage stays empty and is passed on
                    // unchanged.
                    usp_MultipleMobileMerchantIdByEmailId_Result objMobileUserDetailsMultiple = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, null).FirstOrDefault();
                    if (!object.Equals(objMobileUserDetailsMultiple, null))
                    {
                        UserLanguage = GetUserLanguage(Convert.ToInt32(objMobileUserDetailsMultiple.UserId), Convert.ToBoolean(objMobileUserDetailsMultiple.IsSubUser));
                    }
                }
                // TenderType and the resolved language go straight to GetInvoiceDetail. Everything
                // below depends on its ResponseData.
                response = GetInvoiceDetail(InvoiceNumber, TenderType, UserLanguage);
                if (response.StatusCode.Equals(MobileAppStaticValue.statusCodeSuccess) && !object.Equals(response, null))
                {


                    invoiceDetails.CreateInvoiceFrom = response.ResponseData.CreateInvoiceFrom;
                    invoiceDetails.UpdateInvoiceFrom = response.ResponseData.UpdateInvoiceFrom;
                    invoiceDetails.Id = response.ResponseData.Id;
                    // Email, mobile number and SendVia come from the caller's arguments, not the
                    // stored invoice, so a receipt can go to contact details other than those
                    // saved. The remaining fields come from the loaded invoice.
                    invoiceDetails.CustomerEmailId = CustomerEmail;
                    invoiceDetails.CustomerMobileNumber = CustomerPhoneNumber;
                    invoiceDetails.SendVia = SendVia;
                    invoiceDetails.TenderType = response.ResponseData.TenderType;
                    invoiceDetails.CustomerFirstName = response.ResponseData.CustomerFirstName;
                    invoiceDetails.CustomerLastName = response.ResponseData.CustomerLastName;
                    invoiceDetails.CardNumber = response.ResponseData.CardNumber;
                    invoiceDetails.CompanyName = response.ResponseData.CompanyName;
                    invoiceDetails.Latitude = response.ResponseData.Latitude;
                    invoiceDetails.Longitude = response.ResponseData.Longitude;
                    invoiceDetails.IssueDate = Convert.ToDateTime(response.ResponseData.IssueDate);
                    invoiceDetails.MerchantId = response.ResponseData.MerchantId;
                    invoiceDetails.InvoiceNumber = response.ResponseData.InvoiceNumber;
                    invoiceDetails.RecieptNumber = response.ResponseData.ReceiptNumber;
                    invoiceDetails.SubTotalAmount = response.ResponseData.SubTotalAmount;
                    invoiceDetails.TaxAmount = response.ResponseData.TaxAmount;
                    invoiceDetails.TipAmount = response.ResponseData.TipAmount;
                    invoiceDetails.TotalAmount = response.ResponseData.TotalAmount;
                    invoiceDetails.CardNumber = response.ResponseData.CardNumber;
                    invoiceDetails.PaymentMode = response.ResponseData.PaymentMode;
                    invoiceDetails.PaymentStatus = response.ResponseData.PaymentStatus;
                    invoiceDetails.Discount = Convert.ToDecimal(response.ResponseData.Discount);
                    invoiceDetails.CountryCode = response.ResponseData.CountryCode;
                    invoiceDetails.AmountTender = Convert.ToDouble(response.ResponseData.AmountTender);
                    invoiceDetails.AmountChanges = Convert.ToDouble(response.ResponseData.AmountChanges);
                    invoiceDetails.IsSplitPayment = response.ResponseData.IsSplitPayment;
                    invoiceDetails.UserId = response.ResponseData.UserId;
                    invoiceDetails.IsSubUser = response.ResponseData.IsSubUser;
                    invoiceDetails.CustomerId = response.ResponseData.CustomerId;
                    invoiceDetails.IsSpanishLanguage = response.ResponseData.IsSpanishLanguage;

                    // The review-generation flag is what the mail builders receive as their
                    // discount-applied argument.
                    if (IsReviewGenerationEnable)
                    {
                        Isdiscountapplied = true;
                    }
                    else
                    {
                        Isdiscountapplied = false;
                    }

                    if (response.ResponseData.PaymentDetails != null && response.ResponseData.PaymentDetails.Count > 0)
                    {
                        // ToList builds a new list from the same entries, so ResponseData holds
                        // its own list object. Null or empty lists are left as they are.
                        response.ResponseData.PaymentDetails = response.ResponseData.PaymentDetails.ToList();
                    }
                    if (response.ResponseData.OrderDiscounts != null && response.ResponseData.OrderDiscounts.Count > 0)
                    {
                        response.ResponseData.OrderDiscounts = response.ResponseData.OrderDiscounts.ToList();
                    }
                    if (!object.Equals(response.ResponseData.ImagePath, null))
                    {
                        invoiceDetails.ImagePath = response.ResponseData.ImagePath;

                    }
                    // These locals may be null when the invoice had no payment details or order
                    // discounts. The builders below receive them as they are.
                    paymentDetails = response.ResponseData.PaymentDetails;
                    OrderDiscounts = response.ResponseData.OrderDiscounts;
                    IsReceiptLogoFlagEnable = response.ResponseData.IsReceiptLogoFlagEnable;
                    SplitItemsDiscounts = response.ResponseData.splitItemsDiscounts;
                    // Both branches build the body and the mail response with the same arguments.
                    // In the else branch OrderDiscounts reaches PopulateMailerBody as null.
                    if (!object.Equals(OrderDiscounts, null))
                    {
                        // The rendered body becomes the mailBody argument of
                        // GenerateResponseForMail, together with the language, app name and
                        // country code key.
                        mailBody = PopulateMailerBody(invoiceDetails, response.ResponseData.MerchantInfo, response.ResponseData.CustomerInfo, response.ResponseData.Items, TenderType, response.TransactionResponseModel, paymentDetails, Isdiscountapplied, IsReceiptLogoFlagEnable, OrderDiscounts, SplitItemsDiscounts);

                        receiptResponse = GenerateResponseForMail(invoiceDetails, response.ResponseData.Items, response.ResponseData.MerchantInfo, mailBody, UserLanguage, response.TransactionResponseModel, null, paymentDetails, Isdiscountapplied, AppName, CountryCodeKeyValue);
                    }
                    else
                    {
                        mailBody = PopulateMailerBody(invoiceDetails, response.ResponseData.MerchantInfo, response.ResponseData.CustomerInfo, response.ResponseData.Items, TenderType, response.TransactionResponseModel, paymentDetails, Isdiscountapplied, IsReceiptLogoFlagEnable, OrderDiscounts, SplitItemsDiscounts);
                        receiptResponse = GenerateResponseForMail(invoiceDetails, response.ResponseData.Items, response.ResponseData.MerchantInfo, mailBody, UserLanguage, response.TransactionResponseModel, null, paymentDetails, Isdiscountapplied, AppName, CountryCodeKeyValue);

                    }

                }
                else
                {
                    // Message, StatusCode and Status from the failed invoice load are passed to
                    // the caller unchanged.
                    receiptResponse.Message = response.Message;
                    receiptResponse.StatusCode = response.StatusCode;
                    receiptResponse.Status = response.Status;
                }
            }
            catch (Exception e)
            {
                // Only logged. The caller gets receiptResponse as it stood, which is a fresh
                // default object when the failure came before GenerateResponseForMail returned.
                ErrorLogging.LogError(e);
            }


            return receiptResponse;
        }
        /// <summary>
        /// Decrypts card data from the request through GenericHandler.DecryptDataWithKSN_BDK using
        /// KSNValue, ICData and Type, and wraps the result. Status codes are literal strings: "00"
        /// on success and "03" on any exception. The exception itself is neither logged nor
        /// returned.
        /// </summary>
        public DecryptedDataResponse DecryptedDataResponse(DecryptedDataRequest decryptedDataRequest)
        {
            DecryptedDataResponse response = new DecryptedDataResponse();
            DecryptedResponseData objDecryptedResponseData = new DecryptedResponseData();
            try
            {

                // No field of the request is checked first. Any null or malformed input surfaces
                // only as an exception caught below.
                string decryptedData = GenericHandler.DecryptDataWithKSN_BDK(decryptedDataRequest.KSNValue, decryptedDataRequest.ICData, decryptedDataRequest.Type);

                response.Status = "Success";
                response.StatusCode = "00";
                response.Message = "Success";
                objDecryptedResponseData.DecryptedData = decryptedData;
                response.ResponseData = objDecryptedResponseData;

            }
            catch
            {
                response.Status = "Failed";
                response.StatusCode = "03";
                response.Message = "Failed";
            }
            return response;
        }
        /// <summary>
        /// Runs a server lookup and then the same decryption as DecryptedDataResponse. CardNumber
        /// and MerchantID must be non-empty and UserID above zero, otherwise the reply is "Invalid
        /// request data" with "03". ResponseData is attached only at the end, so if either the
        /// lookup or the decryption throws, the caller gets "Failed" and "03" with no BinResponse
        /// at all.
        /// </summary>
        public DecryptedDataResponse DecryptedTLVDataWithBinRange(DecryptedDataRequest decryptedDataRequest)
        {
            DecryptedDataResponse response = new DecryptedDataResponse();
            DecryptedResponseData objDecryptedResponseData = new DecryptedResponseData();
            try
            {
                if (!string.IsNullOrEmpty(decryptedDataRequest.CardNumber) && !string.IsNullOrEmpty(decryptedDataRequest.MerchantID) && decryptedDataRequest.UserID > 0)
                {
                    // Fields are joined as key=value pairs separated by ampersands, with S04 left
                    // empty. For UserID 7, CardNumber "123456" and MerchantID "M1" the text is
                    // "S00=113&S01=7&S02=123456&S03=M1&S04=". Values are appended without any
                    // encoding.
                    StringBuilder strMsgText = new StringBuilder();
                    strMsgText.Append("S00=113&");
                    strMsgText.Append("S01=" + decryptedDataRequest.UserID.ToString());
                    strMsgText.Append("&S02=" + decryptedDataRequest.CardNumber);
                    strMsgText.Append("&S03=" + decryptedDataRequest.MerchantID);
                    strMsgText.Append("&S04=");
                    string MsgText = strMsgText.ToString();

                    string reponseData = GenericHandler.SendToServer(MsgText, MobileAppStaticValue.Credit, true);
                    // Deserialize<string> expects the server reply to be a JSON string literal and
                    // returns its unquoted content. A reply that is not a JSON string throws and
                    // ends in the catch.
                    string result = new JavaScriptSerializer().Deserialize<string>(reponseData);
                    objDecryptedResponseData.BinResponse = result;
                    // Decryption runs only after the lookup has returned and been parsed, so a
                    // lookup failure also blocks the decrypted data.
                    string decryptedData = GenericHandler.DecryptDataWithKSN_BDK(decryptedDataRequest.KSNValue, decryptedDataRequest.ICData, decryptedDataRequest.Type);
                    response.Status = "Success";
                    response.StatusCode = "00";
                    response.Message = "Success";
                    objDecryptedResponseData.DecryptedData = decryptedData;
                    response.ResponseData = objDecryptedResponseData;
                }
                else
                {
                    response.Status = "Failed";
                    response.StatusCode = "03";
                    response.Message = "Invalid request data";
                }
            }
            catch
            {
                response.Status = "Failed";
                response.StatusCode = "03";
                response.Message = "Failed";
            }
            return response;
        }
        /// <summary>
        /// Soft-deletes an unpaid invoice by setting IsDeleted instead of removing the row. The
        /// first row with this InvoiceNumber whose PaymentStatus differs from the lowercased
        /// MessageLog.Success text is chosen. A paid invoice or an unknown number gives
        /// InvoiceNotDeleted. Messages are localized with UserLanguage, which stays empty when the
        /// user lookup finds nothing.
        /// </summary>
        public InvoiceResponse DeleteInvoiceDetail(string invoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            InvoiceResponse response = new InvoiceResponse();
            string UserLanguage = string.Empty;
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result objMobileUserDetailsMultiple = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();
                    if (!object.Equals(objMobileUserDetailsMultiple, null))
                    {
                        UserLanguage = GetUserLanguage(Convert.ToInt32(objMobileUserDetailsMultiple.UserId), Convert.ToBoolean(objMobileUserDetailsMultiple.IsSubUser));
                    }
                    // The status is compared with the lowercased text, so a row whose status
                    // equals that lowercase form is excluded. A single SaveChanges commits the
                    // flag.
                    var objinvoiceDetails = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber && x.PaymentStatus != MessageLog.Success.ToString().ToLower()).FirstOrDefault();
                    if (!object.Equals(objinvoiceDetails, null))
                    {
                        objinvoiceDetails.IsDeleted = true;
                        db.SaveChanges();
                        response.Message = GenericHandler.GetResourceValue("InvoiceDeletedSuccessfully", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        response.Message = GenericHandler.GetResourceValue("InvoiceNotDeleted", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }
                }
            }
            catch (Exception e)
            {
                // Every exception is reported with the InvoiceNotFound message, whatever its
                // cause, and is logged.
                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Message = GenericHandler.GetResourceValue("InvoiceNotFound", UserLanguage);
                ErrorLogging.LogError(e);
            }
            return response;
        }
        /// <summary>
        /// Cancels an invoice, stops its schedule and reminders, and can send a cancellation
        /// notice. The invoice is first loaded through GetInvoiceDetail, and the recurring flag of
        /// that loaded data picks the branch. Each entity change is saved at once, so a failure
        /// partway leaves earlier saves committed. When GetInvoiceDetail returns null the reply is
        /// InvoiceNotCanceled. When it returns no ResponseData the response comes back with no
        /// status set.
        /// </summary>
        public InvoiceResponse CancelInvoice(string invoiceNumber, string LoggedInUserName, string AppName, bool IsSendMail, int ParentUserId = 0)
        {

            InvoiceResponse response = new InvoiceResponse();
            string UserLanguage = string.Empty;
            InvoiceDetails invoiceDetails = new InvoiceDetails();
            MobileApp.Model.InvoiceResponse invoiceResponse = new Model.InvoiceResponse();
            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    usp_MultipleMobileMerchantIdByEmailId_Result objMobileUserDetailsMultiple = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();

                    if (!object.Equals(objMobileUserDetailsMultiple, null))
                    {
                        UserLanguage = GetUserLanguage(Convert.ToInt32(objMobileUserDetailsMultiple.UserId), Convert.ToBoolean(objMobileUserDetailsMultiple.IsSubUser));
                    }
                    // An empty tender type is passed, so the load does not depend on a tender type
                    // from the caller.
                    invoiceResponse = GetInvoiceDetail(invoiceNumber, string.Empty, UserLanguage);

                    if (invoiceResponse != null)
                    {
                        if (invoiceResponse.ResponseData != null)
                        {

                            #region Cancel Recurring Invoice
                            // Recurring case: the parent invoice itself is canceled and its
                            // schedule deactivated. Then the most recent pending child invoice is
                            // canceled and its reminders deactivated.
                            if (invoiceResponse.ResponseData.IsRecurringPayment)
                            {
                                InvoiceDetails objParentInvoiceData = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceResponse.ResponseData.InvoiceNumber).FirstOrDefault();
                                if (objParentInvoiceData != null)
                                {
                                    objParentInvoiceData.IsInvoiceCanceled = true;
                                    // The literal "Invoice Canceled" is stored as PaymentStatus.
                                    // The same text is passed to GenerateResponse as the notice
                                    // type.
                                    objParentInvoiceData.PaymentStatus = "Invoice Canceled";
                                    objParentInvoiceData.InvoiceCanceledDate = DateTime.UtcNow;
                                    db.SaveChanges();
                                    // Only the first RecurringSchedule row linked to the invoice
                                    // Id is deactivated.
                                    var objRecurringScheduleData = db.RecurringSchedule.Where(x => x.InvoiceID == objParentInvoiceData.Id).FirstOrDefault();
                                    if (objRecurringScheduleData != null)
                                    {
                                        objRecurringScheduleData.IsActive = false;
                                        db.SaveChanges();
                                    }

                                }
                                // Children are matched by Parent_InvoiceNumber, with a
                                // PaymentStatus containing "Recurring" and a TenderType containing
                                // "invoice". Ordering by Id descending means only the newest match
                                // is canceled; older matching children are left as they are.
                                InvoiceDetails objFutureChildData = db.InvoiceDetails.Where(x => x.Parent_InvoiceNumber == invoiceResponse.ResponseData.InvoiceNumber && x.PaymentStatus.Contains("Recurring") && x.TenderType.Contains("invoice")).OrderByDescending(x => x.Id).FirstOrDefault();
                                if (objFutureChildData != null)
                                {
                                    objFutureChildData.IsInvoiceCanceled = true;
                                    objFutureChildData.PaymentStatus = "Invoice Canceled";
                                    objFutureChildData.InvoiceCanceledDate = DateTime.UtcNow;
                                    db.SaveChanges();
                                    var objInvoiceRemindersData = db.InvoiceReminders.Where(x => x.InvoiceID == objFutureChildData.Id).ToList();
                                    if (objInvoiceRemindersData != null && objInvoiceRemindersData.Count > 0)
                                    {
                                        // Each reminder is saved on its own. If a later save
                                        // throws, the reminders already deactivated stay
                                        // committed.
                                        foreach (var objReminders in objInvoiceRemindersData)
                                        {
                                            objReminders.IsActive = false;
                                            db.SaveChanges();
                                        }
                                    }
                                }

                                // These values come from the snapshot loaded before the updates
                                // above, so PaymentStatus and IsInvoiceCanceled still hold their
                                // pre-cancellation values when they reach GenerateResponse.
                                invoiceDetails.CustomerEmailId = invoiceResponse.ResponseData.CustomerEmailId;
                                invoiceDetails.Id = invoiceResponse.ResponseData.Id;
                                invoiceDetails.SendVia = invoiceResponse.ResponseData.SendVia;
                                invoiceDetails.CustomerMobileNumber = invoiceResponse.ResponseData.MobileNumber;
                                invoiceDetails.InvoiceNumber = invoiceResponse.ResponseData.InvoiceNumber;
                                invoiceDetails.TenderType = invoiceResponse.ResponseData.TenderType;
                                invoiceDetails.TotalAmount = invoiceResponse.ResponseData.TotalAmount;
                                invoiceDetails.InvoiceTitle = invoiceResponse.ResponseData.InvoiceTitle;
                                invoiceDetails.CompanyName = invoiceResponse.ResponseData.CompanyName;
                                invoiceDetails.DueDate = Convert.ToDateTime(invoiceResponse.ResponseData.DueDate);
                                invoiceDetails.PaymentStatus = invoiceResponse.ResponseData.PaymentStatus;
                                invoiceDetails.CustomerFirstName = invoiceResponse.ResponseData.CustomerFirstName;
                                invoiceDetails.CustomerLastName = invoiceResponse.ResponseData.CustomerLastName;
                                invoiceDetails.CustomerEmailId = invoiceResponse.ResponseData.CustomerEmailId;
                                invoiceDetails.CustomerMobileNumber = invoiceResponse.ResponseData.MobileNumber;
                                invoiceDetails.SubTotalAmount = invoiceResponse.ResponseData.SubTotalAmount;
                                invoiceDetails.UserId = invoiceResponse.ResponseData.UserId;
                                invoiceDetails.IsSubUser = invoiceResponse.ResponseData.IsSubUser;
                                invoiceDetails.IssueDate = Convert.ToDateTime(invoiceResponse.ResponseData.IssueDate);
                                invoiceDetails.IsInvoiceCanceled = invoiceResponse.ResponseData.IsInvoiceCanceled;

                                #region Additional Recipients
                                invoiceDetails.AdditionalRecipients = invoiceResponse.ResponseData.AdditionalRecipients;
                                #endregion
                                #region recurring payment
                                invoiceDetails.Parent_InvoiceNumber = invoiceResponse.ResponseData.Parent_InvoiceNumber;
                                invoiceDetails.IsRecurringPayment = invoiceResponse.ResponseData.IsRecurringPayment;
                                invoiceDetails.CreateInvoiceFrom = invoiceResponse.ResponseData.CreateInvoiceFrom;
                                invoiceDetails.UpdateInvoiceFrom = invoiceResponse.ResponseData.UpdateInvoiceFrom;
                                #endregion

                                // GenerateResponse's return value is not used. The notice does not
                                // affect the status reported below.
                                if (IsSendMail)
                                {
                                    GenerateResponse(invoiceDetails, UserLanguage, "Invoice Canceled", AppName, "", "", "");
                                }
                                // Success is reported whether or not a parent row or a pending
                                // child was found to update.
                                response.Message = GenericHandler.GetResourceValue("InvoiceCanceled", UserLanguage);
                                response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            #endregion
                            else
                            {
                                // Non-recurring case: the invoice itself is canceled, and its own
                                // schedule and every one of its reminders are deactivated.
                                InvoiceDetails objChild = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceResponse.ResponseData.InvoiceNumber).FirstOrDefault();
                                if (objChild != null)
                                {
                                    objChild.IsInvoiceCanceled = true;
                                    objChild.PaymentStatus = "Invoice Canceled";
                                    objChild.InvoiceCanceledDate = DateTime.UtcNow;
                                    db.SaveChanges();
                                    // As in the recurring branch, only the first schedule row for
                                    // this invoice Id is switched off.
                                    var objRecurringScheduleData = db.RecurringSchedule.Where(x => x.InvoiceID == objChild.Id).FirstOrDefault();
                                    if (objRecurringScheduleData != null)
                                    {
                                        objRecurringScheduleData.IsActive = false;
                                        db.SaveChanges();
                                    }
                                    var objInvoiceRemindersData = db.InvoiceReminders.Where(x => x.InvoiceID == objChild.Id).ToList();
                                    if (objInvoiceRemindersData != null && objInvoiceRemindersData.Count > 0)
                                    {
                                        // Reminders are saved one by one here as well, so a failed
                                        // save leaves earlier reminders deactivated.
                                        foreach (var objReminders in objInvoiceRemindersData)
                                        {
                                            objReminders.IsActive = false;
                                            db.SaveChanges();
                                        }
                                    }
                                }
                                // Same snapshot copy as in the recurring branch. The fields
                                // reflect the invoice as loaded before cancellation.
                                invoiceDetails.CustomerEmailId = invoiceResponse.ResponseData.CustomerEmailId;
                                invoiceDetails.Id = invoiceResponse.ResponseData.Id;
                                invoiceDetails.SendVia = invoiceResponse.ResponseData.SendVia;
                                invoiceDetails.CustomerMobileNumber = invoiceResponse.ResponseData.MobileNumber;
                                invoiceDetails.InvoiceNumber = invoiceResponse.ResponseData.InvoiceNumber;
                                invoiceDetails.TenderType = invoiceResponse.ResponseData.TenderType;
                                invoiceDetails.TotalAmount = invoiceResponse.ResponseData.TotalAmount;
                                invoiceDetails.InvoiceTitle = invoiceResponse.ResponseData.InvoiceTitle;
                                invoiceDetails.CompanyName = invoiceResponse.ResponseData.CompanyName;
                                invoiceDetails.DueDate = Convert.ToDateTime(invoiceResponse.ResponseData.DueDate);
                                invoiceDetails.IssueDate = Convert.ToDateTime(invoiceResponse.ResponseData.IssueDate);
                                invoiceDetails.PaymentStatus = invoiceResponse.ResponseData.PaymentStatus;
                                invoiceDetails.CustomerFirstName = invoiceResponse.ResponseData.CustomerFirstName;
                                invoiceDetails.CustomerLastName = invoiceResponse.ResponseData.CustomerLastName;
                                invoiceDetails.CustomerEmailId = invoiceResponse.ResponseData.CustomerEmailId;
                                invoiceDetails.CustomerMobileNumber = invoiceResponse.ResponseData.MobileNumber;
                                invoiceDetails.SubTotalAmount = invoiceResponse.ResponseData.SubTotalAmount;
                                invoiceDetails.UserId = invoiceResponse.ResponseData.UserId;
                                invoiceDetails.IsSubUser = invoiceResponse.ResponseData.IsSubUser;
                                invoiceDetails.IsInvoiceCanceled = invoiceResponse.ResponseData.IsInvoiceCanceled;

                                #region Additional Recipients
                                invoiceDetails.AdditionalRecipients = invoiceResponse.ResponseData.AdditionalRecipients;
                                #endregion
                                #region recurring payment
                                invoiceDetails.Parent_InvoiceNumber = invoiceResponse.ResponseData.Parent_InvoiceNumber;
                                invoiceDetails.IsRecurringPayment = invoiceResponse.ResponseData.IsRecurringPayment;
                                invoiceDetails.CreateInvoiceFrom = invoiceResponse.ResponseData.CreateInvoiceFrom;
                                invoiceDetails.UpdateInvoiceFrom = invoiceResponse.ResponseData.UpdateInvoiceFrom;
                                #endregion
                                if (IsSendMail)
                                {
                                    GenerateResponse(invoiceDetails, UserLanguage, "Invoice Canceled", AppName, "", "", "");
                                }
                                // Reported as success even when no row matched the invoice number
                                // and nothing was changed.
                                response.Message = GenericHandler.GetResourceValue("InvoiceCanceled", UserLanguage);
                                response.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                        }

                    }
                    else
                    {
                        // Reached only when GetInvoiceDetail returned null. A non-null result
                        // without ResponseData skips both this and the success path.
                        response.Message = GenericHandler.GetResourceValue("InvoiceNotCanceled", UserLanguage);
                        response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    }

                }
            }
            catch (Exception e)
            {
                // Any exception, including one thrown after some SaveChanges calls have run, is
                // reported as InvoiceNotFound. Changes already saved are not undone.
                response.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Message = GenericHandler.GetResourceValue("InvoiceNotFound", UserLanguage);
                ErrorLogging.LogError(e);
            }
            return response;
        }
    }
}
