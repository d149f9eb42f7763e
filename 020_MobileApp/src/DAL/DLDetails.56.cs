/*
 * Rewrites an existing invoice and every child row it owns from an incoming create-invoice
 * request, all through one shared Entity Framework context. The method first copies the request's
 * scalar fields onto the tracked invoice. For recurring requests it recomputes the issue and due
 * dates and writes a day offset into the request's SendInvoice. It then saves and syncs the active
 * recurring-history row. Next it replaces recipients, payment-method flags, reminders, order
 * discounts and items with their modifiers, discounts and taxes, adjusting stock through
 * blQuantitymanage as it deletes and re-adds items. Last, it links attachments by reference id,
 * which requires the recurring block to run before the reminder block and each item to be saved
 * before its children.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.CodeDom;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Linq;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Works only on what db tracks: invoiceDetail must be attached to db for its field changes
        /// to reach the store on db.SaveChanges, and the caller owns db's lifetime. The request is
        /// also mutated, since its SendInvoice is overwritten by the recurring schedule. userId
        /// becomes CreatedBy on the new reminders and is passed to the reorder-level checks. Each
        /// SaveChanges commits on its own, so unless the caller wraps this in a transaction, a
        /// failure partway leaves the earlier steps saved.
        /// </summary>
        public void UpdateFutureChildData(MobileApp_Entities db, InvoiceDetails invoiceDetail, CreateInvoiceRequest invoiceDetailRequest, int userId)
        {
            // Filled only in the attachment section below; the method returns nothing.
            CreateInvoiceResponseData createInvoiceResponseData = new CreateInvoiceResponseData();
            // This single InvoiceReminders instance is refilled and passed to Add for each request
            // reminder and again for the AfterIssueDate reminder.
            InvoiceReminders obj = new InvoiceReminders();
            // This single instance is refilled and passed to Add for every request item in the
            // item loop.
            MobileItemsDetails mobileItemsDetails = new MobileItemsDetails();

            // Used only when the invoice has no AllowedPaymentMethod row yet; all of its flags
            // start at their defaults.
            AllowedPaymentMethod paymentMethod = new AllowedPaymentMethod();
            string itemIDs = string.Empty;
            try
            {
                // The due date must match MM/dd/yyyy exactly, or ParseExact throws
                // FormatException. With a null provider, the '/' in the pattern stands for the
                // current culture's date separator. The parsed midnight gets the current UTC time
                // of day added, so the 5th of a month at UTC 09:15 becomes the 5th at 09:15. An
                // empty value keeps the stored due date.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.DueDate))
                {
                    DateTime dueDate = DateTime.ParseExact(invoiceDetailRequest.DueDate, "MM/dd/yyyy", null);
                    TimeSpan currentTime = DateTime.UtcNow.TimeOfDay;
                    DateTime modifiedCurrentDate = dueDate.Add(currentTime);
                    invoiceDetail.DueDate = modifiedCurrentDate;
                }
                else
                {
                    invoiceDetail.DueDate = invoiceDetail.DueDate;
                }
                
                invoiceDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                // Resets the status to Due on every update; the recurring block below overwrites
                // it with Recurring when a schedule applies.
                invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                invoiceDetail.TotalAmountPaid = false;
                invoiceDetail.IsSplitPayment = false;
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
                // The stored invoice is marked non-recurring even when the request's
                // IsRecurringPayment is true, though that request flag still drives the schedule
                // block below.
                invoiceDetail.IsRecurringPayment = false;
                invoiceDetail.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                invoiceDetail.CompanyName = invoiceDetailRequest.CustomerInfo.CompanyName;
                invoiceDetail.CustomerId = invoiceDetailRequest.CustomerInfo.CustomerId;
                invoiceDetail.CustomerFirstName = invoiceDetailRequest.CustomerInfo.FirstName;
                invoiceDetail.CustomerLastName = invoiceDetailRequest.CustomerInfo.LastName;
                invoiceDetail.CustomerEmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                invoiceDetail.CustomerMobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                invoiceDetail.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                invoiceDetail.AllowAutomaticPayment = invoiceDetailRequest.AllowAutomaticPayment;
                invoiceDetail.CreatedDate = invoiceDetail.CreatedDate;
                invoiceDetail.ModifiedDate = DateTime.UtcNow;
                invoiceDetail.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                invoiceDetail.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);
                invoiceDetail.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
                invoiceDetail.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
                invoiceDetail.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;
                invoiceDetail.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                invoiceDetail.TerminalID = invoiceDetailRequest.TerminalId;
                // Runs only when the request is recurring and carries a schedule; otherwise
                // IssueDate is left as stored, and SendInvoice keeps whatever value the request
                // brought.
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        // The match is exact and case-sensitive, so only "Immediately" counts from
                        // the current UTC time; a null Start would throw here.
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                            var totalDays = 0;
                            // A missing RepeatCount counts as 0, so the issue date falls on the
                            // current time and SendInvoice becomes "0".
                            var repeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount ?? 0;
                            var EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                            DateTime CurrentDate = new DateTime();
                            CurrentDate = DateTime.UtcNow;
                            DateTime invoiceIssueDate = new DateTime();
                            int noOfDays = 0;
                            // RepeatType is lowercased, so "Week" and "WEEK" both match. Any
                            // unrecognised type falls to the default case, and a null RepeatType
                            // throws.
                            switch (invoiceDetailRequest.RecurringSchedule.RepeatType.ToLower())
                            {
                                case "day":
                                    // For days, the offset is RepeatCount itself. With RepeatCount
                                    // 3 and EachInvoiceDue 10, the issue date is now plus 3 days,
                                    // the due date is now plus 13 days, and SendInvoice is "3".
                                    invoiceDetail.IssueDate = CurrentDate.AddDays(repeatCount);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(repeatCount);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                case "week":
                                    // For weeks, the offset is RepeatCount times 7, so RepeatCount
                                    // 2 gives an issue date 14 days out and SendInvoice "14".
                                    totalDays = repeatCount * 7;
                                    invoiceDetail.IssueDate = CurrentDate.AddDays(totalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(totalDays);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                case "month":

                                    // AddMonths keeps the day of month and clamps it to the last
                                    // valid day, so a whole month is not a fixed number of days.
                                    invoiceDetail.IssueDate = CurrentDate.AddMonths(repeatCount);

                                    invoiceIssueDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    // The offset is measured in days from the calendar result. One
                                    // month from the 10th of a 31-day month gives 31, and from the
                                    // 10th of a 30-day month gives 30. Both instants share a time
                                    // of day, so TotalDays is a whole number.
                                    noOfDays = Convert.ToInt32((invoiceIssueDate - CurrentDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(noOfDays);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                case "year":
                                    // One year ahead yields a SendInvoice of 365 or 366, depending
                                    // on whether a 29 February lies in the span.
                                    invoiceDetail.IssueDate = CurrentDate.AddYears(repeatCount);
                                    invoiceIssueDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    noOfDays = Convert.ToInt32((invoiceIssueDate - CurrentDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(noOfDays);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                default:
                                    // Unknown repeat types issue immediately with a zero offset,
                                    // but still apply EachInvoiceDue to the due date.
                                    invoiceDetail.IssueDate = DateTime.UtcNow;
                                    invoiceDetailRequest.SendInvoice = "0";
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                            }

                        }

                        else if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            // This branch is reached for any Start other than "Immediately", which
                            // is expected to be a MM/dd/yyyy start date.
                            invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                            var totalDays = 0;
                            var EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                            // repeatCount stays 0 here, so the day, week, month and year cases all
                            // set IssueDate to the start date itself and SendInvoice to "0". Only
                            // EachInvoiceDue moves the due date past it.
                            var repeatCount = 0;
                            DateTime CurrentDate = new DateTime();
                            // The start date gets the current UTC time of day added, as the due
                            // date does above. If Start is empty, CurrentDate keeps its default
                            // value, DateTime.MinValue.
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                            {
                                DateTime startDate = DateTime.ParseExact(invoiceDetailRequest.RecurringSchedule.Start, "MM/dd/yyyy", null);
                                TimeSpan currentTime = DateTime.UtcNow.TimeOfDay;
                                DateTime modifiedCurrentDate = startDate.Add(currentTime);
                                CurrentDate = modifiedCurrentDate;
                            }
                            DateTime invoiceIssueDate = new DateTime();
                            int noOfDays = 0;
                            switch (invoiceDetailRequest.RecurringSchedule.RepeatType.ToLower())
                            {
                                case "day":
                                    invoiceDetail.IssueDate = CurrentDate.AddDays(repeatCount);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(repeatCount);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                case "week":
                                    totalDays = repeatCount * 7;
                                    invoiceDetail.IssueDate = CurrentDate.AddDays(totalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(totalDays);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                case "month":

                                    invoiceDetail.IssueDate = CurrentDate.AddMonths(repeatCount);
                                    invoiceIssueDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    noOfDays = Convert.ToInt32((invoiceIssueDate - CurrentDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(noOfDays);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                case "year":
                                    invoiceDetail.IssueDate = CurrentDate.AddYears(repeatCount);
                                    invoiceIssueDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    noOfDays = Convert.ToInt32((invoiceIssueDate - CurrentDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(noOfDays);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                                default:
                                    invoiceDetail.IssueDate = DateTime.UtcNow;
                                    invoiceDetailRequest.SendInvoice = "0";
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                                    break;
                            }
                        }
                    }
                }
                // Commits the scalar invoice changes and the recomputed dates before any child
                // rows are touched.
                db.SaveChanges();
                // Only the first active history row for this invoice number is updated; its due
                // date follows the value just computed, and its CreatedOn is reset to now.
                RecurringHistory recurringHistory = db.RecurringHistory.Where(x => x.InvoiceNumber == invoiceDetail.InvoiceNumber && x.IsActive == true).FirstOrDefault();
                if (recurringHistory != null)
                {
                    recurringHistory.DueDate = invoiceDetail.DueDate;
                    recurringHistory.CreatedOn = DateTime.UtcNow;
                    db.SaveChanges();
                }
                #region Remove existing and add new additionalRecipients    
                // Rebuilds the recipient list from scratch, so any entry missing from the request
                // is dropped.
                if (invoiceDetailRequest.AdditionalRecipients != null && invoiceDetailRequest.AdditionalRecipients.Count > 0)
                {
                    // Clearing the field first lets the loop tell the first kept value, which
                    // takes no comma, from later ones.
                    invoiceDetail.AdditionalRecipients = null;

                    foreach (var item in invoiceDetailRequest.AdditionalRecipients)
                    {
                        // Only Email and Phone entries are kept, and empty values are skipped.
                        // Adding to a null string yields just the value, so [Email "A", Phone "",
                        // Phone "B"] becomes "A,B". If every value is empty, the field stays null.
                        if (item.Type == "Email")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(item.Value))
                                    invoiceDetail.AdditionalRecipients += item.Value;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(item.Value))
                                    invoiceDetail.AdditionalRecipients = invoiceDetail.AdditionalRecipients + "," + item.Value;
                            }
                        }
                        else if (item.Type == "Phone")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(item.Value))
                                    invoiceDetail.AdditionalRecipients += item.Value;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(item.Value))
                                    invoiceDetail.AdditionalRecipients = invoiceDetail.AdditionalRecipients + "," + item.Value;
                            }
                        }
                    }
                }
                else
                {
                    // A missing or empty recipient list clears any recipients that were stored
                    // before.
                    invoiceDetail.AdditionalRecipients = null;
                }
                // Saves the rebuilt recipient string on its own, before the payment-method
                // changes.
                db.SaveChanges();
                #endregion

                #region Remove existing and add new AllowedPaymentMethod
                // Each invoice is looked up for one payment-method row, and only the first match
                // is edited.
                AllowedPaymentMethod paymentMethodDetails = db.AllowedPaymentMethod.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();
                if (paymentMethodDetails != null)
                {
                    // Every flag is cleared and saved before the request's codes are applied, so
                    // methods left out of the request end up disabled. A null request list leaves
                    // them all false.
                    paymentMethodDetails.IsACH = false;
                    paymentMethodDetails.IsCardTransaction = false;
                    paymentMethodDetails.IsApplePay = false;
                    paymentMethodDetails.IsGooglePay = false;
                    paymentMethodDetails.IsSamsungPay = false;
                    paymentMethodDetails.IsWalletPay = false;
                    paymentMethodDetails.IsGiftCardPay = false;
                    db.SaveChanges();

                    if (invoiceDetailRequest.AllowedPaymentMethod != null)
                    {
                        for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                        {
                            // Each code goes through Convert.ToInt32 and maps to a flag: 1 ACH, 2
                            // card, 3 Apple Pay, 4 Google Pay, 5 Samsung Pay, 6 wallet, 7 gift
                            // card. Other numbers are ignored, and a non-numeric code throws. For
                            // example, codes "2" and "3" enable card and Apple Pay only.
                            switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                            {
                                case 1:
                                    paymentMethodDetails.IsACH = true;
                                    break;
                                case 2:
                                    paymentMethodDetails.IsCardTransaction = true;
                                    break;
                                case 3:
                                    paymentMethodDetails.IsApplePay = true;
                                    break;
                                case 4:
                                    paymentMethodDetails.IsGooglePay = true;
                                    break;
                                case 5:
                                    paymentMethodDetails.IsSamsungPay = true;
                                    break;
                                case 6:
                                    paymentMethodDetails.IsWalletPay = true;
                                    break;
                                case 7:
                                    paymentMethodDetails.IsGiftCardPay = true;
                                    break;
                            }
                        }
                        db.SaveChanges();
                    }
                }
                else
                {
                    // With no row yet, one is inserted with default flags and saved first, so the
                    // flags set below have a stored row to update.
                    paymentMethod.InvoiceId = invoiceDetail.Id;
                    db.AllowedPaymentMethod.Add(paymentMethod);
                    db.SaveChanges();

                    if (invoiceDetailRequest.AllowedPaymentMethod != null)
                    {
                        // Re-reads the row for this invoice and applies the same code-to-flag
                        // mapping as above.
                        var paymentMethods = db.AllowedPaymentMethod.Where(x => x.InvoiceId == invoiceDetail.Id).FirstOrDefault();
                        if (paymentMethods != null)
                        {
                            for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                            {
                                switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                                {
                                    case 1:
                                        paymentMethods.IsACH = true;
                                        break;
                                    case 2:
                                        paymentMethods.IsCardTransaction = true;
                                        break;
                                    case 3:
                                        paymentMethods.IsApplePay = true;
                                        break;
                                    case 4:
                                        paymentMethods.IsGooglePay = true;
                                        break;
                                    case 5:
                                        paymentMethods.IsSamsungPay = true;
                                        break;
                                    case 6:
                                        paymentMethods.IsWalletPay = true;
                                        break;
                                    case 7:
                                        paymentMethods.IsGiftCardPay = true;
                                        break;
                                }

                            }
                            db.SaveChanges();
                        }
                    }
                }
                #endregion
                #region Remove existing and add new Reminders
                // Every stored reminder for the invoice is deleted, one SaveChanges per row,
                // before the request's reminders are added.
                var oldReminders = db.InvoiceReminders.Where(x => x.InvoiceID == invoiceDetail.Id).ToList();
                if (oldReminders != null && oldReminders.Count > 0)
                {
                    foreach (var item in oldReminders)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }


                // Each request reminder is copied onto obj with this user as creator and marked
                // active, then added and saved.
                if (invoiceDetailRequest.Reminders != null && invoiceDetailRequest.Reminders.Count > 0)
                {
                    foreach (Reminders items in invoiceDetailRequest.Reminders)
                    {
                        obj.InvoiceID = invoiceDetail.Id;
                        obj.ReminderType = items.ReminderType;
                        obj.Message = items.Message;
                        obj.CreatedBy = userId;
                        obj.IsActive = true;
                        obj.Days = items.Days;
                        obj.Type = items.Type;
                        db.InvoiceReminders.Add(obj);
                        db.SaveChanges();
                    }
                }


                // Feeds on the offset written by the recurring block: with a weekly RepeatCount of
                // 2, SendInvoice is "14" and an Invoice reminder is queued 14 days after the issue
                // date. "Immediately" or an empty value adds nothing. Any other non-numeric value
                // makes Convert.ToInt32 throw.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                {
                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                    {
                        obj.InvoiceID = invoiceDetail.Id;
                        obj.ReminderType = "AfterIssueDate";
                        obj.CreatedBy = userId;
                        obj.CreatedOn = DateTime.Now;
                        obj.IsActive = true;
                        obj.Days = Convert.ToInt32(invoiceDetailRequest.SendInvoice);
                        obj.Type = "Invoice";
                        obj.SendInvoice = invoiceDetailRequest.SendInvoice;
                        db.InvoiceReminders.Add(obj);
                        db.SaveChanges();
                    }
                }

                #endregion

                #region Remove existing Order Discount
                // Order-level discounts are deleted outright, one save per row, and rebuilt from
                // the request further down.
                var oldDiscounts = db.MobileOrderDiscount.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (oldDiscounts != null && oldDiscounts.Count > 0)
                {
                    foreach (var item in oldDiscounts)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

                #region Remove existing Items
                // Before each stored item is deleted, its inventory id, quantity and item id are
                // passed to AddInventoryItemStock. Its stock effect is handled there before the
                // request's items are re-added and their stock is taken through
                // MinusInventoryItemStock.
                var oldItems = db.MobileItemsDetails.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (oldItems != null && oldItems.Count > 0)
                {
                    foreach (var item in oldItems)
                    {
                        // Only inventory items with a positive InventoryID are passed to the stock
                        // routine; other items are just deleted.
                        if (item.IsInventoryItem && item.InventoryID > 0)
                        {
                            blQuantitymanage.AddInventoryItemStock(item.InventoryID ?? 0, item.Quantity ?? 0, item.ItemId, "MobileItemsDetails", db);

                        }
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

                #region Remove existing Modifier
                // The same pattern applies to modifiers: each stored modifier's id, quantity and
                // row id go to AddModiferStock before the row is deleted.
                var oldModifiersList = db.MobileItemModifier.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (oldModifiersList != null && oldModifiersList.Count > 0)
                {
                    foreach (var item in oldModifiersList)
                    {
                        if (item != null)
                        {
                            blQuantitymanage.AddModiferStock(Convert.ToInt32(item.ModifierID), item.Quantity, item.ID, "MobileItemModifier", db);
                        }
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

                #region Remove existing ItemDiscount
                // Per-item discounts and taxes are deleted without any stock call, since they are
                // rebuilt from the request along with their items.
                var OldItemDiscounts = db.MobileItemDiscount.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (OldItemDiscounts != null && OldItemDiscounts.Count > 0)
                {
                    foreach (var item in OldItemDiscounts)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

                #region Remove existing ItemTax
                var OldItemTaxList = db.MobileItemTaxInvoice.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (OldItemTaxList != null && OldItemTaxList.Count > 0)
                {
                    foreach (var item in OldItemTaxList)
                    {
                        db.Entry(item).State = EntityState.Deleted;
                        db.SaveChanges();
                    }
                }
                #endregion

                #region add new Order Discount
                // Each request discount becomes a new row tied to this invoice and is saved
                // immediately; a null list leaves the invoice with no order discounts.
                if (invoiceDetailRequest.OrderDiscounts != null)
                {
                    foreach (OrderDiscount item in invoiceDetailRequest.OrderDiscounts)
                    {
                        MobileOrderDiscount discounts = new MobileOrderDiscount
                        {
                            Discount = item.Discount,
                            Price = item.Price,
                            InvoiceId = invoiceDetail.Id,
                            amount = item.Amount,
                            dollarOrPercent = item.DollarOrPercent,
                            CustomDiscount = item.CustomDiscount,
                            DiscountID = item.DiscountID
                        };
                        db.MobileOrderDiscount.Add(discounts);
                        db.SaveChanges();

                    }
                }
                #endregion

                #region Add new Items
                // For each request item, a row is written and saved, then its stock is updated,
                // and then its modifiers, discounts and taxes are added. The children are keyed by
                // the row's ItemId.
                if (invoiceDetailRequest.Items != null)
                {
                    foreach (Items items in invoiceDetailRequest.Items)
                    {
                        mobileItemsDetails.InvoiceId = invoiceDetail.Id;
                        mobileItemsDetails.InventoryID = items.ItemId;
                        mobileItemsDetails.IsInventoryItem = items.IsInventoryItem;

                        // Null text fields become empty strings and null numbers become 0, so the
                        // stored row never holds nulls for these columns.
                        mobileItemsDetails.Category = items.Category == null ? string.Empty : items.Category;
                        mobileItemsDetails.ItemName = items.ItemName == null ? string.Empty : items.ItemName;
                        mobileItemsDetails.Quantity = items.Quantity == null ? 0 : items.Quantity;
                        // The refundable quantity starts equal to the quantity ordered.
                        mobileItemsDetails.LeftQuantityAfterRefund = items.Quantity == null ? 0 : items.Quantity;
                        mobileItemsDetails.Amount = items.Amount == null ? 0 : items.Amount;
                        mobileItemsDetails.IsActive = true;
                        mobileItemsDetails.CreatedDate = DateTime.Now;
                        mobileItemsDetails.Discount = items.Discount == null ? 0 : Convert.ToDecimal(items.Discount);
                        mobileItemsDetails.IsSplitItemPayment = items.IsSplitItemPayment;
                        mobileItemsDetails.IsDefaultTax = items.IsDefaultTax;
                        mobileItemsDetails.IsTaxable = items.IsTaxable;
                        mobileItemsDetails.FoodAmount = items.FoodAmount == null ? 0 : items.FoodAmount;
                        mobileItemsDetails.ItemODAmount = items.ItemODAmount == null ? 0 : items.ItemODAmount;
                        mobileItemsDetails.ItemTaxAmount = items.ItemTaxAmount == null ? 0 : items.ItemTaxAmount;
                        db.MobileItemsDetails.Add(mobileItemsDetails);
                        // The item is saved before ItemId is read below, so any value the store
                        // generates for it is in place for the stock call and the child rows.
                        db.SaveChanges();

                        // Stock is reduced only for inventory items with a positive InventoryID
                        // whose name is not "gift card" in any letter case, and the reorder level
                        // is checked right after.
                        if (mobileItemsDetails.IsInventoryItem && mobileItemsDetails.InventoryID > 0 && mobileItemsDetails.ItemName.ToLower()!= "gift card")
                        {
                            blQuantitymanage.MinusInventoryItemStock(mobileItemsDetails.InventoryID ?? 0, mobileItemsDetails.Quantity ?? 0, mobileItemsDetails.ItemId, "MobileItemsDetails", db);
                            ChkInventoryReorderQuantityLevel(mobileItemsDetails.InventoryID ?? 0, userId, db);
                        }


                        if (mobileItemsDetails.ItemId > 0)
                        {
                            if (string.IsNullOrEmpty(itemIDs))
                            {
                                itemIDs += mobileItemsDetails.ItemId;
                            }
                            else
                            {
                                itemIDs = itemIDs + "," + mobileItemsDetails.ItemId;
                            }
                        }


                        #region add modifiers
                        // Each modifier is saved first so that its ID can be passed to
                        // MinusModifierStock, and then the modifier's reorder level is checked for
                        // this user.
                        if (items.Modifiers != null)
                        {
                            foreach (ItemModifier item in items.Modifiers)
                            {
                                MobileItemModifier obj1 = new MobileItemModifier();
                                obj1.ModifierID = item.ModifierID;
                                obj1.Price = item.Price;
                                obj1.Modifier = item.Modifier;
                                obj1.ItemId = mobileItemsDetails.ItemId;
                                obj1.Quantity = item.Quantity;
                                obj1.InvoiceId = invoiceDetail.Id;
                                db.MobileItemModifier.Add(obj1);
                                db.SaveChanges();
                                if (obj1 != null)
                                {
                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(obj1.ModifierID), obj1.Quantity, obj1.ID, "MobileItemModifier", db);
                                    ChkModifierReorderQuantityLevel(Convert.ToInt32(obj1.ModifierID), userId, db);
                                }

                            }
                        }
                        #endregion

                        #region add Item Discount
                        if (items.ItemDiscounts != null)
                        {
                            foreach (ItemDiscount item in items.ItemDiscounts)
                            {
                                MobileItemDiscount objDis = new MobileItemDiscount();
                                objDis.Discount = item.Discount;
                                objDis.Price = item.Price;
                                objDis.ItemId = mobileItemsDetails.ItemId;
                                objDis.InvoiceId = invoiceDetail.Id;
                                objDis.amount = item.Amount;
                                objDis.dollarOrPercent = item.DollarOrPercent;
                                objDis.CustomDiscount = item.CustomDiscount;
                                objDis.IsCheck = item.IsCheck;
                                // When the request discount has a nonzero ID, that ID is stored as
                                // DiscountID; otherwise its own DiscountID field is used.
                                if (item.ID != 0 && item.ID != 0)
                                {
                                    objDis.DiscountID = item.ID;
                                }
                                else
                                {
                                    objDis.DiscountID = item.DiscountID;
                                }

                                db.MobileItemDiscount.Add(objDis);
                                db.SaveChanges();
                            }
                        }
                        #endregion

                        #region add Item Tax
                        if (items.ItemTax != null)
                        {
                            foreach (ItemTax item in items.ItemTax)
                            {
                                MobileItemTaxInvoice objTax = new MobileItemTaxInvoice();
                                objTax.TaxId = item.TaxId;
                                objTax.TaxName = item.TaxName;
                                // TaxValue is converted to double for storage, and every tax row
                                // is marked active and tied to both the item and the invoice.
                                objTax.TaxValue = Convert.ToDouble(item.TaxValue);
                                objTax.ItemId = mobileItemsDetails.ItemId;
                                objTax.IsActive = true;
                                objTax.InvoiceId = invoiceDetail.Id;
                                objTax.Percentage = item.Percentage;
                                objTax.IsCheck = item.IsCheck;
                                db.MobileItemTaxInvoice.Add(objTax);
                                db.SaveChanges();
                            }
                        }
                        #endregion

                    }
                }
                #endregion
                #region  Invoice Attachments
                // Attachments are handled only when the request carries a reference id; otherwise
                // the stored attachments are left untouched.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                {
                    // If this invoice already has undeleted attachments under the reference id,
                    // nothing is changed.
                    int _isFileSelected = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId ==  invoiceDetail.Id && x.IsDelete == false).Count();

                    if (_isFileSelected > 0)
                    {

                    }
                    else
                    {
                        // Looks up the parent invoice by its number and skips deleted or cancelled
                        // ones. FirstOrDefault yields 0 when none is found, and then no attachment
                        // work happens.
                        var parent_invoiceID = db.InvoiceDetails.Where(x => x.InvoiceNumber == invoiceDetail.Parent_InvoiceNumber && x.IsDeleted == false && x.IsInvoiceCanceled == false).Select(x => x.Id).FirstOrDefault();

                        if(parent_invoiceID > 0)
                        {
                            // When the parent invoice has attachments under the reference id, each
                            // one is copied into a row for this invoice, taking its file name and
                            // size and this invoice's creator and created date.
                            var attachmentDetails = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == parent_invoiceID && x.IsDelete == false).ToList();

                            if (attachmentDetails != null && attachmentDetails.Count > 0)
                            {
                                InvoiceAttachments invoiceAttachments = new InvoiceAttachments();
                                foreach (var item in attachmentDetails)
                                {
                                    invoiceAttachments.InvoiceId = invoiceDetail.Id;
                                    invoiceAttachments.CreatedBy = invoiceDetail.CreatedBy;
                                    invoiceAttachments.FileName = item.FileName;
                                    invoiceAttachments.FileSize = item.FileSize;
                                    invoiceAttachments.CreatedDate = invoiceDetail.CreatedDate;
                                    invoiceAttachments.IsDelete = false;
                                    invoiceAttachments.ReferenceId = invoiceDetailRequest.ReferenceID;
                                    db.InvoiceAttachments.Add(invoiceAttachments);
                                    db.SaveChanges();
                                }
                                string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
                                string subDirectory = "InvoiceAttachment";
                                // File URLs are built as the BucketPath setting, then
                                // "InvoiceAttachment/", then the reference id and the file name,
                                // separated by slashes.
                                createInvoiceResponseData.invoiceDetailAttachments = attachmentDetails.Select(x => new InvoiceDetailAttachments
                                {
                                    FileName = x.FileName,
                                    Id = x.Id,
                                    ReferenceId = x.ReferenceId,
                                    InvoiceId = x.InvoiceId,
                                    FilePathUrl = bucketPath + subDirectory + "/" + x.ReferenceId + "/" + x.FileName,
                                }).ToList();
                            }
                            else
                            {
                                // When the parent has no matching attachments, uploads under the
                                // reference id that belong to no invoice yet are attached to this
                                // one, and each is saved on its own.
                                var attachmentDetails1 = db.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == null && x.IsDelete == false).ToList();
                                if (attachmentDetails1 != null && attachmentDetails1.Count > 0)
                                {
                                    foreach (var item in attachmentDetails1)
                                    {
                                        item.InvoiceId = invoiceDetail.Id;
                                        item.CreatedBy = invoiceDetail.CreatedBy;
                                        db.SaveChanges();
                                    }

                                    string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
                                    string subDirectory = "InvoiceAttachment";
                                    createInvoiceResponseData.invoiceDetailAttachments = attachmentDetails1.Select(x => new InvoiceDetailAttachments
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
                }
                #endregion
            }
            catch (Exception)
            {
                // Rethrows with the original stack trace, so the caller sees the failure and any
                // earlier SaveChanges calls stay committed.
                throw;
            }
        }
    }
}
