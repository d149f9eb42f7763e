/*
 * Creates the next invoice in a recurring series from a parent invoice. It maps the request onto a
 * new InvoiceDetails row, stamps the parent, merchant and numbering data on it, works out issue
 * and due dates from the recurring schedule, and saves it. Once the new invoice has its Id, it
 * attaches the dependent data in turn: customer contact fields, the parent's attachments, allowed
 * payment methods, a RecurringHistory entry, reminders, order discounts, and each line item with
 * its modifiers, discounts and taxes, reducing stock as it goes. Every Add goes through the
 * caller's MobileApp_Entities context and is followed by SaveChanges. ResponseData is attached
 * only at the very end, so on any exception the error is logged and the response comes back
 * without this call's data.
 */
using MobileApp.Business;
using MobileApp.Model;
using MobileApp.Utility;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Data.Entity;
using System.Data.Entity.Core;
using System.Linq;
using System.Text;

namespace MobileApp.DAL
{
    public partial class DLDetails
    {

        /// <summary>
        /// Stock helper used while saving items. It subtracts inventory item and modifier
        /// quantities through the same context this method writes to.
        /// </summary>
        BLQuantityManagement blQuantitymanage = new BLQuantityManagement();
        /// <summary>
        /// Saves one follow-on invoice numbered nextInvoiceNumberStr. Creator, user and sub-user
        /// flags come from ParentInvoiceDetails, country and merchant id come from objMerchantInfo,
        /// and Parent_UserId is stored as given. The request object is also changed: SendInvoice
        /// may be overwritten by the schedule logic before it is read back further down.
        /// </summary>
        public CreateInvoiceResponse SaveNextRecurring(string nextInvoiceNumberStr, CreateInvoiceRequest invoiceDetailRequest, InvoiceDetails ParentInvoiceDetails, MerchantInfo objMerchantInfo, int Parent_UserId, MobileApp_Entities databaseEntities)
        {

            CreateInvoiceResponse BL_CreateInvoiceResponse = new CreateInvoiceResponse();
            CreateInvoiceResponseData BL_CreateInvoiceResponseData = new CreateInvoiceResponseData();
            MobileItemsDetails MobileItemDetails = new MobileItemsDetails();
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            InvoiceReminders InvoiceReminders = new InvoiceReminders();
            AllowedPaymentMethod allowPaymentMethod = new AllowedPaymentMethod();

            string productIds = string.Empty;
            int merchantId = 0;
            int parentID = 0;
            // Read up front and used only at the end, as the prefix of ReceiptURL for manually
            // sent invoices.
            var invoiceURL = ConfigurationManager.AppSettings["MobileInvoiceURL"];

            try
            {
                // merchantId is the merchant's UserId, not its MerchantId. It is stored as
                // CreatedBy on reminders and passed to the reorder-level checks.
                merchantId = objMerchantInfo.UserId;
                GetUserLanguage(Convert.ToInt32(ParentInvoiceDetails.UserId), Convert.ToBoolean(ParentInvoiceDetails.IsSubUser));
                //Saving Invoice Info in InvoiceDetails
                invoiceDetail = GenericHandler.SetInvoiceData(invoiceDetailRequest);
                // The mapped request values are overridden here with the series number, merchant
                // data and the parent's user, so the new invoice belongs to the same user as the
                // parent.
                invoiceDetail.InvoiceNumber = nextInvoiceNumberStr;
                invoiceDetail.CountryCode = objMerchantInfo.CountryCode;
                invoiceDetail.MerchantId = objMerchantInfo.MerchantId;
                invoiceDetail.CreatedBy = Convert.ToString(ParentInvoiceDetails.UserId);
                invoiceDetail.CreatedDate = DateTime.UtcNow;
                invoiceDetail.ModifiedDate = DateTime.UtcNow;
                invoiceDetail.UserId = ParentInvoiceDetails.UserId;
                invoiceDetail.IsSubUser = ParentInvoiceDetails.IsSubUser;
                invoiceDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                // Every invoice created here starts with the Recurring status; the schedule
                // branches below set the same value again.
                invoiceDetail.PaymentStatus = MobileApp.Utility.MessageLog.Recurring.ToString();
                invoiceDetail.TotalAmountPaid = false;
                invoiceDetail.IsSplitPayment = false;
                invoiceDetail.IsRetail = true;
                invoiceDetail.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;

                // For recurring payments
                invoiceDetail.IsRecurringPayment = false;
                // The child row itself is stored as non-recurring and linked back to the series
                // only through Parent_UserID and Parent_InvoiceNumber.
                invoiceDetail.Parent_UserID = Parent_UserId;
                invoiceDetail.Parent_InvoiceNumber = ParentInvoiceDetails.InvoiceNumber;
                invoiceDetail.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                invoiceDetail.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
                invoiceDetail.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
                invoiceDetail.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;
                invoiceDetail.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                invoiceDetail.TerminalID = invoiceDetailRequest.TerminalId;
                invoiceDetail.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);
                SetInvoiceLanguage(invoiceDetailRequest.IsSpanishLanguage);

                #region recurring invoice
                // Dates are computed only when the request is flagged recurring and carries a
                // schedule. Otherwise IssueDate and DueDate keep whatever SetInvoiceData gave
                // them, and SendInvoice keeps the request's own value.
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {

                        // The comparison is exact and case-sensitive, and a null Start throws
                        // here. The exception goes to the outer catch before anything has been
                        // saved.
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MobileApp.Utility.MessageLog.Recurring.ToString();
                            int repcount = 0;
                            // A missing RepeatCount counts as 0, which puts the issue date at the
                            // current UTC time in each named repeat type.
                            int repeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount ?? 0;
                            int eachInvoiceDueIn = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                            DateTime issueDate = new DateTime();
                            issueDate = DateTime.UtcNow;
                            DateTime endDate = new DateTime();
                            int days = 0;
                            // RepeatType is lower-cased, so "Week" and "WEEK" both match "week". A
                            // null RepeatType throws before anything is saved.
                            switch (invoiceDetailRequest.RecurringSchedule.RepeatType.ToLower())
                            {
                                case "day":
                                    // The issue date is pushed RepeatCount days past now, and
                                    // SendInvoice carries the same day count as text. Later that
                                    // text becomes the Days value of an AfterIssueDate reminder.
                                    invoiceDetail.IssueDate = issueDate.AddDays(repeatCount);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(repeatCount);
                                    // The due date is always EachInvoiceDue days after the
                                    // computed issue date, whichever repeat type applies.
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                                case "week":
                                    // Weeks are turned into days first. For example, RepeatCount 2
                                    // gives repcount 14, an issue date 14 days out and SendInvoice
                                    // "14".
                                    repcount = repeatCount * 7;
                                    invoiceDetail.IssueDate = issueDate.AddDays(repcount);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(repcount);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                                case "month":
                                    // AddMonths keeps the day of the month and clamps it to a
                                    // shorter month's last day. So the day count stored in
                                    // SendInvoice depends on the months crossed: one month from
                                    // the 31st of a 31-day month lands on day 30 of the next and
                                    // yields 31 days.
                                    invoiceDetail.IssueDate = issueDate.AddMonths(repeatCount);
                                    endDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    // Both dates share the same time of day, so TotalDays is a
                                    // whole number and the conversion does not change it.
                                    days = Convert.ToInt32((endDate - issueDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(days);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                                case "year":
                                    // Each year adds 365 or 366 days, depending on whether a leap
                                    // day is crossed, so SendInvoice reflects the real span rather
                                    // than a fixed 365.
                                    invoiceDetail.IssueDate = issueDate.AddYears(repeatCount);
                                    endDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    days = Convert.ToInt32((endDate - issueDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(days);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;

                                // Any other RepeatType issues the invoice now and stores "0". A
                                // "0" later creates an AfterIssueDate reminder with zero days.
                                default:
                                    invoiceDetail.IssueDate = DateTime.UtcNow;
                                    invoiceDetailRequest.SendInvoice = "0";

                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                            }
                        }
                        else if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MobileApp.Utility.MessageLog.Recurring.ToString();
                            int repcount = 0;
                            int eachInvoiceDueIn = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                            int repeatCount = invoiceDetailRequest.RecurringSchedule.RepeatCount ?? 0;
                            DateTime issueDate = new DateTime();
                            // When Start is empty, issueDate keeps DateTime's default value and
                            // the offsets below are added to that.
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                            {
                                // Start must be exactly two-digit month, day and four-digit year
                                // with slashes. Any other form throws FormatException into the
                                // outer catch, which happens before any row is written.
                                DateTime startdate = DateTime.ParseExact(invoiceDetailRequest.RecurringSchedule.Start, "MM/dd/yyyy", null);
                                DateTime dt_StartDate = DateTime.UtcNow;
                                TimeSpan cTimeOfday = dt_StartDate.TimeOfDay;
                                // The parsed date has no time part, so the current UTC time of day
                                // is added to it. For example, a call made at 14:05 UTC gives the
                                // start day at 14:05.
                                DateTime makedatecurrenttime = startdate + cTimeOfday;
                                issueDate = makedatecurrenttime;
                                
                            }
                            DateTime endDate = new DateTime();
                            int days = 0;
                            switch (invoiceDetailRequest.RecurringSchedule.RepeatType.ToLower())
                            {
                                // These cases match the immediate branch, except that the offset
                                // is counted from the requested start day.
                                case "day":
                                    invoiceDetail.IssueDate = issueDate.AddDays(repeatCount);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(repeatCount);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                                case "week":
                                     repcount = repeatCount * 7;
                                    invoiceDetail.IssueDate = issueDate.AddDays(repcount);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(repcount);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                                case "month":
                                    invoiceDetail.IssueDate = issueDate.AddMonths(repeatCount);
                                    endDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    days = Convert.ToInt32((endDate - issueDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(days);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                                case "year":
                                    invoiceDetail.IssueDate = issueDate.AddYears(repeatCount);
                                    endDate = Convert.ToDateTime(invoiceDetail.IssueDate);
                                    days = Convert.ToInt32((endDate - issueDate).TotalDays);
                                    invoiceDetailRequest.SendInvoice = Convert.ToString(days);
                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;

                                default:
                                    invoiceDetail.IssueDate = DateTime.UtcNow;
                                    invoiceDetailRequest.SendInvoice = "0";

                                    invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(eachInvoiceDueIn);
                                    break;
                            }

                        }
                    }

                }
                #endregion

                // Email and phone recipients are merged into one comma-separated string, and
                // values of any other Type are skipped. Email "a" then Phone "b" gives "a,b".
                // Empty values add nothing, and new values are appended after any value already on
                // invoiceDetail.
                if (invoiceDetailRequest.AdditionalRecipients != null && invoiceDetailRequest.AdditionalRecipients.Count > 0)
                {
                    foreach (var recipient in invoiceDetailRequest.AdditionalRecipients)
                    {
                        if (recipient.Type == "Email")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(recipient.Value))
                                    invoiceDetail.AdditionalRecipients += recipient.Value;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(recipient.Value))
                                    invoiceDetail.AdditionalRecipients = invoiceDetail.AdditionalRecipients + "," + recipient.Value;
                            }
                        }
                        else if (recipient.Type == "Phone")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(recipient.Value))
                                    invoiceDetail.AdditionalRecipients += recipient.Value;
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(recipient.Value))
                                    invoiceDetail.AdditionalRecipients = invoiceDetail.AdditionalRecipients + "," + recipient.Value;
                            }
                        }
                    }
                }
         
                // The invoice is saved before any child row so that invoiceDetail.Id holds its
                // stored key, which every later insert uses as its foreign key.
                databaseEntities.InvoiceDetails.Add(invoiceDetail);
                databaseEntities.SaveChanges();
                // Only an existing customer record is touched, and its email and mobile number are
                // overwritten with the request's values. A null CustomerInfo would already have
                // thrown when the WhatsApp fields were read.
                if (invoiceDetailRequest.CustomerInfo.CustomerId > 0)
                {
                    var customerDetail = databaseEntities.tbl_CustomerInformation.Where(x => x.customerid == invoiceDetailRequest.CustomerInfo.CustomerId).FirstOrDefault();
                    if (customerDetail != null)
                    {
                        customerDetail.EmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                        customerDetail.MobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                        databaseEntities.SaveChanges();
                    }
                }

                ////insert attachments
                if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                {
                    // Only the parent's attachments that share the request's ReferenceID and are
                    // not marked deleted are copied.
                    List < InvoiceAttachments > parentAttachments = databaseEntities.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == ParentInvoiceDetails.Id && x.IsDelete == false).ToList();
                    InvoiceAttachments invoiceAttachment = new InvoiceAttachments();
                    if (parentAttachments != null && parentAttachments.Count > 0)
                    {
                        foreach (var attachment in parentAttachments)
                        {
                            // Only metadata is copied: the new rows point to the same file names
                            // under the same ReferenceId, so the download path built below is the
                            // parent's path.
                            invoiceAttachment.InvoiceId = invoiceDetail.Id;
                            invoiceAttachment.CreatedBy = invoiceDetail.CreatedBy;
                            invoiceAttachment.FileName = attachment.FileName;
                            invoiceAttachment.FileSize = attachment.FileSize;
                            invoiceAttachment.CreatedDate = invoiceDetail.CreatedDate;
                            invoiceAttachment.IsDelete = false;
                            invoiceAttachment.ReferenceId = invoiceDetailRequest.ReferenceID;
                            databaseEntities.InvoiceAttachments.Add(invoiceAttachment);
                            databaseEntities.SaveChanges();
                        }
                    }
                }
                //Save the payment method
                allowPaymentMethod.InvoiceId = invoiceDetail.Id;
                databaseEntities.AllowedPaymentMethod.Add(allowPaymentMethod);
                databaseEntities.SaveChanges();
                if (invoiceDetailRequest.AllowedPaymentMethod != null)
                {
                    // Find returns the entity already tracked by this context, so the flags set
                    // below are written by the next SaveChanges.
                    var totalAccounts = databaseEntities.AllowedPaymentMethod.Find(allowPaymentMethod.Id);
                    for (int i = 0; i < invoiceDetailRequest.AllowedPaymentMethod.Length; i++)
                    {
                        // Each entry is turned into an integer and matched against the
                        // PaymentMethods values. Codes with no case set no flag, and with no list
                        // at all the row stays with only InvoiceId set.
                        switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[i]))
                        {
                            case (int)PaymentMethods.ACH:
                                totalAccounts.IsACH = true;
                                break;
                            case (int)PaymentMethods.Card:
                                totalAccounts.IsCardTransaction = true;
                                break;
                            case (int)PaymentMethods.ApplePay:
                                totalAccounts.IsApplePay = true;
                                break;
                            case (int)PaymentMethods.GooglePay:
                                totalAccounts.IsGooglePay = true;
                                break;
                            case (int)PaymentMethods.SamsungPay:
                                totalAccounts.IsSamsungPay = true;
                                break;
                            case (int)PaymentMethods.WalletPay:
                                totalAccounts.IsWalletPay = true;
                                break;
                            case (int)PaymentMethods.GiftCardPay:
                                totalAccounts.IsGiftCardPay = true;
                                break;
                        }
                    }
                    databaseEntities.SaveChanges();
                }

                //**************New recurring schedule data in RecurringHistory table
                parentID = databaseEntities.RecurringSchedule.Where(x => x.InvoiceID == ParentInvoiceDetails.Id).Select(x => x.RecurringID).FirstOrDefault();
                if (parentID > 0)
                {
                    // Records this invoice number and due date under the parent's recurring
                    // schedule.
                    RecurringHistory recurringhistorydetail = new RecurringHistory
                    {
                        InvoiceNumber = nextInvoiceNumberStr,
                        DueDate = invoiceDetail.DueDate,
                        IsActive = true,
                        CreatedOn = DateTime.UtcNow,
                        RecurringID = parentID
                    };
                    databaseEntities.RecurringHistory.Add(recurringhistorydetail);
                    databaseEntities.SaveChanges();
                }
                if (invoiceDetailRequest.Reminders != null && invoiceDetailRequest.Reminders.Count > 0)
                {
                    // Reminders from the request are stored against the new invoice, with the
                    // merchant's UserId as creator.
                    foreach (var reminder in invoiceDetailRequest.Reminders)
                    {
                        InvoiceReminders.InvoiceID = invoiceDetail.Id;
                        InvoiceReminders.ReminderType = reminder.ReminderType;
                        InvoiceReminders.Message = reminder.Message;
                        InvoiceReminders.CreatedBy = merchantId;
                        InvoiceReminders.IsActive = true;
                        InvoiceReminders.Days = reminder.Days;
                        InvoiceReminders.Type = reminder.Type;
                        databaseEntities.InvoiceReminders.Add(InvoiceReminders);
                        databaseEntities.SaveChanges();
                    }
                }
                // SendInvoice holds a day count here when the schedule branch ran, or the
                // request's own value otherwise. "Immediately" adds no reminder.
                if (invoiceDetailRequest.SendInvoice != null && !string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                {
                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                    {
                        InvoiceReminders.InvoiceID = invoiceDetail.Id;
                        InvoiceReminders.ReminderType = "AfterIssueDate";
                        InvoiceReminders.CreatedBy = merchantId;
                        InvoiceReminders.CreatedOn = DateTime.UtcNow;
                        InvoiceReminders.IsActive = true;
                        // Convert.ToInt32 throws on non-numeric text. That exception reaches the
                        // outer catch after the invoice and the earlier rows are already saved,
                        // and those rows are not rolled back here.
                        InvoiceReminders.Days = Convert.ToInt32(invoiceDetailRequest.SendInvoice);
                        InvoiceReminders.Type = "Invoice";
                        InvoiceReminders.SendInvoice = invoiceDetailRequest.SendInvoice;
                        databaseEntities.InvoiceReminders.Add(InvoiceReminders);
                        databaseEntities.SaveChanges();
                    }
                }
                //Save order Discount 
                if (invoiceDetailRequest.OrderDiscounts != null)
                {
                    // Each order-level discount becomes its own row tied to the new invoice.
                    foreach (var item in invoiceDetailRequest.OrderDiscounts)
                    {
                        MobileOrderDiscount objMobileItemDiscount = new MobileOrderDiscount()
                        {
                            Discount = item.Discount,
                            Price = item.Price,
                            InvoiceId = invoiceDetail.Id,
                            amount = item.Amount,
                            dollarOrPercent = item.DollarOrPercent,
                            CustomDiscount = item.CustomDiscount
                        };
                        databaseEntities.MobileOrderDiscount.Add(objMobileItemDiscount);
                        databaseEntities.SaveChanges();
                    }
                }
                //Save items
                if (invoiceDetailRequest.Items != null)
                {
                    foreach (var prod in invoiceDetailRequest.Items)
                    {
                        MobileItemDetails.InvoiceId = invoiceDetail.Id;
                        MobileItemDetails.InventoryID = prod.ItemId;
                        MobileItemDetails.IsInventoryItem = prod.IsInventoryItem;
                        MobileItemDetails.Category = prod.Category == null ? string.Empty : prod.Category;
                        MobileItemDetails.ItemName = prod.ItemName == null ? string.Empty : prod.ItemName;
                        // Missing quantity, amount and tax figures are stored as 0.
                        // LeftQuantityAfterRefund starts equal to the ordered quantity.
                        MobileItemDetails.Quantity = prod.Quantity ?? 0;
                        MobileItemDetails.LeftQuantityAfterRefund = prod.Quantity ?? 0;
                        MobileItemDetails.Amount = prod.Amount ?? 0;
                        MobileItemDetails.IsActive = true;
                        MobileItemDetails.CreatedDate = DateTime.Now;
                        MobileItemDetails.Discount = Convert.ToDecimal(prod.Discount ?? decimal.Zero);
                        MobileItemDetails.IsSplitItemPayment = prod.IsSplitItemPayment;
                        MobileItemDetails.IsDefaultTax = prod.IsDefaultTax;
                        MobileItemDetails.IsTaxable = prod.IsTaxable;
                        MobileItemDetails.FoodAmount = prod.FoodAmount ?? 0;
                        MobileItemDetails.ItemTaxAmount = prod.ItemTaxAmount ?? 0;
                        MobileItemDetails.ItemODAmount = prod.ItemODAmount ?? 0;
                        databaseEntities.MobileItemsDetails.Add(MobileItemDetails);
                        // Saving first gives the item its ItemId, which the stock call, productIds
                        // and the modifier, discount and tax rows below all use.
                        databaseEntities.SaveChanges();
                        // Stock is reduced only for inventory items with a positive InventoryID
                        // whose name is not "gift card" in any letter case. ItemName is never null
                        // here because nulls were replaced with an empty string.
                        if (MobileItemDetails.IsInventoryItem && (MobileItemDetails.InventoryID.GetValueOrDefault() > 0)
                            && (MobileItemDetails.ItemName.ToLower() != "gift card"))
                        {

                            blQuantitymanage.MinusInventoryItemStock(MobileItemDetails.InventoryID.GetValueOrDefault(), MobileItemDetails.Quantity.GetValueOrDefault(), MobileItemDetails.ItemId, "MobileItemsDetails", databaseEntities);
                            // After the decrement, the item's reorder level is checked for this
                            // merchant.
                            ChkInventoryReorderQuantityLevel(MobileItemDetails.InventoryID.GetValueOrDefault(), merchantId, databaseEntities);
                        }

                        //Concarnating ItemID and ProductId
                        if (MobileItemDetails.ItemId > 0)
                        {
                            if (string.IsNullOrEmpty(productIds))
                            {
                                productIds = productIds + MobileItemDetails.ItemId;
                            }
                            else
                            {
                                productIds = productIds + "," + MobileItemDetails.ItemId;
                            }
                        }

                        //save Modifier
                        if (prod.Modifiers != null)
                        {
                            foreach (var modifier in prod.Modifiers)
                            {
                                // Each modifier is stored against the saved item and the invoice.
                                // It is then saved so its own ID can be passed to the stock
                                // decrement.
                                MobileItemModifier ModifierToBeSaved = new MobileItemModifier();
                                ModifierToBeSaved.ModifierID = modifier.ModifierID;
                                ModifierToBeSaved.Price = modifier.Price;
                                ModifierToBeSaved.Modifier = modifier.Modifier;
                                ModifierToBeSaved.ItemId = MobileItemDetails.ItemId;
                                ModifierToBeSaved.Quantity = modifier.Quantity;
                                ModifierToBeSaved.InvoiceId = invoiceDetail.Id;
                                databaseEntities.MobileItemModifier.Add(ModifierToBeSaved);
                                databaseEntities.SaveChanges();
                                if (ModifierToBeSaved != null)
                                {
                                    // The modifier's stock is reduced by its quantity, and then
                                    // its reorder level is checked.
                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(ModifierToBeSaved.ModifierID), ModifierToBeSaved.Quantity, ModifierToBeSaved.ID, "MobileItemModifier", databaseEntities);
                                    ChkModifierReorderQuantityLevel(ModifierToBeSaved.ModifierID.GetValueOrDefault(), merchantId, databaseEntities);
                                }
                                
                            }
                        }

                        //Save Item Discounts
                        if (prod.ItemDiscounts != null)
                        {
                            foreach (var item in prod.ItemDiscounts)
                            {
                                // Item-level discounts keep the catalogue discount id from the
                                // request in DiscountID.
                                MobileItemDiscount objMobileItemDiscount = new MobileItemDiscount();
                                objMobileItemDiscount.Discount = item.Discount;
                                objMobileItemDiscount.Price = item.Price;
                                objMobileItemDiscount.ItemId = MobileItemDetails.ItemId;
                                objMobileItemDiscount.InvoiceId = invoiceDetail.Id;
                                objMobileItemDiscount.amount = item.Amount;
                                objMobileItemDiscount.dollarOrPercent = item.DollarOrPercent;
                                objMobileItemDiscount.CustomDiscount = item.CustomDiscount;
                                objMobileItemDiscount.IsCheck = item.IsCheck;
                                objMobileItemDiscount.DiscountID = item.ID;
                                databaseEntities.MobileItemDiscount.Add(objMobileItemDiscount);
                                databaseEntities.SaveChanges();
                            }
                        }

                        //save Taxes of Items
                        if (prod.ItemTax != null)
                        {
                            foreach (var tax in prod.ItemTax)
                            {
                                MobileItemTaxInvoice objMobileItemTax = new MobileItemTaxInvoice();
                                objMobileItemTax.TaxId = tax.TaxId;
                                objMobileItemTax.TaxName = tax.TaxName;
                                // TaxValue is converted to double for storage, while Percentage is
                                // copied as is.
                                objMobileItemTax.TaxValue = Convert.ToDouble(tax.TaxValue);
                                objMobileItemTax.ItemId = MobileItemDetails.ItemId;
                                objMobileItemTax.IsActive = true;
                                objMobileItemTax.InvoiceId = invoiceDetail.Id;
                                objMobileItemTax.Percentage = tax.Percentage;
                                objMobileItemTax.IsCheck = tax.IsCheck;
                                databaseEntities.MobileItemTaxInvoice.Add(objMobileItemTax);
                                databaseEntities.SaveChanges();
                            }
                        }


                    }
                }
                // Attachments are read back from the database by the new invoice's Id, so the
                // response lists exactly the rows that were copied above.
                var objListInvoiceAttachments = databaseEntities.InvoiceAttachments.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                if (objListInvoiceAttachments.Count > 0)
                {
                    string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
                    string subDirectory = "InvoiceAttachment";
                    BL_CreateInvoiceResponseData.invoiceDetailAttachments = objListInvoiceAttachments.Select(x =>
                    {
                        InvoiceDetailAttachments objInvoiceDetailAttachments = new InvoiceDetailAttachments();
                        objInvoiceDetailAttachments.FileName = x.FileName;
                        objInvoiceDetailAttachments.Id = x.Id;
                        objInvoiceDetailAttachments.ReferenceId = x.ReferenceId;
                        objInvoiceDetailAttachments.InvoiceId = x.InvoiceId;
                        // The URL is plain concatenation, so BucketPath must end with a separator.
                        // For example, "B/" with reference "R1" and file "f.pdf" gives
                        // "B/InvoiceAttachment/R1/f.pdf".
                        objInvoiceDetailAttachments.FilePathUrl = bucketPath + subDirectory + "/" + x.ReferenceId + "/" + x.FileName;
                        return objInvoiceDetailAttachments;
                    }).ToList();
                }
                // The collections in the response are the request's own objects, not values
                // reloaded from the database.
                BL_CreateInvoiceResponseData.CustomerInfo = invoiceDetailRequest.CustomerInfo;
                BL_CreateInvoiceResponseData.MerchantInfo = objMerchantInfo;
                BL_CreateInvoiceResponseData.Items = invoiceDetailRequest.Items;
                BL_CreateInvoiceResponseData.Reminders = invoiceDetailRequest.Reminders;
                BL_CreateInvoiceResponseData.RecurringSchedule = invoiceDetailRequest.RecurringSchedule;
                BL_CreateInvoiceResponseData.AdditionalRecipients = invoiceDetailRequest.AdditionalRecipients;
                BL_CreateInvoiceResponseData.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                BL_CreateInvoiceResponseData.AllowedPaymentMethod = invoiceDetailRequest.AllowedPaymentMethod;
                BL_CreateInvoiceResponseData.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                BL_CreateInvoiceResponseData.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
                BL_CreateInvoiceResponseData.PaymentStatus = invoiceDetail.PaymentStatus;
                BL_CreateInvoiceResponseData.IsReminder = invoiceDetail.IsReminder ?? false;
                BL_CreateInvoiceResponseData.IsShippingAddress = invoiceDetail.IsShippingAddress ?? false;
                BL_CreateInvoiceResponseData.AllowTip = invoiceDetail.AllowTip ?? false;
                BL_CreateInvoiceResponseData.InvoiceMessage = invoiceDetail.InvoiceMessage;
                BL_CreateInvoiceResponseData.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                BL_CreateInvoiceResponseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                BL_CreateInvoiceResponseData.Id = invoiceDetail.Id;
                BL_CreateInvoiceResponseData.IsRetail = invoiceDetail.IsRetail;
                BL_CreateInvoiceResponseData.IsIxdaraInvoice = invoiceDetail.IsIxdaraInvoice;
                BL_CreateInvoiceResponseData.Language = invoiceDetail.M_Language;
                BL_CreateInvoiceResponseData.Latitude = invoiceDetail.Latitude;
                BL_CreateInvoiceResponseData.Longitude = invoiceDetail.Longitude;
                BL_CreateInvoiceResponseData.TenderType = invoiceDetail.TenderType;
                BL_CreateInvoiceResponseData.UserId = invoiceDetail.UserId ?? 0;
                BL_CreateInvoiceResponseData.SendVia = invoiceDetail.SendVia;
                BL_CreateInvoiceResponseData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                BL_CreateInvoiceResponseData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                BL_CreateInvoiceResponseData.TaxAmount = invoiceDetail.TaxAmount;
                BL_CreateInvoiceResponseData.TaxPercentage = invoiceDetail.TaxPercentage;
                // Dates go out as strings in the server's default format, and a null date becomes
                // an empty string.
                BL_CreateInvoiceResponseData.DueDate = Convert.ToString(invoiceDetail.DueDate);
                BL_CreateInvoiceResponseData.IsRecurringPayment = invoiceDetail.IsRecurringPayment;
                BL_CreateInvoiceResponseData.RecurringEndDate = Convert.ToString(invoiceDetail.RecurringEndDate);
                BL_CreateInvoiceResponseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                BL_CreateInvoiceResponseData.IsDraft = invoiceDetail.IsDraft;
                BL_CreateInvoiceResponseData.Discount = Convert.ToDouble(invoiceDetail.Discount);
                BL_CreateInvoiceResponseData.Parent_InvoiceNumber = ParentInvoiceDetails.InvoiceNumber;
                BL_CreateInvoiceResponseData.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                // A receipt link is produced only when SendVia is "manually", compared without
                // regard to letter case.
                if (invoiceDetail.SendVia != null)
                {
                    if (invoiceDetail.SendVia.ToLower().Equals("manually"))
                    {
                        // The link ends with the invoice number encoded as UTF-8 and then Base64.
                        // For example, "INV1" becomes "SU5WMQ==" appended to the configured
                        // MobileInvoiceURL.
                        string textinvo = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));

                        BL_CreateInvoiceResponseData.ReceiptURL = invoiceURL + textinvo;
                    }
                }
                BL_CreateInvoiceResponseData.SendInvoice = invoiceDetailRequest.SendInvoice;
                // The number returned is always the one passed in for this series step.
                BL_CreateInvoiceResponseData.InvoiceNumber = nextInvoiceNumberStr;
                // The response data is attached only here, so any exception earlier leaves the
                // returned response without it.
                BL_CreateInvoiceResponse.ResponseData = BL_CreateInvoiceResponseData;
            }
            catch (Exception ex)
            {
                // Errors are logged and swallowed. Callers learn of a failure only from the
                // missing ResponseData, and rows saved before the failure remain in the database.
                ErrorLogging.LogError(ex);
            }
            return BL_CreateInvoiceResponse;
        }
    }
}
