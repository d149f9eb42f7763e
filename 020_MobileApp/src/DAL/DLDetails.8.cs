/*
 * Builds the full invoice detail response the mobile client shows for one invoice number, as one
 * method of the partial DLDetails data-access class. It reads the invoice row through a single
 * Entity Framework context and projects it into an InvoiceInfoResponse. It then fills that object
 * step by step with recurring-schedule data, discounts, attachments, reminders, allowed payment
 * methods, stored cards and bank accounts, per-payment details with masked card numbers and split
 * items, customer data, line items and merchant data. Later steps read values set by earlier ones,
 * such as Parent_UserId, PaymentMode, TenderType and OrderDiscounts, so the order of the blocks
 * matters. Each outcome, including a caught exception, is reported through Status and StatusCode,
 * plus Message on failure, on the returned InvoiceResponse.
 */
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web.Script.Serialization;
using System.Security;
using System.Data.Entity;
using System.Data.SqlClient;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region
         /// <summary>
         /// Looks up one invoice by invoiceNumber and returns its enriched detail. Only Language
         /// changes the result: it picks the localized Status and Message text. The tenderType
         /// argument is only written to the request log; every tender-type decision below uses the
         /// TenderType stored on the invoice row instead. A response object is always returned.
         /// When no row matches, or when any step throws, its Status is Failed and its Message is
         /// the localized InvoiceNotFound text.
         /// </summary>
         public InvoiceResponse GetInvoiceDetail(string invoiceNumber, string tenderType, string Language)
        {
            // A null Language becomes an empty string, so every GetResourceValue call below
            // receives a non-null language argument. Whatever an empty language resolves to is
            // decided inside that helper.
            string UserLanguage = null == Language ? string.Empty : Language;
            // Created before the try block so the catch block can still fill in a Failed status on
            // this same object and return it.
            InvoiceResponse getInvoiceResponse = new InvoiceResponse();
            // Holds nothing useful until the GetTransactionDetail call further down replaces it.
            // It reaches the caller only through the TransactionResponseModel property set right
            // after that call.
            TransactionResponseModel objGetTransactionResponse = new TransactionResponseModel();
            // The base URL for stored files, read from configuration. The signature image URL in
            // the projection is built as this value + invoice number + the subdirectory + "/" +
            // image name. For example, bucket "B/", invoice "INV1" and image "s.png" give
            // "B/INV1/SignatureImage/s.png".
            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
            string subDirectory = "/SignatureImage";

            // The prefix for receipt links. Each payment row later appends the Base64 form of its
            // own receipt number to this value.
            string ReciptURL = ConfigurationManager.AppSettings["MobileReciptURL"];
            // Declared outside the payment loop and reused by every row. For that reason it is
            // reset to empty whenever a row has no receipt number. Without the reset, the previous
            // row's encoded value would end up in the next row's receipt URL.
            string base64Bytes = String.Empty;

            // Logs the raw request values before any database work, so the inputs are on record
            // even when the lookup later fails.
            ErrorLogging.LogInfo("GetInvoiceDetail Request : Invoice Number = " + invoiceNumber + ", tenderType=" + tenderType + ", Language" + Language);

            // Seeds ResponseData before the query runs. The projection below overwrites it either
            // with the first matching row or with null when nothing matches. The later null checks
            // on ResponseData depend on that overwrite.
            getInvoiceResponse.ResponseData = RemoveNullValuesFromInvoiceDetails();
            string receiptNumber = string.Empty;

            // All of the work, from the first query to the final status, runs inside this try. Any
            // exception thrown by a later step (a conversion, a substring, a stored procedure
            // call) ends in the catch block with a Failed response instead of reaching the caller.
            try
            {
                // One context serves every query in this method and is disposed when the block
                // ends. The split-item helpers receive this context as an argument, so their
                // queries run on it as well.
                using (MobileApp_Entities db = new MobileApp_Entities())
                {
                    // Soft-deleted rows are excluded. ToList runs the query at once, and the list
                    // is kept for later steps: its first row supplies InvoiceId for the item
                    // query, and it provides the fallback customer data when the invoice has no
                    // customer id.
                    var invoiceDetailsMaster = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceNumber && !x.IsDeleted).ToList();
                    // Rules of the projection: null strings become empty strings and null amounts
                    // become 0. IssueDate is formatted as MM/dd/yyyy hh:mm tt. ImagePath is built
                    // only when the row has an image name. IsInvoiceParentRecurring is true for
                    // any invoice with a parent number and otherwise copies IsRecurringPayment.
                    // IsRetail is always true. SubTotalAmount and PaidAmount are rounded by
                    // formatting to two places and parsing back, so 19.999 becomes "20.00" and
                    // then 20. Only the first projected row is kept.
                    if (!object.Equals(invoiceDetailsMaster, null))
                    {
                       
                        // PaymentStatus is mapped in this order. A stored "invoice canceled" in
                        // any letter case gives "Canceled". The exact Canceled value gives
                        // "InDraft" on a draft, or Overdue when the due date is before today.
                        // Otherwise the value is compared ignoring case: Success gives Paid,
                        // Authorized stays Authorized, Refunded or Refund give Refunded, Voided or
                        // Void give Voided, and Failed stays Failed. Anything else becomes Due,
                        // including a Canceled invoice that is neither a draft nor overdue. For
                        // example, "SUCCESS" maps to Paid.
                        getInvoiceResponse.ResponseData = invoiceDetailsMaster.Select(objInvoiceDetail => new InvoiceInfoResponse
                        {
                            Id = objInvoiceDetail.Id,
                            InvoiceNumber = null == objInvoiceDetail.InvoiceNumber ? string.Empty : objInvoiceDetail.InvoiceNumber,
                            MerchantId = null == objInvoiceDetail.MerchantId ? string.Empty : objInvoiceDetail.MerchantId,
                            SubTotalAmount = Convert.ToDouble(string.Format("{0:0.00}", objInvoiceDetail.SubTotalAmount)),
                            TaxAmount = objInvoiceDetail.TaxAmount==null?System.Convert.ToDouble(0d):System.Convert.ToDouble(objInvoiceDetail.TaxAmount),
                            TaxPercentage = objInvoiceDetail.TaxPercentage == null?System.Convert.ToDouble(0d):System.Convert.ToDouble(objInvoiceDetail.TaxPercentage),
                            TotalAmount = objInvoiceDetail.TotalAmount==null? System.Convert.ToDouble(0d):System.Convert.ToDouble(objInvoiceDetail.TotalAmount),
                            TipAmount=objInvoiceDetail.TipAmount==null? System.Convert.ToDouble(0d):System.Convert.ToDouble(objInvoiceDetail.TipAmount),
                            
                            InvoiceCanceledDate = Convert.ToString(objInvoiceDetail.InvoiceCanceledDate),
                            DueDate = objInvoiceDetail.DueDate.ToString(),
                            IssueDate = Convert.ToDateTime(objInvoiceDetail.IssueDate).ToString("MM/dd/yyyy hh:mm tt"),
                            IsDraft = objInvoiceDetail.IsDraft,                            
                            IsIxdaraInvoice = objInvoiceDetail.IsIxdaraInvoice,
			                PaymentStatus = (objInvoiceDetail.PaymentStatus.ToLower() == "invoice canceled")? "Canceled" : (objInvoiceDetail.PaymentStatus == MessageLog.Canceled.ToString() && objInvoiceDetail.IsDraft) ? "InDraft" :
                                            (objInvoiceDetail.PaymentStatus == MessageLog.Canceled.ToString() && (objInvoiceDetail.DueDate.Value.Date < System.DateTime.Now.Date)) ? MessageLog.Overdue.ToString() :
                                            !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Success.ToString().ToLower()) ? !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Authorized.ToString().ToLower()) ? !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Refunded.ToString().ToLower()) ? !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Refund.ToString().ToLower()) ? !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Voided.ToString().ToLower()) ? !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Void.ToString().ToLower()) ? !objInvoiceDetail.PaymentStatus.ToString().ToLower().Equals(MessageLog.Failed.ToString().ToLower()) ? MessageLog.Due.ToString() : MessageLog.Failed.ToString() : MessageLog.Voided.ToString() : MessageLog.Voided.ToString() : MessageLog.Refunded.ToString() : MessageLog.Refunded.ToString() : MessageLog.Authorized.ToString() : MessageLog.Paid.ToString(),
                            IsSpanishLanguage = objInvoiceDetail.IsSpanishLanguage,
                            Language = null == objInvoiceDetail.M_Language ? string.Empty : objInvoiceDetail.M_Language,
                            TenderType = null == objInvoiceDetail.TenderType ? string.Empty : objInvoiceDetail.TenderType,
                            SendVia = null == objInvoiceDetail.SendVia ? string.Empty : objInvoiceDetail.SendVia,
                            Latitude = null == objInvoiceDetail.Latitude ? string.Empty : objInvoiceDetail.Latitude,
                            Longitude = null == objInvoiceDetail.Longitude ? string.Empty : objInvoiceDetail.Longitude,
                            ReceiptNumber = null == objInvoiceDetail.RecieptNumber ? string.Empty : objInvoiceDetail.RecieptNumber,
                            RefundedItemId = null == objInvoiceDetail.RefundedItemId ? string.Empty : objInvoiceDetail.RefundedItemId,
                            Parent_InvoiceNumber = null == objInvoiceDetail.Parent_InvoiceNumber ? string.Empty : objInvoiceDetail.Parent_InvoiceNumber,
                            Reason = string.IsNullOrEmpty(objInvoiceDetail.Reason) ? string.Empty : objInvoiceDetail.Reason,
                            IsInvoiceParentRecurring = string.IsNullOrEmpty(objInvoiceDetail.Parent_InvoiceNumber) ? objInvoiceDetail.IsRecurringPayment : true,
                            IsRecurringPayment = objInvoiceDetail.IsRecurringPayment,
                            PaymentMode = null == objInvoiceDetail.PaymentMode ? string.Empty : objInvoiceDetail.PaymentMode,
                            AmountChanges = objInvoiceDetail.AmountChanges == null ? 0 : objInvoiceDetail.AmountChanges,
                            AmountTender = objInvoiceDetail.AmountTender == null ? 0 : objInvoiceDetail.AmountTender,
                            CardNumber = string.IsNullOrEmpty(objInvoiceDetail.CardNumber) ? string.Empty : objInvoiceDetail.CardNumber,
                            CompanyName = null == objInvoiceDetail.CompanyName ? string.Empty : objInvoiceDetail.CompanyName,
                            CountryCode = null == objInvoiceDetail.CountryCode ? string.Empty : objInvoiceDetail.CountryCode,
                            CustomerEmailId = null == objInvoiceDetail.CustomerEmailId ? string.Empty : objInvoiceDetail.CustomerEmailId,
                            CustomerFirstName = null == objInvoiceDetail.CustomerFirstName ? string.Empty : objInvoiceDetail.CustomerFirstName,
                            CustomerLastName = null == objInvoiceDetail.CustomerLastName ? string.Empty : objInvoiceDetail.CustomerLastName,
                            MobileNumber = null == objInvoiceDetail.CustomerMobileNumber ? string.Empty : objInvoiceDetail.CustomerMobileNumber,
                            UserId = objInvoiceDetail.UserId == null ? 0 : objInvoiceDetail.UserId,
                            Parent_UserId = objInvoiceDetail.Parent_UserID == 0 ? 0 : objInvoiceDetail.Parent_UserID,
                            IsSubUser = objInvoiceDetail.IsSubUser,
                            ImagePath = !string.IsNullOrEmpty(objInvoiceDetail.ImagePath) ? bucketPath + objInvoiceDetail.InvoiceNumber + subDirectory + "/" + objInvoiceDetail.ImagePath : string.Empty,
                            CreatedBy = string.IsNullOrEmpty(objInvoiceDetail.CreatedBy) ? string.Empty : objInvoiceDetail.CreatedBy,
                            Discount = objInvoiceDetail.Discount == null ? Convert.ToDouble(0d) : Convert.ToDouble(objInvoiceDetail.Discount),
                            InvoiceDiscount = objInvoiceDetail.Discount == null ? 0 : Convert.ToDouble(objInvoiceDetail.Discount),
                            PaidAmount = Convert.ToDouble(string.Format("{0:0.00}", objInvoiceDetail.PaidAmount)),
                            TotalAmountPaid = objInvoiceDetail.TotalAmountPaid,
                            TransactionId = objInvoiceDetail.TransactionId,
                            IsSplitPayment = objInvoiceDetail.IsSplitPayment,
                            ActualTotalAmount = objInvoiceDetail.ActualTotalAmount,
                            CreateInvoiceFrom = string.IsNullOrEmpty(objInvoiceDetail.CreateInvoiceFrom) ? string.Empty : objInvoiceDetail.CreateInvoiceFrom,
                            UpdateInvoiceFrom = string.IsNullOrEmpty(objInvoiceDetail.UpdateInvoiceFrom) ? string.Empty : objInvoiceDetail.UpdateInvoiceFrom,
                            RecurringEndDate = objInvoiceDetail.RecurringEndDate,
                            AllowCardOnFile = objInvoiceDetail.AllowCardOnFile.GetValueOrDefault(),
                            InvoiceTitle = objInvoiceDetail.InvoiceTitle,
                            InvoiceMessage = objInvoiceDetail.InvoiceMessage,
                            IsShippingAddress = objInvoiceDetail.IsShippingAddress.GetValueOrDefault(),
                            IsEmvTalriVik = objInvoiceDetail.IsEmvTalriVik.GetValueOrDefault(),
                            IsRetail = true,
                            AllowAutomaticPayment = objInvoiceDetail.AllowAutomaticPayment,
                            IsInvoiceCanceled = objInvoiceDetail.IsInvoiceCanceled,
                            IsReminder = objInvoiceDetail.IsReminder.GetValueOrDefault(),
                            IsOptinRewardProgram = objInvoiceDetail.IsOptinRewardProgram,
                            AdditionalRecipients = string.IsNullOrEmpty(objInvoiceDetail.AdditionalRecipients) ? string.Empty: objInvoiceDetail.AdditionalRecipients,
                            AllowTip=objInvoiceDetail.AllowTip.GetValueOrDefault(),
                            LoggedInUserName =objInvoiceDetail.CreatedBy,
                            CustomerId= objInvoiceDetail.CustomerId.GetValueOrDefault(),
                            IsSale =objInvoiceDetail.IsSale,
                        }).FirstOrDefault();

                        // The token pair stored for the invoice's UserId is copied onto the
                        // response when a row exists. Without a row, both token properties are
                        // left as they are.
                        if (getInvoiceResponse.ResponseData != null)
                        {   //code to get publictoken and private token from MobileApp_Entities context
                            ATHMovilToken athMovilToken = db.ATHMovilToken.Where(x => x.UserId == getInvoiceResponse.ResponseData.UserId).FirstOrDefault();
                            if(athMovilToken!=null)
                            {
                                getInvoiceResponse.ResponseData.PublicToken = athMovilToken.PublicToken;
                                getInvoiceResponse.ResponseData.PrivateToken = athMovilToken.PrivateToken;
                            }
                        }

                        // Every enrichment step from here to the remaining-amount calculation
                        // needs a projected row, so all of them sit inside this check.
                        if (getInvoiceResponse.ResponseData != null)
                        {
                            // An invoice with no parent number is looked up in the recurring
                            // schedule view by its own number. A child invoice is looked up by its
                            // parent's number instead. In both cases the response shows the
                            // schedule of the series the invoice belongs to.
                            if (string.IsNullOrEmpty(getInvoiceResponse.ResponseData.Parent_InvoiceNumber))
                            {
                                var parentDetails = db.VRecurringScheduleForMobile.Where(x => x.InvoiceNumber == getInvoiceResponse.ResponseData.InvoiceNumber).FirstOrDefault();
                                if (parentDetails != null)
                                {
                                    getInvoiceResponse.ResponseData.NextInvoiceIssueDate = Convert.ToString(parentDetails.GenerateFutureInvoiceDate);
                                    getInvoiceResponse.ResponseData.NextInvoicePaymentStatus = parentDetails.PaymentStatus;
                                    // Starts at 0, so only schedules whose EndType contains
                                    // "After" report a remaining count. Series that end on another
                                    // condition keep 0.
                                    getInvoiceResponse.ResponseData.RemainingInvoiceCount = 0;
                                    getInvoiceResponse.ResponseData.TotalInvoiceCount = parentDetails == null ? 0 : parentDetails.TotalInvoice;
                                    if (!string.IsNullOrEmpty(parentDetails.EndType))
                                    {

                                        if (parentDetails.EndType.Contains("After"))
                                        {
                                            // The remaining count is EndValue minus (TotalInvoice
                                            // − 1). For example, EndValue "12" with TotalInvoice 5
                                            // gives 12 − 4 = 8.
                                            getInvoiceResponse.ResponseData.RemainingInvoiceCount = parentDetails == null ? 0 : Convert.ToInt32(parentDetails.EndValue) - (parentDetails.TotalInvoice - 1);
                                        }
                                    }
                                }
                            }
                            else
                            {
                                // A child invoice takes the next issue date, next payment status
                                // and total count from its parent's schedule. It does not get a
                                // RemainingInvoiceCount, which keeps whatever value it already
                                // had.
                                var parentDetails = db.VRecurringScheduleForMobile.Where(x => x.InvoiceNumber == getInvoiceResponse.ResponseData.Parent_InvoiceNumber).FirstOrDefault();
                                if (parentDetails != null)
                                {
                                    getInvoiceResponse.ResponseData.NextInvoiceIssueDate = Convert.ToString(parentDetails.GenerateFutureInvoiceDate);
                                    getInvoiceResponse.ResponseData.NextInvoicePaymentStatus = parentDetails.PaymentStatus;
                                    getInvoiceResponse.ResponseData.TotalInvoiceCount = parentDetails == null ? 0 : parentDetails.TotalInvoice;
                                }
                            }

                            // Transaction detail is fetched by the projected invoice number and
                            // attached beside ResponseData, not inside it.
                            objGetTransactionResponse = GetTransactionDetail(getInvoiceResponse.ResponseData.InvoiceNumber, true);
                            getInvoiceResponse.TransactionResponseModel = objGetTransactionResponse;

                            // Order-level discounts for this invoice id. The list is copied only
                            // when at least one row exists, so OrderDiscounts otherwise stays
                            // unset. The Discount recalculation further down checks for exactly
                            // that.
                            var OrderDiscounts = db.MobileOrderDiscount.Where(x => x.InvoiceId == (int)getInvoiceResponse.ResponseData.Id).ToList();
                            if(OrderDiscounts!=null && OrderDiscounts.Count>0)
                            {
                                getInvoiceResponse.ResponseData.OrderDiscounts = OrderDiscounts.Select(x => new Model.OrderDiscount()
                                {
                                    Discount = x.Discount,
                                    DiscountID = x.DiscountID.GetValueOrDefault(),
                                    Price = x.Price.GetValueOrDefault(),
                                    InvoiceId = x.InvoiceId,
                                    Amount = x.amount,
                                    DollarOrPercent = x.dollarOrPercent,
                                    CustomDiscount = x.CustomDiscount
                                }).ToList();
                            }

                            // Split-item discounts are copied in the same way. The invoice id is
                            // turned into a string to fit the model.
                            var SplitOrderDiscounts = db.MobileSplitItemDiscount.Where(x => x.InvoiceId == getInvoiceResponse.ResponseData.Id).ToList();
                            if(SplitOrderDiscounts!=null && SplitOrderDiscounts.Count>0)
                            {
                                getInvoiceResponse.ResponseData.splitItemsDiscounts = SplitOrderDiscounts.Select(x => new Model.SplitItemsDiscount()
                                {
                                    ID = x.ID,
                                    InvoiceId = Convert.ToString(x.InvoiceId),
                                    Discount = x.Discount,
                                    Price = x.Price.GetValueOrDefault(),
                                    SplitId = x.SplitID,
                                    Amount = x.Amount
                                }).ToList();
                            }

                            // Attachments not flagged as deleted get a download URL made of the
                            // bucket path, the InvoiceAttachment folder, the ReferenceId and the
                            // file name. For example, "B/", reference "R7" and "a.pdf" give
                            // "B/InvoiceAttachment/R7/a.pdf". Unlike the signature path, this URL
                            // does not contain the invoice number.
                            var invoiceAttachments = db.InvoiceAttachments.Where(x => x.InvoiceId == getInvoiceResponse.ResponseData.Id && !x.IsDelete).ToList();
                            if(invoiceAttachments!=null && invoiceAttachments.Count>0)
                            {
                                string attachmentBucketPath = ConfigurationManager.AppSettings["BucketPath"];
                                string attachmentSubDirectory = "InvoiceAttachment";
                                getInvoiceResponse.ResponseData.invoiceDetailAttachments = invoiceAttachments.Select(x => new InvoiceDetailAttachments()
                                {
                                    FileName = x.FileName,
                                    Id = x.Id,
                                    ReferenceId = x.ReferenceId,
                                    InvoiceId = x.InvoiceId,
                                    FileSize = x.FileSize,
                                    FilePathUrl = attachmentBucketPath + attachmentSubDirectory + "/" + x.ReferenceId + "/" + x.FileName,
                                    CreatedBy = x.CreatedBy
                                }).ToList();
                            }

                            // A non-recurring invoice defaults SendInvoice to "0", while a
                            // recurring one keeps its projected value. The AfterIssueDate reminder
                            // handled next runs later, so when that reminder exists its
                            // SendInvoice wins for both kinds.
                            if (!getInvoiceResponse.ResponseData.IsRecurringPayment)
                            {
                                getInvoiceResponse.ResponseData.SendInvoice = "0";
                            }

                            var invoiceReminders = db.InvoiceReminders.Where(x => x.InvoiceID == getInvoiceResponse.ResponseData.Id).ToList();
                            if (invoiceReminders != null && invoiceReminders.Count > 0)
                            {
                                // Only the first reminder whose type contains AfterIssueDate is
                                // used, and only for its SendInvoice value. Every other reminder
                                // row becomes an entry in Reminders, which stays unset when there
                                // are none.
                                var afterIssuedate = invoiceReminders.Where(x => x.ReminderType.Contains("AfterIssueDate")).FirstOrDefault();
                                if (afterIssuedate != null)
                                {
                                    getInvoiceResponse.ResponseData.SendInvoice = afterIssuedate.SendInvoice;
                                }

                                var reminders = invoiceReminders.Where(x => !x.ReminderType.Contains("AfterIssueDate")).ToList();
                                if (reminders != null && reminders.Count>0)
                                {
                                    getInvoiceResponse.ResponseData.Reminders = reminders.Select(x => new Model.Reminders()
                                    {
                                        ReminderType = x.ReminderType,
                                        Days = x.Days,
                                        Type = x.Type,
                                        Message = x.Message,
                                        SendInvoice = x.SendInvoice
                                    }).ToList();
                                }

                            }

                            // The invoice's own recurring schedule row, if any, is exposed as
                            // RecurringSchedule. A null RepeatCount shows as 0, and a null
                            // EachInvoiceDue shows as its type's default value.
                            RecurringSchedule objRecurringSchedule = db.RecurringSchedule.Where(x => x.InvoiceID == getInvoiceResponse.ResponseData.Id).FirstOrDefault();
                            if (objRecurringSchedule != null)
                            {
                                getInvoiceResponse.ResponseData.RecurringSchedule = new RecurringScheduleDetail()
                                {
                                    Start = objRecurringSchedule.Start,
                                    RepeatCount = objRecurringSchedule.RepeatCount == null ? 0 : objRecurringSchedule.RepeatCount,
                                    RepeatType = objRecurringSchedule.RepeatType,
                                    EndType = objRecurringSchedule.EndType,
                                    EndValue = objRecurringSchedule.EndValue,
                                    EachInvoiceDue = objRecurringSchedule.EachInvoiceDue.GetValueOrDefault(),
                                    IsAutoPayment = objRecurringSchedule.IsAutoPayment,
                                    IsActive = objRecurringSchedule.IsActive,
                                    IsDelete = objRecurringSchedule.IsDelete
                                };
                            }

                            // The stored procedure decides which payment methods this invoice
                            // accepts. Its first row is copied twice: into flat flags on
                            // ResponseData and into the nested AllowedPaymentMethod object. Both
                            // copies have to be kept in step when a method is added.
                            usp_GetAllowedPaymentMethod_Result objPaymentMethod = db.usp_GetAllowedPaymentMethod(getInvoiceResponse.ResponseData.Id).FirstOrDefault();
                            if (!object.Equals(objPaymentMethod, null))
                            {
                                getInvoiceResponse.ResponseData.IsACH = objPaymentMethod.IsACH;
                                getInvoiceResponse.ResponseData.IsCardTransaction = objPaymentMethod.IsCardTransaction;
                                getInvoiceResponse.ResponseData.IsApplePay = objPaymentMethod.IsApplePay;
                                getInvoiceResponse.ResponseData.IsGooglePay = objPaymentMethod.IsGooglePay;
                                getInvoiceResponse.ResponseData.IsSamsungPay = objPaymentMethod.IsSamsungPay;
                                getInvoiceResponse.ResponseData.IsWalletPay = objPaymentMethod.IsWalletPay;
                                getInvoiceResponse.ResponseData.IsGiftCardPay = objPaymentMethod.IsGiftCardPay;
                                getInvoiceResponse.ResponseData.IsATHMovil = objPaymentMethod.IsATHMovil;

                                getInvoiceResponse.ResponseData.AllowedPaymentMethod = new AllowedPaymentMethodResponse()
                                {
                                    IsACH = objPaymentMethod.IsACH,
                                    IsCardTransaction = objPaymentMethod.IsCardTransaction,
                                    IsApplePay = objPaymentMethod.IsApplePay,
                                    IsGooglePay = objPaymentMethod.IsGooglePay,
                                    IsSamsungPay = objPaymentMethod.IsSamsungPay,
                                    IsWalletPay = objPaymentMethod.IsWalletPay,
                                    IsGiftCardPay = objPaymentMethod.IsGiftCardPay,
                                    IsATHMovil = objPaymentMethod.IsATHMovil,
                                };
                            }
                            
                            // Stored payment sources are loaded only when allowed methods were
                            // found. When both card and ACH are allowed, active non-deleted cards
                            // and bank accounts are both loaded. Card alone loads only cards, and
                            // any other combination loads only bank accounts. Rows are matched on
                            // Parent_UserId and CustomerId as they stand at this point, which is
                            // before Parent_UserId falls back to UserId further down. AsNoTracking
                            // keeps these read-only rows out of the context's change tracker.
                            if(getInvoiceResponse.ResponseData.AllowedPaymentMethod != null)
                            {
                                if (getInvoiceResponse.ResponseData.AllowedPaymentMethod.IsCardTransaction && getInvoiceResponse.ResponseData.AllowedPaymentMethod.IsACH)
                                {
                                    var CardonfileinfodetailList = db.CardONFileInfo.AsNoTracking().Where(x => x.UserId == getInvoiceResponse.ResponseData.Parent_UserId && x.CustomerID == getInvoiceResponse.ResponseData.CustomerId && x.IsDeleted == false && x.IsActive == true).ToList();
                                    if (CardonfileinfodetailList != null && CardonfileinfodetailList.Count > 0)
                                    {
                                        getInvoiceResponse.ResponseData.Cardonfileinfodetail = CardonfileinfodetailList.Select(x => new Model.Cardonfileinfodetail()
                                        {
                                            Address = x.Address,
                                            COFId = Convert.ToInt32(x.COFId),
                                            CardExpiryDate = x.CardExpiryDate,
                                            MerchantId = x.MerchantId,
                                            PostalCode = x.PostalCode,
                                            CardHolderName = x.CardHolderName,
                                            CompanyName = x.CompanyName,
                                            CustomerID = x.CustomerID,
                                            CardNumber = x.CardNumber,
                                            IsDefaultCard = x.IsDefaultCard,
                                            City = x.City,
                                            State = x.State,
                                            IsDeleted = x.IsDeleted,
                                            IsApplySurcharge = x.IsApplySurcharge,
                                            PrimaryAccountNumber = x.PrimaryAccountNumber,
                                            UserId = x.UserId
                                        }).ToList();
                                    }

                                    // Unlike the card list, this list is assigned even when the
                                    // query returns no rows, so Achdetailsonfileinfodetails ends
                                    // up as an empty list rather than unset.
                                    var achdetailsonfileinfodetailsList = db.ACHDetailsONFileInfo.AsNoTracking().Where(x => x.UserId == getInvoiceResponse.ResponseData.Parent_UserId && x.CustomerID == getInvoiceResponse.ResponseData.CustomerId && x.IsDeleted == false && x.IsActive == true).ToList();
                                    if (achdetailsonfileinfodetailsList != null)
                                    {
                                        getInvoiceResponse.ResponseData.Achdetailsonfileinfodetails = achdetailsonfileinfodetailsList.Select(x => new Model.Achdetailsonfileinfodetails()
                                        {
                                            ACHDOFId = x.ACHDOFId,
                                            FirstName = x.FirstName,
                                            LastName = x.LastName,
                                            CompanyName = x.CompanyName,
                                            Address = x.Address,
                                            CustomerID = Convert.ToInt32(x.CustomerID),
                                            EmailId = x.EmailId,
                                            City = x.City,
                                            State = x.State,
                                            UserId = x.UserId,
                                            MerchantId = x.MerchantId,
                                            PostalCode = x.PostalCode,
                                            TerminalId = x.TerminalId,
                                            AccountNumber = x.AccountNumber,
                                            RoutingNumber = x.RoutingNumber,
                                            ACHType = x.ACHType,
                                            IsBusinessPayment = x.IsBusinessPayment,
                                            IsActive = x.IsActive,
                                            IsDefault = x.IsDefault,
                                            IsDeleted = x.IsDeleted

                                        }).ToList();

                                    }

                                }
                                else
                                {
                                    // Card-only branch: cards are loaded here, and the bank
                                    // account list stays unset.
                                    if (getInvoiceResponse.ResponseData.AllowedPaymentMethod.IsCardTransaction)
                                    {
                                        var CardonfileinfodetailList = db.CardONFileInfo.AsNoTracking().Where(x => x.UserId == getInvoiceResponse.ResponseData.Parent_UserId && x.CustomerID == getInvoiceResponse.ResponseData.CustomerId && x.IsDeleted == false && x.IsActive == true).ToList();
                                        if(CardonfileinfodetailList!=null && CardonfileinfodetailList.Count>0)
                                        {
                                            getInvoiceResponse.ResponseData.Cardonfileinfodetail= CardonfileinfodetailList.Select(x => new Model.Cardonfileinfodetail()
                                            {
                                                COFId = Convert.ToInt32(x.COFId),
                                                CardExpiryDate = x.CardExpiryDate,
                                                MerchantId = x.MerchantId,
                                                PostalCode = x.PostalCode,
                                                CompanyName = x.CompanyName,
                                                CustomerID = x.CustomerID,
                                                CardNumber = x.CardNumber,
                                                IsDefaultCard = x.IsDefaultCard,
                                                IsDeleted = x.IsDeleted,
                                                IsApplySurcharge = x.IsApplySurcharge,
                                                PrimaryAccountNumber = x.PrimaryAccountNumber,
                                                UserId = x.UserId,
                                                Address = x.Address,
                                                State = x.State,
                                                City = x.City
                                            }).ToList();
                                        }
                                        
                                    }
                                    else
                                    {
                                        // Reached whenever card transactions are not allowed. Only
                                        // bank accounts are loaded, and the card list stays unset.
                                        var achdetailsonfileinfodetailsList = db.ACHDetailsONFileInfo.AsNoTracking().Where(x => x.UserId == getInvoiceResponse.ResponseData.Parent_UserId && x.CustomerID == getInvoiceResponse.ResponseData.CustomerId && x.IsDeleted == false && x.IsActive == true).ToList();
                                        if (achdetailsonfileinfodetailsList != null)
                                        {
                                            getInvoiceResponse.ResponseData.Achdetailsonfileinfodetails = achdetailsonfileinfodetailsList.Select(x => new Model.Achdetailsonfileinfodetails()
                                            {
                                                ACHDOFId = x.ACHDOFId,
                                                FirstName = x.FirstName,
                                                LastName = x.LastName,
                                                CompanyName = x.CompanyName,
                                                Address = x.Address,
                                                CustomerID = Convert.ToInt32(x.CustomerID),
                                                EmailId = x.EmailId,
                                                City = x.City,
                                                State = x.State,
                                                UserId = x.UserId,
                                                MerchantId = x.MerchantId,
                                                PostalCode = x.PostalCode,
                                                TerminalId = x.TerminalId,
                                                AccountNumber = x.AccountNumber,
                                                RoutingNumber = x.RoutingNumber,
                                                ACHType = x.ACHType,
                                                IsBusinessPayment = x.IsBusinessPayment,
                                                IsActive = x.IsActive,
                                                IsDefault = x.IsDefault,
                                                IsDeleted = x.IsDeleted

                                            }).ToList();

                                        }
                                    }
                                }
                            }

                            // Payment rows are read before the discount step, because a refund
                            // invoice takes its discount from the last of these rows.
                            List<USP_GetPaymentDetails_Result> objGetPaymentDetails = db.USP_GetPaymentDetails(getInvoiceResponse.ResponseData.InvoiceNumber).ToList();
                            List<Model.PaymentDetail> paymentDetails = new List<Model.PaymentDetail>();

                            // Runs only when order discounts were loaded, and then Discount is
                            // recalculated. A refund invoice, compared ignoring case, uses
                            // OrderDiscount from the last payment row. Any other invoice sums the
                            // discount prices: 2.00 and 3.50 give 5.5. Without order discounts,
                            // the projected Discount is kept.
                            if (getInvoiceResponse.ResponseData.OrderDiscounts != null && getInvoiceResponse.ResponseData.OrderDiscounts.Count > 0)
                            {
                                if (getInvoiceResponse.ResponseData.TenderType.ToLower() == "refund")
                                {
                                    getInvoiceResponse.ResponseData.Discount = Convert.ToDouble(objGetPaymentDetails.LastOrDefault().OrderDiscount);
                                }
                                else
                                {
                                    getInvoiceResponse.ResponseData.Discount = Convert.ToDouble(getInvoiceResponse.ResponseData.OrderDiscounts.Sum(x => x.Price));
                                }

                            }

                            // A zero Parent_UserId is replaced with the invoice's UserId, where a
                            // null UserId becomes 0. The user data and receipt configuration
                            // lookups below are keyed on this result. The stored payment sources
                            // above were queried before this replacement.
                            if (getInvoiceResponse.ResponseData.Parent_UserId == 0)
                            {
                                getInvoiceResponse.ResponseData.Parent_UserId = Convert.ToInt32(getInvoiceResponse.ResponseData.UserId);
                            }

                            // Settings for that user: merchant category code, 3-D Secure flag,
                            // discount flag and ActualDiscount. The Convert calls turn null values
                            // into false or 0, so the response always carries a value.
                            var objUserData = db.usp_GetUserData(getInvoiceResponse.ResponseData.Parent_UserId).FirstOrDefault();
                            if(objUserData != null)
                            {
                                getInvoiceResponse.ResponseData.MerchantCateGoryCode = objUserData.MerchantCategoryCode;
                                getInvoiceResponse.ResponseData.Is3dSecure = Convert.ToBoolean(objUserData.Is3dSecure);
                                getInvoiceResponse.ResponseData.IsDiscountApply = Convert.ToBoolean(objUserData.IsDiscountApply);
                                getInvoiceResponse.ResponseData.ActualDiscount = Convert.ToDouble(objUserData.ActualDiscount);
                            }

                            // Each payment row becomes one PaymentDetail. Common fields are filled
                            // first. Then tender-specific fields are added by an emv/athmovil
                            // chain, a separate card check and a longer chain from mrdc to ach.
                            // Since the compared tender values are distinct, at most one tender
                            // branch writes to any row.
                            foreach (USP_GetPaymentDetails_Result result in objGetPaymentDetails)
                            {
                                Model.PaymentDetail paymentDetail = new Model.PaymentDetail();
                                // The cashier name comes from the row's creator id and sub-user
                                // flag. A missing creator id is passed as 0.
                                paymentDetail.CashierName = getEmployeeNameById(db, result.MPDCreatedOn.GetValueOrDefault(), result.MPDIsSubUser);
                                // The receipt number is encoded as UTF-8 bytes and then as Base64
                                // before being appended to the receipt URL prefix. For example,
                                // receipt "R1" becomes "UjE=". A row without a receipt number gets
                                // the bare prefix.
                                if (result.MPDReceiptNumber != null)
                                {
                                    byte[] bytes = System.Text.Encoding.UTF8.GetBytes(result.MPDReceiptNumber);
                                    base64Bytes = Convert.ToBase64String(bytes);
                                }
                                else { base64Bytes = string.Empty; }
                                paymentDetail.IsTipAdjusted = result.MPDIsTipAdjusted;
                                paymentDetail.OrderNumber = result.MPDOrderNumber;
                                paymentDetail.TenderType = result.MPDTenderType;
                                paymentDetail.PaidAmount = result.MPDPaidAmount;
                                // CreatedDate is stored as a string here. The time-zone step
                                // further down parses it back into a DateTime to compute
                                // PrintReceiptTime.
                                paymentDetail.CreatedDate = Convert.ToDateTime(result.MPDCreatedDate).ToString();
                                // Bank account and routing numbers are stored encrypted. They are
                                // decrypted here for every row that has them, whatever the tender
                                // type, and null values become empty strings.
                                paymentDetail.AccNum = result.ACHAccNum == null ? string.Empty : EncryptManager.Decrypt(result.ACHAccNum);
                                paymentDetail.RoutingNumber = result.ACHRoutingNumber == null ? string.Empty : EncryptManager.Decrypt(result.ACHRoutingNumber);
                                paymentDetail.Controlnumber = result.GCControlnumber == null ? string.Empty : result.GCControlnumber;
                                paymentDetail.AmountChanges = Convert.ToDouble(result.IDSAmountChanges);
                                paymentDetail.AmountTender = Convert.ToDouble(result.IDSAmountTender);
                                paymentDetail.AchStatus = result.ATIAchStatus == null ? string.Empty : result.ATIAchStatus;
                                paymentDetail.Reasonmsg = result.ATIReasonMsg == null ? string.Empty : result.ATIReasonMsg;
                                paymentDetail.ACH_Status = result.ACH_STATUS == null ? string.Empty : result.ACH_STATUS;
                                paymentDetail.StatusCode = result.ATIStatusCode == null ? string.Empty : result.ATIStatusCode;
                                paymentDetail.TypeOfRecord = result.RecordType == null ? string.Empty : result.RecordType;
                                paymentDetail.AID = result.TIAID == null ? string.Empty : result.TIAID;
                                paymentDetail.AuthCode = result.TIAuthCode == null ? string.Empty : result.TIAuthCode;
                                // Convert.ToInt32 turns a null IVU lottery id into 0. The tender
                                // branches below set this value again from the same source, or for
                                // tortanor rows from PSRIVULotoID.
                                paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                paymentDetail.IuvlotoNumber = result.IVULOTONUMBER == null ? string.Empty : result.IVULOTONUMBER;
                                paymentDetail.ReceiptNumber = result.MPDReceiptNumber;
                                // Concatenation never yields null, so the check below passes for
                                // every row, and a missing short URL is stored as an empty string.
                                paymentDetail.ReceiptURL = ReciptURL + base64Bytes;
                                paymentDetail.Type = result.Type;
                                if (paymentDetail.ReceiptURL != null)
                                {
                                    paymentDetail.ReceiptShortedUrl = result.ReceiptShortUrl == null ? string.Empty : result.ReceiptShortUrl;
                                }

                               
                                // Disputed-days countdown: the stored date minus today, in whole
                                // days, because both sides are cut to their date. A date ten days
                                // ahead gives "10". A date in the past gives a negative number,
                                // which is reported as "0". Rows without a date leave
                                // leftDisputedDays unset.
                                if (result.leftDisputedDays != null)
                                {
                                    TimeSpan? timeSpan = result.leftDisputedDays.Value.Date - System.DateTime.Now.Date;
                                    string days = timeSpan.Value.TotalDays.ToString();
                                    int leftDays = Convert.ToInt32(days);
                                    if (leftDays > 0)
                                    {
                                        paymentDetail.leftDisputedDays = leftDays.ToString();
                                    }
                                    else
                                    {
                                        paymentDetail.leftDisputedDays = "0";
                                    }
                                }
                                // These fields are copied as stored. For invoice and ecom rows,
                                // the branches below may overwrite PaymentMode or TenderType.
                                paymentDetail.PaymentMode = result.PaymentMode;
                                paymentDetail.PaymentStatus = result.PaymentStatus;
                                paymentDetail.OrderDiscount = result.OrderDiscount;
                                paymentDetail.OrderType = result.OrderType;
                                paymentDetail.TaxAmount = result.TaxAmount;
                                paymentDetail.ItemIds = result.ItemIds;
                                paymentDetail.SplitItemIds = result.SplitItemIds;
                                paymentDetail.IsRefundedByAmount = result.IsRefundedByAmount.GetValueOrDefault();

                                // EMV rows carry card type, issuer, trace, transaction id and the
                                // PIN and debit flags. Their full card number is stored encrypted
                                // and is decrypted only so that it can be masked.
                                if (result.MPDTenderType.ToLower().Equals("emv")) // if included to display detail of mpd tender type emv
                                {
                                    paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                    paymentDetail.ActualCardType = result.TICardType;
                                    paymentDetail.CardIssuer = result.TICardIssuer;
                                    paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                    paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                    paymentDetail.PinFlag = Convert.ToInt32(result.TIPinFlag);
                                    paymentDetail.IsPinlessDebit = result.TI_IsPinlessDebit;
                                    paymentDetail.IsSignatureDebit = result.TI_IsSignatureDebit;
                                    string Cardnumber = (result.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(result.TIFullCardNumber));
                                    string desireCardNumber = string.Empty;

                                    // The mask keeps the first six and last four characters and
                                    // puts an X in place of each character between them. For
                                    // example, "1234567890123456" becomes "123456XXXXXX3456". A
                                    // decrypted value shorter than ten characters makes Substring
                                    // or the string constructor throw, which sends the whole
                                    // request to the catch block.
                                    if (!string.IsNullOrEmpty(Cardnumber))
                                    {
                                        string firstSix = Cardnumber.Substring(0, 6);
                                        string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                        string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                        desireCardNumber = firstSix + desireRemaining + lastFour;
                                        paymentDetail.MaskedCardNumber = desireCardNumber;
                                    }
                                }
                                else if (result.MPDTenderType.ToLower().Equals("athmovil"))
                                {
                                    // ATH rows only add their reference number and transaction id.
                                    // They get no card fields and no mask.
                                    paymentDetail.ATHReferenceNo = result.ATHReferenceNo;
                                    paymentDetail.ATHTransactionId = result.ATHTransactionId;
                                }

                                // This is a separate if, not a continuation of the chain above.
                                // Card rows get the same card fields and mask as EMV rows, but
                                // without the PIN and debit flags.
                                if (result.MPDTenderType.ToLower().Equals("card"))
                                {
                                    paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                    paymentDetail.ActualCardType = result.TICardType;
                                    paymentDetail.CardIssuer = result.TICardIssuer;
                                    paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                    paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                    string Cardnumber = (result.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(result.TIFullCardNumber));
                                    string desireCardNumber = string.Empty;

                                    if (!string.IsNullOrEmpty(Cardnumber))
                                    {
                                        string firstSix = Cardnumber.Substring(0, 6);
                                        string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                        string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                        desireCardNumber = firstSix + desireRemaining + lastFour;
                                        paymentDetail.MaskedCardNumber = desireCardNumber;
                                    }
                                }

                                if (result.MPDTenderType.ToLower().Equals("mrdc"))
                                {
                                    paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                    // MRDC rows use MrdcId both as the trace number and as the ID.
                                    // The full card number is not decrypted, so these rows get no
                                    // masked number.
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.MrdcId);
                                    paymentDetail.ActualCardType = result.TICardType;
                                    paymentDetail.CardIssuer = result.TICardIssuer;
                                    paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                    paymentDetail.ID = Convert.ToInt32(result.MrdcId);
                                }
                                else if (result.MPDTenderType.ToLower().Equals("ecom"))
                                {
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                    paymentDetail.ActualCardType = result.TICardType;
                                    paymentDetail.CardIssuer = result.TICardIssuer;
                                    paymentDetail.TenderType = result.TITransactionType;
                                    paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                    // For ecom rows, TenderType is replaced by the transaction
                                    // type, and "creditsale" in any case becomes "Card". The
                                    // refund check after this loop compares this replaced value,
                                    // so an ecom row counts as a refund there only when its
                                    // transaction type reads "refund".
                                    if (paymentDetail.TenderType.ToLower() == "creditsale")
                                    {
                                        paymentDetail.TenderType = "Card";
                                    }
                                    else
                                    {
                                        paymentDetail.TenderType = result.TITransactionType;
                                    }
                                    paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);

                                    paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                    string Cardnumber = (result.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(result.TIFullCardNumber));
                                    string desireCardNumber = string.Empty;

                                    if (!string.IsNullOrEmpty(Cardnumber))
                                    {
                                        string firstSix = Cardnumber.Substring(0, 6);
                                        string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                        string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                        desireCardNumber = firstSix + desireRemaining + lastFour;
                                        paymentDetail.MaskedCardNumber = desireCardNumber;
                                    }
                                }
                                else if (result.MPDTenderType.ToLower().Equals("redeem"))
                                {
                                    // Redeem rows mask the gift card number as stored, without
                                    // decrypting it. Trace and ID come from the gift card
                                    // transaction columns.
                                    paymentDetail.CardNumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.GCSystemTrace);
                                    paymentDetail.ID = Convert.ToInt32(result.GTTransactionId);
                                    string GiftCardnumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                    string desireGiftCardNumber = string.Empty;

                                    if (!string.IsNullOrEmpty(GiftCardnumber))
                                    {
                                        string firstSix = GiftCardnumber.Substring(0, 6);
                                        string lastFour = GiftCardnumber.Substring(GiftCardnumber.Length - 4, 4);
                                        string desireRemaining = new string('X', GiftCardnumber.Length - firstSix.Length - lastFour.Length);
                                        desireGiftCardNumber = firstSix + desireRemaining + lastFour;
                                        paymentDetail.MaskedCardNumber = desireGiftCardNumber;
                                    }
                                }
                                else if (result.MPDTenderType.ToLower().Equals("giftcard"))
                                {
                                    // Gift card rows are handled the same way as redeem rows. The
                                    // two values are kept as separate branches.
                                    paymentDetail.CardNumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.GCSystemTrace);
                                    paymentDetail.ID = Convert.ToInt32(result.GTTransactionId);
                                    string GiftCardnumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                    string desireGiftCardNumber = string.Empty;

                                    if (!string.IsNullOrEmpty(GiftCardnumber))
                                    {
                                        string firstSix = GiftCardnumber.Substring(0, 6);
                                        string lastFour = GiftCardnumber.Substring(GiftCardnumber.Length - 4, 4);
                                        string desireRemaining = new string('X', GiftCardnumber.Length - firstSix.Length - lastFour.Length);
                                        desireGiftCardNumber = firstSix + desireRemaining + lastFour;
                                        paymentDetail.MaskedCardNumber = desireGiftCardNumber;
                                    }
                                }
                                else if (result.MPDTenderType.ToLower().Equals("refund"))
                                {
                                    // A refund row is detailed by its own PaymentMode: cash, emv,
                                    // card, giftcard, redeem or ach. Each case fills the same
                                    // fields its matching tender branch fills. A mode outside this
                                    // list keeps only the common fields.
                                    if (result.PaymentMode.ToLower().Equals("cash"))
                                    {
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                        paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                    }
                                    else if (result.PaymentMode.ToLower().Equals("emv"))
                                    {
                                        paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                        paymentDetail.ActualCardType = result.TICardType;
                                        paymentDetail.CardIssuer = result.TICardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                        paymentDetail.PinFlag = Convert.ToInt32(result.TIPinFlag);
                                        paymentDetail.IsPinlessDebit = result.TI_IsPinlessDebit;
                                        paymentDetail.IsSignatureDebit = result.TI_IsSignatureDebit;
                                        string Cardnumber = (result.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(result.TIFullCardNumber));
                                        string desireCardNumber = string.Empty;

                                        if (!string.IsNullOrEmpty(Cardnumber))
                                        {
                                            string firstSix = Cardnumber.Substring(0, 6);
                                            string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                            string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                            desireCardNumber = firstSix + desireRemaining + lastFour;
                                            paymentDetail.MaskedCardNumber = desireCardNumber;
                                        }
                                    }
                                    else if (result.PaymentMode.ToLower().Equals("card"))
                                    {
                                        paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                        paymentDetail.ActualCardType = result.TICardType;
                                        paymentDetail.CardIssuer = result.TICardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                        string Cardnumber = (result.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(result.TIFullCardNumber));
                                        string desireCardNumber = string.Empty;

                                        if (!string.IsNullOrEmpty(Cardnumber))
                                        {
                                            string firstSix = Cardnumber.Substring(0, 6);
                                            string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                            string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                            desireCardNumber = firstSix + desireRemaining + lastFour;
                                            paymentDetail.MaskedCardNumber = desireCardNumber;
                                        }
                                    }
                                    else if (result.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        // Unlike the refund redeem case below, a refunded gift
                                        // card also carries the IVU lottery id.
                                        paymentDetail.CardNumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.GCSystemTrace);
                                        paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(result.GTTransactionId);
                                        string GiftCardnumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                        string desireGiftCardNumber = string.Empty;

                                        if (!string.IsNullOrEmpty(GiftCardnumber))
                                        {
                                            string firstSix = GiftCardnumber.Substring(0, 6);
                                            string lastFour = GiftCardnumber.Substring(GiftCardnumber.Length - 4, 4);
                                            string desireRemaining = new string('X', GiftCardnumber.Length - firstSix.Length - lastFour.Length);
                                            desireGiftCardNumber = firstSix + desireRemaining + lastFour;
                                            paymentDetail.MaskedCardNumber = desireGiftCardNumber;
                                        }
                                    }
                                    else if (result.PaymentMode.ToLower().Equals("redeem"))
                                    {
                                        paymentDetail.CardNumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.GCSystemTrace);
                                        paymentDetail.ID = Convert.ToInt32(result.GTTransactionId);
                                        string GiftCardnumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                        string desireGiftCardNumber = string.Empty;

                                        if (!string.IsNullOrEmpty(GiftCardnumber))
                                        {
                                            string firstSix = GiftCardnumber.Substring(0, 6);
                                            string lastFour = GiftCardnumber.Substring(GiftCardnumber.Length - 4, 4);
                                            string desireRemaining = new string('X', GiftCardnumber.Length - firstSix.Length - lastFour.Length);
                                            desireGiftCardNumber = firstSix + desireRemaining + lastFour;
                                            paymentDetail.MaskedCardNumber = desireGiftCardNumber;
                                        }
                                    }
                                    else if (result.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        // ACH refunds decrypt the account and routing numbers
                                        // again. They also take the reference, account type,
                                        // transaction number and request id. AchId is used as both
                                        // AchId and ID.
                                        paymentDetail.AccNum = EncryptManager.Decrypt(result.ACHAccNum);
                                        paymentDetail.RoutingNumber = EncryptManager.Decrypt(result.ACHRoutingNumber);
                                        paymentDetail.ReferenceNumber =result.ACHReferenceNumber;
                                        paymentDetail.AccountType = result.ACHAccountType;
                                        paymentDetail.TransactionNumber = result.ACHTransactionNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.ATIRequestId);
                                        paymentDetail.AchId =result.AchId.GetValueOrDefault();
                                        paymentDetail.ID = result.AchId.GetValueOrDefault();
                                    }

                                }
                                else if (result.MPDTenderType.ToLower().Equals("cash"))
                                {
                                    // Cash rows only carry a trace number and a transaction id.
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                    paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                }
                                else if (result.MPDTenderType.ToLower().Equals("invoice"))
                                {
                                    // Invoice rows branch on the invoice-level PaymentMode, not on
                                    // the row's own mode. Check payments only expose the decrypted
                                    // bank numbers and the transaction id.
                                    if (getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("check"))
                                    {
                                        paymentDetail.AccNum = EncryptManager.Decrypt(result.ACHAccNum);
                                        paymentDetail.RoutingNumber = EncryptManager.Decrypt(result.ACHRoutingNumber);
                                        paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                    }
                                    else if (getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("ach"))
                                    {
                                        paymentDetail.AccNum = EncryptManager.Decrypt(result.ACHAccNum);
                                        paymentDetail.RoutingNumber = EncryptManager.Decrypt(result.ACHRoutingNumber);
                                        paymentDetail.ReferenceNumber = result.ACHReferenceNumber;
                                        paymentDetail.AccountType = result.ACHAccountType;
                                        paymentDetail.TransactionNumber = result.ACHTransactionNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.ATIRequestId);
                                        paymentDetail.AchId = result.AchId.GetValueOrDefault();
                                        paymentDetail.ID = result.AchId.GetValueOrDefault();
                                    }
                                    else if (getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("debit") || getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("credit") || getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("debitcard") || getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("creditcard") || getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("applepay") || getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("googlepay"))
                                    {
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.TISystemTrace);
                                        paymentDetail.ActualCardType = result.TICardType;
                                        paymentDetail.CardIssuer = result.TICardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(result.TIIVULotoID);
                                        paymentDetail.ID = Convert.ToInt32(result.TransactionID);
                                        paymentDetail.PaymentMode = "emv";
                                        paymentDetail.CardNumber = (result.TICardNumber == null ? string.Empty : result.TICardNumber);
                                        paymentDetail.PinFlag = Convert.ToInt32(result.TIPinFlag);
                                        paymentDetail.IsPinlessDebit = result.TI_IsPinlessDebit;
                                        paymentDetail.IsSignatureDebit = result.TI_IsSignatureDebit;
                                        string Cardnumber = (result.TIFullCardNumber == null ? string.Empty : EncryptManager.Decrypt(result.TIFullCardNumber));
                                        string desireCardNumber = string.Empty;

                                        if (!string.IsNullOrEmpty(Cardnumber))
                                        {
                                            string firstSix = Cardnumber.Substring(0, 6);
                                            string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                            string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                            desireCardNumber = firstSix + desireRemaining + lastFour;
                                            paymentDetail.MaskedCardNumber = desireCardNumber;
                                        }
                                    }
                                    else if (getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("tortanor"))
                                    {
                                        // Tortanor rows take the card number from the invoice
                                        // itself, and take trace, card type, issuer and lottery id
                                        // from the PSR columns. No mask is applied.
                                        paymentDetail.CardNumber = getInvoiceResponse.ResponseData.CardNumber;
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.PSRSystemTrace);
                                        paymentDetail.ActualCardType = result.PSRCardType;
                                        paymentDetail.CardIssuer = result.PSRCardIssuer;
                                        paymentDetail.IVULotoID = Convert.ToInt32(result.PSRIVULotoID);
                                    }
                                    else if (getInvoiceResponse.ResponseData.PaymentMode.ToLower().Equals("giftcard"))
                                    {
                                        // Invoice gift card payments are relabelled with
                                        // PaymentMode "redeem" and keep the control number as
                                        // stored. The card number is masked without being
                                        // decrypted.
                                        paymentDetail.CardNumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                        paymentDetail.SystemTrace = Convert.ToInt32(result.GCSystemTrace);
                                        paymentDetail.Controlnumber = result.GCControlnumber;
                                        paymentDetail.PaymentMode = "redeem";
                                        paymentDetail.ID = Convert.ToInt32(result.GTTransactionId);
                                        string Cardnumber = (result.GCCardNumber == null ? string.Empty : result.GCCardNumber);
                                        string desireCardNumber = string.Empty;

                                        if (!string.IsNullOrEmpty(Cardnumber))
                                        {
                                            string firstSix = Cardnumber.Substring(0, 6);
                                            string lastFour = Cardnumber.Substring(Cardnumber.Length - 4, 4);
                                            string desireRemaining = new string('X', Cardnumber.Length - firstSix.Length - lastFour.Length);
                                            desireCardNumber = firstSix + desireRemaining + lastFour;
                                            paymentDetail.MaskedCardNumber = desireCardNumber;
                                        }
                                    }
                                    
                                }
                                else if (result.MPDTenderType.ToLower().Equals("ach"))
                                {
                                    // Direct ACH rows fill the same bank fields as ACH refunds do.
                                    paymentDetail.AccNum = EncryptManager.Decrypt(result.ACHAccNum);
                                    paymentDetail.RoutingNumber = EncryptManager.Decrypt(result.ACHRoutingNumber);
                                    paymentDetail.ReferenceNumber = result.ACHReferenceNumber;
                                    paymentDetail.AccountType = result.ACHAccountType;
                                    paymentDetail.TransactionNumber = result.ACHTransactionNumber;
                                    paymentDetail.SystemTrace = Convert.ToInt32(result.ATIRequestId);
                                    paymentDetail.AchId = result.AchId.GetValueOrDefault();
                                    paymentDetail.ID = result.AchId.GetValueOrDefault();
                                }

                                paymentDetails.Add(paymentDetail);
                            }

                            getInvoiceResponse.ResponseData.PaymentDetails = paymentDetails;

                            if (getInvoiceResponse.ResponseData.PaymentDetails != null)
                            {
                                // After all rows are built, amounts are adjusted per row. For a
                                // refund row, PaidAmount moves into RefundAmount and is then set
                                // to 0, so a paid amount of 25 becomes a refund of 25 and a paid
                                // amount of 0.00. The invoice's PaymentMode is recorded as the
                                // refund mode. Any row that is neither a refund nor an invoice row
                                // gets a RefundAmount of 0.
                                foreach (PaymentDetail paymentDetail in getInvoiceResponse.ResponseData.PaymentDetails)
                                {
                                    if (paymentDetail.TenderType.ToLower().Equals("refund"))
                                    {
                                        paymentDetail.RefundAmount = Convert.ToDecimal(paymentDetail.PaidAmount);
                                        paymentDetail.PaidAmount = 0.00M;
                                        paymentDetail.RefundPaymentMode = getInvoiceResponse.ResponseData.PaymentMode;
                                    }
                                    else if (paymentDetail.TenderType.ToLower().Equals("invoice"))
                                    {
                                        getInvoiceResponse.ResponseData.TotalAmount = Convert.ToDouble(getInvoiceResponse.ResponseData.TotalAmount);
                                    }
                                    else
                                    {
                                        paymentDetail.RefundAmount = 0.00M;
                                    }

                                    // Running totals for this row's split items. They are nullable
                                    // doubles, so one null PaidTaxAmount or PaidODAmount makes
                                    // that total null for the rest of the row, because lifted
                                    // addition with null yields null.
                                    double? subtotal = 0;
                                    double? ODAmount = 0;
                                    double? TaxAmount = 0;

                                    if (paymentDetail.SplitItemIds != null)
                                    {
                                        string[] tempArry;
                                        // SplitItemIds is a comma-separated list, so "4,9" leads
                                        // to two lookups. A part that does not parse leaves splID
                                        // at 0, and the lookup is done with that value.
                                        tempArry = paymentDetail.SplitItemIds.Split(',');
                                        if (tempArry.Length > 0)
                                        {
                                            List<Model.SplitItems> lstSpitPayment = new List<Model.SplitItems>();
                                            for (int index = 0; index < tempArry.Length; index++)
                                            {
                                                int splID = 0;
                                                Int32.TryParse(tempArry[index], out splID);
                                                var objSplitPayment = db.MobileItemSplitDetails.Where(x => x.SplitID == splID).FirstOrDefault();
                                                if (objSplitPayment != null)
                                                {
                                                    // The item row supplies food amount, refund and
                                                    // inventory flags, category and the original
                                                    // quantity for the split entry.
                                                    var Itemdetails = db.MobileItemsDetails.Where(x => x.ItemId == objSplitPayment.ItemID).FirstOrDefault();
                                                        

                                                    // LeftQuantityAfterSplit is the item quantity minus
                                                    // the quantity paid in this split: 5 and 2 give 3. A
                                                    // null item quantity gives 0. Modifiers, discounts
                                                    // and tax are fetched by split id and invoice id on
                                                    // the shared context.
                                                    SplitItems splitItem = new SplitItems()
                                                    {
                                                        ItemID = objSplitPayment.ItemID,
                                                        ItemName = objSplitPayment.ItemName,
                                                        Amount = objSplitPayment.PaidAmount == null ? 0 : objSplitPayment.PaidAmount,
                                                        FoodAmount = Itemdetails.FoodAmount == null ? 0 : Itemdetails.FoodAmount,
                                                        Quantity = objSplitPayment.PaidQuantity,
                                                        ItemODAmount = objSplitPayment.PaidItemODAmount,
                                                       ItemTaxAmount = objSplitPayment.PaidItemTaxAmount,
                                                        IsRefunded = Itemdetails.IsRefunded,
                                                        IsInventoryItem = Itemdetails.IsInventoryItem,
                                                        Category = Itemdetails.Category == null ? string.Empty : Itemdetails.Category,
                                                        LeftQuantityAfterRefund = Itemdetails.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(Itemdetails.LeftQuantityAfterRefund),
                                                        Discount = objSplitPayment.PaidDiscount,
                                                        Modifiers = GetSplitItemModifiersByID(objSplitPayment.SplitID, getInvoiceResponse.ResponseData.Id, db),
                                                        ItemDiscounts = GetSplitItemDiscountByID(objSplitPayment.SplitID, getInvoiceResponse.ResponseData.Id, db),
                                                        ItemTax = GetSplitItemTaxInvoiceByID(objSplitPayment.SplitID, getInvoiceResponse.ResponseData.Id, db),
                                                        LeftQuantityAfterSplit = Itemdetails.Quantity == null ? 0 : (Itemdetails.Quantity - objSplitPayment.PaidQuantity).GetValueOrDefault(),
                                                        SplitID = splID,
                                                        PaidTaxAmount = objSplitPayment.PaidTaxAmount,
                                                        PaidODAmount = objSplitPayment.PaidODAmount
                                                    };
                                                    lstSpitPayment.Add(splitItem);
                                                    // Per-split paid amounts are added into the row
                                                    // totals. Splits paying 5 and 7 with tax 0.5 and 0.7
                                                    // give a subtotal of 12 and a tax of 1.2.
                                                    TaxAmount = TaxAmount + objSplitPayment.PaidTaxAmount;
                                                    ODAmount = ODAmount + objSplitPayment.PaidODAmount;
                                                    subtotal = subtotal + splitItem.Amount;

                                                    // Each split that has order discounts replaces
                                                    // SplitOrderDiscounts, so the row keeps the list
                                                    // from the last such split in SplitItemIds order.
                                                    var objSplitOrderDiscounts = db.MobileSplitOrderDiscount.Where(x => x.SplitID == splID).ToList();
                                                    if(objSplitOrderDiscounts!=null && objSplitOrderDiscounts.Count>0)
                                                    {
                                                        paymentDetail.SplitOrderDiscounts = objSplitOrderDiscounts.Select(x => new Model.SplitOrderDiscount()
                                                        {
                                                            Discount = x.Discount,
                                                            Price = x.Price.GetValueOrDefault(),
                                                            InvoiceId = x.InvoiceId,
                                                            Amount = x.amount,
                                                            DollarOrPercent = x.dollarOrPercent,
                                                            ItemId = x.ItemID.GetValueOrDefault(),
                                                            SplitId = x.SplitID.GetValueOrDefault()
                                                        }).ToList();
                                                    }
                                                }

                                            }

                                            // The totals and the split list are stored only when
                                            // SplitItemIds was present. Rows without it keep these
                                            // properties unset.
                                            paymentDetail.PaidODAmount = ODAmount;
                                            paymentDetail.PaidTaxAmount = TaxAmount;
                                            paymentDetail.PaidSubtotalAmount = subtotal;
                                            paymentDetail.SplitItems = lstSpitPayment;
                                        }
                                    }
                                    
                                }
                            }

                            //Calculate remaining amount
                            double remainingAmount = 0;
                            // This comparison is exact, so only a stored TenderType of "refund" in
                            // lowercase takes this branch, and its remaining amount is 0. Every
                            // other invoice gets TotalAmount minus PaidAmount, so 100 and 40 give
                            // 60, and an overpaid invoice gives a negative number.
                            if (getInvoiceResponse.ResponseData.TenderType.Equals("refund"))
                            {
                                getInvoiceResponse.ResponseData.RemainingAmount = remainingAmount;
                                getInvoiceResponse.ResponseData.PaidAmount = getInvoiceResponse.ResponseData.PaidAmount;
                            }
                            else
                            {
                                remainingAmount = Convert.ToDouble(getInvoiceResponse.ResponseData.TotalAmount) - Convert.ToDouble(getInvoiceResponse.ResponseData.PaidAmount);
                                getInvoiceResponse.ResponseData.RemainingAmount = remainingAmount;
                            }
                        }

                        // The review short URL comes from the receipt configuration of
                        // Parent_UserId, which by this point has fallen back to UserId when it was
                        // 0.
                        ReceiptConfiguration objReceiptConfig = db.ReceiptConfiguration.Where(x => x.UserID == getInvoiceResponse.ResponseData.Parent_UserId).FirstOrDefault();
                        if (objReceiptConfig != null)
                        {
                            getInvoiceResponse.ResponseData.ReviewShortedUrl = objReceiptConfig.ReveiwShortURL;
                        }

                        // Customer data, line items, merchant data and the final status are set
                        // only for a projected row. Otherwise the else branch below marks the
                        // response Failed.
                        if (!object.Equals(getInvoiceResponse.ResponseData, null))
                        {
                            ErrorLogging.LogInfo("Response Data available :");
                            // This is the id of the first matching row, which is the same row the
                            // projection used, so it equals ResponseData.Id.
                            int InvoiceId = invoiceDetailsMaster.FirstOrDefault().Id;
                            if (getInvoiceResponse.ResponseData != null)
                            {
                                // With a customer id, names, phone, address, opt-in and reward
                                // fields come from the customer table joined on that id. Company,
                                // email and WhatsApp values still come from the invoice row.
                                // Without a customer id, only the invoice's own customer columns
                                // are used.
                                if (getInvoiceResponse.ResponseData.CustomerId > 0)
                                {////customerinfo
                                    getInvoiceResponse.ResponseData.CustomerInfo = (from IDS in db.InvoiceDetails
                                                                                    join TCI in db.tbl_CustomerInformation on IDS.CustomerId equals TCI.customerid
                                                                                    where (IDS.CustomerId == getInvoiceResponse.ResponseData.CustomerId && IDS.Id == getInvoiceResponse.ResponseData.Id)
                                                                                    select new CustomerInformation
                                                                                    {
                                                                                        CustomerId = IDS.CustomerId ?? 0,
                                                                                        CompanyName = IDS.CompanyName ?? string.Empty,
                                                                                        FirstName = TCI.FirstName ?? string.Empty,
                                                                                        LastName = TCI.LastName ?? string.Empty,
                                                                                        EmailId = IDS.CustomerEmailId ?? string.Empty,
                                                                                        MobileNumber = TCI.MobileNumber ?? string.Empty,
                                                                                        WhatsappCountryCode = IDS.CountryCodeKeyValue ?? string.Empty,
                                                                                        WhatsappNumber = IDS.WhatsappNumber ?? string.Empty,
                                                                                        Address = TCI.Address ?? string.Empty,
                                                                                        City = TCI.City ?? string.Empty,
                                                                                        State = TCI.State ?? string.Empty,
                                                                                        Country = TCI.Country ?? string.Empty,
                                                                                        ZipCode = TCI.ZipCode ?? string.Empty,
                                                                                        OptesStatus = TCI.OptedStatus ?? string.Empty,
                                                                                        TapMerchantId = TCI.TapMerchantID ?? string.Empty,
                                                                                        TapCustomerId = TCI.TapCustomerID ?? 0,
                                                                                        IsOptinRewardProgram = TCI.IsRewardProgram,
                                                                                        IsSignupDiscountRedeem = TCI.IsSignupDiscountReedem,
                                                                                        OptinRewardInvoiceId = TCI.OptinRewardInvoiceId,
                                                                                        CustomerCreatedType = TCI.CustomerCreatedType ?? string.Empty
                                                                                    }).FirstOrDefault();
                                }
                                else
                                {
                                    getInvoiceResponse.ResponseData.CustomerInfo = invoiceDetailsMaster.Select(objData=> new CustomerInformation
                                                                                    {
                                                                                        CustomerId = Convert.ToInt32(objData.CustomerId.GetValueOrDefault()),
                                                                                        CompanyName = objData.CompanyName == null ? string.Empty : objData.CompanyName,
                                                                                        FirstName = objData.CustomerFirstName == null ? string.Empty : objData.CustomerFirstName,
                                                                                        LastName = objData.CustomerLastName == null ? string.Empty : objData.CustomerLastName,
                                                                                        EmailId = objData.CustomerEmailId == null ? string.Empty : objData.CustomerEmailId,
                                                                                        MobileNumber = objData.CustomerMobileNumber == null ? string.Empty : objData.CustomerMobileNumber,
                                                                                        WhatsappCountryCode = (objData.CountryCodeKeyValue == null) ? string.Empty : objData.CountryCodeKeyValue,
                                                                                        WhatsappNumber = (objData.WhatsappNumber == null)? string.Empty : objData.WhatsappNumber
                                                                                    }).FirstOrDefault();
                                }
                                
                            }

                            #region refund condition
                            // Invoices whose TenderType is a refund, compared ignoring case, list
                            // the refunded items instead of the invoice's own items. The
                            // comparison value is the string form of MessageLog.Refund.
                            if (getInvoiceResponse.ResponseData.TenderType.ToLower().Equals(MessageLog.Refund.ToString().ToLower()))
                            {
                                int invoiceId = 0;
                                var lstMobileSalesDetailByInvoice = db.usp_GetMobileSalesDetailByInvoice(getInvoiceResponse.ResponseData.InvoiceNumber, getInvoiceResponse.ResponseData.TenderType, getInvoiceResponse.ResponseData.UserId, getInvoiceResponse.ResponseData.ReceiptNumber).ToList();
                                if (!object.Equals(lstMobileSalesDetailByInvoice, null))
                                {
                                    // invoiceId here is the Id of the first sales-detail row, not
                                    // ResponseData.Id. The modifier, discount and tax lookups for
                                    // the refunded items are keyed on this value.
                                    invoiceId = lstMobileSalesDetailByInvoice.FirstOrDefault().Id;
                                }
                                // The RefundedItemId value of that same first row is passed as it
                                // is to the item-list procedure.
                                string refundItemIds = lstMobileSalesDetailByInvoice.FirstOrDefault().RefundedItemId;


                                // Amounts, food amounts and item tax are rounded to two places by
                                // formatting and parsing back. Null Discount and
                                // LeftQuantityAfterRefund values become 0.
                                getInvoiceResponse.ResponseData.Items = db.usp_GetMobileItemList(refundItemIds).Select(x => new Items
                                {

                                    ItemId = x.ItemId,
                                    ItemName = x.ItemName,
                                    Amount = Convert.ToDouble(string.Format("{0:0.00}", x.Amount)),
                                    FoodAmount = Convert.ToDouble(string.Format("{0:0.00}", x.FoodAmount)),
                                    Quantity = Convert.ToInt32(x.Quantity),
                                    ItemTaxAmount = Convert.ToDouble(string.Format("{0:0.00}", x.ItemTaxAmount)),
                                    IsRefunded = x.IsRefunded,
                                    IsInventoryItem = x.IsInventoryItem,
                                    Category = x.Category == null ? string.Empty : x.Category,
                                    IsDefaultTax = x.IsDefaultTax,
                                    IsTaxable = x.IsTaxable,
                                    LeftQuantityAfterRefund = x.LeftQuantityAfterRefund == null ? 0 : Convert.ToInt32(x.LeftQuantityAfterRefund),
                                    Discount = x.Discount == null ? 0 : x.Discount,
                                    Modifiers = GetItemModifiers(x.ItemId, invoiceId),
                                    ItemDiscounts = GetItemDiscount(x.ItemId, invoiceId),
                                    ItemTax = GetItemTaxInvoice(x.ItemId, invoiceId)
                                }).ToList();

                            }
                            #endregion
                            else
                            {
                                // Other invoices list their items by InvoiceId. ImagePath is
                                // prefixed with iosImageURL only when an image name exists. The
                                // reported ItemId is InventoryID when IsInventoryItem is false,
                                // and ItemId otherwise. The modifier, discount and tax lookups
                                // always use ItemId.
                                getInvoiceResponse.ResponseData.Items = db.usp_GetMobileItemDetailsOnInvoiceId(InvoiceId).Select(x => new Items
                                {
                                    Amount = x.Amount == null ? 0 : x.Amount,
                                    Quantity = x.Quantity == null ? 0 : x.Quantity,
                                    ItemName = x.ItemName == null ? string.Empty : x.ItemName,
                                    InventoryID = Convert.ToInt32(x.InventoryID),
                                    IsInventoryItem = Convert.ToBoolean(x.IsInventoryItem),
                                    ItemId =Convert.ToInt32(x.IsInventoryItem == false ? x.InventoryID : x.ItemId),
                                    ItemTaxAmount = x.ItemTaxAmount == 0 ? 0 : x.ItemTaxAmount,
                                    ImagePath = string.IsNullOrEmpty(x.ImagePath) ? string.Empty : iosImageURL + x.ImagePath,
                                    IsDefaultTax = Convert.ToBoolean(x.IsDefaultTax),
                                    IsTaxable = Convert.ToBoolean(x.IsTaxable),
                                    Modifiers = GetItemModifiers(Convert.ToInt32(x.ItemId), Convert.ToInt32(InvoiceId)),
                                    ItemDiscounts = GetItemDiscount(Convert.ToInt32(x.ItemId), Convert.ToInt32(InvoiceId)),
                                    ItemTax = GetItemTaxInvoice(Convert.ToInt32(x.ItemId), Convert.ToInt32(InvoiceId))
                                }).ToList();
                            }

                            // Merchant data is loaded for the invoice's UserId, where null becomes
                            // 0, together with its sub-user flag. Whether this comes back null
                            // decides the final Success or Failed status below.
                            getInvoiceResponse.ResponseData.MerchantInfo = GetMerchantDetails(getInvoiceResponse.ResponseData.UserId.GetValueOrDefault(), getInvoiceResponse.ResponseData.IsSubUser);

                            if (getInvoiceResponse.ResponseData.MerchantInfo != null)
                            {
                                if (!string.IsNullOrEmpty(getInvoiceResponse.ResponseData.MerchantInfo.EmailId))

                                {
                                    // All transaction users linked to the merchant's email are
                                    // read once. The two Where filters below then pick rows from
                                    // this in-memory list.
                                    List<USP_GetMechantTransactionUserDetails_Result> objGetMerchantInfo = db.USP_GetMechantTransactionUserDetails(getInvoiceResponse.ResponseData.MerchantInfo.EmailId).ToList();

                                    if (objGetMerchantInfo != null && objGetMerchantInfo.Count > 0)

                                    {
                                        // The first active row (IspaymentActive equal to 1) whose
                                        // DeviceType contains "Gateway" supplies the credit
                                        // terminal id and the gateway user id.
                                        USP_GetMechantTransactionUserDetails_Result objPrimaryMerchant = objGetMerchantInfo
                                    .Where(x => x.IspaymentActive == 1 && x.DeviceType.Contains("Gateway")).FirstOrDefault();

                                        if (objPrimaryMerchant != null)

                                        {
                                            getInvoiceResponse.ResponseData.MerchantInfo.TerminalId = objPrimaryMerchant.CreditTerminalID;
                                            getInvoiceResponse.ResponseData.MerchantInfo.GatewayUserId = objPrimaryMerchant.UserId;

                                        }

                                        // The row whose UserId equals the merchant's Parent_UserId
                                        // supplies InvoiceDeviceType. Without such a row,
                                        // InvoiceDeviceType is left as it is.
                                        USP_GetMechantTransactionUserDetails_Result objChildMerchant = objGetMerchantInfo
                                    .Where(x => x.UserId == getInvoiceResponse.ResponseData.MerchantInfo.Parent_UserId).FirstOrDefault();

                                        if (objChildMerchant != null)

                                        {
                                            getInvoiceResponse.ResponseData.MerchantInfo.InvoiceDeviceType = objChildMerchant.DeviceType;

                                        }
                                    }

                                }
                            }

                            // PrintReceiptTime is each payment's CreatedDate string parsed back
                            // into a DateTime and converted to the merchant's time zone.
                            if (getInvoiceResponse.ResponseData.MerchantInfo != null)
                            {
                                if (getInvoiceResponse.ResponseData.PaymentDetails != null && getInvoiceResponse.ResponseData.PaymentDetails.Count > 0)
                                {
                                    foreach (var item in getInvoiceResponse.ResponseData.PaymentDetails)
                                    {
                                            item.PrintReceiptTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(item.CreatedDate), getInvoiceResponse.ResponseData.MerchantInfo.MerchantTimeZone));
                                    }
                                }
                            }

                            if (getInvoiceResponse.ResponseData.MerchantInfo != null)
                            {
                                if (getInvoiceResponse.ResponseData.PaymentDetails != null && getInvoiceResponse.ResponseData.PaymentDetails.Count>0)
                                {
                                    foreach (var det in getInvoiceResponse.ResponseData.PaymentDetails)
                                    {
                                         det.PrintReceiptTime = Convert.ToString(GenericHandler.ConvertTimeZone(Convert.ToDateTime(det.CreatedDate), getInvoiceResponse.ResponseData.MerchantInfo.MerchantTimeZone));
                                    }
                                }
                            }
                            // The merchant's current local time, taken from UTC now and converted
                            // with the merchant's time zone. Unlike the loops above, this line
                            // does not check MerchantInfo for null.
                            getInvoiceResponse.ResponseData.MerchantCurrentDateTime =Convert.ToString(GenericHandler.ConvertTimeZone(DateTime.UtcNow, getInvoiceResponse.ResponseData.MerchantInfo.MerchantTimeZone));

                            // IssueDate is parsed back from its MM/dd/yyyy hh:mm tt string,
                            // shifted with the merchant's time zone by tableTimeZone, and
                            // formatted again in the same pattern.
                            var actualissuedate = GenericHandler.tableTimeZone(Convert.ToDateTime(getInvoiceResponse.ResponseData.IssueDate), getInvoiceResponse.ResponseData.MerchantInfo.MerchantTimeZone);
                            getInvoiceResponse.ResponseData.IssueDate = Convert.ToDateTime(actualissuedate).ToString("MM/dd/yyyy hh:mm tt");

                            // Item and order discount prices are summed in the database. A sum
                            // over no rows comes back as null, which GetValueOrDefault turns into
                            // 0.
                            decimal totalItemDiscount =db.MobileItemDiscount.Where(x => x.InvoiceId == getInvoiceResponse.ResponseData.Id).Sum(x => x.Price).GetValueOrDefault();
                            decimal orderDiscount = db.MobileOrderDiscount.Where(x => x.InvoiceId == getInvoiceResponse.ResponseData.Id).Sum(x => x.Price).GetValueOrDefault();
                            // TotalItemDiscount is the item discount sum, or exactly 0.0 when the
                            // sum is not positive.
                            if (totalItemDiscount > 0.00M)
                            {
                                getInvoiceResponse.ResponseData.TotalItemDiscount = Convert.ToDouble(totalItemDiscount);
                            }
                            else
                            {
                                getInvoiceResponse.ResponseData.TotalItemDiscount = 0.0;
                            }

                            // Receipt logo and review-generation flags come from the user's
                            // receipt configuration. Both default to false when there is no
                            // configuration row.
                            ReceiptConfiguration ReceiptConfigurationModel = db.ReceiptConfiguration.Where(X => X.UserID == getInvoiceResponse.ResponseData.Parent_UserId).FirstOrDefault();

                            if (ReceiptConfigurationModel != null)
                            {
                                getInvoiceResponse.ResponseData.IsReceiptLogoFlagEnable = ReceiptConfigurationModel.IsReceiptLogoFlagEnable;
                                getInvoiceResponse.ResponseData.IsReviewGenerationEnable = ReceiptConfigurationModel.IsReveiwGenerationEnable;
                            }
                            else
                            {
                                getInvoiceResponse.ResponseData.IsReceiptLogoFlagEnable = false;
                                getInvoiceResponse.ResponseData.IsReviewGenerationEnable = false;
                            }

                            // TotalDiscount adds item and order discounts, so 1.50 and 3.00 give
                            // 4.5. Unlike Discount above, this total does not depend on the tender
                            // type.
                            getInvoiceResponse.ResponseData.TotalDiscount = Convert.ToDouble(totalItemDiscount + orderDiscount);

                            // The parent's invoice id is looked up only for a recurring child
                            // invoice. FirstOrDefault on the projected ids leaves 0 when the
                            // parent row is not found.
                            int objParentInvoiceId  =0;
                            if (getInvoiceResponse.ResponseData.IsInvoiceParentRecurring && !string.IsNullOrWhiteSpace(getInvoiceResponse.ResponseData.Parent_InvoiceNumber))
                            {
                                objParentInvoiceId = db.InvoiceDetails.Where(x => x.InvoiceNumber == getInvoiceResponse.ResponseData.Parent_InvoiceNumber).Select(x => x.Id).FirstOrDefault();
                            }
                           
                            // A child invoice takes IsAutoPayment from its parent's recurring
                            // schedule. Any other invoice takes it from its own schedule. When no
                            // schedule row exists, the flag is false.
                            if(objParentInvoiceId>0)
                            {
                                RecurringSchedule objRecurringSchedule_Child = db.RecurringSchedule.Where(x => x.InvoiceID == objParentInvoiceId).FirstOrDefault();
                                if (objRecurringSchedule_Child != null)
                                {
                                    getInvoiceResponse.ResponseData.IsAutoPayment = objRecurringSchedule_Child.IsAutoPayment;
                                }
                                else
                                {
                                    getInvoiceResponse.ResponseData.IsAutoPayment = false;
                                }
                            }
                            else
                            {
                                RecurringSchedule objRecurringSchedule = db.RecurringSchedule.Where(x => x.InvoiceID == getInvoiceResponse.ResponseData.Id).FirstOrDefault();

                                if (objRecurringSchedule != null)
                                {
                                    getInvoiceResponse.ResponseData.IsAutoPayment = objRecurringSchedule.IsAutoPayment;
                                }
                                else
                                {
                                    getInvoiceResponse.ResponseData.IsAutoPayment = false;
                                }
                            }

                        // Logs the merchant id and the serialized MerchantInfo, which may be null,
                        // before the status is decided.
                        ErrorLogging.LogInfo("GetInvoiceDetails Method Merchant Id:" + getInvoiceResponse.ResponseData.MerchantId);
                            ErrorLogging.LogInfo("GetInvoiceDetails Method Merchant Info Response usp_GetMerchantInfo procedure called : " + new JavaScriptSerializer().Serialize(getInvoiceResponse.ResponseData.MerchantInfo));

                            // Success requires MerchantInfo. Without it, the response is marked
                            // Failed with InvoiceNotFound and returned at once, so the final
                            // status log line below is skipped.
                            if (!object.Equals(getInvoiceResponse.ResponseData.MerchantInfo, null))
                            {
                                getInvoiceResponse.Status = GenericHandler.GetResourceValue("Success", UserLanguage);
                                getInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                            }
                            else
                            {
                                getInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                                getInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                getInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", UserLanguage);
                                return getInvoiceResponse;
                            }
                        }
                        else
                        {
                            // Reached when no invoice row was projected. The enrichment above is
                            // skipped and the response reports InvoiceNotFound.
                            getInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                            getInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                            getInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", UserLanguage);
                        }
                    }
                    else
                    {
                        getInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                        getInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        getInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", UserLanguage);
                    }
                }

                // Logs the final status code and status for every path that reaches the end of the
                // try block.
                ErrorLogging.LogInfo("Get Invoice Detail Response : " + getInvoiceResponse.StatusCode + ", " + getInvoiceResponse.Status);
            }
            catch (Exception ex)
            {
                // Any exception from any step gives the same Failed status and InvoiceNotFound
                // message, even when the invoice row exists. The exception itself goes only to the
                // error log.
                getInvoiceResponse.Status = GenericHandler.GetResourceValue("Failed", UserLanguage);
                getInvoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                getInvoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNotFound", UserLanguage);
                ErrorLogging.LogError(ex);
            }
            // Returns the same response object in every case, filled as far as the steps got.
            return getInvoiceResponse;
        }
         #endregion

    }
}
