/*
 * Creates or edits a merchant's invoice and the records attached to it, and returns a localized
 * CreateInvoiceResponse. It first resolves the logged-in user through a stored procedure and works
 * out the owning user and the merchant. It then either overwrites an existing InvoiceDetails row
 * or validates, numbers and inserts a new one. Both paths share one MobileApp_Entities context to
 * add reminders, order discounts, and item lines with their modifiers, discounts and taxes, and to
 * collect attachment links. The invoice row is saved before any child row because each child needs
 * its generated Id. Non-draft invoices may then spawn recurring copies, be sent through
 * GenerateInvoiceResponse, or get a manual receipt link.
 */
namespace MobileApp.DAL
{
    using ACHProfitStar;
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Configuration;
    using System.Web;
    using System.Text;
    using log4net;
    using System.Web.Script.Serialization;
    using System.Security.Cryptography;
    using MobileApp.Model;
    using MobileApp.Business;
    using System.Data.Entity.Core.Objects;
    using Utility;
    using System.ServiceModel.Web;
    using Microsoft.CSharp.RuntimeBinder;
    using System.Data;
    using System.Data.SqlClient;

    public partial class DLDetails
    {
        /// <summary>
        /// Failures come back in the returned object rather than as thrown exceptions. Validation
        /// problems return early with statusCodeFailed and a resource message. Exceptions are
        /// logged and reported as InvoiceNotGenerated. Resource strings use the language resolved
        /// for the user, so any message produced before that lookup, or when the lookup never
        /// happens, uses an empty language value.
        /// </summary>
        public CreateInvoiceResponse CreateInvoice(CreateInvoiceRequest invoiceDetailRequest)
        {
            // On most paths this object is returned as built here, but SaveFirstRecurring and
            // GenerateInvoiceResponse can replace it with their own result further down.
            CreateInvoiceResponse response = new CreateInvoiceResponse();
            // Collects the echo of the saved invoice, which becomes response.ResponseData on the
            // normal success path; the early returns leave it unattached.
            CreateInvoiceResponseData objcreatedata = new CreateInvoiceResponseData();
            // Starts as an empty entity. The edit path replaces it with the tracked existing row
            // and the create path with the newly inserted row, so the shared steps after the
            // branch always work on a saved invoice.
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            InvoiceReminders reminder = new InvoiceReminders();
            MerchantInfo objMerchantInfo = new MerchantInfo();
            MobileItemsDetails mobileitemdetail = new MobileItemsDetails();
            // Used only when a new invoice is created. It is inserted empty, saved to get its Id,
            // and then has its flags switched on from the request's payment-method codes.
            AllowedPaymentMethod objalloweapaymentmethod = new AllowedPaymentMethod();
            // Base address for manually sent invoices. The Base64 token is appended directly with
            // no separator, so any separator has to be part of this setting.
            string MobileInvoiceURL = System.Configuration.ConfigurationManager.AppSettings["MobileInvoiceURL"];
            // Id of the account that owns the merchant: the parent for a sub-user, otherwise the
            // user's own id. It stays 0 if the user lookup fails. It feeds the merchant lookup,
            // Parent_UserID on new invoices, reminder CreatedBy and the reorder-level checks.
            int parentUserId = 0;
            // Comma-separated ids of the item rows saved below, in insertion order; for rows with
            // ids 12 and 13 it ends as "12,13".
            string ReceiptNumber = string.Empty;
            // RetailOrderCode holds the numbers of the recurring copies (base number plus
            // "-R-0001" or "-R-0002"). RetailOrderCode2 holds the final number of a newly created
            // invoice. RetailOrderCode3 holds the six-character merchant prefix with its trailing
            // hyphen.
            string RetailOrderCode = string.Empty;
            string RetailOrderCode2 = string.Empty;
            string RetailOrderCode3 = string.Empty;
            string appName = invoiceDetailRequest.AppName;
            // Stays empty until the user is found, so the invalidUser message for an unknown user
            // is fetched with this empty value.
            string language = string.Empty;
            // Set only by the recurring branches, to the invoice's own number. When it is
            // non-empty on a non-draft invoice, it becomes the base number for the recurring
            // copies created near the end.
            string invoiceNumber = string.Empty;
            // A null RecurringPaymentStatus becomes empty so that the Equals checks on
            // paymentStatus below can run without a null reference.
            string paymentStatus = invoiceDetailRequest.RecurringPaymentStatus == null ? string.Empty : invoiceDetailRequest.RecurringPaymentStatus;
            // The outer try also covers creating and disposing the context, which the inner catch
            // cannot reach; both handlers log the exception and report InvoiceNotGenerated.
            try
            {
            // One context serves the whole request. The same instance is passed to
            // UpdateInvoiceData, GetNewInvoiceNumber, the stock helpers and the recurring helpers,
            // and it is disposed when this block ends, after the response is built.
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                try
                {
                    // Resolves the caller from the logged-in user name and the requested
                    // ParentUserId, using only the first row. A null result skips all work and
                    // ends in the invalidUser response at the bottom.
                    usp_MultipleMobileMerchantIdByEmailId_Result usp_MultipleMobileMerchantIdByEmailId_Result = db.usp_MultipleMobileMerchantIdByEmailId(invoiceDetailRequest.LoggedInUserName, invoiceDetailRequest.ParentUserId).FirstOrDefault();
                    if (!object.Equals(usp_MultipleMobileMerchantIdByEmailId_Result, null))
                    {
                        // Convert.ToInt32 and Convert.ToBoolean turn a null UserId or IsSubUser
                        // into 0 or false instead of throwing.
                        language = GetUserLanguage(Convert.ToInt32(usp_MultipleMobileMerchantIdByEmailId_Result.UserId), Convert.ToBoolean(usp_MultipleMobileMerchantIdByEmailId_Result.IsSubUser));
                        // Owner resolution: a sub-user whose Parent_UserId is 40 yields 40, and a
                        // main user whose UserId is 40 also yields 40. A sub-user with a null
                        // Parent_UserId converts to 0.
                        if (usp_MultipleMobileMerchantIdByEmailId_Result.IsSubUser == true)
                        {
                            parentUserId = Convert.ToInt32(usp_MultipleMobileMerchantIdByEmailId_Result.Parent_UserId);
                        }
                        else
                        {
                            parentUserId = usp_MultipleMobileMerchantIdByEmailId_Result.UserId.GetValueOrDefault();
                        }

                        // The owner's merchant details supply CountryCode and MerchantId for new
                        // invoices, and are passed on to the recurring helpers and to
                        // GenerateInvoiceResponse.
                        objMerchantInfo = GetMerchantDetails(parentUserId, false);


                        #region Old Invoice Update

                        // A positive InvoiceId edits that invoice in place; zero or a negative
                        // value creates a new invoice. Both branches leave invoiceDetail holding a
                        // saved row for the shared steps that follow.
                        if (invoiceDetailRequest.InvoiceId > 0)
                        {
                            // The row comes back tracked by the context, so the next SaveChanges
                            // writes the assignments below without an explicit update call.
                            var oldInvoice = db.InvoiceDetails.Where(x => x.Id == invoiceDetailRequest.InvoiceId).FirstOrDefault();
                            if (oldInvoice != null)
                            {
                                // DueDate must match "MM/dd/yyyy" exactly; any other shape throws
                                // and ends in InvoiceNotGenerated. With no DueDate, the due moment
                                // becomes the current UTC time.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                {
                                    var dueDate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                    var duetime = DateTime.UtcNow.TimeOfDay; // Declare variable of typ TimeSpan and get time from DateTime UTC
                                    var dueDateTime = dueDate + duetime; // Add 2 variable of type time span
                                    oldInvoice.DueDate = dueDateTime;
                                }
                                else
                                {
                                    oldInvoice.DueDate = DateTime.UtcNow;
                                }
                                // Editing resets payment progress: PaidAmount is set to the new
                                // total, and TotalAmountPaid and IsSplitPayment are cleared,
                                // whatever they held before.
                                oldInvoice.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                                oldInvoice.TotalAmount = invoiceDetailRequest.TotalAmount;
                                oldInvoice.TotalAmountPaid = false;
                                oldInvoice.IsSplitPayment = false;
                                // Keeps false as false, and turns either true or a null IsRetail
                                // into true.
                                if (oldInvoice.IsRetail == false)
                                {
                                    oldInvoice.IsRetail = false;
                                }
                                else
                                {
                                    oldInvoice.IsRetail = true;
                                }
                                oldInvoice.TaxPercentage = invoiceDetailRequest.TaxPercentage;
                                oldInvoice.TaxAmount = invoiceDetailRequest.TaxAmount;
                                oldInvoice.SendVia = invoiceDetailRequest.SendVia;
                                oldInvoice.TotalAmount = invoiceDetailRequest.TotalAmount;
                                oldInvoice.SubTotalAmount = invoiceDetailRequest.SubTotalAmount;
                                oldInvoice.CountryCode = invoiceDetailRequest.CountryCode;
                                oldInvoice.InvoiceMessage = invoiceDetailRequest.InvoiceMessage;
                                oldInvoice.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                                oldInvoice.IsDraft = invoiceDetailRequest.IsDraft;
                                oldInvoice.AllowTip = invoiceDetailRequest.AllowTip;
                                oldInvoice.IsShippingAddress = invoiceDetailRequest.IsShippingAddress;
                                
                                oldInvoice.IsReminder = invoiceDetailRequest.IsReminder;
                                oldInvoice.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment;

                                oldInvoice.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                                // CustomerInfo must be present. It is dereferenced without a null
                                // check on both paths, so a request without it raises a
                                // NullReferenceException, which the inner catch reports as
                                // InvoiceNotGenerated.
                                oldInvoice.CustomerId = invoiceDetailRequest.CustomerInfo.CustomerId;
                                oldInvoice.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName;
                                oldInvoice.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName;
                                oldInvoice.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                                oldInvoice.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;

                                oldInvoice.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                                oldInvoice.AllowAutomaticPayment = invoiceDetailRequest.AllowAutomaticPayment;
                                oldInvoice.CompanyName = invoiceDetailRequest.CustomerInfo.CompanyName;

                                // CreatedDate, IssueDate and CreateInvoiceFrom keep their stored
                                // values; only ModifiedDate and UpdateInvoiceFrom record this
                                // edit.
                                oldInvoice.CreatedDate = oldInvoice.CreatedDate;
                                oldInvoice.ModifiedDate = DateTime.UtcNow;
                                oldInvoice.IssueDate = oldInvoice.IssueDate;

                                oldInvoice.CreateInvoiceFrom = oldInvoice.CreateInvoiceFrom;
                                oldInvoice.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;

                                oldInvoice.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;

                                oldInvoice.TerminalID = invoiceDetail.TerminalID;
                                oldInvoice.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);

                                // Convert.ToInt32 turns a null Parent_UserId from the lookup into
                                // 0.
                                oldInvoice.Parent_UserID = Convert.ToInt32(usp_MultipleMobileMerchantIdByEmailId_Result.Parent_UserId);

                                oldInvoice.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                                oldInvoice.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;

                                // An empty Parent_InvoiceNumber leaves the stored value untouched
                                // instead of clearing it.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                                {
                                    oldInvoice.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                                }

                                // For recurring edits, a Start other than "Immediately" marks the
                                // invoice Recurring, and "Immediately" marks it Due. In both cases
                                // the due date becomes the stored issue date (or now, if there is
                                // none) plus EachInvoiceDue days, replacing the date set above;
                                // with EachInvoiceDue 15, it lands 15 days after issue. A null
                                // Start throws on Equals.
                                if (invoiceDetailRequest.IsRecurringPayment == true)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule != null)
                                    {
                                        if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                        {
                                            invoiceNumber = oldInvoice.InvoiceNumber;
                                            oldInvoice.PaymentStatus = MessageLog.Recurring.ToString();
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                                            {

                                            }
                                            var days = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                            oldInvoice.DueDate = (oldInvoice.IssueDate ?? DateTime.UtcNow).AddDays(days);
                                        }
                                    }
                                }
                                // This branch also records invoiceNumber, which later drives
                                // creation of the recurring copies for a non-draft invoice.
                                if (invoiceDetailRequest.IsRecurringPayment == true)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule != null)
                                    {
                                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                        {
                                            invoiceNumber = oldInvoice.InvoiceNumber;
                                            oldInvoice.PaymentStatus = MessageLog.Due.ToString();
                                            var days = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                            oldInvoice.DueDate = (oldInvoice.IssueDate ?? DateTime.UtcNow).AddDays(days);
                                        }
                                    }
                                }
                                // The status steps run in order and later ones win. A SendInvoice
                                // other than "Immediately" makes a non-recurring invoice Scheduled
                                // and reparses DueDate. A RecurringPaymentStatus equal to
                                // Recurring then overrides that with Recurring. Last,
                                // "Immediately" forces Due, so a recurring edit with a later Start
                                // and SendInvoice "Immediately" ends as Due.
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                {
                                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                    {
                                        if (invoiceDetailRequest.IsRecurringPayment == false)
                                        {
                                            oldInvoice.PaymentStatus = MessageLog.Scheduled.ToString();
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                            {
                                            }
                                            // Same "MM/dd/yyyy" parsing as above; without a
                                            // DueDate, the existing due date stays.
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                            {
                                                var dueDate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                                var duetime = DateTime.UtcNow.TimeOfDay;
                                                var dueDateTime = dueDate + duetime;
                                                oldInvoice.DueDate = dueDateTime;
                                            }
                                            else
                                            {
                                                oldInvoice.DueDate = oldInvoice.DueDate;
                                            }
                                        }

                                        // This override applies whether or not the invoice is
                                        // recurring, as long as SendInvoice holds a scheduled
                                        // value.
                                        if (!string.IsNullOrEmpty(paymentStatus))
                                        {
                                            if (paymentStatus.Equals(MessageLog.Recurring.ToString()))
                                            {
                                                oldInvoice.PaymentStatus = MessageLog.Recurring.ToString();
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                                {
                                                }
                                                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                                {
                                                    var dueDate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                                    var duetime = DateTime.UtcNow.TimeOfDay;
                                                    var dueDateTime = dueDate + duetime;
                                                    oldInvoice.DueDate = dueDateTime;
                                                }
                                                else
                                                {
                                                    oldInvoice.DueDate = oldInvoice.DueDate;
                                                }
                                            }
                                        }
                                    }
                                }
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                {
                                    if (invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                    {
                                        oldInvoice.PaymentStatus = MessageLog.Due.ToString();
                                        oldInvoice.DueDate = oldInvoice.DueDate;
                                    }
                                }
                                db.SaveChanges(); // Save changes data to invoice details before insert data to other tables

                                // Only EmailId and MobileNumber of the stored customer are synced
                                // from the request; a missing customer row is skipped without an
                                // error.
                                if (invoiceDetailRequest.CustomerInfo.CustomerId > 0)
                                {
                                    var customerInfo = db.tbl_CustomerInformation.Where(x => x.customerid == invoiceDetailRequest.CustomerInfo.CustomerId).FirstOrDefault();
                                    if (customerInfo != null)
                                    {
                                        customerInfo.EmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                                        customerInfo.MobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                                        db.SaveChanges();
                                    }
                                }

                                // Called after the invoice row is saved, with the same context,
                                // the tracked invoice and the original request.
                                UpdateInvoiceData(db, oldInvoice, invoiceDetailRequest);
                                // From here on invoiceDetail is the tracked existing row, so the
                                // reminders, discounts and items added below attach to the
                                // existing invoice Id.
                                invoiceDetail = oldInvoice;
                                response.Message = GenericHandler.GetResourceValue("InvoiceUpdated", language);
                            }

                            else
                            {
                                // An InvoiceId that matches no row stops the request before
                                // anything is written.
                                response.Message = GenericHandler.GetResourceValue("InvoiceNotFound", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                return response;

                            }
                        }
                        #endregion
                        else
                        {
                            // The positive-total rule applies only to non-draft invoices that are
                            // not isYextInvoice; a draft with TotalAmount 0 is accepted.
                            if (!invoiceDetailRequest.IsDraft)
                            {
                                if (!invoiceDetailRequest.isYextInvoice)
                                {
                                    if (invoiceDetailRequest.TotalAmount <= 0)//check to amt > 0
                                    {
                                        response.Message = GenericHandler.GetResourceValue("InvoiceTotalMust", language);
                                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                                        return response;
                                    }
                                }
                            }
                            // With no InvoiceNumber in the request, GetNewInvoiceNumber produces
                            // one from Parent_MerchantId. A user without a Parent_MerchantId is
                            // rejected as invalidUser.
                            if (string.IsNullOrEmpty(invoiceDetailRequest.InvoiceNumber))
                            {
                                if (usp_MultipleMobileMerchantIdByEmailId_Result.Parent_MerchantId != null)
                                {
                                    RetailOrderCode2 = GetNewInvoiceNumber(usp_MultipleMobileMerchantIdByEmailId_Result.Parent_MerchantId, db);
                                }
                                else
                                {
                                    response.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                    return response;

                                }
                            }
                            else
                            {
                                    // A supplied number is used as is when Parent_InvoiceNumber is
                                    // set; otherwise it gets the merchant prefix. Example:
                                    // Parent_MerchantId "ABC123456789" gives the prefix "456789-",
                                    // so InvoiceNumber "1001" becomes "456789-1001". A
                                    // Parent_MerchantId shorter than six characters makes
                                    // Substring throw, which ends in InvoiceNotGenerated.
                                    if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                                    {
                                        RetailOrderCode2 = invoiceDetailRequest.InvoiceNumber;
                                    }
                                    else
                                    {
                                        if (usp_MultipleMobileMerchantIdByEmailId_Result.Parent_MerchantId != null)
                                        {
                                            RetailOrderCode3 = usp_MultipleMobileMerchantIdByEmailId_Result.Parent_MerchantId.Substring(usp_MultipleMobileMerchantIdByEmailId_Result.Parent_MerchantId.Length - 6) + "-";
                                            RetailOrderCode2 = RetailOrderCode3 + invoiceDetailRequest.InvoiceNumber;
                                        }
                                        else
                                        {
                                            response.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                            response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                            response.Status = GenericHandler.GetResourceValue("Failed", language);
                                            return response;

                                        }
                                    }
                                }
                            
                            // Uniqueness is checked on the final number, prefix included. Any
                            // existing match rejects the request with InvoiceNumberExists before
                            // the insert.
                            var invoicecount = CheckInvoiceAlreadyExists(RetailOrderCode2);
                            if (invoicecount > 0)
                            {
                                response.Message = GenericHandler.GetResourceValue("InvoiceNumberExists", language);
                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                return response;
                            }
                            // SetInvoiceData builds the entity from the request. The assignments
                            // that follow override or add the server-side fields, so they must
                            // stay after this call.
                            invoiceDetail = GenericHandler.SetInvoiceData(invoiceDetailRequest);

                            // Sub-user status and the creating user come from the lookup, while
                            // Parent_UserID below gets the resolved owner, so a sub-user's invoice
                            // records both ids.
                            invoiceDetail.IsSubUser = Convert.ToBoolean(usp_MultipleMobileMerchantIdByEmailId_Result.IsSubUser);

                            invoiceDetail.UserId = usp_MultipleMobileMerchantIdByEmailId_Result.UserId;
                            invoiceDetail.InvoiceNumber = RetailOrderCode2;
                            invoiceDetail.CountryCode = objMerchantInfo.CountryCode;
                            invoiceDetail.MerchantId = objMerchantInfo.MerchantId;
                            invoiceDetail.CreatedBy = Convert.ToString(usp_MultipleMobileMerchantIdByEmailId_Result.UserId);
                            invoiceDetail.CreatedDate = DateTime.UtcNow;
                            invoiceDetail.ModifiedDate = DateTime.UtcNow;
                            invoiceDetail.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
                            invoiceDetail.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
                            invoiceDetail.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;

                            invoiceDetail.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);
                            invoiceDetail.TerminalID = invoiceDetailRequest.TerminalId;

                            // New invoices start unpaid, with PaidAmount equal to the total,
                            // IsRetail true, status Due and an issue date of now; the schedule
                            // steps below may still change the status and dates.
                            invoiceDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                            invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                            invoiceDetail.TotalAmountPaid = false;
                            invoiceDetail.IsSplitPayment = false;
                            invoiceDetail.IsRetail = true;
                            invoiceDetail.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                            invoiceDetail.AllowAutomaticPayment = invoiceDetailRequest.AllowAutomaticPayment;
                            invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                            invoiceDetail.Parent_UserID = parentUserId;
                            invoiceDetail.IssueDate = DateTime.UtcNow;
                            invoiceDetail.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                            invoiceDetail.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;

                            if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                            {
                                invoiceDetail.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                            }

                            // A recurring invoice that starts later is marked Recurring and issued
                            // on the Start day, read as "MM/dd/yyyy" and combined with the current
                            // UTC time of day; a Start that does not parse throws.
                            if (invoiceDetailRequest.IsRecurringPayment == true)
                            {
                                if (invoiceDetailRequest.RecurringSchedule != null)
                                {
                                    if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                    {
                                        invoiceNumber = RetailOrderCode2;
                                        invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                                        if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                                        {
                                            var date = DateTime.ParseExact(invoiceDetailRequest.RecurringSchedule.Start, "MM/dd/yyyy", null);
                                            var time = DateTime.UtcNow.TimeOfDay;
                                            var issueDate = date + time;
                                            invoiceDetail.IssueDate = issueDate;
                                        }
                                    }
                                }
                            }
                            // An immediate recurring start keeps status Due and issues now.
                            if (invoiceDetailRequest.IsRecurringPayment == true)
                            {
                                if (invoiceDetailRequest.RecurringSchedule != null)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                    {
                                        invoiceNumber = RetailOrderCode2;
                                        invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                                        invoiceDetail.IssueDate = DateTime.UtcNow;
                                    }
                                }
                            }
                            // A SendInvoice other than "Immediately" is read as a whole number of
                            // days, so a non-numeric value throws FormatException. For a
                            // non-recurring invoice, the status becomes Scheduled and the issue
                            // date moves forward by that many days.
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                            {
                                if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                {
                                    if (invoiceDetailRequest.IsRecurringPayment == false)
                                    {
                                        invoiceDetail.PaymentStatus = MessageLog.Scheduled.ToString();
                                        if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                        {
                                            // DateTime.Today is the local date at midnight, and
                                            // the UTC time of day is added to it. With SendInvoice
                                            // "3" at 14:30 UTC, the issue moment is three days
                                            // after today's local date, at 14:30.
                                            var date = DateTime.Today.AddDays(Convert.ToInt32(invoiceDetailRequest.SendInvoice));
                                            var time = DateTime.UtcNow.TimeOfDay;
                                            var issueDate = date + time;
                                            invoiceDetail.IssueDate = issueDate;
                                        }
                                        // Without a DueDate, the value from SetInvoiceData stays.
                                        if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                        {
                                            var dueDate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                            var time = DateTime.UtcNow.TimeOfDay;
                                            var dueDateTime = dueDate + time;
                                            invoiceDetail.DueDate = dueDateTime;
                                        }
                                        else
                                        {
                                            invoiceDetail.DueDate = invoiceDetail.DueDate;
                                        }
                                    }
                                    // A request flagged with RecurringPaymentStatus Recurring
                                    // overrides Scheduled and repeats the same issue-date and
                                    // due-date rules.
                                    if (!string.IsNullOrEmpty(paymentStatus))
                                    {
                                        if (paymentStatus.Equals(MessageLog.Recurring.ToString()))
                                        {
                                            invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                            {
                                                var date = DateTime.Today.AddDays(Convert.ToInt32(invoiceDetailRequest.SendInvoice));
                                                var time = DateTime.UtcNow.TimeOfDay;
                                                var issueDate = date + time;
                                                invoiceDetail.IssueDate = issueDate;
                                            }
                                            if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                                            {
                                                var dueDate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                                                var time = DateTime.UtcNow.TimeOfDay;
                                                var dueDateTime = dueDate + time;
                                                invoiceDetail.DueDate = dueDateTime;
                                            }
                                            else
                                            {
                                                invoiceDetail.DueDate = invoiceDetail.DueDate;
                                            }
                                        }
                                    }
                                }
                            }
                            // "Immediately" runs last among the status steps, so it wins over
                            // them: status Due and an issue date of now.
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                            {
                                if (invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                {
                                    invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                                    invoiceDetail.IssueDate = DateTime.UtcNow;
                                }
                            }
                            // For recurring invoices, the due date is derived from the final issue
                            // date plus EachInvoiceDue, replacing any parsed DueDate;
                            // EachInvoiceDue 7 puts it seven days after issue.
                            if (invoiceDetailRequest.IsRecurringPayment == true)
                            {
                                if (invoiceDetailRequest.RecurringSchedule != null)
                                {
                                    var days = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(days);
                                }
                            }
                            // Email and Phone recipients go into one comma-separated string in
                            // request order; empty values and other types are skipped. Values "A"
                            // then "B" give "A,B". The first value is appended to null, which in
                            // C# yields just that value.
                            if (invoiceDetailRequest.AdditionalRecipients != null && invoiceDetailRequest.AdditionalRecipients.Count > 0)
                            {
                                foreach (AdditionalRecipient recipients in invoiceDetailRequest.AdditionalRecipients)
                                {
                                    if (recipients.Type == "Email")
                                    {
                                        if (invoiceDetail.AdditionalRecipients == null)
                                        {
                                            if (!string.IsNullOrEmpty(recipients.Value))
                                            {
                                                invoiceDetail.AdditionalRecipients += recipients.Value;
                                            }
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(recipients.Value))
                                            {
                                                invoiceDetail.AdditionalRecipients = invoiceDetail.AdditionalRecipients + "," + recipients.Value;
                                            }
                                        }
                                    }
                                    else if (recipients.Type == "Phone")
                                    {
                                        if (invoiceDetail.AdditionalRecipients == null)
                                        {
                                            if (!string.IsNullOrEmpty(recipients.Value))
                                            {
                                                invoiceDetail.AdditionalRecipients += recipients.Value;
                                            }
                                        }
                                        else
                                        {
                                            if (!string.IsNullOrEmpty(recipients.Value))
                                            {
                                                invoiceDetail.AdditionalRecipients = invoiceDetail.AdditionalRecipients + "," + recipients.Value;
                                            }
                                        }
                                    }
                                }
                            }
                            // Back-dated invoices take their dates from the recurring view row
                            // whose NextInvoiceNumber equals the raw request InvoiceNumber,
                            // without any prefix added above. When a row is found, its dates and
                            // status Due override every earlier date and status step; when none is
                            // found, the earlier values stay.
                            if (invoiceDetailRequest.IsBackDateInvoice)
                            {
                                var lstRecurring = db.VRecurringScheduleForMobile.Where(x => x.NextInvoiceNumber == invoiceDetailRequest.InvoiceNumber).FirstOrDefault();
                                if (lstRecurring != null)
                                {
                                    invoiceDetail.CreatedDate = lstRecurring.GenerateFutureInvoiceDate;
                                    invoiceDetail.ModifiedDate = lstRecurring.GenerateFutureInvoiceDate;
                                    invoiceDetail.IssueDate = lstRecurring.GenerateInvoiceDate;
                                    invoiceDetail.DueDate = lstRecurring.NextDueDate;
                                    invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                                }
                            }

                            // The insert must be saved here so that the generated Id exists,
                            // because each child row below refers to invoiceDetail.Id.
                            db.InvoiceDetails.Add(invoiceDetail);
                            db.SaveChanges();

                            // Same customer sync as on the edit path.
                            if (invoiceDetailRequest.CustomerInfo.CustomerId > 0)
                            {
                                var customerInfo = db.tbl_CustomerInformation.Where(x => x.customerid == invoiceDetailRequest.CustomerInfo.CustomerId).FirstOrDefault();
                                if (customerInfo != null)
                                {
                                    customerInfo.EmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                                    customerInfo.MobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                                    db.SaveChanges();
                                }
                            }

                            // Attachments uploaded before the invoice existed are found by
                            // ReferenceID, skipping deleted ones. Each is relinked to the new
                            // invoice, takes its CreatedBy, and is saved as it is changed.
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                            {

                                var invoiceAttachments = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.IsDelete == false).ToList();
                                if (invoiceAttachments != null && invoiceAttachments.Count > 0)
                                {
                                    foreach (var item in invoiceAttachments)
                                    {
                                        item.InvoiceId = invoiceDetail.Id;
                                        item.CreatedBy = invoiceDetail.CreatedBy;
                                        db.SaveChanges();
                                    }

                                }
                            }



                            // The empty payment-method row is saved first so that its Id exists.
                            // Find then returns that tracked instance, and one SaveChanges writes
                            // the flags set in the loop.
                            objalloweapaymentmethod.InvoiceId = invoiceDetail.Id;
                            db.AllowedPaymentMethod.Add(objalloweapaymentmethod);
                            db.SaveChanges();

                            if (invoiceDetailRequest.AllowedPaymentMethod != null)
                            {
                                var objallowedpaymentmethod = db.AllowedPaymentMethod.Find(objalloweapaymentmethod.Id);
                                for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                                {
                                    // Codes map 1 IsACH, 2 IsCardTransaction, 3 IsApplePay, 4
                                    // IsGooglePay, 5 IsSamsungPay, 6 IsWalletPay, 7 IsGiftCardPay
                                    // and 8 IsATHMovil. Unknown codes are ignored, and repeated
                                    // codes just set the same flag again, so codes 2 and 3 enable
                                    // IsCardTransaction and IsApplePay. An element that
                                    // Convert.ToInt32 cannot read throws.
                                    switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                                    {
                                        case 1:
                                            objallowedpaymentmethod.IsACH = true;
                                            break;
                                        case 2:
                                            objallowedpaymentmethod.IsCardTransaction = true;
                                            break;
                                        case 3:
                                            objallowedpaymentmethod.IsApplePay = true;
                                            break;
                                        case 4:
                                            objallowedpaymentmethod.IsGooglePay = true;
                                            break;
                                        case 5:
                                            objallowedpaymentmethod.IsSamsungPay = true;
                                            break;
                                        case 6:
                                            objallowedpaymentmethod.IsWalletPay = true;
                                            break;
                                        case 7:
                                            objallowedpaymentmethod.IsGiftCardPay = true;
                                            break;
                                        case 8:
                                            objallowedpaymentmethod.IsATHMovil = true;
                                            break;
                                    }
                                }
                                db.SaveChanges();
                            }
                            // One RecurringSchedule row is stored per recurring new invoice. With
                            // Start "Immediately", the stored Start is the issue date turned into
                            // text with the current culture; otherwise it is the request's Start
                            // text. The other schedule fields are copied, and the row starts
                            // active and not deleted.
                            if (invoiceDetailRequest.IsRecurringPayment == true)
                            {
                                if (invoiceDetailRequest.RecurringSchedule != null)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                    {
                                        var recurringSchedule = new RecurringSchedule()
                                        {
                                            Start = Convert.ToString(invoiceDetail.IssueDate),
                                            RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount,
                                            RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType,
                                            EndType = invoiceDetailRequest.RecurringSchedule.EndType,
                                            EndValue = invoiceDetailRequest.RecurringSchedule.EndValue,
                                            EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue,
                                            IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment,
                                            InvoiceID = invoiceDetail.Id,
                                            IsActive = true,
                                            IsDelete = false,
                                            isYextInvoice = invoiceDetailRequest.isYextInvoice
                                        };
                                        db.RecurringSchedule.Add(recurringSchedule);
                                    }
                                    else
                                    {
                                        var recurringSchedule = new RecurringSchedule()
                                        {
                                            Start = invoiceDetailRequest.RecurringSchedule.Start,
                                            RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount,
                                            RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType,
                                            EndType = invoiceDetailRequest.RecurringSchedule.EndType,
                                            EndValue = invoiceDetailRequest.RecurringSchedule.EndValue,
                                            EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue,
                                            IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment,
                                            InvoiceID = invoiceDetail.Id,
                                            IsActive = true,
                                            IsDelete = false,
                                            isYextInvoice = invoiceDetailRequest.isYextInvoice
                                        };
                                        db.RecurringSchedule.Add(recurringSchedule);
                                    }
                                    db.SaveChanges();
                                }
                            }
                            response.Message = GenericHandler.GetResourceValue("InvoiceGenerated", language);
                        }
                        
                        // From here both paths continue, with invoiceDetail pointing at a saved
                        // invoice. Each request reminder is stored against the invoice, with
                        // CreatedBy set to the owner and IsActive true, and is saved after each
                        // one.
                        if (invoiceDetailRequest.Reminders != null && invoiceDetailRequest.Reminders.Count > 0)
                        {
                            foreach (Reminders remind in invoiceDetailRequest.Reminders)
                            {
                                reminder.InvoiceID = invoiceDetail.Id;
                                reminder.ReminderType = remind.ReminderType;
                                reminder.Message = remind.Message;
                                reminder.CreatedBy = parentUserId;
                                reminder.IsActive = true;
                                reminder.Days = remind.Days;
                                reminder.Type = remind.Type;
                                db.InvoiceReminders.Add(reminder);
                                db.SaveChanges();

                            }
                        }
                        // A scheduled send also records an AfterIssueDate reminder of type
                        // Invoice, whose Days is the SendInvoice day count; CreatedOn uses local
                        // time.
                        if (invoiceDetailRequest.SendInvoice != null && !string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                        {
                            if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                            {

                                reminder.InvoiceID = invoiceDetail.Id;
                                reminder.ReminderType = "AfterIssueDate";
                                reminder.CreatedBy = parentUserId;
                                reminder.CreatedOn = DateTime.Now;
                                reminder.IsActive = true;
                                reminder.Type = "Invoice";
                                reminder.SendInvoice = invoiceDetailRequest.SendInvoice;
                                reminder.Days = Convert.ToInt32(invoiceDetailRequest.SendInvoice);
                                db.InvoiceReminders.Add(reminder);
                                db.SaveChanges();
                            }
                        }
                        // Recomputes the recurring due date from the final issue date on both
                        // paths; on the edit path, this uses the stored issue date. The entity is
                        // tracked, so a later SaveChanges on this context writes the value.
                        if (invoiceDetailRequest.IsRecurringPayment == true)
                        {
                            if (invoiceDetailRequest.RecurringSchedule != null)
                            {
                                var days = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(days);
                            }
                        }
                        // Each order discount becomes its own MobileOrderDiscount row tied to the
                        // invoice and is saved immediately.
                        if (invoiceDetailRequest.OrderDiscounts != null)
                        {
                            foreach (OrderDiscount d in invoiceDetailRequest.OrderDiscounts)
                            {

                                MobileOrderDiscount MOD = new MobileOrderDiscount();
                                MOD.Discount = d.Discount;
                                MOD.Price = d.Price;
                                MOD.InvoiceId = invoiceDetail.Id;
                                MOD.amount = d.Amount;
                                MOD.dollarOrPercent = d.DollarOrPercent;
                                MOD.CustomDiscount = d.CustomDiscount;
                                MOD.DiscountID = d.DiscountID;

                                db.MobileOrderDiscount.Add(MOD);
                                db.SaveChanges();
                            }
                        }
                        // For item lines, null text fields become empty strings, null numbers
                        // become 0, and LeftQuantityAfterRefund starts equal to Quantity. The row
                        // is saved first so that its ItemId exists for the stock call, the receipt
                        // list, and the modifier, discount and tax rows below.
                        if (invoiceDetailRequest.Items != null)
                        {
                            foreach (Items item in invoiceDetailRequest.Items)
                            {

                                mobileitemdetail.InvoiceId = invoiceDetail.Id;
                                mobileitemdetail.InventoryID = item.ItemId;
                                mobileitemdetail.IsInventoryItem = item.IsInventoryItem;
                                mobileitemdetail.Category = item.Category == null ? string.Empty : item.Category;
                                mobileitemdetail.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                                mobileitemdetail.Quantity = item.Quantity == null ? 0 : item.Quantity;
                                mobileitemdetail.LeftQuantityAfterRefund = item.Quantity == null ? 0 : item.Quantity;
                                mobileitemdetail.FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount;
                                mobileitemdetail.ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount;
                                mobileitemdetail.ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount;
                                mobileitemdetail.Amount = item.Amount == null ? 0 : item.Amount;
                                mobileitemdetail.IsActive = true;
                                mobileitemdetail.CreatedDate = DateTime.Now;
                                mobileitemdetail.Discount = item.Discount == null ? 0 : Convert.ToDecimal(item.Discount);
                                mobileitemdetail.IsSplitItemPayment = item.IsSplitItemPayment;

                                mobileitemdetail.IsDefaultTax = item.IsDefaultTax;
                                mobileitemdetail.IsTaxable = item.IsTaxable;

                                db.MobileItemsDetails.Add(mobileitemdetail);
                                db.SaveChanges();
                                // Stock is reduced only for inventory items with a positive
                                // InventoryID whose name is not "gift card" in any letter case,
                                // and the reorder-level check runs right after the deduction.
                                // ItemName is never null here because of the defaulting above.
                                if (mobileitemdetail.IsInventoryItem && (mobileitemdetail.InventoryID != null && mobileitemdetail.InventoryID > 0) && (mobileitemdetail.ItemName.ToLower() != "gift card"))
                                {
                                    blQuantitymanage.MinusInventoryItemStock(Convert.ToInt32(mobileitemdetail.InventoryID), Convert.ToInt32(mobileitemdetail.Quantity), mobileitemdetail.ItemId, "MobileItemsDetails", db);
                                    ChkInventoryReorderQuantityLevel(Convert.ToInt32(mobileitemdetail.InventoryID), parentUserId, db);
                                }
                                // Only saved rows with a positive ItemId join the comma-separated
                                // list.
                                if (mobileitemdetail.ItemId > 0)
                                {
                                    if (string.IsNullOrEmpty(ReceiptNumber))
                                    {
                                        ReceiptNumber = ReceiptNumber + mobileitemdetail.ItemId;
                                    }
                                    else
                                    {
                                        ReceiptNumber = ReceiptNumber + "," + mobileitemdetail.ItemId;
                                    }
                                }

                                // Each modifier is stored with the item and invoice ids. Its
                                // quantity is then taken off the modifier's stock using the new
                                // MobileItemModifier ID, followed by a reorder-level check for the
                                // owner.
                                if (item.Modifiers != null)
                                {
                                    foreach (ItemModifier modifier in item.Modifiers)
                                    {

                                        MobileItemModifier MIM = new MobileItemModifier();
                                        {

                                            MIM.ModifierID = modifier.ModifierID;
                                            MIM.Price = modifier.Price;
                                            MIM.Modifier = modifier.Modifier;
                                            MIM.ItemId = mobileitemdetail.ItemId;
                                            MIM.Quantity = modifier.Quantity;
                                            MIM.InvoiceId = invoiceDetail.Id;
                                            MIM.ModifierGroupID = modifier.ModifierGroupID;
                                        };

                                        db.MobileItemModifier.Add(MIM);
                                        db.SaveChanges();

                                        if (MIM != null)
                                        {
                                            blQuantitymanage.MinusModifierStock(Convert.ToInt32(MIM.ModifierID), MIM.Quantity, MIM.ID, "MobileItemModifier", db);
                                            ChkModifierReorderQuantityLevel(Convert.ToInt32(MIM.ModifierID), parentUserId, db);
                                        }

                                    }
                                }
                                // Item discounts are stored per item line, tied to both the item
                                // and the invoice.
                                if (item.ItemDiscounts != null)
                                {
                                    foreach (ItemDiscount d in item.ItemDiscounts)
                                    {

                                        MobileItemDiscount MID = new MobileItemDiscount();
                                        {
                                            MID.Discount = d.Discount;
                                            MID.Price = d.Price;
                                            MID.ItemId = mobileitemdetail.ItemId;
                                            MID.InvoiceId = invoiceDetail.Id;
                                            MID.amount = d.Amount;
                                            MID.dollarOrPercent = d.DollarOrPercent;
                                            MID.CustomDiscount = d.CustomDiscount;
                                            MID.IsCheck = d.IsCheck;
                                            // A non-zero ID wins; otherwise DiscountID is used. ID
                                            // 0 with DiscountID 5 stores 5, and ID 9 stores 9.
                                            if (d.ID != 0 && d.ID != 0) { MID.DiscountID = d.ID; } else { MID.DiscountID = d.DiscountID; }
                                        }

                                        db.MobileItemDiscount.Add(MID);
                                        db.SaveChanges();

                                    }
                                }
                                // Item taxes are stored per item line and marked active, with
                                // TaxValue converted to double.
                                if (item.ItemTax != null)
                                {
                                    foreach (ItemTax tax in item.ItemTax)
                                    {
                                        MobileItemTaxInvoice MIT = new MobileItemTaxInvoice();
                                        {
                                            MIT.TaxId = tax.TaxId;
                                            MIT.TaxName = tax.TaxName;
                                            MIT.TaxValue = Convert.ToDouble(tax.TaxValue);
                                            MIT.ItemId = mobileitemdetail.ItemId;
                                            MIT.IsActive = true;
                                            MIT.InvoiceId = invoiceDetail.Id;
                                            MIT.Percentage = tax.Percentage;
                                            MIT.IsCheck = tax.IsCheck;
                                        }

                                        db.MobileItemTaxInvoice.Add(MIT);
                                        db.SaveChanges();
                                    }
                                }
                            }
                        }

                        // Start Get Attachments
                        var invoiceAttachmentList = db.InvoiceAttachments.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                        // Attachments are read by invoice Id, so they include those relinked above
                        // and, on the edit path, any already stored for the invoice.
                        if (invoiceAttachmentList.Count > 0)
                        {
                            string bucketPath = System.Configuration.ConfigurationManager.AppSettings["BucketPath"];
                            string subDirectory = "InvoiceAttachment";

                            // Links are built by plain concatenation: BucketPath "B/", reference
                            // "R1" and file "f.pdf" give "B/InvoiceAttachment/R1/f.pdf", so
                            // BucketPath needs its own trailing separator.
                            objcreatedata.invoiceDetailAttachments = invoiceAttachmentList.Select(x => new InvoiceDetailAttachments()
                            {
                                FileName = x.FileName,
                                Id = x.Id,
                                ReferenceId = x.ReferenceId,
                                InvoiceId = x.InvoiceId,
                                FilePathUrl = bucketPath + subDirectory + "/" + x.ReferenceId + "/" + x.FileName
                            }).ToList();
                        }
                        // End Get Attachments

                        if (invoiceDetailRequest.IsDraft == false)
                        {
                            // Recurring copies for non-draft invoices: the first copy is numbered
                            // as the base plus "-R-0001", and an immediate start also gets
                            // "-R-0002" through SaveNextRecurring. With the base "456789-1001",
                            // the copies are "456789-1001-R-0001" and "456789-1001-R-0002". Each
                            // number is checked for duplicates first. When invoiceNumber is set,
                            // these branches return at once, so neither the response data below
                            // nor GenerateInvoiceResponse is reached.
                            if (invoiceDetailRequest.IsRecurringPayment == true)
                            {
                                if (invoiceDetailRequest.RecurringSchedule != null)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                    {
                                        if (!string.IsNullOrEmpty(invoiceNumber))
                                        {
                                            RetailOrderCode = invoiceNumber + "-R-0001";
                                            var invoicecount1 = CheckInvoiceAlreadyExists(RetailOrderCode);
                                            if (invoicecount1 > 0)
                                            {
                                                response.Message = GenericHandler.GetResourceValue("InvoiceNumberExists", language);
                                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                return response;
                                            }
                                            // SaveFirstRecurring's result replaces response, and a
                                            // null result is reported as InvoiceNotGenerated. A
                                            // non-null result gets Success and InvoiceGenerated
                                            // written over whatever status it carried.
                                            response = SaveFirstRecurring(RetailOrderCode, invoiceDetailRequest, invoiceDetail, objMerchantInfo, usp_MultipleMobileMerchantIdByEmailId_Result.Parent_UserId.GetValueOrDefault(), db);
                                            if (response != null)
                                            {
                                                RetailOrderCode = invoiceNumber + "-R-0002";
                                                var invoicecount2 = CheckInvoiceAlreadyExists(RetailOrderCode);
                                                if (invoicecount2 > 0)
                                                {
                                                    response.Message = GenericHandler.GetResourceValue("InvoiceNumberExists", language);
                                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                    return response;
                                                }
                                                SaveNextRecurring(RetailOrderCode, invoiceDetailRequest, invoiceDetail, objMerchantInfo, usp_MultipleMobileMerchantIdByEmailId_Result.Parent_UserId.GetValueOrDefault(), db);
                                                response.Status = GenericHandler.GetResourceValue("Success", language);
                                                response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                response.Message = GenericHandler.GetResourceValue("InvoiceGenerated", language);
                                                return response;
                                            }
                                            else
                                            {
                                                response.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                                                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                return response;
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                        {
                                            if (!string.IsNullOrEmpty(invoiceNumber))
                                            {
                                                // A delayed start creates only the first copy here.
                                                RetailOrderCode = invoiceNumber + "-R-0001";
                                                var invoicecount = CheckInvoiceAlreadyExists(RetailOrderCode);
                                                if (invoicecount > 0)
                                                {
                                                    response.Message = GenericHandler.GetResourceValue("InvoiceNumberExists", language);
                                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                    return response;
                                                }
                                                response = SaveFirstRecurring(RetailOrderCode, invoiceDetailRequest, invoiceDetail, objMerchantInfo, usp_MultipleMobileMerchantIdByEmailId_Result.Parent_UserId.GetValueOrDefault(), db);
                                                if (response != null)
                                                {
                                                    response.Status = GenericHandler.GetResourceValue("Success", language);
                                                    response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                                                    response.Message = GenericHandler.GetResourceValue("InvoiceGenerated", language);
                                                    return response;
                                                }
                                                else
                                                {
                                                    response.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                                                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                                                    return response;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        invoiceDetail.IssueDate = invoiceDetail.IssueDate;
                        invoiceDetail.Discount = invoiceDetail.Discount;
                        // The response echoes the saved invoice. Most values come from
                        // invoiceDetail, while the customer, items, reminders, schedule,
                        // recipients, discounts and payment methods are passed back as received in
                        // the request.
                        objcreatedata.CustomerInfo = invoiceDetailRequest.CustomerInfo;
                        objcreatedata.MerchantInfo = objMerchantInfo;
                        objcreatedata.Items = invoiceDetailRequest.Items;
                        objcreatedata.Reminders = invoiceDetailRequest.Reminders;
                        objcreatedata.RecurringSchedule = invoiceDetailRequest.RecurringSchedule;
                        objcreatedata.AdditionalRecipients = invoiceDetailRequest.AdditionalRecipients;
                        objcreatedata.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                        objcreatedata.AllowedPaymentMethod = invoiceDetailRequest.AllowedPaymentMethod;
                        objcreatedata.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                        objcreatedata.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
                        objcreatedata.PaymentStatus = invoiceDetail.PaymentStatus;
                        objcreatedata.IsReminder = invoiceDetail.IsReminder.GetValueOrDefault();
                        objcreatedata.IsShippingAddress = invoiceDetail.IsShippingAddress.GetValueOrDefault();
                        objcreatedata.AllowTip = invoiceDetail.AllowTip.GetValueOrDefault();
                        objcreatedata.InvoiceMessage = invoiceDetail.InvoiceMessage;
                        objcreatedata.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                        objcreatedata.InvoiceNumber = invoiceDetail.InvoiceNumber;
                        objcreatedata.Id = invoiceDetail.Id;
                        objcreatedata.IsRetail = invoiceDetail.IsRetail;
                        objcreatedata.IsIxdaraInvoice = invoiceDetail.IsIxdaraInvoice;
                        objcreatedata.Language = invoiceDetail.M_Language;
                        objcreatedata.Latitude = invoiceDetail.Latitude;
                        objcreatedata.Longitude = invoiceDetail.Longitude;
                        objcreatedata.TenderType = invoiceDetail.TenderType;
                        objcreatedata.UserId = invoiceDetail.UserId.GetValueOrDefault();
                        objcreatedata.SendVia = invoiceDetail.SendVia;
                        objcreatedata.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                        objcreatedata.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                        objcreatedata.TaxAmount = invoiceDetail.TaxAmount;
                        objcreatedata.TaxPercentage = invoiceDetail.TaxPercentage;
                        objcreatedata.DueDate = Convert.ToString(invoiceDetail.DueDate);
                        objcreatedata.IsRecurringPayment = invoiceDetail.IsRecurringPayment;
                        objcreatedata.RecurringEndDate = Convert.ToString(invoiceDetail.RecurringEndDate);
                        objcreatedata.InvoiceNumber = invoiceDetail.InvoiceNumber;
                        objcreatedata.IsDraft = invoiceDetail.IsDraft;
                        objcreatedata.Discount = Convert.ToDouble(invoiceDetail.Discount);
                        objcreatedata.IsOptinRewardProgram = invoiceDetail.IsOptinRewardProgram;
                        objcreatedata.AllowAutomaticPayment = invoiceDetail.AllowAutomaticPayment;

                        // Replaces the M_Language value assigned above with the language resolved
                        // for the user.
                        objcreatedata.Language = language;
                        objcreatedata.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                        objcreatedata.IsIxdaraInvoice = invoiceDetail.IsIxdaraInvoice;
                        objcreatedata.CreateInvoiceFrom = invoiceDetail.CreateInvoiceFrom;
                        objcreatedata.UpdateInvoiceFrom = invoiceDetail.UpdateInvoiceFrom;
                        objcreatedata.TerminalID = invoiceDetail.TerminalID;

                        // The Whatsapp values are written into the CustomerInfo taken from the
                        // request, using the values stored on the invoice.
                        objcreatedata.CustomerInfo.WhatsappNumber = invoiceDetail.WhatsappNumber;
                        objcreatedata.CustomerInfo.WhatsappCountryCode = invoiceDetail.CountryCodeKeyValue;

                        // On the create path, the fallback is the newly assigned number. On the
                        // edit path RetailOrderCode2 was never set, so it stays empty unless the
                        // request carries Parent_InvoiceNumber.
                        if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                        {
                            objcreatedata.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                        }
                        else
                        {
                            objcreatedata.Parent_InvoiceNumber = RetailOrderCode2;
                        }

                        // Non-draft invoices go through GenerateInvoiceResponse unless
                        // UpdateInvoiceFrom is "Marketing". A recurring invoice is sent only for
                        // an immediate start. A non-recurring one needs a SendVia other than
                        // "manually", and is then sent when SendInvoice is empty or "Immediately",
                        // or when the invoice is back-dated. A SendInvoice day count skips sending
                        // here.
                        if (!invoiceDetail.IsDraft)
                        {
                            if (invoiceDetailRequest.IsRecurringPayment == true)
                            {
                                if (invoiceDetailRequest.RecurringSchedule != null)
                                {
                                    if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                                    {
                                        if (invoiceDetailRequest.UpdateInvoiceFrom != "Marketing")
                                        {
                                            // The returned object replaces response, and only its
                                            // ReceiptURL is copied into the response data. Its
                                            // Message survives, because the final steps overwrite
                                            // ResponseData, Status and StatusCode but not Message.
                                            response = this.GenerateInvoiceResponse(invoiceDetailRequest, invoiceDetail, objMerchantInfo,
                                                                          invoiceDetailRequest.Items, objcreatedata.invoiceDetailAttachments,
                                                                          invoiceDetailRequest.OrderDiscounts, language, appName
                                                                          , invoiceDetailRequest.CustomerInfo.WhatsappCountryCode,
                                                                          invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                            if (response.ResponseData != null)
                                            {
                                                objcreatedata.ReceiptURL = response.ResponseData.ReceiptURL;
                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                if (invoiceDetail.SendVia != null)
                                {
                                    if (!invoiceDetail.SendVia.ToLower().Equals("manually"))
                                    {
                                        if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                        {
                                            // A back-dated invoice is sent at once even when
                                            // SendInvoice holds a day count.
                                            if (invoiceDetailRequest.SendInvoice.Equals("Immediately") || invoiceDetailRequest.IsBackDateInvoice)
                                            {
                                                if (invoiceDetailRequest.UpdateInvoiceFrom != "Marketing")
                                                {
                                                    response = this.GenerateInvoiceResponse(invoiceDetailRequest, invoiceDetail, objMerchantInfo,
                                                                          invoiceDetailRequest.Items, objcreatedata.invoiceDetailAttachments,
                                                                          invoiceDetailRequest.OrderDiscounts, language, appName
                                                                          , invoiceDetailRequest.CustomerInfo.WhatsappCountryCode,
                                                                          invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                                    if (response.ResponseData != null)
                                                    {
                                                        objcreatedata.ReceiptURL = response.ResponseData.ReceiptURL;
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (invoiceDetailRequest.UpdateInvoiceFrom != "Marketing")
                                            {
                                                response = this.GenerateInvoiceResponse(invoiceDetailRequest, invoiceDetail, objMerchantInfo,
                                                                          invoiceDetailRequest.Items, objcreatedata.invoiceDetailAttachments,
                                                                          invoiceDetailRequest.OrderDiscounts, language, appName
                                                                          , invoiceDetailRequest.CustomerInfo.WhatsappCountryCode,
                                                                          invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                                if (response.ResponseData != null)
                                                {
                                                    objcreatedata.ReceiptURL = response.ResponseData.ReceiptURL;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Manually sent invoices get a link built from MobileInvoiceURL plus the
                        // Base64 of the UTF-8 invoice number; for the number "AB" the token is
                        // "QUI=". This replaces any ReceiptURL set above.
                        if (invoiceDetail.SendVia != null)
                        {
                            if (invoiceDetail.SendVia.ToLower().Equals("manually"))
                            {
                                string strk = Convert.ToBase64String(System.Text.Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
                                objcreatedata.ReceiptURL = MobileInvoiceURL + strk;
                            }
                        }

                        // Final success response. Message keeps whatever was set earlier:
                        // InvoiceUpdated, InvoiceGenerated, or the message returned by
                        // GenerateInvoiceResponse.
                        objcreatedata.SendInvoice = invoiceDetailRequest.SendInvoice;
                        objcreatedata.InvoiceNumber = invoiceDetail.InvoiceNumber;
                        response.ResponseData = objcreatedata;
                        response.Status = GenericHandler.GetResourceValue("Success", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }
                    else
                    {
                        // Reached when the stored procedure finds no user; nothing is written.
                        response.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        response.Status = GenericHandler.GetResourceValue("Failed", language);
                    }
                }
                catch (Exception ex)
                {
                    // Rows already written by earlier SaveChanges calls stay in place, since each
                    // call commits on its own, while the caller only sees InvoiceNotGenerated.
                    ErrorLogging.LogError(ex);
                    response.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                    response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                    response.Status = GenericHandler.GetResourceValue("Failed", language);
                }
            }
            }
            catch (Exception exception)
            {
                // Gives the same report as the inner handler, for exceptions raised outside it,
                // such as while creating or disposing the context.
                response.Message = GenericHandler.GetResourceValue("InvoiceNotGenerated", language);
                response.StatusCode = MobileAppStaticValue.statusCodeFailed;
                response.Status = GenericHandler.GetResourceValue("Failed", language);
                ErrorLogging.LogError(exception);
            }

            return response;
        }
    }
}
