/*
 * Updates an existing invoice and all of its dependent rows from a CreateInvoiceRequest, using an
 * Entity Framework context that the caller supplies. The header fields are copied and saved first.
 * The customer's contact details, recurring status and due date, extra recipients, allowed payment
 * flags and recurring schedule rows are then synchronised. After that, reminders, order discounts,
 * items, modifiers, item discounts and item taxes are all deleted and re-inserted from the
 * request, with stock calls made on blQuantitymanage around each item and modifier. Nearly every
 * step calls SaveChanges on its own, so a failure part-way leaves the earlier steps written unless
 * an ambient transaction encloses the call.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using log4net;
using System.Data.Entity.SqlServer;
using System.Data.Entity;
using System.Transactions;
using Tanneryd.BulkOperations.EF6;
using System.Data.Entity.Core;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        #region Datalayer for Create Invoice

        /// <summary>
        /// save data
        /// </summary>
        /// <param name="db"></param>
        /// <param name="invoiceDetail"></param>
        /// <param name="invoiceDetailRequest"></param>
        /// <param name="userId"></param>
        public void UpdateParentInvoiceData(MobileApp_Entities db, InvoiceDetails invoiceDetail, CreateInvoiceRequest invoiceDetailRequest, int userId)
        {
            // Only the attachment section at the end fills this, building an
            // InvoiceDetailAttachments list from the attachment rows it claims for the invoice.
            CreateInvoiceResponseData invoicelResponse = new CreateInvoiceResponseData();
            // A single InvoiceReminders instance is created here and then filled and passed to Add
            // for each request reminder in the reminders loop below.
            InvoiceReminders invoiceReminders = new InvoiceReminders();
            // A single MobileItemsDetails instance is created here and then filled and passed to
            // Add for each request item in the items loop below.
            MobileItemsDetails mobileItems = new MobileItemsDetails();
            // This row is added only when the invoice has no AllowedPaymentMethod row yet. Its
            // flags keep their defaults until the row is queried again after the save.
            AllowedPaymentMethod allowedPaymentMethod = new AllowedPaymentMethod();
            // Collects the ItemId of each saved item row as a comma-separated string while the
            // items loop runs.
            string mobileItemsID = string.Empty;
            // The catch block rethrows with a bare throw, so the exception reaches the caller with
            // its stack trace intact. Any SaveChanges calls made before the failure stay applied.
            try
            {
                // An empty or null DueDate in the request leaves the stored due date unchanged. A
                // recurring request can still replace it further down.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    // ParseExact accepts only the "MM/dd/yyyy" shape; passing a null provider
                    // means the current culture is used. Any other shape throws a FormatException,
                    // which the catch passes on. The parsed value has a midnight time of day.
                    DateTime duedate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    // The current UTC time of day is added to the parsed midnight. For example, a
                    // request handled at 14:30:05 UTC produces a due date on the requested day at
                    // 14:30:05.
                    TimeSpan time = DateTime.UtcNow.TimeOfDay;
                    DateTime dueDatetime = duedate + time;
                    invoiceDetail.DueDate = dueDatetime;
                }
                else
                {
                    // Assigning the existing value back keeps the stored due date whenever the
                    // request does not supply one.
                    invoiceDetail.DueDate = invoiceDetail.DueDate;
                }
                // PaidAmount is set to the full request total. PaymentStatus is set to the text of
                // MessageLog.Due and TotalAmountPaid to false, so the updated invoice is treated
                // as unpaid.
                invoiceDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                invoiceDetail.TotalAmountPaid = false;
                invoiceDetail.IsSplitPayment = false;
                // IsRetail is set to true and IsSplitPayment to false for every invoice saved
                // through this method, whatever the request says.
                invoiceDetail.IsRetail = true;
                invoiceDetail.TaxPercentage = invoiceDetailRequest.TaxPercentage;
                invoiceDetail.TaxAmount = invoiceDetailRequest.TaxAmount;
                invoiceDetail.SendVia = invoiceDetailRequest.SendVia;
                invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                invoiceDetail.SubTotalAmount = invoiceDetailRequest.SubTotalAmount;
                invoiceDetail.CountryCode = invoiceDetailRequest.CountryCode;
                invoiceDetail.InvoiceMessage = invoiceDetailRequest.InvoiceMessage;
                invoiceDetail.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                invoiceDetail.IsDraft = invoiceDetailRequest.IsDraft;
                invoiceDetail.AllowTip = invoiceDetailRequest.AllowTip;
                invoiceDetail.IsShippingAddress = invoiceDetailRequest.IsShippingAddress;
                invoiceDetail.IsReminder = invoiceDetailRequest.IsReminder;
                invoiceDetail.IsRecurringPayment = invoiceDetailRequest.IsRecurringPayment;
                invoiceDetail.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                // CustomerInfo is read here without a null check, so a request with no
                // CustomerInfo throws a NullReferenceException at this point. That happens after
                // the due date has been set but before anything is saved.
                invoiceDetail.CustomerId = invoiceDetailRequest.CustomerInfo.CustomerId;
                invoiceDetail.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName;
                invoiceDetail.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName;
                invoiceDetail.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                invoiceDetail.CompanyName = invoiceDetailRequest.CustomerInfo.CompanyName;
                invoiceDetail.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                invoiceDetail.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                invoiceDetail.AllowAutomaticPayment = invoiceDetailRequest.AllowAutomaticPayment;
                invoiceDetail.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
                invoiceDetail.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
                // CountryCodeKeyValue receives the customer's WhatsApp number, the same value that
                // WhatsappNumber receives a few lines below.
                invoiceDetail.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                invoiceDetail.TerminalID = invoiceDetailRequest.TerminalId;
                // Convert.ToBoolean turns the request's IsIxdaraInvoice value into a plain bool
                // before it is stored.
                invoiceDetail.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);
                // The creation date is kept as it is; only ModifiedDate moves to the current UTC
                // time.
                invoiceDetail.CreatedDate = invoiceDetail.CreatedDate;
                invoiceDetail.ModifiedDate = DateTime.UtcNow;
                invoiceDetail.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                invoiceDetail.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                // This first save writes the header fields before any dependent row is touched. A
                // failure in a later step does not undo it.
                db.SaveChanges();


                // Check exist customers in database
                if (invoiceDetailRequest.CustomerInfo.CustomerId > 0)
                {
                    // Only the email and mobile number of an existing customer record are
                    // refreshed. If no record has that customerid, the step is skipped without an
                    // error, and a CustomerId of zero or less skips the lookup entirely.
                    var customerInfo = db.tbl_CustomerInformation.Where(x => x.customerid == invoiceDetailRequest.CustomerInfo.CustomerId).FirstOrDefault();
                    if (customerInfo != null)
                    {
                        customerInfo.EmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                        customerInfo.MobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                        db.SaveChanges();
                    }
                }

                // Start is compared with Equals, so a recurring request must carry a non-null
                // Start. Both branches set PaymentStatus to Due, but only "Immediately" also
                // stamps IssueDate with the current UTC time, which the due-date step and the
                // schedule Start below then read.
                if (invoiceDetailRequest.IsRecurringPayment) 
                { 
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                        }
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                            invoiceDetail.IssueDate = DateTime.UtcNow;
                        }
                    }
                }

                // For recurring invoices the due date becomes EachInvoiceDue days after IssueDate,
                // or after the current UTC time if IssueDate is null. This overrides the value
                // taken from the request above. For example, with Start "Immediately" and
                // EachInvoiceDue 15, the due date is now plus 15 days, and it is saved at the
                // SaveChanges after the recipients step.
                if (invoiceDetailRequest.IsRecurringPayment) {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        int EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                        invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                    }
                }


                // The stored recipients are cleared and then rebuilt as a comma-separated string
                // from the request list. An empty or null list leaves them null.
                if (invoiceDetailRequest.AdditionalRecipients != null && invoiceDetailRequest.AdditionalRecipients.Count > 0)
                {
                    invoiceDetail.AdditionalRecipients = null;
                    foreach (var additionalRecipient in invoiceDetailRequest.AdditionalRecipients)
                    {
                        // "Email" and "Phone" entries are handled the same way, entries of any
                        // other Type are skipped, and empty values are skipped too. For example,
                        // Email "A", Phone "", Phone "B" and Fax "C" give "A,B".
                        if (additionalRecipient.Type == "Email")
                        {
                            // The null check decides whether a comma goes first. If the first
                            // entries are empty, the field stays null, so the first non-empty
                            // value is written without a leading comma.
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(additionalRecipient.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += additionalRecipient.Value;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(additionalRecipient.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += "," + additionalRecipient.Value;
                                }
                            }
                        }
                        else if (additionalRecipient.Type == "Phone")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(additionalRecipient.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += additionalRecipient.Value;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(additionalRecipient.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += "," + additionalRecipient.Value;
                                }
                            }
                        }
                    }
                }
                else
                {
                    // No recipients, or an empty list, in the request clears any previously stored
                    // recipients.
                    invoiceDetail.AdditionalRecipients = null;
                }
                // Saves the recurring PaymentStatus, IssueDate and DueDate changes together with
                // the rebuilt recipient string.
                db.SaveChanges();
                // Each invoice is expected to have one AllowedPaymentMethod row, found by
                // InvoiceId. If several exist, only the first one returned is updated.
                var allowedPaymentMethod1 = db.AllowedPaymentMethod.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();
                if (allowedPaymentMethod1 != null)
                {
                    // All seven flags are cleared and saved before the request codes are applied,
                    // so only the codes present in the request end up true. A null code list
                    // leaves every flag false.
                    allowedPaymentMethod1.IsACH = false;
                    allowedPaymentMethod1.IsCardTransaction = false;
                    allowedPaymentMethod1.IsApplePay = false;
                    allowedPaymentMethod1.IsGooglePay = false;
                    allowedPaymentMethod1.IsSamsungPay = false;
                    allowedPaymentMethod1.IsWalletPay = false;
                    allowedPaymentMethod1.IsGiftCardPay = false;
                    db.SaveChanges();

                    if (invoiceDetailRequest.AllowedPaymentMethod != null)
                    {
                        // Codes 1 to 7 switch on ACH, card, Apple Pay, Google Pay, Samsung Pay,
                        // wallet and gift card in that order. Any other value is ignored and
                        // repeated codes have no extra effect. For example, codes 2 and 3 set only
                        // IsCardTransaction and IsApplePay.
                        for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                        {
                            switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                            {
                                case 1:
                                    allowedPaymentMethod1.IsACH = true;
                                    break;
                                case 2:
                                    allowedPaymentMethod1.IsCardTransaction = true;
                                    break;
                                case 3:
                                    allowedPaymentMethod1.IsApplePay = true;
                                    break;
                                case 4:
                                    allowedPaymentMethod1.IsGooglePay = true;
                                    break;
                                case 5:
                                    allowedPaymentMethod1.IsSamsungPay = true;
                                    break;
                                case 6:
                                    allowedPaymentMethod1.IsWalletPay = true;
                                    break;
                                case 7:
                                    allowedPaymentMethod1.IsGiftCardPay = true;
                                    break;
                                default:
                                    break;
                            }
                        }
                        // A second save writes the flags that the request switched back on.
                        db.SaveChanges();
                    }
                }
                else
                {
                    // The new row is added and saved with its default flag values before any code
                    // is applied, so the invoice gets a payment-method row even when the request
                    // has no code list.
                    allowedPaymentMethod.InvoiceId = invoiceDetail.Id;
                    db.AllowedPaymentMethod.Add(allowedPaymentMethod);
                    db.SaveChanges();
                    if (invoiceDetailRequest.AllowedPaymentMethod != null)
                    {
                        // Because no row existed for this invoice before the Add above, this query
                        // returns the row that was just inserted, which then receives the same
                        // code-to-flag mapping.
                        var AllowedPaymentMethod = db.AllowedPaymentMethod.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();
                        if (AllowedPaymentMethod != null)
                        {
                            for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                            {
                                switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                                {
                                    case 1:
                                        AllowedPaymentMethod.IsACH = true;
                                        break;
                                    case 2:
                                        AllowedPaymentMethod.IsCardTransaction = true;
                                        break;
                                    case 3:
                                        AllowedPaymentMethod.IsApplePay = true;
                                        break;
                                    case 4:
                                        AllowedPaymentMethod.IsGooglePay = true;
                                        break;
                                    case 5:
                                        AllowedPaymentMethod.IsSamsungPay = true;
                                        break;
                                    case 6:
                                        AllowedPaymentMethod.IsWalletPay = true;
                                        break;
                                    case 7:
                                        AllowedPaymentMethod.IsGiftCardPay = true;
                                        break;
                                    default:
                                        break;
                                }
                            }
                            db.SaveChanges();
                        }
                    }
                }

                // The recurring schedule is synchronised only when the request is marked recurring
                // and carries a schedule.
                if (invoiceDetailRequest.IsRecurringPayment) {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        // Counts this invoice's child invoices that are linked by
                        // Parent_InvoiceNumber, are not deleted, have a TenderType containing
                        // "invoice" and have a PaymentStatus that does not contain "Recurring".
                        var count = db.InvoiceDetails.Where(x => x.Parent_InvoiceNumber == invoiceDetail.InvoiceNumber && !(x.PaymentStatus.Contains("Recurring")) && x.IsDeleted == false && x.TenderType.Contains("invoice")).Count();
                        // With an EndType containing "After", the requested end count is raised by
                        // the children already issued. For example, EndValue "5" with 2 such
                        // children becomes "7". A null EndValue converts to 0, while text that is
                        // not numeric throws.
                        if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.EndType) && invoiceDetailRequest.RecurringSchedule.EndType.Contains("After"))
                        {
                            invoiceDetailRequest.RecurringSchedule.EndValue = Convert.ToString(Convert.ToInt32(invoiceDetailRequest.RecurringSchedule.EndValue) + count);
                        }
                        // Existing schedule rows are found by the request's InvoiceId, while a new
                        // row is keyed to invoiceDetail.Id. Every row found is overwritten with
                        // the request values and marked active and not deleted.
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            List<RecurringSchedule> recurringList = db.RecurringSchedule.Where(x => x.InvoiceID == invoiceDetailRequest.InvoiceId).ToList();
                            if (recurringList.Count > 0)
                            {
                                foreach (RecurringSchedule items in recurringList)
                                {
                                    // Start is rebuilt from the IssueDate stamped above. In the
                                    // format string, "/" is replaced by the current culture's date
                                    // separator.
                                    items.Start = Convert.ToDateTime(invoiceDetail.IssueDate).ToString("MM/dd/yyyy");
                                    items.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                    items.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                    items.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                    items.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                    items.EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                    items.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                    items.InvoiceID = invoiceDetailRequest.InvoiceId;
                                    items.IsActive = true;
                                    items.IsDelete = false;
                                    items.isYextInvoice = invoiceDetailRequest.isYextInvoice;
                                };
                                db.SaveChanges();
                            }
                            else
                            {
                                // When no schedule row exists, one is inserted with Start taken
                                // from IssueDate and linked to this invoice's Id.
                                RecurringSchedule oRecurringSchedule = new RecurringSchedule()
                                {
                                    Start = Convert.ToDateTime(invoiceDetail.IssueDate).ToString("MM/dd/yyyy"),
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
                                db.RecurringSchedule.Add(oRecurringSchedule);
                                db.SaveChanges();
                            }
                        }
                        else
                        {
                            // For any Start other than "Immediately", existing rows keep their
                            // stored Start and all other schedule fields are overwritten from the
                            // request.
                            List<RecurringSchedule> recurringList = db.RecurringSchedule.Where(x => x.InvoiceID == invoiceDetailRequest.InvoiceId).ToList();
                            if (recurringList.Count > 0)
                            {
                                foreach (RecurringSchedule items in recurringList)
                                {
                                    items.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                    items.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                    items.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                    items.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                    items.EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                    items.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                    items.InvoiceID = invoiceDetailRequest.InvoiceId;
                                    items.IsActive = true;
                                    items.IsDelete = false;
                                    items.isYextInvoice = invoiceDetailRequest.isYextInvoice;
                                };
                                db.SaveChanges();
                            }
                            else
                            {
                                // A new row here also takes Start from IssueDate. If IssueDate is
                                // null, Convert.ToDateTime returns DateTime.MinValue, which is
                                // then formatted as Start.
                                RecurringSchedule oRecurringSchedule = new RecurringSchedule()
                                {
                                    Start = Convert.ToDateTime(invoiceDetail.IssueDate).ToString("MM/dd/yyyy"),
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
                                db.RecurringSchedule.Add(oRecurringSchedule);
                                db.SaveChanges();
                            }
                        }
                    }
                }else { 
                    // For a request that is not recurring, existing schedule rows are rewritten
                    // only when the request schedule's Start is null. That null Start is copied
                    // into them and IsActive stays true. The save runs whenever a schedule object
                    // is present.
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        if (invoiceDetailRequest.RecurringSchedule.Start == null)
                        {
                            List<RecurringSchedule> recurringList = db.RecurringSchedule.Where(x => x.InvoiceID == invoiceDetailRequest.InvoiceId).ToList();
                            if (recurringList != null && recurringList.Count > 0)
                            {
                                foreach (RecurringSchedule items in recurringList)
                                {
                                    items.Start = invoiceDetailRequest.RecurringSchedule.Start;
                                    items.RepeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount;
                                    items.RepeatType = invoiceDetailRequest.RecurringSchedule.RepeatType;
                                    items.EndType = invoiceDetailRequest.RecurringSchedule.EndType;
                                    items.EndValue = invoiceDetailRequest.RecurringSchedule.EndValue;
                                    items.EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                                    items.IsAutoPayment = invoiceDetailRequest.RecurringSchedule.IsAutoPayment;
                                    items.InvoiceID = invoiceDetailRequest.InvoiceId;
                                    items.IsActive = true;
                                    items.IsDelete = false;
                                    items.isYextInvoice = invoiceDetailRequest.isYextInvoice;
                                }
                            }
                        }
                        db.SaveChanges();
                    }
                }
                ////Delete invoiceReminders
                List<InvoiceReminders> invoicereminderlist = db.InvoiceReminders.Where(x => x.InvoiceID == invoiceDetail.Id).ToList();
                // Every existing reminder of the invoice is deleted, with one save per row, before
                // the request's reminders are inserted.
                if (invoicereminderlist != null && invoicereminderlist.Count > 0)
                {
                    foreach (InvoiceReminders item in invoicereminderlist)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                ////Ends Here
                if (invoiceDetailRequest.Reminders != null && invoiceDetailRequest.Reminders.Count > 0)
                {
                    ////Invoice_Reminders
                    foreach (MobileApp.Model.Reminders items in invoiceDetailRequest.Reminders)
                    {
                        // Each request reminder is written with CreatedBy set to the calling
                        // userId and IsActive set to true, and a save follows each Add.
                        invoiceReminders.InvoiceID = invoiceDetail.Id;
                        invoiceReminders.ReminderType = items.ReminderType;
                        invoiceReminders.Message = items.Message;
                        invoiceReminders.CreatedBy = userId;
                        invoiceReminders.IsActive = true;
                        invoiceReminders.Days = items.Days;
                        invoiceReminders.Type = items.Type;
                        db.InvoiceReminders.Add(invoiceReminders);
                        db.SaveChanges();
                    }
                    ////ends here
                }
                ////Order Discount
                ///Delete MobileOrderDiscount
                List<MobileOrderDiscount> Orderlist = db.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                // Order discounts follow the same delete-then-insert pattern as the reminders.
                // Every stored discount for the invoice is removed here and each request entry is
                // added back below.
                if (Orderlist != null && Orderlist.Count > 0)
                {
                    foreach (MobileOrderDiscount item in Orderlist)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }

                ////Delete MobileItemsDetails
                List<MobileItemsDetails> itemlist = db.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                // Item rows flagged as inventory items with a positive InventoryID are passed to
                // AddInventoryItemStock with their stored quantity, or 0 when null, before the row
                // is deleted. This pairs with the MinusInventoryItemStock call made for each
                // re-inserted item.
                if (itemlist != null && itemlist.Count > 0)
                {
                    foreach (MobileItemsDetails item in itemlist)
                    {
                        if (item.IsInventoryItem == true && item.InventoryID > 0)
                        {
                            blQuantitymanage.AddInventoryItemStock(item.InventoryID.GetValueOrDefault(), item.Quantity.GetValueOrDefault(), item.ItemId, "MobileItemsDetails", db);
                        }
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }

                //Delete  MobileItemModifier
                List<MobileItemModifier> modifiersList = db.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (modifiersList != null && modifiersList.Count > 0)
                {

                    foreach (MobileItemModifier item in modifiersList)
                    {
                        ///ModifierID
                        if (item != null)
                        {
                            // Every stored modifier row is passed to AddModiferStock with its
                            // ModifierID (null converts to 0), its quantity and its own ID before
                            // deletion. This mirrors the MinusModifierStock call made when
                            // modifiers are re-added.
                            blQuantitymanage.AddModiferStock(Convert.ToInt32(item.ModifierID), item.Quantity, item.ID, "MobileItemModifier", db);
                        }
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }

                //Delete MobileItemDiscount
                List<MobileItemDiscount> disList = db.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                // All item-level discounts of the invoice are removed, with one save per row, so
                // that only the discounts in the request remain after the items loop.
                if (disList != null && disList.Count > 0)
                {
                    foreach (MobileItemDiscount item in disList)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }

                //Delete MobileItemTaxInvoice
                List<MobileItemTaxInvoice> taxlist = db.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                // All item-level tax rows of the invoice are removed in the same way before the
                // request's taxes are inserted.
                if (taxlist != null && taxlist.Count > 0)
                {
                    foreach (MobileItemTaxInvoice item in taxlist)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }

                // One MobileOrderDiscount row is inserted per request entry, in list order, and a
                // save follows each one.
                if (invoiceDetailRequest.OrderDiscounts != null)
                {
                    for (int i = 0; i < invoiceDetailRequest.OrderDiscounts.Count; i++)
                    {
                        MobileOrderDiscount oMobileOrderDiscount = new MobileOrderDiscount()
                        {
                            Discount = invoiceDetailRequest.OrderDiscounts[i].Discount,
                            Price = invoiceDetailRequest.OrderDiscounts[i].Price,
                            InvoiceId = invoiceDetail.Id,
                            amount = invoiceDetailRequest.OrderDiscounts[i].Amount,
                            dollarOrPercent = invoiceDetailRequest.OrderDiscounts[i].DollarOrPercent,
                            CustomDiscount = invoiceDetailRequest.OrderDiscounts[i].CustomDiscount,
                            DiscountID = invoiceDetailRequest.OrderDiscounts[i].DiscountID
                        };
                        db.MobileOrderDiscount.Add(oMobileOrderDiscount);
                        db.SaveChanges();
                    }
                }

                ////Items 
                if (invoiceDetailRequest.Items != null)
                {
                    // Each request item produces one saved MobileItemsDetails row, followed by its
                    // modifier, discount and tax rows, which are all linked through that row's
                    // ItemId.
                    foreach (MobileApp.Model.Items item in invoiceDetailRequest.Items)
                    {
                        mobileItems.InvoiceId = invoiceDetail.Id;
                        // The request's ItemId is stored as InventoryID. The row's own ItemId,
                        // read after the save, is the value that links the child rows.
                        mobileItems.InventoryID = item.ItemId;
                        mobileItems.IsInventoryItem = item.IsInventoryItem;
                        // Null text becomes an empty string and null numbers become 0.
                        // LeftQuantityAfterRefund starts equal to Quantity.
                        mobileItems.Category = item.Category == null ? string.Empty : item.Category;
                        mobileItems.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                        mobileItems.Quantity = !item.Quantity.HasValue ? 0 : item.Quantity;
                        mobileItems.LeftQuantityAfterRefund = !item.Quantity.HasValue ? 0 : item.Quantity; ;
                        mobileItems.Amount = !item.Amount.HasValue ? 0 : item.Amount;
                        mobileItems.IsActive = true;
                        // CreatedDate uses local server time here, while the header's ModifiedDate
                        // uses UTC.
                        mobileItems.CreatedDate = DateTime.Now;
                        mobileItems.Discount = item.Discount.HasValue ? Convert.ToDecimal(item.Discount) : Decimal.Zero;
                        mobileItems.IsSplitItemPayment = item.IsSplitItemPayment;
                        mobileItems.IsDefaultTax = item.IsDefaultTax;
                        mobileItems.IsTaxable = item.IsTaxable;
                        mobileItems.FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount;
                        mobileItems.ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount;
                        mobileItems.ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount;

                        // The item is saved before its children are written, so its ItemId is read
                        // from the saved row.
                        db.MobileItemsDetails.Add(mobileItems);
                        db.SaveChanges();
                        ////Update item quantity 
                        if (mobileItems.IsInventoryItem == true
                            && mobileItems.InventoryID > 0
                            && mobileItems.ItemName.ToLower() != "gift card"
                            )
                        {
                            // Stock is reduced only for inventory items with a positive
                            // InventoryID whose name is not "gift card" in any letter case.
                            // ItemName cannot be null here because of the defaulting above. A
                            // reorder-level check with userId follows each reduction.
                            blQuantitymanage.MinusInventoryItemStock((int)mobileItems.InventoryID, mobileItems.Quantity.GetValueOrDefault(), mobileItems.ItemId, "MobileItemsDetails", db);
                            ChkInventoryReorderQuantityLevel((int)mobileItems.InventoryID, userId, db);
                        }
                        ///Save item ids 
                        if (mobileItems.ItemId > 0)
                        {
                            // Builds the comma-separated ItemId list. For example, items saved
                            // with ItemIds 12 and 15 give "12,15", and an ItemId of 0 or less is
                            // not added.
                            if (string.IsNullOrEmpty(mobileItemsID))
                            {
                                mobileItemsID = mobileItemsID + mobileItems.ItemId.ToString();
                            }
                            else
                            {
                                mobileItemsID = mobileItemsID + "," + mobileItems.ItemId.ToString();
                            }
                        }

                        if (item.Modifiers != null)
                        {
                            foreach (MobileApp.Model.ItemModifier modifier in item.Modifiers)
                            {
                                // Each modifier is added and saved before the stock call, so that
                                // its ID exists when it is passed to MinusModifierStock.
                                MobileItemModifier oMobileItemModifier = new MobileItemModifier();
                                oMobileItemModifier.ModifierID = modifier.ModifierID;
                                oMobileItemModifier.Price = modifier.Price;
                                oMobileItemModifier.Modifier = modifier.Modifier;
                                oMobileItemModifier.ItemId = mobileItems.ItemId;
                                oMobileItemModifier.Quantity = modifier.Quantity;
                                oMobileItemModifier.InvoiceId = invoiceDetail.Id;
                                db.MobileItemModifier.Add(oMobileItemModifier);
                                db.SaveChanges();

                                ///Update modifier quantity
                                if (oMobileItemModifier != null)
                                {
                                    // Stock is reduced by the modifier quantity, with the row ID
                                    // as its reference. The reorder check then receives the
                                    // ModifierID, or 0 if it is null.
                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(oMobileItemModifier.ModifierID), oMobileItemModifier.Quantity, oMobileItemModifier.ID, "MobileItemModifier", db);
                                    ChkModifierReorderQuantityLevel(oMobileItemModifier.ModifierID.GetValueOrDefault(), userId, db);
                                }
                            }
                        }
                        ////Item Discounts
                        if (item.ItemDiscounts != null)
                        {
                            foreach (MobileApp.Model.ItemDiscount discount in item.ItemDiscounts)
                            {
                                // Each item discount is stored against the saved item's ItemId and
                                // the invoice Id, with its amount, dollar-or-percent type, custom
                                // value and check flag copied from the request.
                                MobileItemDiscount oMobileItemDiscount = new MobileItemDiscount();
                                oMobileItemDiscount.Discount = discount.Discount;
                                oMobileItemDiscount.Price = discount.Price;
                                oMobileItemDiscount.ItemId = mobileItems.ItemId;
                                oMobileItemDiscount.InvoiceId = invoiceDetail.Id;
                                oMobileItemDiscount.amount = discount.Amount;
                                oMobileItemDiscount.dollarOrPercent = discount.DollarOrPercent;
                                oMobileItemDiscount.CustomDiscount = discount.CustomDiscount;
                                oMobileItemDiscount.IsCheck = discount.IsCheck;

                                // A non-zero ID takes precedence over DiscountID. For example, ID
                                // 4 with DiscountID 9 stores 4, and ID 0 with DiscountID 9 stores
                                // 9.
                                if (discount.ID != 0 && discount.ID != 0)
                                {
                                    oMobileItemDiscount.DiscountID = discount.ID;
                                }
                                else
                                {
                                    oMobileItemDiscount.DiscountID = discount.DiscountID;
                                }

                                db.MobileItemDiscount.Add(oMobileItemDiscount);
                                db.SaveChanges();
                            }
                        }
                        ////Item Taxes
                        if (item.ItemTax != null)
                        {
                            foreach (MobileApp.Model.ItemTax tax in item.ItemTax)
                            {
                                MobileItemTaxInvoice oMobileItemTaxInvoice = new MobileItemTaxInvoice();
                                oMobileItemTaxInvoice.TaxId = tax.TaxId;
                                oMobileItemTaxInvoice.TaxName = tax.TaxName;
                                oMobileItemTaxInvoice.TaxValue = Convert.ToDouble(tax.TaxValue);
                                oMobileItemTaxInvoice.ItemId = mobileItems.ItemId;
                                oMobileItemTaxInvoice.IsActive = true;
                                oMobileItemTaxInvoice.InvoiceId = invoiceDetail.Id;
                                oMobileItemTaxInvoice.Percentage = tax.Percentage;
                                oMobileItemTaxInvoice.IsCheck = tax.IsCheck;
                                db.MobileItemTaxInvoice.Add(oMobileItemTaxInvoice);
                                db.SaveChanges();
                            }
                        }
                    }
                }
                ////attachments
                if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                {
                    // Attachments uploaded under the request's ReferenceID that are not deleted
                    // and not yet tied to any invoice are claimed by this invoice. A missing
                    // ReferenceID skips the step.
                    bool exists = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == null && x.IsDelete == false).Count() > 0;
                    if (exists)
                    {
                        List<InvoiceAttachments> invoiceAttachmentList = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == null && x.IsDelete == false).ToList();
                        if (invoiceAttachmentList != null && invoiceAttachmentList.Count > 0)
                        {
                            foreach (InvoiceAttachments item in invoiceAttachmentList)
                            {
                                // The attachment's CreatedBy is copied from the invoice's
                                // CreatedBy, not from the calling userId, and each row is saved on
                                // its own.
                                item.InvoiceId = invoiceDetail.Id;
                                item.CreatedBy = invoiceDetail.CreatedBy;
                                db.SaveChanges();
                            }
                            // No separator is added between BucketPath and the subdirectory, so
                            // the setting must end with one. For example, ReferenceId "R1" and
                            // FileName "a.pdf" give BucketPath followed by
                            // "InvoiceAttachment/R1/a.pdf".
                            string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
                            string subDirectory = "InvoiceAttachment";
                            invoicelResponse.invoiceDetailAttachments = invoiceAttachmentList.Select(x => new InvoiceDetailAttachments
                            {
                                FileName = x.FileName,
                                Id = x.Id,
                                ReferenceId = x.ReferenceId,
                                InvoiceId = x.InvoiceId,
                                FilePathUrl = bucketPath + subDirectory + "/" + x.ReferenceId + "/" + x.FileName,
                            }).ToList();
                        }
                    }
                }

            }
            catch
            {
                // Rethrows the original exception unchanged. Nothing is logged and nothing is
                // rolled back here.
                throw;
            }
        }
        #endregion
    }
}
