/*
 * Checks whether an invoice number is already in use for a merchant, emails a notice after a
 * password change, and applies an edit to an invoice together with its dependent rows. The first
 * two methods identify the caller through the usp_MultipleMobileMerchantIdByEmailId procedure,
 * each on its own MobileApp_Entities context. UpdateInvoiceData instead works on a context and
 * invoice entity that its caller passes in. It runs a fixed sequence: derive PaymentStatus, store
 * recipients, rebuild the allowed payment flags, link attachments and upsert the recurring
 * schedule. It then deletes reminders, discounts, items, modifiers and taxes, returning item and
 * modifier stock first; each step saves on its own, so a failure partway leaves the earlier steps
 * stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using MobileApp.Utility;
using System.Data;
using System.Transactions;
using MobileApp.Model;
using System.Data.SqlClient;
using System.Data.Entity;
using System.Data.Entity.Core.Objects;
using MobileApp.Business;
using Microsoft.SqlServer.Server;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Policy;
using System.Net.Http;
using System.Web.Script.Serialization;
using DigitalGiftCard;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using MobileApp.DAL;
using Tanneryd.BulkOperations.EF6;
using GiactServices;
using log4net;
using System.Net.Http.Headers;


namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Returns a response saying whether the invoice number is taken, checking first the number
        /// as given and then the merchant-prefixed form. Status is Success whenever the user is
        /// found and no exception occurs, even when the invoice number is empty; in that case
        /// IsExists and Message are left as constructed. The returned InvoiceNumber is always the
        /// caller's raw value, never the prefixed form.
        /// </summary>
        public InvoiceNumberResponse CheckInvoiceNumberExists(string InvoiceNumber, string LoggedInUserName, int ParentUserId)
        {
            InvoiceNumberResponse invoiceResponse = new InvoiceNumberResponse();
            // language stays empty until the user is found, so messages for an unknown user, or
            // for an exception raised before the lookup, are resolved with an empty language.
            string language = string.Empty;
            string merchantId = string.Empty;
            string Invoicenumber = string.Empty;
            int counts = 0;

            try
            {
                using (MobileApp_Entities db = new MobileApp_Entities())
                {

                    // The first row returned for this login and parent user decides the caller; no
                    // row makes the request fail as invalidUser.
                    usp_MultipleMobileMerchantIdByEmailId_Result user = db.usp_MultipleMobileMerchantIdByEmailId(LoggedInUserName, ParentUserId).FirstOrDefault();

                    if (!object.Equals(user, null))
                    {
                        // GetUserLanguage receives the resolved UserId and sub-user flag, and its
                        // result localizes every message set below.
                        language = GetUserLanguage(Convert.ToInt32(user.UserId), Convert.ToBoolean(user.IsSubUser));

                        if (!string.IsNullOrEmpty(InvoiceNumber))
                        {
                            // The number is first checked exactly as entered; only when it is not
                            // found is the merchant-prefixed form tried.
                            counts = CheckInvoiceAlreadyExists(InvoiceNumber);

                            if (counts == 0)
                            {
                                // Without a parent merchant id the prefixed form cannot be built,
                                // so the method returns a failure at once, even though the plain
                                // number was not found.
                                if (user.Parent_MerchantId != null)
                                {
                                    // The prefix is the last six characters of Parent_MerchantId
                                    // plus a hyphen. For example, an id ending in "654321" with
                                    // input "INV7" gives "654321-INV7". An id shorter than six
                                    // characters makes Substring throw, which the catch below
                                    // reports as InvalidInvoiceNumber.
                                    merchantId = user.Parent_MerchantId.Substring((user.Parent_MerchantId.Length) - 6) + "-";

                                    Invoicenumber = merchantId + InvoiceNumber;
                                    counts = CheckInvoiceAlreadyExists(Invoicenumber);
                                }
                                else
                                {
                                    invoiceResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                                    invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                                    invoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);

                                    return invoiceResponse;
                                }
                            }
                            // counts holds the result of whichever check ran last: the plain
                            // lookup if it found a match, otherwise the prefixed one.
                            if (counts > 0)
                            {
                                invoiceResponse.IsExists = true;
                                invoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNumberExists", language);
                            }
                            else
                            {
                                invoiceResponse.IsExists = false;
                                invoiceResponse.Message = GenericHandler.GetResourceValue("InvoiceNumberNotExists", language);
                            }

                        }
                        // These fields and the Success status are set on every path where the user
                        // exists, including an empty invoice number.
                        invoiceResponse.InvoiceNumber = InvoiceNumber;
                        invoiceResponse.LoggedInUserName = LoggedInUserName;

                        invoiceResponse.Status = GenericHandler.GetResourceValue("Success", language);
                        invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeSuccess;
                    }

                    else
                    {
                        invoiceResponse.Message = GenericHandler.GetResourceValue("invalidUser", language);
                        invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                        invoiceResponse.Status = GenericHandler.GetResourceValue("Failed", language);
                    }
                }
            }

            catch (Exception ex)
            {
                // Any exception ends up here, whether from the database, the language lookup or
                // the Substring above. Status is the enum name rather than a localized resource,
                // unlike the other failure paths.
                invoiceResponse.Message = GenericHandler.GetResourceValue("InvalidInvoiceNumber", language);
                invoiceResponse.Status = MessageLog.Failed.ToString();
                invoiceResponse.StatusCode = MobileAppStaticValue.statusCodeFailed;
                ErrorLogging.LogError(ex);

            }
            return invoiceResponse;
        }
        /// <summary>
        /// Resolves the owning account for the login, then sends a fixed HTML notice to Emailid.
        /// There is no try/catch, so database or mail errors propagate to the caller.
        /// </summary>
        public void SendPasswordChangeMailAfterCompleted(RequestForPasswordChange request, string Emailid)
        {

            // Stays 0 when the login is not found, so the mail is still sent and attributed to id
            // 0.
            int? parentAndMerchantId = 0;
            string isResend = string.Empty;
            #region "To Sub User owner detail if SubUser"
            using (MobileApp_Entities db = new MobileApp_Entities())
            {
                usp_MultipleMobileMerchantIdByEmailId_Result AccountHolder = db.usp_MultipleMobileMerchantIdByEmailId(request.LoggedInUsername, request.ParentUserId).FirstOrDefault();
                if (!object.Equals(AccountHolder, null))
                {

                    // For a sub-user the mail is attributed to the parent account's user id;
                    // otherwise to the user's own id.
                    if (AccountHolder.IsSubUser == true)
                    {
                        parentAndMerchantId = AccountHolder.Parent_UserId;
                    }

                    else
                    {
                        parentAndMerchantId = AccountHolder.UserId;
                    }
                }
            }
            #endregion

            // SetEmailConfiguration supplies the base request; only recipient, subject and body
            // are set here.
            EmailRequest emailRequest = SetEmailConfiguration();
            emailRequest.ToEmailId = Emailid;
            emailRequest.Subject = "Password Reset Notification";
            string Invoicedetails = "<html><head><meta http-equiv='Content-Type' content = 'text/html; charset=us-ascii'>";
            Invoicedetails += "<title> Message Body </title></head><body>";
            Invoicedetails += "<div style = 'text-align: center;background-image: linear-gradient(to bottom right, skyblue, white);padding: 50px;'>";
            Invoicedetails += "<hr><h3 style='color:green;'> Password Reset Notification</h3>";
            Invoicedetails += "<p>Password has been changed. If the change was not authorized by you, click on the below link to change password immediately.</p>";
            Invoicedetails += "<a style='background:#0095ff;color:white;padding:7px;'>Click Here</a>";
            Invoicedetails += "</div><hr></body></html>";

            emailRequest.Body = Invoicedetails;
            // The method name is passed as a label and isResend as an empty string.
            // Convert.ToInt32 turns a null parentAndMerchantId into 0.
            SendEmail(emailRequest, "SendPasswordChangeMailAfterCompleted", request.AppName, Convert.ToInt32(parentAndMerchantId), isResend);

        }
        /// <summary>
        /// Update Invoice Details based on Request
        /// </summary>
        public void UpdateInvoiceData(MobileApp_Entities db, InvoiceDetails invoiceDetail, CreateInvoiceRequest invoiceDetailRequest)
        {
            // Applies an edit request to an already loaded invoice entity: sets PaymentStatus and
            // recipients, and rebuilds the allowed payment flags and recurring schedule. It then
            // clears reminders, discounts, line items, modifiers and tax rows, returning inventory
            // stock for items and modifiers before they are deleted. The caller owns db and the
            // entity; SaveChanges runs many times, so each section is committed as it finishes.
            // allowedPayment is used only when the invoice has no AllowedPaymentMethod row yet.
            AllowedPaymentMethod allowedPayment = new AllowedPaymentMethod();
            try
            {


                /*Sub merchant placing Invoice payment id*/
                if (!string.IsNullOrEmpty(invoiceDetailRequest.Parent_InvoiceNumber))
                {
                    // Only a non-empty parent invoice number is copied. An empty one leaves any
                    // value already on the entity, and that value still drives the status override
                    // below.
                    invoiceDetail.Parent_InvoiceNumber = invoiceDetailRequest.Parent_InvoiceNumber;
                }
                #region "Recurring Payment"
                // The four status blocks run in order, and each may overwrite the previous result,
                // so SendInvoice takes precedence over RecurringSchedule.Start. For example, a
                // recurring request whose Start is not "Immediately" first sets Recurring, then a
                // SendInvoice of "Immediately" turns it into Due. A null Start throws from Equals,
                // and the exception is rethrown to the caller.
                if (invoiceDetailRequest.IsRecurringPayment)
                {

                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                            {
                            }
                        }
                    }
                }
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Due.ToString();

                        }
                    }
                }
                // Any SendInvoice value other than the exact text "Immediately" is treated as a
                // later send and marks the invoice Scheduled.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                {
                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                    {
                        invoiceDetail.PaymentStatus = MessageLog.Scheduled.ToString();
                        if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                        {
                        }
                    }
                }

                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                {
                    if (invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                    {
                        invoiceDetail.PaymentStatus = MessageLog.Due.ToString();

                    }
                }
                #endregion
                // A parent invoice number overrides every status set above: Due once IssueDate is
                // at or before the current UTC time, otherwise Recurring.
                if (invoiceDetail.Parent_InvoiceNumber != null)
                {
                    if (invoiceDetail.IssueDate <= DateTime.UtcNow)
                    {
                        invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                    }
                    else
                    {
                        invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                    }
                }

                #region Additional receipients Save option
                // Rebuilds AdditionalRecipients as a comma-separated list of the non-empty Email
                // and Phone values, in request order; other types and empty values are skipped.
                // For example, entries Email "A", Phone "" and Phone "B" give "A,B".
                if (invoiceDetailRequest.AdditionalRecipients != null && invoiceDetailRequest.AdditionalRecipients.Count > 0)
                {
                    // Starting from null matters here. The first value is appended with += to
                    // null, which in C# yields just the value; later values get a leading comma.
                    invoiceDetail.AdditionalRecipients = null;
                    foreach (MobileApp.Model.AdditionalRecipient additionalNotification in invoiceDetailRequest.AdditionalRecipients)
                    {


                        if (additionalNotification.Type == "Email")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(additionalNotification.Value))
                                {

                                    invoiceDetail.AdditionalRecipients += additionalNotification.Value;

                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(additionalNotification.Value))
                                {

                                    invoiceDetail.AdditionalRecipients += "," + additionalNotification.Value;
                                }
                            }
                        }
                        else if (additionalNotification.Type == "Phone")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(additionalNotification.Value))
                                {

                                    invoiceDetail.AdditionalRecipients += additionalNotification.Value;

                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(additionalNotification.Value))
                                {

                                    invoiceDetail.AdditionalRecipients += "," + additionalNotification.Value;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // When the request carries no recipients, the stored list is cleared on the
                    // invoice row fetched by Id and saved.
                    InvoiceDetails editInvoice = db.InvoiceDetails.Where(x => x.Id == invoiceDetail.Id).FirstOrDefault();
                    editInvoice.AdditionalRecipients = null;

                    db.SaveChanges();

                }
                #endregion
                db.SaveChanges();

                #region Allowed Payment Method
                // The flags are rebuilt from scratch. All seven are cleared and saved first, then
                // only the methods listed in the request are switched on, so any method left out
                // of the request ends up disabled.
                AllowedPaymentMethod allowedMethod = db.AllowedPaymentMethod.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();
                if (allowedMethod != null)
                {
                    allowedMethod.IsACH = false;
                    allowedMethod.IsCardTransaction = false;
                    allowedMethod.IsApplePay = false;
                    allowedMethod.IsGooglePay = false;
                    allowedMethod.IsSamsungPay = false;
                    allowedMethod.IsWalletPay = false;
                    allowedMethod.IsGiftCardPay = false;
                    db.SaveChanges();

                    // With a null AllowedPaymentMethod array every flag stays false. Each code is
                    // matched against the AppAllowedPaymentmethod values, and a code with no
                    // matching case is ignored.
                    if (invoiceDetailRequest.AllowedPaymentMethod != null)
                    {
                        for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                        {
                            switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                            {

                                case (int)AppAllowedPaymentmethod.ACH:
                                    allowedMethod.IsACH = true;


                                    break;
                                case (int)AppAllowedPaymentmethod.CardTransaction:
                                    allowedMethod.IsCardTransaction = true;


                                    break;
                                case (int)AppAllowedPaymentmethod.ApplePay:
                                    allowedMethod.IsApplePay = true;

                                    break;
                                case (int)AppAllowedPaymentmethod.GooglePay:
                                    allowedMethod.IsGooglePay = true;


                                    break;
                                case (int)AppAllowedPaymentmethod.SamsungPay:
                                    allowedMethod.IsSamsungPay = true;

                                    break;
                                case (int)AppAllowedPaymentmethod.WalletPay:
                                    allowedMethod.IsWalletPay = true;


                                    break;
                                case (int)AppAllowedPaymentmethod.GiftCard:
                                    allowedMethod.IsGiftCardPay = true;

                                    break;
                            }
                        }

                        // A single save commits all the flags set in the loop.
                        db.SaveChanges();
                    }
                }
                else
                {
                    // No row exists yet, so one is inserted with only InvoiceId set and saved. It
                    // is then read back so the requested flags can be set on it.
                    allowedPayment.InvoiceId = invoiceDetail.Id;
                    db.AllowedPaymentMethod.Add(allowedPayment);
                    db.SaveChanges();

                    if (invoiceDetailRequest.AllowedPaymentMethod != null)
                    {
                        AllowedPaymentMethod getallowedMethod = db.AllowedPaymentMethod.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();

                        if (getallowedMethod != null)
                        {
                            for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                            {
                                switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                                {

                                    case (int)AppAllowedPaymentmethod.ACH:
                                        getallowedMethod.IsACH = true;


                                        break;
                                    case (int)AppAllowedPaymentmethod.CardTransaction:
                                        getallowedMethod.IsCardTransaction = true;


                                        break;
                                    case (int)AppAllowedPaymentmethod.ApplePay:
                                        getallowedMethod.IsApplePay = true;

                                        break;
                                    case (int)AppAllowedPaymentmethod.GooglePay:
                                        getallowedMethod.IsGooglePay = true;


                                        break;
                                    case (int)AppAllowedPaymentmethod.SamsungPay:
                                        getallowedMethod.IsSamsungPay = true;

                                        break;
                                    case (int)AppAllowedPaymentmethod.WalletPay:
                                        getallowedMethod.IsWalletPay = true;


                                        break;
                                    case (int)AppAllowedPaymentmethod.GiftCard:
                                        getallowedMethod.IsGiftCardPay = true;

                                        break;
                                }
                            }
                            db.SaveChanges();
                        }
                    }
                }
                #endregion

                #region Save Attachement if Document upload to S3 and stored reference Id
                // Attachments uploaded before the invoice was linked carry only a ReferenceId;
                // this section attaches them to the invoice.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                {
                    // Linking happens only when at least one unlinked, non-deleted attachment with
                    // this ReferenceId exists. If all of them are already linked, nothing is
                    // touched.
                    int xCount = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == null && x.IsDelete == false).Count();
                    if (xCount == 0)
                    { }
                    else
                    {
                        // Attachments already linked to this invoice are reloaded together with
                        // the unlinked ones, so all of them receive the invoice's CreatedBy.
                        List<InvoiceAttachments> editInvoice = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && (x.InvoiceId == null || x.InvoiceId == invoiceDetail.Id) && x.IsDelete == false).ToList();
                        if (editInvoice != null && editInvoice.Count > 0)
                        {
                            foreach (InvoiceAttachments invoiceattach in editInvoice)
                            {
                                invoiceattach.InvoiceId = invoiceDetail.Id;
                                invoiceattach.CreatedBy = invoiceDetail.CreatedBy;
                                // Each attachment is saved as soon as it is changed.
                                db.SaveChanges();
                            }

                        }
                    }
                }
                #endregion


                #region "Recurring Schedule InsertOrUpdate"

                // Schedules are upserted only for recurring requests that carry a schedule. A
                // non-recurring edit leaves any existing RecurringSchedule rows as they are.
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            // Every existing schedule row for the invoice is overwritten. For an
                            // immediate start, Start is the invoice IssueDate in its default
                            // string form.
                            List<RecurringSchedule> invoice = db.RecurringSchedule.Where(x => x.InvoiceID == invoiceDetail.Id).ToList();
                            if (invoice.Count > 0)
                            {
                                foreach (RecurringSchedule recurrings in invoice)
                                {

                                    recurrings.Start = invoiceDetail.IssueDate.ToString();
                                    recurrings.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                    recurrings.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                    recurrings.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                    recurrings.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                    // EachInvoiceDue goes through Convert.ToInt32, so a null gives
                                    // 0 and non-numeric text throws.
                                    recurrings.EachInvoiceDue = Convert.ToInt32(invoiceDetailRequest.RecurringSchedule.EachInvoiceDue);
                                    recurrings.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                    recurrings.InvoiceID = invoiceDetail.Id;
                                    // IsActive and IsDelete are reset, so a schedule that was
                                    // deactivated or marked deleted becomes active again.
                                    recurrings.IsActive = true;
                                    recurrings.IsDelete = false;
                                }
                                db.SaveChanges();
                            }
                            else
                            {
                                RecurringSchedule schedule = new RecurringSchedule();
                                schedule.Start = Convert.ToString(invoiceDetail.IssueDate);
                                schedule.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                schedule.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                schedule.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                schedule.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                schedule.EachInvoiceDue = Convert.ToInt32(invoiceDetailRequest.RecurringSchedule.EachInvoiceDue);
                                schedule.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                schedule.InvoiceID = invoiceDetail.Id;
                                schedule.IsActive = true;
                                schedule.IsDelete = false;
                                db.RecurringSchedule.Add(schedule);
                                db.SaveChanges();
                            }
                        }
                        else
                        {
                            List<RecurringSchedule> invoice = db.RecurringSchedule.Where(x => x.InvoiceID == invoiceDetail.Id).ToList();
                            if (invoice.Count > 0)
                            {
                                foreach (RecurringSchedule recurrings in invoice)
                                {

                                    // For a deferred start, existing rows take the request's Start
                                    // text unchanged.
                                    recurrings.Start = invoiceDetailRequest.RecurringSchedule.Start;
                                    recurrings.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                    recurrings.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                    recurrings.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                    recurrings.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                    recurrings.EachInvoiceDue = Convert.ToInt32(invoiceDetailRequest.RecurringSchedule.EachInvoiceDue);
                                    recurrings.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                    recurrings.InvoiceID = invoiceDetail.Id;
                                    recurrings.IsActive = true;
                                    recurrings.IsDelete = false;


                                }
                                db.SaveChanges();
                            }
                            else
                            {
                                // A newly created schedule takes Start from IssueDate in this
                                // branch as well, not from the request's Start text.
                                RecurringSchedule schedule = new RecurringSchedule();
                                schedule.Start = Convert.ToString(invoiceDetail.IssueDate);
                                schedule.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                schedule.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                schedule.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                schedule.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                schedule.EachInvoiceDue = Convert.ToInt32(invoiceDetailRequest.RecurringSchedule.EachInvoiceDue);
                                schedule.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                schedule.InvoiceID = invoiceDetail.Id;
                                schedule.IsActive = true;
                                schedule.IsDelete = false;
                                db.RecurringSchedule.Add(schedule);
                                db.SaveChanges();
                            }
                        }
                    }
                }
                else
                {

                }

                #endregion

                #region "Invoice Reminders InserOrUpdate"

                // Every reminder for the invoice is removed, with one SaveChanges per row; this
                // method adds none back.
                List<InvoiceReminders> getremind = db.InvoiceReminders.Where(x => x.InvoiceID == invoiceDetail.Id).ToList();
                if (getremind != null && getremind.Count > 0)
                {
                    foreach (InvoiceReminders remindList in getremind)
                    {
                        db.Entry(remindList).State = System.Data.Entity.EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

                #region "RecurringHistry DueDateUpdation"
                // Only the active history row with this invoice number moves to the new due date,
                // and its CreatedOn is reset to the current UTC time.
                RecurringHistory getrecurringHis = db.RecurringHistory.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber && x.IsActive == true).FirstOrDefault();
                if (getrecurringHis != null)
                {
                    getrecurringHis.DueDate = invoiceDetail.DueDate;
                    getrecurringHis.CreatedOn = DateTime.UtcNow;
                    db.SaveChanges();
                }

                #endregion

                #region "MobileOrderDiscount InserOrUpdate"

                // Order-level discounts for the invoice are deleted, each with its own save.
                List<MobileOrderDiscount> getorder = db.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (getorder != null && getorder.Count > 0)
                {
                    foreach (MobileOrderDiscount orderlist in getorder)
                    {
                        db.Entry(orderlist).State = System.Data.Entity.EntityState.Deleted;
                        db.SaveChanges();

                    }
                }
                #endregion

                #region "MobileItemsDetails InserOrUpdate"
                // Line items are deleted one at a time, and qualifying inventory items are given
                // back to stock first.
                List<MobileItemsDetails> getMobile = db.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (getMobile != null && getMobile.Count > 0)
                {
                    foreach (MobileItemsDetails itemlist in getMobile)
                    {

                        // Stock is returned only for inventory items with a positive InventoryID
                        // whose name is not "gift card" in any letter case. A null ItemName throws
                        // here.
                        if (itemlist.IsInventoryItem && itemlist.InventoryID > 0 && itemlist.ItemName.ToLower()!="gift card")
                        {
                            // Passes the inventory id, quantity, item id, a table label and the
                            // shared context.
                            blQuantitymanage.AddInventoryItemStock(Convert.ToInt32(itemlist.InventoryID), Convert.ToInt32(itemlist.Quantity), Convert.ToInt32(itemlist.ItemId), "MobileItemsDetails",db);
                            
                        }
                      
                        db.Entry(itemlist).State = System.Data.Entity.EntityState.Deleted;
                        db.SaveChanges();

                    }
                }
                #endregion

                #region "MobileItemModifier InserOrUpdate "

                List<MobileItemModifier> getMobileItemModifier = db.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (getMobileItemModifier != null && getMobileItemModifier.Count > 0)
                {
                    foreach (MobileItemModifier itemMoList in getMobileItemModifier)
                    {
                        if (itemMoList != null)
                        {
                            // Stock is returned for every modifier row before it is deleted,
                            // passing the modifier id, quantity and the row's own ID.
                            blQuantitymanage.AddModiferStock(Convert.ToInt32(itemMoList.ModifierID), itemMoList.Quantity, itemMoList.ID, "MobileItemModifier",db);
                        }
                        db.Entry(itemMoList).State = System.Data.Entity.EntityState.Deleted;
                        db.SaveChanges();
                    }
                }

                #endregion

                #region "MobileItemDiscount InserOrUpdate"
                // Item-level discounts are deleted, each saved separately.
                List<MobileItemDiscount> getItemDis = db.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (getItemDis != null && getItemDis.Count > 0)
                {
                    foreach (MobileItemDiscount disList in getItemDis)
                    {
                        db.Entry(disList).State = System.Data.Entity.EntityState.Deleted;
                        db.SaveChanges();

                    }
                }
                #endregion

                #region "MobileItemTaxInvoice InserOrUpdate"

                // Tax rows are deleted last, each saved separately.
                List<MobileItemTaxInvoice> getMobileItemTaxInvoice = db.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (getMobileItemTaxInvoice != null && getMobileItemTaxInvoice.Count > 0)
                {
                    foreach (MobileItemTaxInvoice itemTaxList in getMobileItemTaxInvoice)
                    {
                        db.Entry(itemTaxList).State = System.Data.Entity.EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

            }
            catch
            {
                // Rethrows with the original stack trace; nothing saved earlier in this method is
                // rolled back here.
                throw;
            }
        }
    }
}
