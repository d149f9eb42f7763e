/*
 * Creates the first child invoice of a recurring series from a parent invoice. It builds a new
 * invoice row from the request, copies the owning user and sub-user flag from the parent, and
 * works out the issue date, due date and status from the recurring schedule. Once the invoice is
 * saved, its generated Id is used to write the dependent rows in turn: customer contact changes,
 * copied attachments, allowed payment methods, a recurring history entry, reminders, order
 * discounts, and items with their modifiers, discounts and taxes, deducting stock along the way.
 * It then builds the response and, depending on draft state, schedule and send method, calls
 * GenerateInvoiceResponse to send the invoice and pick up its receipt URL.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Data;
using System.Data.SqlClient;
using System.Configuration;
using MobileApp.Utility;
using System.Text;
using MobileApp.Business;
using Newtonsoft.Json;
using TwilioMessageServices;
using ZendeskApp;
using MobileApp.Model;
using System.Web.UI.WebControls;


namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Saves one child invoice under the number invoiceNumberStr, linked to
        /// ParentInvoiceDetails, using the caller's databaseEntities context. Each stage calls
        /// SaveChanges on its own, and the catch only logs, so within this method nothing saved
        /// before a failure is rolled back. The returned response holds whatever resp contained
        /// when the exception was thrown; ResponseData is filled from the saved invoice only when
        /// every step completes.
        /// </summary>
        public CreateInvoiceResponse SaveFirstRecurring(string invoiceNumberStr, CreateInvoiceRequest invoiceDetailRequest, InvoiceDetails ParentInvoiceDetails,
            MerchantInfo objMerchantInfo, int Parent_UserId, MobileApp_Entities databaseEntities)

        {

            #region Method Field
            CreateInvoiceResponse resp = new CreateInvoiceResponse();
            CreateInvoiceResponseData CreateInvoiceResponseData = new CreateInvoiceResponseData();
            // These three entity objects are created once and then filled again for each item or
            // reminder inside the loops below, rather than created anew per pass.
            MobileItemsDetails mobileItemsDetails = new MobileItemsDetails();
            InvoiceDetails invoiceDetail = new InvoiceDetails();
            InvoiceReminders reminderDetails = new InvoiceReminders();
            AllowedPaymentMethod allowedPaymentMethod = new AllowedPaymentMethod();
            string sqryItems = string.Empty;
            // Holds the merchant's UserId, not its MerchantId; it is written as CreatedBy on
            // reminders and passed to the reorder-level checks.
            int MerchantId = 0;
            // Stays 0 unless the parent invoice has a RecurringSchedule row, in which case a
            // RecurringHistory row is written for this child.
            int RecurringID = 0;
            string AppName = string.Empty;
            string language = string.Empty;

            // Base URL for invoices sent "manually"; the Base64 form of the invoice number is
            // appended to it near the end of the method.
            string ReceiptURL = ConfigurationManager.AppSettings["MobileInvoiceURL"];
            #endregion

            #region Save InvoiceDetail
            try
            {
                MerchantId = objMerchantInfo.UserId;
                AppName = invoiceDetailRequest.AppName;
                // Language of the parent invoice's user; it is replaced further down by the value
                // taken from the request's IsSpanishLanguage flag.
                language = GetUserLanguage(Convert.ToInt32(ParentInvoiceDetails.UserId), Convert.ToBoolean(ParentInvoiceDetails.IsSubUser));
                // SetInvoiceData maps the request onto a new entity; the assignments after it
                // override ownership, dates, amounts and flags that must come from the parent or
                // the merchant.
                invoiceDetail = GenericHandler.SetInvoiceData(invoiceDetailRequest);
                invoiceDetail.InvoiceNumber = invoiceNumberStr;
                invoiceDetail.CountryCode = objMerchantInfo.CountryCode;
                invoiceDetail.MerchantId = objMerchantInfo.MerchantId;
                invoiceDetail.CreatedBy = Convert.ToString(ParentInvoiceDetails.UserId);
                invoiceDetail.CreatedDate = DateTime.UtcNow;
                invoiceDetail.ModifiedDate = DateTime.UtcNow;
                // The child belongs to the same user as the parent, and CreatedBy holds that user
                // id as a string.
                invoiceDetail.UserId = ParentInvoiceDetails.UserId;
                invoiceDetail.IsSubUser = ParentInvoiceDetails.IsSubUser;
                invoiceDetail.PaidAmount = Convert.ToDecimal(invoiceDetailRequest.TotalAmount);
                invoiceDetail.TotalAmount = invoiceDetailRequest.TotalAmount;
                // Starting status is Due; the recurring-schedule checks below may change it to
                // Recurring when the start is deferred.
                invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                invoiceDetail.TotalAmountPaid = false;
                invoiceDetail.IsSplitPayment = false;
                invoiceDetail.IsRetail = true;
                // Parent_UserId is passed in separately by the caller and stored as given, apart
                // from the parent invoice's own UserId.
                invoiceDetail.Parent_UserID = Parent_UserId;

                invoiceDetail.CreateInvoiceFrom = invoiceDetailRequest.CreateInvoiceFrom;
                invoiceDetail.UpdateInvoiceFrom = invoiceDetailRequest.UpdateInvoiceFrom;
                invoiceDetail.WhatsappNumber = invoiceDetailRequest.CustomerInfo.WhatsappNumber;
                invoiceDetail.CountryCodeKeyValue = invoiceDetailRequest.CustomerInfo.WhatsappCountryCode;
                invoiceDetail.TerminalID = invoiceDetailRequest.TerminalId;
                invoiceDetail.IsIxdaraInvoice = Convert.ToBoolean(invoiceDetailRequest.IsIxdaraInvoice);
                invoiceDetail.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                invoiceDetail.IsSpanishLanguage = invoiceDetailRequest.IsSpanishLanguage;
                // This language is the one passed to GenerateInvoiceResponse when the invoice is
                // sent, so the request's Spanish flag decides the message language.
                language = SetInvoiceLanguage(invoiceDetailRequest.IsSpanishLanguage);

                // The child row is stored as non-recurring, while the request's IsRecurringPayment
                // flag still drives the scheduling and sending logic below; Parent_InvoiceNumber
                // ties the child back to its series.
                invoiceDetail.IsRecurringPayment = false;
                invoiceDetail.Parent_InvoiceNumber = ParentInvoiceDetails.InvoiceNumber;

                // A start other than "Immediately" defers the invoice: the status becomes
                // Recurring and the issue date is taken from Start. An empty Start keeps the
                // status change but leaves IssueDate as the request mapping set it.
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        if (!invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Recurring.ToString();
                            if (!string.IsNullOrEmpty(invoiceDetailRequest.RecurringSchedule.Start))
                            {
                                // ParseExact with a null provider uses the current culture and
                                // throws on any text not in MM/dd/yyyy form; the catch then logs
                                // it before the invoice is added, so no row is written.
                                DateTime dat = DateTime.ParseExact(invoiceDetailRequest.RecurringSchedule.Start, "MM/dd/yyyy", null);
                                var currentTime = DateTime.UtcNow.TimeOfDay;
                                // Adding the current UTC time of day keeps the chosen date but
                                // stamps it with the time the invoice was created.
                                var newDate = dat + currentTime;
                                invoiceDetail.IssueDate = newDate;
                                // SendInvoice becomes the number of whole days from today (UTC) to
                                // the start date, for example "5" when Start is five days ahead,
                                // or "0" for today. That count later becomes an AfterIssueDate
                                // reminder, and because it is not "Immediately" no send happens
                                // now.
                                invoiceDetailRequest.SendInvoice = Convert.ToString((newDate.Date - DateTime.UtcNow.Date).Days);

                            }
                        }
                    }
                }
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        // An "Immediately" start issues the invoice now with status Due, which
                        // also makes it eligible for sending in the response stage.
                        if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                        {
                            invoiceDetail.PaymentStatus = MessageLog.Due.ToString();
                            invoiceDetail.IssueDate = DateTime.UtcNow;
                        }

                    }
                }
                if (invoiceDetailRequest.IsRecurringPayment)
                {
                    if (invoiceDetailRequest.RecurringSchedule != null)
                    {
                        // The due date is the issue date plus EachInvoiceDue days, for example 7
                        // days after issue when EachInvoiceDue is 7. When no issue date was set,
                        // the current UTC time is used instead.
                        int EachInvoiceDue = invoiceDetailRequest.RecurringSchedule.EachInvoiceDue;
                        invoiceDetail.DueDate = (invoiceDetail.IssueDate ?? DateTime.UtcNow).AddDays(EachInvoiceDue);
                    }
                }

                // Emails and phone numbers are joined into one comma-separated string in the order
                // they arrive. For example, an email "a" followed by a phone "b" gives "a,b".
                // Empty values and recipients of any other Type are skipped.
                if (invoiceDetailRequest.AdditionalRecipients != null && invoiceDetailRequest.AdditionalRecipients.Count > 0)
                {
                    foreach (AdditionalRecipient ar in invoiceDetailRequest.AdditionalRecipients)
                    {
                        if (ar.Type == "Email")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(ar.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += ar.Value;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(ar.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += "," + ar.Value;
                                }
                            }
                        }
                        else if (ar.Type == "Phone")
                        {
                            if (invoiceDetail.AdditionalRecipients == null)
                            {
                                if (!string.IsNullOrEmpty(ar.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += ar.Value;
                                }
                            }
                            else
                            {
                                if (!string.IsNullOrEmpty(ar.Value))
                                {
                                    invoiceDetail.AdditionalRecipients += "," + ar.Value;
                                }
                            }
                        }
                    }
                }


                // The invoice must be saved first so that invoiceDetail.Id is generated; every
                // child row written below uses that Id as its InvoiceId.
                databaseEntities.InvoiceDetails.Add(invoiceDetail);
                databaseEntities.SaveChanges();
                // For an existing customer, the stored email and mobile number are overwritten
                // with the request's values. A CustomerId of 0 or an id with no matching row skips
                // the update.
                if (invoiceDetailRequest.CustomerInfo.CustomerId > 0)
                {
                    tbl_CustomerInformation customerInformation = databaseEntities.tbl_CustomerInformation.Where(x => x.customerid == invoiceDetailRequest.CustomerInfo.CustomerId).FirstOrDefault();
                    if (customerInformation != null)
                    {
                        customerInformation.EmailId = invoiceDetailRequest.CustomerInfo.EmailId;
                        customerInformation.MobileNumber = invoiceDetailRequest.CustomerInfo.MobileNumber;
                        databaseEntities.SaveChanges();
                    }
                }

                // Attachments are not copied as files. The parent's non-deleted attachment rows
                // with the same ReferenceId are re-added under the child's Id, reusing the same
                // FileName and ReferenceId, so the URLs built for the response point at the same
                // stored files.
                if (!string.IsNullOrEmpty(invoiceDetailRequest.ReferenceID))
                {
                    List<InvoiceAttachments> ref_ID = databaseEntities.InvoiceAttachments.Where(x => x.ReferenceId == invoiceDetailRequest.ReferenceID && x.InvoiceId == ParentInvoiceDetails.Id && x.IsDelete == false).ToList();
                    var refi = new InvoiceAttachments();
                    if (ref_ID != null && ref_ID.Count > 0)
                    {
                        foreach (var item in ref_ID)
                        {
                            refi.InvoiceId = invoiceDetail.Id;
                            refi.CreatedBy = invoiceDetail.CreatedBy;
                            refi.FileName = item.FileName;
                            refi.FileSize = item.FileSize;
                            refi.CreatedDate = invoiceDetail.CreatedDate;
                            refi.IsDelete = false;
                            refi.ReferenceId = invoiceDetailRequest.ReferenceID;
                            databaseEntities.InvoiceAttachments.Add(refi);
                            databaseEntities.SaveChanges();
                        }
                    }

                }

                // An AllowedPaymentMethod row is always created for the invoice, even when the
                // request lists no methods; it is saved first and then reloaded with Find so its
                // flags can be set.
                allowedPaymentMethod.InvoiceId = invoiceDetail.Id;
                databaseEntities.AllowedPaymentMethod.Add(allowedPaymentMethod);
                databaseEntities.SaveChanges();

                if (invoiceDetailRequest.AllowedPaymentMethod != null)
                {
                    AllowedPaymentMethod objallowedPaymentMethod = databaseEntities.AllowedPaymentMethod.Find(allowedPaymentMethod.Id);

                    // Each code turns on one flag. For example, codes 1 and 3 set IsACH and
                    // IsApplePay. Codes outside 1 to 7 are ignored, and a value Convert.ToInt32
                    // cannot convert throws into the outer catch.
                    for (int j = 0; j < invoiceDetailRequest.AllowedPaymentMethod.Length; j++)
                    {
                        switch (Convert.ToInt32(invoiceDetailRequest.AllowedPaymentMethod[j]))
                        {

                            case 1:
                                objallowedPaymentMethod.IsACH = true;
                                break;
                            case 2:
                                objallowedPaymentMethod.IsCardTransaction = true;
                                break;
                            case 3:
                                objallowedPaymentMethod.IsApplePay = true;
                                break;
                            case 4:
                                objallowedPaymentMethod.IsGooglePay = true;
                                break;
                            case 5:
                                objallowedPaymentMethod.IsSamsungPay = true;
                                break;
                            case 6:
                                objallowedPaymentMethod.IsWalletPay = true;
                                break;
                            case 7:
                                objallowedPaymentMethod.IsGiftCardPay = true;
                                break;
                        }
                    }
                    databaseEntities.SaveChanges();
                }
                // The schedule is looked up by the parent invoice's Id; FirstOrDefault yields 0
                // when the parent has none, and the history entry is then skipped.
                RecurringID = databaseEntities.RecurringSchedule.Where(x => x.InvoiceID == ParentInvoiceDetails.Id).Select(x => x.RecurringID).FirstOrDefault();

                if (RecurringID > 0)
                {
                    // The history entry records this child's number and due date against the
                    // parent's schedule.
                    RecurringHistory recurringHistory = new RecurringHistory
                    {
                        InvoiceNumber = invoiceNumberStr,
                        DueDate = invoiceDetail.DueDate,
                        IsActive = true,
                        CreatedOn = DateTime.UtcNow,
                        RecurringID = RecurringID
                    };
                    databaseEntities.RecurringHistory.Add(recurringHistory);
                    databaseEntities.SaveChanges();
                }

                // Each reminder from the request is written against the new invoice, with
                // CreatedBy set to the merchant's UserId.
                if (invoiceDetailRequest.Reminders != null && invoiceDetailRequest.Reminders.Count > 0)
                {
                    foreach (MobileApp.Model.Reminders reminders in invoiceDetailRequest.Reminders)
                    {
                        reminderDetails.InvoiceID = invoiceDetail.Id;
                        reminderDetails.ReminderType = reminders.ReminderType;
                        reminderDetails.Message = reminders.Message;
                        reminderDetails.CreatedBy = MerchantId;
                        reminderDetails.IsActive = true;
                        reminderDetails.Days = reminders.Days;
                        reminderDetails.Type = reminders.Type;
                        databaseEntities.InvoiceReminders.Add(reminderDetails);
                        databaseEntities.SaveChanges();
                    }
                }
                if (invoiceDetailRequest.SendInvoice != null && !string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                {
                    // Any SendInvoice value other than "Immediately" is read as a day count and
                    // stored as an AfterIssueDate reminder of type Invoice. That includes the
                    // count derived from a deferred recurring start. Convert.ToInt32 throws into
                    // the outer catch if the text is not a number.
                    if (!invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                    {
                        reminderDetails.InvoiceID = invoiceDetail.Id;
                        reminderDetails.ReminderType = "AfterIssueDate";
                        reminderDetails.CreatedBy = MerchantId;
                        reminderDetails.CreatedOn = DateTime.UtcNow;
                        reminderDetails.IsActive = true;
                        reminderDetails.Days = Convert.ToInt32(invoiceDetailRequest.SendInvoice);
                        reminderDetails.Type = "Invoice";
                        reminderDetails.SendInvoice = invoiceDetailRequest.SendInvoice;
                        databaseEntities.InvoiceReminders.Add(reminderDetails);
                        databaseEntities.SaveChanges();
                    }
                }

                // Order-level discounts are copied one row per discount, each linked to the new
                // invoice.
                if (invoiceDetailRequest.OrderDiscounts != null)
                {
                    foreach (MobileApp.Model.OrderDiscount orderDiscount in invoiceDetailRequest.OrderDiscounts)
                    {
                        MobileOrderDiscount objDiscount = new MobileOrderDiscount()
                        {
                            Discount = orderDiscount.Discount,
                            Price = orderDiscount.Price,
                            InvoiceId = invoiceDetail.Id,
                            amount = orderDiscount.Amount,
                            dollarOrPercent = orderDiscount.DollarOrPercent,
                            CustomDiscount = orderDiscount.CustomDiscount
                        };
                        databaseEntities.MobileOrderDiscount.Add(objDiscount);
                        databaseEntities.SaveChanges();
                    }
                }


                //For Item are added in itemDetails table
                if (invoiceDetailRequest.Items != null)
                {
                    foreach (MobileApp.Model.Items item in invoiceDetailRequest.Items)
                    {
                        // Null category and name become empty strings, and null quantity and
                        // amount become 0. This keeps the ToLower call in the inventory check from
                        // failing on a missing name. LeftQuantityAfterRefund starts equal to the
                        // ordered quantity.
                        mobileItemsDetails.InvoiceId = invoiceDetail.Id;
                        mobileItemsDetails.InventoryID = item.ItemId;
                        mobileItemsDetails.IsInventoryItem = item.IsInventoryItem;
                        mobileItemsDetails.Category = item.Category == null ? string.Empty : item.Category;
                        mobileItemsDetails.ItemName = item.ItemName == null ? string.Empty : item.ItemName;
                        mobileItemsDetails.Quantity = item.Quantity == null ? 0 : item.Quantity;
                        mobileItemsDetails.LeftQuantityAfterRefund = item.Quantity == null ? 0 : item.Quantity;
                        mobileItemsDetails.Amount = item.Amount == null ? 0 : item.Amount;
                        mobileItemsDetails.IsActive = true;
                        // CreatedDate uses the server's local clock, while the invoice timestamps
                        // above use UTC.
                        mobileItemsDetails.CreatedDate = DateTime.Now;
                        //Discount default value zero when discount is null
                        mobileItemsDetails.Discount = item.Discount == null ? 0 : Convert.ToDecimal(item.Discount);
                        mobileItemsDetails.IsSplitItemPayment = item.IsSplitItemPayment;

                        mobileItemsDetails.IsDefaultTax = item.IsDefaultTax;
                        mobileItemsDetails.IsTaxable = item.IsTaxable;

                        mobileItemsDetails.FoodAmount = item.FoodAmount == null ? 0 : item.FoodAmount;
                        mobileItemsDetails.ItemTaxAmount = item.ItemTaxAmount == null ? 0 : item.ItemTaxAmount;
                        mobileItemsDetails.ItemODAmount = item.ItemODAmount == null ? 0 : item.ItemODAmount;
                        databaseEntities.MobileItemsDetails.Add(mobileItemsDetails);
                        // The item row is saved before the stock calls so that its generated
                        // ItemId can be passed as the source record of the deduction and used by
                        // its modifiers, discounts and taxes.
                        databaseEntities.SaveChanges();
                        // Stock is deducted only for inventory items with a positive InventoryID
                        // whose name, ignoring case, is not exactly "gift card"; after each
                        // deduction the reorder level for that inventory item is checked.
                        if (mobileItemsDetails.IsInventoryItem && mobileItemsDetails.InventoryID > 0 && mobileItemsDetails.ItemName.ToLower() != "gift card")

                        {
                            blQuantitymanage.MinusInventoryItemStock(mobileItemsDetails.InventoryID.GetValueOrDefault(), mobileItemsDetails.Quantity.GetValueOrDefault(), mobileItemsDetails.ItemId, "MobileItemsDetails", databaseEntities);
                            ChkInventoryReorderQuantityLevel(mobileItemsDetails.InventoryID.GetValueOrDefault(), MerchantId, databaseEntities);
                        }
                        if (mobileItemsDetails.ItemId > 0)
                        {
                            if (string.IsNullOrEmpty(sqryItems))
                            {
                                sqryItems = sqryItems + mobileItemsDetails.ItemId;
                            }
                            else
                            {
                                sqryItems = sqryItems + "," + mobileItemsDetails.ItemId;
                            }
                        }

                        //Modification entry and Stock deduction on basis of quantity in mobileItemModifier table
                        if (item.Modifiers != null)
                        {
                            // Each modifier is saved first so its generated ID can be given as the
                            // source record when its stock is deducted; the modifier's reorder
                            // level is checked right after.
                            foreach (MobileApp.Model.ItemModifier mod in item.Modifiers)
                            {

                                MobileItemModifier mobileItemModifier = new MobileItemModifier();
                                mobileItemModifier.ModifierID = mod.ModifierID;
                                mobileItemModifier.Price = mod.Price;
                                mobileItemModifier.Modifier = mod.Modifier;
                                mobileItemModifier.ItemId = mobileItemsDetails.ItemId;
                                mobileItemModifier.Quantity = mod.Quantity;
                                mobileItemModifier.InvoiceId = invoiceDetail.Id;
                                databaseEntities.MobileItemModifier.Add(mobileItemModifier);
                                databaseEntities.SaveChanges();

                                if (mobileItemModifier != null)
                                {
                                    blQuantitymanage.MinusModifierStock(Convert.ToInt32(mobileItemModifier.ModifierID), mobileItemModifier.Quantity, mobileItemModifier.ID, "MobileItemModifier", databaseEntities);
                                    ChkModifierReorderQuantityLevel(mobileItemModifier.ModifierID.GetValueOrDefault(), MerchantId, databaseEntities);

                                }

                            }
                        }
                        // Item-level discounts are stored against both the invoice and the saved
                        // item's ItemId, keeping the request's DiscountID and IsCheck.
                        if (item.ItemDiscounts != null)
                        {
                            foreach (ItemDiscount disc in item.ItemDiscounts)
                            {
                                MobileItemDiscount mobileItemDiscount = new MobileItemDiscount();
                                mobileItemDiscount.Discount = disc.Discount;
                                mobileItemDiscount.Price = disc.Price;
                                mobileItemDiscount.ItemId = mobileItemsDetails.ItemId;
                                mobileItemDiscount.InvoiceId = invoiceDetail.Id;
                                mobileItemDiscount.amount = disc.Amount;
                                mobileItemDiscount.dollarOrPercent = disc.DollarOrPercent;
                                mobileItemDiscount.CustomDiscount = disc.CustomDiscount;
                                mobileItemDiscount.IsCheck = disc.IsCheck;
                                mobileItemDiscount.DiscountID = disc.ID;
                                databaseEntities.MobileItemDiscount.Add(mobileItemDiscount);
                                databaseEntities.SaveChanges();

                            }
                        }
                        // Item taxes are stored per item, with TaxValue converted to double and
                        // each row marked active.
                        if (item.ItemTax != null)
                        {
                            foreach (ItemTax tax in item.ItemTax)
                            {
                                MobileItemTaxInvoice mobileItemTaxInvoice = new MobileItemTaxInvoice();
                                mobileItemTaxInvoice.TaxId = tax.TaxId;
                                mobileItemTaxInvoice.TaxName = tax.TaxName;
                                mobileItemTaxInvoice.TaxValue = Convert.ToDouble(tax.TaxValue);
                                mobileItemTaxInvoice.ItemId = mobileItemsDetails.ItemId;
                                mobileItemTaxInvoice.IsActive = true;
                                mobileItemTaxInvoice.InvoiceId = invoiceDetail.Id;
                                mobileItemTaxInvoice.Percentage = tax.Percentage;
                                mobileItemTaxInvoice.IsCheck = tax.IsCheck;
                                databaseEntities.MobileItemTaxInvoice.Add(mobileItemTaxInvoice);
                                databaseEntities.SaveChanges();

                            }
                        }

                    }

                }

                //for save invoice attachment details

                List<InvoiceAttachments> InvoiceAttachment = databaseEntities.InvoiceAttachments.Where(x => x.InvoiceId == invoiceDetail.Id).ToList();
                // Only attachments now linked to the new invoice, which here are those copied from
                // the parent, are listed. Each URL is the BucketPath setting followed by
                // "InvoiceAttachment/", the ReferenceId, "/" and the file name, with no separator
                // added after BucketPath.
                if (InvoiceAttachment.Count > 0)
                {
                    string bucketPath = ConfigurationManager.AppSettings["BucketPath"];
                    string subDirectory = "InvoiceAttachment";
                    CreateInvoiceResponseData.invoiceDetailAttachments = InvoiceAttachment.Select(x => new InvoiceDetailAttachments
                    {
                        FileName = x.FileName,
                        Id = x.Id,
                        ReferenceId = x.ReferenceId,
                        InvoiceId = x.InvoiceId,
                        FilePathUrl = bucketPath + subDirectory + "/" + x.ReferenceId + "/" + x.FileName,
                    }).ToList();
                }
                //To return in response
                CreateInvoiceResponseData.CustomerInfo = invoiceDetailRequest.CustomerInfo;
                // The response mixes request data, such as customer, items, reminders and
                // schedule, with values from the saved entity, such as status, Id and amounts, so
                // it reflects the defaults and overrides applied above.
                CreateInvoiceResponseData.MerchantInfo = objMerchantInfo;
                CreateInvoiceResponseData.Items = invoiceDetailRequest.Items;
                CreateInvoiceResponseData.Reminders = invoiceDetailRequest.Reminders;
                CreateInvoiceResponseData.RecurringSchedule = invoiceDetailRequest.RecurringSchedule;
                CreateInvoiceResponseData.AdditionalRecipients = invoiceDetailRequest.AdditionalRecipients;
                CreateInvoiceResponseData.OrderDiscounts = invoiceDetailRequest.OrderDiscounts;
                CreateInvoiceResponseData.AllowedPaymentMethod = invoiceDetailRequest.AllowedPaymentMethod;
                CreateInvoiceResponseData.AllowCardOnFile = invoiceDetailRequest.AllowCardOnFile;
                CreateInvoiceResponseData.TotalAmountPaid = invoiceDetail.TotalAmountPaid;
                CreateInvoiceResponseData.PaymentStatus = invoiceDetail.PaymentStatus;
                // Nullable flags on the saved invoice are reported as false when they are null.
                CreateInvoiceResponseData.IsReminder = invoiceDetail.IsReminder ?? false;
                CreateInvoiceResponseData.IsShippingAddress = invoiceDetail.IsShippingAddress ?? false;
                CreateInvoiceResponseData.AllowTip = invoiceDetail.AllowTip ?? false;
                CreateInvoiceResponseData.InvoiceMessage = invoiceDetail.InvoiceMessage;
                CreateInvoiceResponseData.InvoiceTitle = invoiceDetailRequest.InvoiceTitle;
                CreateInvoiceResponseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                CreateInvoiceResponseData.Id = invoiceDetail.Id;
                CreateInvoiceResponseData.IsRetail = invoiceDetail.IsRetail;
                CreateInvoiceResponseData.IsIxdaraInvoice = invoiceDetail.IsIxdaraInvoice;
                CreateInvoiceResponseData.Language = invoiceDetail.M_Language;
                CreateInvoiceResponseData.Latitude = invoiceDetail.Latitude;
                CreateInvoiceResponseData.Longitude = invoiceDetail.Longitude;
                CreateInvoiceResponseData.TenderType = invoiceDetail.TenderType;
                CreateInvoiceResponseData.UserId = invoiceDetail.UserId ?? 0;
                CreateInvoiceResponseData.SendVia = invoiceDetail.SendVia;
                CreateInvoiceResponseData.SubTotalAmount = Convert.ToDouble(invoiceDetail.SubTotalAmount);
                CreateInvoiceResponseData.TotalAmount = Convert.ToDouble(invoiceDetail.TotalAmount);
                CreateInvoiceResponseData.TaxAmount = invoiceDetail.TaxAmount;
                CreateInvoiceResponseData.TaxPercentage = invoiceDetail.TaxPercentage;
                CreateInvoiceResponseData.DueDate = Convert.ToString(invoiceDetail.DueDate);
                CreateInvoiceResponseData.IsRecurringPayment = invoiceDetail.IsRecurringPayment;
                CreateInvoiceResponseData.RecurringEndDate = Convert.ToString(invoiceDetail.RecurringEndDate);
                CreateInvoiceResponseData.InvoiceNumber = invoiceDetail.InvoiceNumber;
                CreateInvoiceResponseData.IsDraft = invoiceDetail.IsDraft;
                CreateInvoiceResponseData.Discount = Convert.ToDouble(invoiceDetail.Discount);
                CreateInvoiceResponseData.Parent_InvoiceNumber = ParentInvoiceDetails.InvoiceNumber;
                CreateInvoiceResponseData.IsOptinRewardProgram = invoiceDetailRequest.IsOptinRewardProgram;
                // Drafts are never sent. For recurring requests, a send happens only for an
                // "Immediately" start. Requests whose UpdateInvoiceFrom is "Marketing" are never
                // sent here.
                if (!invoiceDetail.IsDraft)
                {
                    if (invoiceDetailRequest.IsRecurringPayment)
                    {
                        if (invoiceDetailRequest.RecurringSchedule != null)
                        {
                            if (invoiceDetailRequest.RecurringSchedule.Start.Equals("Immediately"))
                            {
                                if (invoiceDetailRequest.UpdateInvoiceFrom != "Marketing")
                                {
                                    // GenerateInvoiceResponse receives the saved entity, the
                                    // attachment list built above and the language chosen from the
                                    // request. Only its ReceiptURL is kept in the data; its
                                    // ResponseData is replaced at the end while the rest of resp
                                    // stays as it returned.
                                    resp = GenerateInvoiceResponse(invoiceDetailRequest, invoiceDetail, objMerchantInfo, invoiceDetailRequest.Items, CreateInvoiceResponseData.invoiceDetailAttachments, invoiceDetailRequest.OrderDiscounts,
                                    language, AppName, invoiceDetailRequest.CustomerInfo.WhatsappCountryCode, invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                    if (resp.ResponseData != null)
                                    {
                                        CreateInvoiceResponseData.ReceiptURL = resp.ResponseData.ReceiptURL;
                                    }
                                }
                            }
                        }
                    }
                    else
                    {

                        // A non-recurring invoice is sent only when SendVia is set and is not
                        // "manually", ignoring case. It goes out now when SendInvoice is empty or
                        // "Immediately". Any other SendInvoice value was stored as a delayed
                        // reminder above, so no send happens here.
                        if (invoiceDetail.SendVia != null)
                        {
                            if (!invoiceDetail.SendVia.ToLower().Equals("manually"))
                            {
                                if (!string.IsNullOrEmpty(invoiceDetailRequest.SendInvoice))
                                {
                                    if (invoiceDetailRequest.SendInvoice.Equals("Immediately"))
                                    {
                                        if (invoiceDetailRequest.UpdateInvoiceFrom != "Marketing")
                                        {
                                            resp = GenerateInvoiceResponse(invoiceDetailRequest, invoiceDetail, objMerchantInfo, invoiceDetailRequest.Items, CreateInvoiceResponseData.invoiceDetailAttachments, invoiceDetailRequest.OrderDiscounts,
                                            language, AppName, invoiceDetailRequest.CustomerInfo.WhatsappCountryCode, invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                            if (resp.ResponseData != null)
                                            {
                                                CreateInvoiceResponseData.ReceiptURL = resp.ResponseData.ReceiptURL;
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    if (invoiceDetailRequest.UpdateInvoiceFrom != "Marketing")
                                    {
                                        resp = GenerateInvoiceResponse(invoiceDetailRequest, invoiceDetail, objMerchantInfo, invoiceDetailRequest.Items, CreateInvoiceResponseData.invoiceDetailAttachments, invoiceDetailRequest.OrderDiscounts,
                                        language, AppName, invoiceDetailRequest.CustomerInfo.WhatsappCountryCode, invoiceDetailRequest.CustomerInfo.WhatsappNumber);
                                        if (resp.ResponseData != null)
                                        {
                                            CreateInvoiceResponseData.ReceiptURL = resp.ResponseData.ReceiptURL;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // For "manually" the receipt URL is built locally and replaces any URL set above:
                // the invoice number is UTF-8 encoded, Base64 encoded and appended to the
                // MobileInvoiceURL setting. For example, "INV1" appends "SU5WMQ==".
                if (invoiceDetail.SendVia != null)
                {
                    if (invoiceDetail.SendVia.ToLower().Equals("manually"))
                    {
                        string EncryptwebPos = Convert.ToBase64String(Encoding.UTF8.GetBytes(invoiceDetail.InvoiceNumber));
                        CreateInvoiceResponseData.ReceiptURL = ReceiptURL + EncryptwebPos;
                    }
                }
                // SendInvoice is echoed as it stands after processing, so a deferred recurring
                // start returns the computed day count rather than the caller's original value.
                CreateInvoiceResponseData.SendInvoice = invoiceDetailRequest.SendInvoice;
                CreateInvoiceResponseData.InvoiceNumber = invoiceNumberStr;
                // ResponseData is assigned only here, after every step succeeded; an exception
                // anywhere above leaves it as it was.
                resp.ResponseData = CreateInvoiceResponseData;

            }
            catch (Exception ex)
            {
                // The exception is logged and not rethrown, so callers must inspect the returned
                // response rather than expect an error.
                ErrorLogging.LogError(ex);
            }
            #endregion

            return resp;
        }

    }
}
