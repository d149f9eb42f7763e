/*
 * Reads and writes invoice-related data for the mobile app through Entity Framework. Two methods
 * record order discounts against an invoice and reconcile the split discount rows tied to them.
 * The rest read reminders, stored card and ACH details, customer and invoice totals,
 * payment-device settings, categories, labels and the remaining items of an invoice. Every method
 * creates its own MobileApp_Entities context, so calls share no database state and need no
 * particular order. Most methods catch exceptions, log them through ErrorLogger and return false,
 * an empty result or an error status; GetInvoice, GetTotalDueAmount, GetPAdAmount and
 * GetRemainItems have no catch, so their exceptions reach the caller.
 */
using log4net;
using Microsoft.SqlServer.Server;
using MobileApp.Model;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Configuration;
using System.Data;
using System.Data.Entity;
using System.Data.Entity.Infrastructure;
using System.Data.SqlClient;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Runtime.ConstrainedExecution;
using static System.Net.Mime.MediaTypeNames;
namespace MobileApp.DAL
{
    public partial class DLDetails
    {
        /// <summary>
        /// Stores the posted discounts as OrderDiscount rows for one invoice and removes matching
        /// non-carry-over SplitItemsDiscount rows. It returns true whenever no exception escapes,
        /// even when nothing is written because the list is empty, the invoice is not found, every
        /// price is zero or IssueDate is null. It returns false only after an exception has been
        /// logged. A null obj makes the first Select throw, which also ends in false.
        /// </summary>
        public bool SplitOrderDiscount(List<MobileSplitOrderDiscount> obj)
        {
            // The context is disposed when the method returns, so entities added or removed here
            // must be saved before leaving the block.
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                try
                {
                    // This mapping is only used to read the first entry's invoice, item and split
                    // values. A null ItemID or SplitID becomes 0, and an ItemId of 0 later sends
                    // control to the else branch of the ItemId check.
                    List<SplitOrderDiscount> listSplitOrderDiscount = obj.Select(x => new
                     SplitOrderDiscount()
                    {
                        Discount = x.Discount,
                        Price = x.Price,
                        InvoiceId = x.InvoiceId,
                        Amount = x.amount,
                        DollarOrPercent = x.dollarOrPercent,
                        ItemId = x.ItemID ?? 0,
                        SplitId = x.SplitID ?? 0
                    }).ToList();
                    if (listSplitOrderDiscount.Any())
                    {
                        // Only the first entry's InvoiceId, ItemId and SplitId are used for the
                        // whole list; the other entries contribute only their discount fields.
                        var invoicedata = listSplitOrderDiscount.FirstOrDefault();
                        if (invoicedata!=null)
                        {
                            string invoiceNumber = string.Empty;
                            // InvoiceId is text here, so both null and "0" skip the lookup.
                            // Non-numeric or out-of-range text makes Convert.ToInt32 throw; the
                            // empty catch swallows that, and invoiceNumber keeps the value it
                            // started with.
                            if (invoicedata.InvoiceId!=null && invoicedata.InvoiceId!="0")
                            {
                                try
                                {
                                    int InvoiceId = Convert.ToInt32(invoicedata.InvoiceId);
                                    // The posted ID is turned into an invoice number, and the next
                                    // query finds the invoice by that number while also requiring
                                    // IsDeleted to be false.
                                    invoiceNumber = dbEntities.Invoice.Where(x => x.ID == InvoiceId).Select(x => x.InvoiceNumber).FirstOrDefault();
                                }
                                catch (Exception ex)
                                {
                                    
                                }                                
                            }
                            // For example, posted ID "42" resolves to invoice 42's number, and
                            // that number selects a non-deleted invoice. If no such invoice
                            // exists, the method writes nothing and still returns true.
                            var data = dbEntities.Invoice.Where(x => x.InvoiceNumber == invoiceNumber && x.IsDeleted == false).FirstOrDefault();
                            if (data != null)
                            {
                                // These rows are built from the original posted list rather than
                                // the split mapping, so DiscountID and CustomDiscount are kept.
                                // InvoiceId is set to the found invoice's ID as text, which is the
                                // form GetRemainItems matches on when it sums order discounts.
                                List<OrderDiscount> listOrderDiscount = obj.Select(x => new
                     OrderDiscount()
                                {
                                    Discount = x.Discount,
                                    DiscountID = x.DiscountID,
                                    Price = x.Price,
                                    InvoiceId = data.ID.ToString(),
                                    Amount = x.amount,
                                    DollarOrPercent = x.dollarOrPercent,
                                    CustomDiscount = x.CustomDiscount
                                }).ToList();
                                // If every posted price is zero, nothing is inserted or removed.
                                if (listOrderDiscount.Any(x => x.Price != 0))
                                {
                                    if (data != null)
                                    {
                                        // Without an IssueDate there is no start point for the day
                                        // count, so the whole write is skipped.
                                        if (data.IssueDate != null)
                                        {
                                            // When PaymentStatus is "3", the span runs from
                                            // IssueDate to DueDate; otherwise it runs from
                                            // IssueDate to now. TimeSpan.Days drops the partial
                                            // day, so an issue at 1 March 09:00 and a due date of
                                            // 15 March 08:00 give 13. A null DueDate on the "3"
                                            // path makes the cast throw, and the outer catch logs
                                            // it and returns false.
                                            decimal dueDateInDays = 0;
                                            if (data.PaymentStatus == "3")
                                            {
                                                dueDateInDays = ((DateTime)data.DueDate - (DateTime)data.IssueDate).Days;
                                            }
                                            else
                                            {
                                                dueDateInDays = (DateTime.Now - (DateTime)data.IssueDate).Days;
                                            }
                                            List<SplitItemsDiscount> listSplitItemsDiscount = new List<SplitItemsDiscount>();
                                            if (data != null)
                                            {
                                                // A non-zero ItemId from the first entry means
                                                // discounts are written one by one and reconciled
                                                // against the split-item rows for that item and
                                                // split.
                                                if (invoicedata.ItemId != 0)
                                                {
                                                    listOrderDiscount.ForEach(item =>
                                                    {
                                                        // ID is reset to 0 so the entity is added as a new
                                                        // row. SaveChanges runs inside each pass so that any
                                                        // key the database generates is back on item.ID
                                                        // before it is copied into OrderDiscountID below.
                                                        item.ID = 0;
                                                        // Every discount in this call gets the same day
                                                        // count, which is computed once above.
                                                        item.DueDateInDays = dueDateInDays;
                                                        dbEntities.OrderDiscount.Add(item);
                                                        dbEntities.SaveChanges();

                                                        // The match uses Discount, the invoice ID text, and
                                                        // the first entry's split and item, and it skips
                                                        // carry-over rows. Only the first match is removed
                                                        // for each discount. That removal is stored by the
                                                        // next pass's SaveChanges, or by the save after the
                                                        // loop for the last pass.
                                                        var itemDetail = dbEntities.SplitItemsDiscount.Where(x => x.Discount == item.Discount && x.InvoiceId == item.InvoiceId && x.SplitId == invoicedata.SplitId && x.ItemId == invoicedata.ItemId && x.CarryOver == false).FirstOrDefault();
                                                        if (itemDetail != null)
                                                        {
                                                            dbEntities.SplitItemsDiscount.Remove(itemDetail);
                                                        }

                                                        // The split-item model links back to the order
                                                        // discount just saved through OrderDiscountID and
                                                        // repeats its price, discount and amount.
                                                        SplitItemsDiscount model = new SplitItemsDiscount()
                                                        {
                                                            ID = invoicedata.ID,
                                                            InvoiceId = Convert.ToString(data.ID),
                                                            Discount = item.Discount,
                                                            Price = item.Price,
                                                            SplitId = invoicedata.SplitId,
                                                            ItemId = invoicedata.ItemId,
                                                            Amount = item.Amount,
                                                            OrderDiscountID = item.ID
                                                        };
                                                        listSplitItemsDiscount.Add(model);
                                                    });

                                                }
                                                else
                                                {
                                                    // On this path no OrderDiscount rows are added. The
                                                    // split-item models copy the posted nullable SplitID
                                                    // and ItemID unchanged, without the fallback to 0
                                                    // used above.
                                                    listSplitItemsDiscount = obj.Select(x => new
                                                     SplitItemsDiscount()
                                                    {
                                                        Discount = x.Discount,
                                                        Price = x.Price,
                                                        InvoiceId = x.InvoiceId,
                                                        SplitId = x.SplitID,
                                                        ItemId = x.ItemID,
                                                        Amount = x.amount
                                                    }).ToList();
                                                }
                                                // This save stores the removal still pending from
                                                // the loop's last pass.
                                                dbEntities.SaveChanges();
                                            }
                                            
                                        }
                                    }
                                }
                            }
                        }
                            
                    }
                    return true;
                }
                catch (Exception ex)
                {
                    // The log call has an empty message. Control then falls out of the using block
                    // to return false.
                    ErrorLogger.LogError(ex, "");
                }
            }
            return false;
        }

        /// <summary>
        /// Handles posted split-item discounts for one invoice. If any price is non-zero, it
        /// inserts OrderDiscount rows and removes matching SplitOrderDiscount rows. If all prices
        /// are zero, it instead deletes one SplitItemsDiscount row. Like SplitOrderDiscount, it
        /// returns true unless an exception was caught and logged.
        /// </summary>
        public bool SplitItemsDiscount(List<MobileSplitItemDiscount> obj)
        {
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                try
                {
                    // ID is copied so that the all-zero branch can find the stored row by it. A
                    // null Price becomes 0 here, while the OrderDiscount mapping below takes the
                    // posted Price as it is.
                    List<SplitItemsDiscount> listSplitItemsDiscount = obj.Select(x => new
                     SplitItemsDiscount()
                    {
                        ID = x.ID,
                        InvoiceId = Convert.ToString(x.InvoiceId),
                        Discount = x.Discount,
                        Price = x.Price ?? 0,
                        SplitId = x.SplitID,
                        Amount = x.Amount
                    }).ToList();
                    if (listSplitItemsDiscount.Any())
                    {
                        var invoicedata = listSplitItemsDiscount.FirstOrDefault();
                        // The first entry's InvoiceId is used for the whole list. Text that is not
                        // a number throws, which the outer catch turns into false.
                        int invoiceId = Convert.ToInt32(invoicedata.InvoiceId);
                        // Unlike SplitOrderDiscount, the invoice is found directly by its ID and
                        // must not be deleted. If no invoice is found, nothing is written.
                        var data = dbEntities.Invoice.Where(x => x.ID == invoiceId && x.IsDeleted == false).FirstOrDefault();
                        if (data!=null)
                        {
                            // Amount is stored as text, and DollarOrPercent comes from the posted
                            // Dollar field. No DiscountID is set on this path.
                            List<OrderDiscount> listOrderDiscount = obj.Select(x => new
                     OrderDiscount()
                            {
                                Discount = x.Discount,
                                Price = x.Price,
                                InvoiceId = data.ID.ToString(),
                                Amount = Convert.ToString(x.Amount),
                                DollarOrPercent = x.Dollar
                            }).ToList();
                            // Any non-zero price takes the insert path. Only when every price is
                            // zero does the else branch remove a split-item row.
                            if (listOrderDiscount.Any(x => x.Price != 0))
                            {
                                    if (data.IssueDate != null)
                                    {
                                        decimal dueDateInDays = 0;
                                        // This uses the same day-count rule as SplitOrderDiscount:
                                        // DueDate minus IssueDate when PaymentStatus is "3",
                                        // otherwise now minus IssueDate, in whole days.
                                        if (data.PaymentStatus == "3")
                                        {
                                            dueDateInDays = ((DateTime)data.DueDate - (DateTime)data.IssueDate).Days;
                                        }
                                        else
                                        {
                                            dueDateInDays = (DateTime.Now - (DateTime)data.IssueDate).Days;
                                        }
                                        List<SplitOrderDiscount> _listSplitOrderDiscount = new List<SplitOrderDiscount>();
                                        listOrderDiscount.ForEach(item =>
                                        {
                                            // The ID reset and the immediate save make each
                                            // OrderDiscount a new row and put its stored key on
                                            // item.ID before that key is copied into
                                            // OrderDiscountID.
                                            item.ID = 0;
                                            item.DueDateInDays = dueDateInDays;
                                            dbEntities.OrderDiscount.Add(item);
                                            dbEntities.SaveChanges();

                                            // This match has no CarryOver condition, unlike the
                                            // split-item lookup in SplitOrderDiscount. Only the
                                            // first matching row is removed for each discount.
                                            var itemDetail = dbEntities.SplitOrderDiscount.Where(x => x.Discount == item.Discount && x.InvoiceId == item.InvoiceId && x.SplitId == invoicedata.SplitId && x.ItemId == invoicedata.ItemId).FirstOrDefault();
                                            if (itemDetail != null)
                                            {
                                                dbEntities.SplitOrderDiscount.Remove(itemDetail);
                                            }

                                            SplitOrderDiscount model = new SplitOrderDiscount()
                                            {
                                                Discount = item.Discount,
                                                Price = item.Price,
                                                InvoiceId = item.InvoiceId,
                                                SplitId = invoicedata.SplitId,
                                                ItemId = invoicedata.ItemId,
                                                Amount = item.Amount,
                                                DollarOrPercent = item.DollarOrPercent,
                                                OrderDiscountID = item.ID
                                            };
                                            _listSplitOrderDiscount.Add(model);
                                            // Saving at the end of each pass stores that pass's
                                            // removal before the next discount is handled.
                                            dbEntities.SaveChanges();
                                        });
                                        dbEntities.SaveChanges();
                                        
                                    }
                            }
                            else
                            {
                                // The all-zero case deletes at most one SplitItemsDiscount row:
                                // the one whose ID equals the first posted entry's ID, provided it
                                // is not a carry-over row.
                                var dataSplitItemsDiscounts = dbEntities.SplitItemsDiscount.Where(x => x.ID == invoicedata.ID && x.CarryOver == false).FirstOrDefault();
                                if (dataSplitItemsDiscounts != null)
                                {
                                    dbEntities.SplitItemsDiscount.Remove(dataSplitItemsDiscounts);
                                    dbEntities.SaveChanges();
                                }
                            }
                        }
                        
                    }

                    // This is reached on every path that did not throw, whether or not anything
                    // changed.
                    return true;
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogError(ex, "");
                }
            }

            return false;
        }

        /// <summary>
        /// Loads the reminders that apply to a merchant and user, ordered by Days, and sorts them
        /// into two groups by ReminderType. On any exception it logs the error and returns the
        /// ReminderList in whatever state it had reached.
        /// </summary>
        public ReminderList GetReminders(string MerchantId, string userId)
        {
            ReminderList reminderList=new ReminderList();
            List<Reminders> s_reminder = new List<Reminders>();
            List<Reminders> a_reminder = new List<Reminders>();
              using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                try
                {
                    // A null or empty userId leaves n_userId null. Non-numeric text throws, and
                    // the catch returns an empty ReminderList.
                    int? n_userId = null;
                    if (!string.IsNullOrEmpty(userId))
                        n_userId = Convert.ToInt32(userId);
                    
                    // The query keeps rows that have a ReminderType and are not deleted, where
                    // IsDeleted may be false or null. When MerchantId is 6, a null or zero user
                    // sees all reminders; otherwise a user sees rows assigned to them, or rows
                    // they created that have no UserId. The && binds tighter than ||, which groups
                    // those last two tests. For any other merchant, only rows whose UserId equals
                    // n_userId are kept. Results are sorted by Days ascending.
                    var listReminder = dbEntities.InvoiceReminders.Where(x =>x.ReminderType !=null &&
                    ((Convert.ToInt32(MerchantId)==6 && (n_userId==null || n_userId==0 || x.UserId==n_userId || x.createdBy==n_userId && x.UserId==null))
                    || (Convert.ToInt32(MerchantId) != 6 && x.UserId == n_userId)) &&(x.IsDeleted == false || x.IsDeleted==null)).OrderBy(x => x.Days).ToList();
                    if (listReminder.Count > 0)
                    {
                        // Rows whose ReminderType contains "AfterIssueDate" go to Before_DueDate,
                        // and all others go to After_DueDate. Where keeps the source order, so
                        // each group stays sorted by Days.
                        s_reminder.AddRange(listReminder.Where(x=>x.ReminderType.Contains("AfterIssueDate")).Select(x => new Reminders()
                        {
                            ReminderType = x.ReminderType,
                            Days = x.Days,
                            Type=x.Type,
                            Message = x.Message,
                            SendInvoice=x.SendInvoice
                        }));

                         a_reminder.AddRange(listReminder.Where(x=>!x.ReminderType.Contains("AfterIssueDate")).Select(x => new Reminders()
                        {
                            ReminderType = x.ReminderType,
                            Days = x.Days,
                            Type=x.Type,
                             Message=x.Message,
                            SendInvoice=x.SendInvoice
                        }));
                        // An empty group leaves its property as the constructor set it, instead of
                        // assigning an empty list.
                        if(s_reminder.Any())
                        {
                            reminderList.Before_DueDate=s_reminder;
                        }
                        if(a_reminder.Any())
                        {
                            reminderList.After_DueDate=a_reminder;
                        }
                    }

                }
                catch (Exception ex)
                {
                    ErrorLogger.LogError(ex, "");
                }

            }

            return reminderList;
        }
        /// <summary>
        /// Returns the cards on file for a customer by calling CustomerBL.GetCardonfileinformations
        /// with the customer ID and the merchant ID as a number, then copying each row into
        /// Cardonfileinfodetail. A non-numeric MerchantId or COFId throws; the catch logs it and
        /// the list built so far is returned.
        /// </summary>
        public IEnumerable<Cardonfileinfodetail> GetCardInformation(string customerID, string userid, string MerchantId)
        {
            List<Cardonfileinfodetail> listdetails = new List<Cardonfileinfodetail>();
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                {
                    CustomerBL cus = new CustomerBL();
                    var data = cus.GetCardonfileinformations(customerID, Convert.ToInt32(MerchantId));
                    listdetails.AddRange(data.Select(x => new
                    Cardonfileinfodetail()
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
                    }
                    )); 
                }
            }
            catch (Exception ex)
            {
                ErrorLogger.LogError(ex, "");
            }
            return listdetails;

        }
        /// <summary>
        /// Works like GetCardInformation but for ACH details on file, using
        /// CustomerBL.GetAchDetailsinformations. A null CustomerID becomes 0 in each returned row.
        /// </summary>
        public IEnumerable<Achdetailsonfileinfodetails> GetACHInformation(string customerID, string userid, string MerchantId)
        {
            List<Achdetailsonfileinfodetails> listdetails = new List<Achdetailsonfileinfodetails>();
            try
            {
                using (MobileApp_Entities dbEntities = new MobileApp_Entities())
                { 

                    CustomerBL cus = new CustomerBL();
                    var data = cus.GetAchDetailsinformations(customerID, Convert.ToInt32(MerchantId));
                    listdetails.AddRange(data.Select(x => new
                    Achdetailsonfileinfodetails()
                    {
                        ACHDOFId = x.ACHDOFId,
                        FirstName = x.FirstName,
                        LastName = x.LastName,
                        CompanyName = x.CompanyName,
                        Address = x.Address,
                        CustomerID = x.CustomerID ?? 0,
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
                    }
                    ));

                }
            }
            catch (Exception ex)
            {
                ErrorLogger.LogError(ex, "");
            }
            return listdetails;
        }
        /// <summary>
        /// Returns customer contact details for an invoice view, taken from the first row of
        /// USP_GetInvoiceDetails. InvoiceInformation is always a new empty object.
        /// CustomerInformation is also empty when the procedure returns no rows; otherwise each
        /// null text field becomes an empty string and a null CustomerId becomes 0. Exceptions are
        /// not caught.
        /// </summary>
        public Invoices GetInvoice(int customerId, string TimeZone, int merchantId)
        {
            Invoices invoice = new Invoices();

            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                // ToList reads every row the procedure returns before FirstOrDefault picks the
                // first one.
                var objData = dbEntities.USP_GetInvoiceDetails(customerId, merchantId).ToList().FirstOrDefault();


                invoice.CustomerInformation = new CustomerInformation();
                invoice.InvoiceInformation = new InvoiceInformation();
                if (objData != null)
                {
                    invoice.CustomerInformation = new CustomerInformation()
                    {
                        CustomerId = Convert.ToInt32(objData.CustomerId == null ? 0 : objData.CustomerId),
                        CompanyName = objData.CompanyName == null ? string.Empty : objData.CompanyName,
                        FirstName = objData.CustomerFirstName == null ? string.Empty : objData.CustomerFirstName,
                        LastName = objData.CustomerLastName == null ? string.Empty : objData.CustomerLastName,
                        EmailId = objData.CustomerEmailId == null ? string.Empty : objData.CustomerEmailId,
                        MobileNumber = objData.CustomerMobileNumber == null ? string.Empty : objData.CustomerMobileNumber,
                        WhatsappCountryCode = objData.CountryCodeKeyValue == null ? string.Empty : objData.CountryCodeKeyValue,
                         WhatsappNumber =  objData.WhatsappNumber == null ? string.Empty : objData.WhatsappNumber
                    };
                }

                return invoice;
            }
        }


        /// <summary>
        /// Builds the payment-device list for a user from USP_GetMechantTransactionUserDetails_Mpd,
        /// together with gateway settings from configuration and merchant flags from
        /// MobilePaymentDeviceMerchantConfigDetails. On any exception it returns a body that has
        /// only an InternalServerError status.
        /// </summary>
        public DevicesResponse GetMerchantTransactionUser(int userId)
        {
            MobileApp_Entities dbEntities = new MobileApp_Entities();
            // The section is read outside the try block. If it is missing, the cast yields null,
            // and the first indexer inside the try throws; the catch then turns that into the
            // error response.
            NameValueCollection settingColection = (NameValueCollection)ConfigurationManager.GetSection("appSettingsGroup/LimitedSetting");
            var mobilePaymentApikey = string.Empty;
            var MPDVersioninfo = string.Empty;
            var MPDDomainName = string.Empty;
            var IsAllowCardNotPresent = false;
            var IsAllowManualEntry = false;

            try
            {
                mobilePaymentApikey = settingColection["GatewayAPIKeyValue"];
                MPDVersioninfo = settingColection["MPDVersioninfo"];
                MPDDomainName = settingColection["MPDDomainName"];
                var StoreAndFwdEnabled = settingColection["StoreAndFwdEnabled"];
                ResponseData res = new ResponseData();
                // This takes the first row of the config table with no filter, so the same flags
                // apply to every user. Convert.ToBoolean maps a null flag to false.
                // IsAllowManualEntry then becomes IsManualEntry on every device returned.
                var datavalue = dbEntities.MobilePaymentDeviceMerchantConfigDetails.Select(x => new
                {
                    IsAllowCardNotPresent = x.IsAllowCardNotPresent,
                    IsEbtactive = x.IsEbtactive,
                    IsAllowManualEntry = x.IsAllowManualEntry
                }).FirstOrDefault();
                if(datavalue!=null)
                {
                    IsAllowCardNotPresent = Convert.ToBoolean(datavalue.IsAllowCardNotPresent);
                    IsAllowManualEntry = Convert.ToBoolean(datavalue.IsAllowManualEntry);
                }

                List<USP_GetMechantTransactionUserDetails_Result> lstMerchantTransactionDetail = dbEntities.USP_GetMechantTransactionUserDetails_Mpd(userId).ToList();
                // Only rows with IspaymentActive equal to 1 and a DeviceType containing "Gateway"
                // are kept. Because of that filter, every Gateway-conditional field below takes
                // its first branch. The Mini_2 and Tablet checks still matter when DeviceType
                // contains one of those words as well as Gateway; for example, "Gateway_Mini_2"
                // turns StoreAndFwd and IsAcceptStoreAndForwardPayments off. The success status
                // always carries the Initial transaction state.
                return new DevicesResponse()
                {

                    Body = new DevicesResponseBody()
                    {
                        BLEDevices = lstMerchantTransactionDetail == null ? new List<Blepayment>() : lstMerchantTransactionDetail.Where(x => x.IspaymentActive == 1 && x.DeviceType.Contains("Gateway")).Select(x => new Blepayment()
                        {
                            ProcessorName = x.ProcessorName,
                            MerchantId = x.MerchantId,
                            UserId = x.UserId,
                            DeviceType = "Gateway",
                            MasterDeviceId = x.MasterDeviceId,
                            TerminalId = x.TerminalId,
                            MerchantAPIKey = x.MerchantAPIKey,
                            DeviceID = x.DeviceID,
                            Language = x.Language,
                            Username = x.Username,
                            Password = x.Password,
                            MerchantName = x.MerchantName,
                            DisplayName = x.DeviceType.Contains("Gateway") ? "Payment Processing Device" : x.DisplayName,
                            DeviceModel = x.Model,
                            DefaultDevice = x.DefaultDevice,
                            Address1 = x.Address1,
                            Address2 = x.Address2,
                            City = x.City,
                            EmailAddress = x.EmailAddress,
                            DisplayTipOnPin = x.DisplayTipOnPin,
                            Title = x.Title,
                            EnablePrint = x.EnableCustomerReceiptPrint,
                            IsAllowCardNotPresent = x.IsAllowCardNotPresent,
                            IsAllowDuplicateTransaction = x.IsAllowDuplicateTransaction,
                            IsEbtactive = x.DeviceType.Contains("Tablet") ? false : x.IsEbtactive,
                            Logo = x.Logo,
                            IsAcceptStoreAndForwardPayments = x.DeviceType.Contains("Mini_2") ? false : x.IsAcceptStoreAndForwardPayments,
                            IsCashReceivedEnabled = x.IsCashReceivedEnabled,
                            ECommerceTerminalID = x.ECommerceTerminalID,
                            IsEnableMPDSurcharge = x.DeviceType.Contains("Gateway") ? true : false,
                            ICCDeviceType = x.DeviceType,
                            IsSignRequired = x.IsSignRequired,
                            IsPinRequired = x.IsPinRequired,
                            IsEmailReceiptRequired = x.IsEmailReceiptRequired,
                            IsMaskedCard = x.IsMaskedCard,
                            IsManualEntry = IsAllowManualEntry,
                            IPAddress = x.DeviceType.Contains("Gateway") ? "DeviceIPAddress" : null,
                            IPAddressValue = x.DeviceType.Contains("Gateway") ? "DeviceIPAddress" : null,
                            IsQRCode = x.DeviceType.Contains("Gateway") ? true : false,
                            MobilePaymentAPIKey = x.DeviceType.Contains("Gateway") ? mobilePaymentApikey : null,
                            MobilePaymentAPIKeyValue = x.DeviceType.Contains("Gateway") ? mobilePaymentApikey : null,
                            VersionInfo = x.DeviceType.Contains("Gateway") ? MPDVersioninfo : null,
                            DomainNameKey = x.DeviceType.Contains("Gateway") ? MPDDomainName : null,
                            DomainNameValue = x.DeviceType.Contains("Gateway") ? MPDDomainName : null,
                            NiceName = x.DeviceType.Contains("Gateway") ? "POS_0001-1-KS" : null,
                            SerialNumber = x.DeviceType.Contains("Gateway") ? "A093120126 / HPX002130129AZ" : null,
                            MobileDeviceType = x.DeviceType.Contains("Gateway") ? "GATEWAY" : null,
                            StoreAndFwd = x.DeviceType.Contains("Mini_2") ? false : (x.DeviceType.Contains("Gateway") ? true : false),
                            StoreAndFwdKey = x.DeviceType.Contains("Mini_2") ? false : (x.DeviceType.Contains("Gateway") ? true : false),
                            MobilePaymentDisplayName = x.DeviceType.Contains("Gateway") ? "Mosaic Genius" : null,
                            TerminalKeyValue = x.DeviceType.Contains("Gateway") ? "TERMINAL_KEY_PLACEHOLDER" : null,
                            IsEnableStoreForwardManageOpt = false,
                            OfflineTerminalID = null,
                            CardPaymentMinAmount = x.DeviceType.Contains("Gateway") ? "0.01" : null,
                            OfflinePaymentMinAmount = x.DeviceType.Contains("Gateway") ? "0.01" : null,
                            DevicePromptMsg = x.DeviceType.Contains("Gateway") ? "Present, Insert, Swipe, Tap" : null,
                            EnableWhatsApp = x.EnableWhatsapp,
                            IsSaleCompletion = x.IsSaleCompletion,
                            IsWifi = x.DeviceType.Contains("Gateway") ? true : false,
                            IsMPDPaymentPasscode = false,
                            IsPrintInstantTip = x.IsPrintInstantTip,
                            IsPrintTip = x.IsPrintTip,
                            ProgramGuideVersion = x.ProgramGuideVersion,
                            MerchantType = x.MerchantBusinessType,
                            ConfigurationID = x.ConfigurationID,
                            ContactId = x.ContactId

                        }).ToList(),

                        Status = new Status()
                        {
                            Message = Constants.SuccessMsgKey,
                            StatusCode = Constants.SuccessCodeKey,
                            StatusId = Common.Extensions.ToInt(Constants.PaymentDeviceTransactionState.Initial).ToString()
                        }
                    },

                };
            }
            catch (Exception ex)
            {
                // The error response has no device list, and it sets both Message and StatusCode
                // to the InternalServerError constant.
                ResponseData res = new ResponseData();
                res.ResponseResult.Status.StatusCode = Constants.InternalServerError;
                ErrorLogger.LogError(ex, "");
                return new DevicesResponse()
                {
                    Body = new DevicesResponseBody()
                    {
                        Status = new Status()
                        {
                            Message = Constants.InternalServerError,
                            StatusCode = Constants.InternalServerError,
                            StatusId = Common.Extensions.ToInt(Constants.PaymentDeviceTransactionState.Initial).ToString()
                        }
                    }
                };
            }

        }
        //entity framework method for get  all categories
        public IEnumerable<Category> GetAllCategories(CategoryRequest categoryRequest)
        {
            // Returns categories that are not deleted and were created on or after dateStart. If
            // userId is set and non-zero, only categories created by that user are returned;
            // otherwise categories from all users are returned. Errors are logged and leave the
            // list empty or partly filled.
            List<Category> listCategory = new List<Category>();
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                try
                {
                    if (categoryRequest.userId != 0 && categoryRequest.userId != null)
                    {
                        IEnumerable<MobileCategory> listData = dbEntities
                            .uspGetMobileCategory().Where(x => x.CreatedBy == categoryRequest.userId
                            && x.IsDeleted == false && x.CreatedDate >= categoryRequest.dateStart).ToList();

                        // listData is already a list, so this Select runs in memory, and each
                        // category issues its own Count query. Wrapping the stored comma list in
                        // commas prevents partial matches: a Category value "3,12,7" becomes
                        // ",3,12,7,", which contains ",12," but not ",1,", so category 1 is not
                        // counted.
                        listCategory.AddRange(listData.Select(obj => new Category()
                        {
                            ID = Convert.ToInt32(obj.ID),
                            CategoryName = obj.CategoryName,
                            IsActive = obj.IsActive,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate),
                            ItemCount = dbEntities.MobileInventoryDetails.Where(y => ("," + (y.Category ?? "") + ",").Contains("," + obj.ID + ",") && y.IsDeleted == false).Count(),
                            ColorCode = obj.ColorCode,
                            OrderId = obj.OrderId
                        }));
                    }
                    else
                    {
                        IEnumerable<MobileCategory> listData = dbEntities
                            .uspGetMobileCategory().Where(x => x.IsDeleted == false && x.CreatedDate >= categoryRequest.dateStart).ToList();
                        listCategory.AddRange(listData.Select(obj => new Category()
                        {
                            ID = Convert.ToInt32(obj.ID),
                            CategoryName = obj.CategoryName,
                            IsActive = obj.IsActive,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate),
                            ItemCount = dbEntities.MobileInventoryDetails.Where(y => ("," + (y.Category ?? "") + ",").Contains("," + obj.ID + ",") && y.IsDeleted == false).Count(),
                            ColorCode = obj.ColorCode,
                            OrderId = obj.OrderId
                        }));
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogError(ex, "");
                }

            }

            return listCategory;
        }
        public IEnumerable<Category> GetCategoriesForApproval(CategoryRequest categoryRequest)
        {
            // This is the same query as GetAllCategories, with the added condition IsActive equal
            // to 2. The user and date filters and the per-category ItemCount query work the same
            // way.
            List<Category> listCategory = new List<Category>();
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                try
                {
                    if (categoryRequest.userId != 0 && categoryRequest.userId != null)
                    {
                        IEnumerable<MobileCategory> listData = dbEntities
                        .uspGetMobileCategory().Where(x => x.CreatedBy == categoryRequest.userId && x.IsDeleted == false
                        && x.IsDeleted == false && x.CreatedDate >= categoryRequest.dateStart && x.IsActive == 2).ToList();
                        listCategory.AddRange(listData.Select(obj => new Category()
                        {
                            ID = Convert.ToInt32(obj.ID),
                            CategoryName = obj.CategoryName,
                            IsActive = obj.IsActive,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate),
                            ItemCount = dbEntities.MobileInventoryDetails.Where(y => ("," + (y.Category ?? "") + ",").Contains("," + obj.ID + ",") && y.IsDeleted == false).Count(),
                            ColorCode = obj.ColorCode,
                            OrderId = obj.OrderId
                        }));
                    }
                    else
                    {
                        IEnumerable<MobileCategory> listData = dbEntities
                        .uspGetMobileCategory().Where(x => x.IsDeleted == false &&
                        x.CreatedDate >= categoryRequest.dateStart && x.IsActive == 2).ToList();
                        listCategory.AddRange(listData.Select(obj => new Category()
                        {
                            ID = Convert.ToInt32(obj.ID),
                            CategoryName = obj.CategoryName,
                            IsActive = obj.IsActive,
                            CreatedBy = obj.CreatedBy,
                            CreatedDate = Convert.ToString(obj.CreatedDate),
                            ModifiedBy = obj.ModifiedBy,
                            ModifiedDate = Convert.ToString(obj.ModifiedDate),
                            ItemCount = dbEntities.MobileInventoryDetails.Where(y => ("," + (y.Category ?? "") + ",").Contains("," + obj.ID + ",") && y.IsDeleted == false).Count(),
                            ColorCode = obj.ColorCode,
                            OrderId = obj.OrderId
                        }));
                    }
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogError(ex, "");
                }

            }

            return listCategory;
        }
        //entity framework method for get  all labels
        public IEnumerable<Label> GetAllLabels()
        {
            // Returns all labels that are not deleted, with no user or date filter. ItemCount
            // counts non-deleted inventory rows whose comma-separated LabelID list contains the
            // label's ID, wrapped in commas as in GetAllCategories to avoid partial matches.
            List<Label> listLabel = new List<Label>();
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                try
                {
                    IEnumerable<MobileLabel> listData = dbEntities
                    .uspGetMobileLabel().Where(x => x.IsDeleted == false).ToList();
                    listLabel.AddRange(listData.Select(obj => new Label()
                    {
                        ID = Convert.ToInt32(obj.ID),
                        LabelName = obj.LabelName,
                        IsActive = obj.IsActive,
                        CreatedBy = obj.CreatedBy,
                        CreatedDate = Convert.ToString(obj.CreatedDate),
                        ModifiedBy = obj.ModifiedBy,
                        ModifiedDate = Convert.ToString(obj.ModifiedDate),
                        ItemCount = dbEntities.MobileInventoryDetails.Where(y => ("," + (y.LabelID ?? "") + ",").Contains("," + obj.ID + ",") && y.IsDeleted == false).Count(),
                        ColorCode = obj.ColorCode,
                        OrderId = obj.OrderId
                    }));
                }
                catch (Exception ex)
                {
                    ErrorLogger.LogError(ex, "");
                }
            }
            return listLabel;
        }

        /// <summary>
        /// Method to get total due amount listed
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="timeZone"></param>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        public double GetTotalDueAmount(int customerId, string timeZone, int merchantId)
        {
            // Sums TotalAmount over every non-deleted invoice for the customer and merchant,
            // regardless of payment status. A sum over no rows, or over only null amounts, comes
            // back null and is returned as 0. Exceptions are not caught.
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                var totalAmount = dbEntities.Invoice.Where(t => t.CustomerId == customerId && t.IsDeleted == false
                && t.MerchantId == merchantId).Sum(t => t.TotalAmount);
                return totalAmount ?? 0;
            }
        }
        /// <summary>
        /// Method to get toatl paid amount listen
        /// </summary>
        /// <param name="customerId"></param>
        /// <param name="timeZone"></param>
        /// <param name="merchantId"></param>
        /// <returns></returns>
        public IEnumerable<PaidAmount> GetPAdAmount(int customerId, string timeZone, int merchantId)
        {
            List<PaidAmount> listPaidAmount = new List<PaidAmount>();
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {
                // Only invoices whose PaymentStatus equals "paid" are included. No matches give an
                // empty list, and exceptions are not caught.
                IEnumerable<Invoice> listInvoice = dbEntities.Invoice.Where(t => t.CustomerId == customerId
                && t.IsDeleted == false && t.MerchantId == merchantId && t.PaymentStatus == "paid").ToList();
                if (listInvoice.Count() > 0 && listInvoice != null)
                {
                    listPaidAmount.AddRange(from obj in listInvoice
                                            select new PaidAmount()
                                            {
                                                // A null TotalAmount or ReceiptDate is returned as
                                                // the text "0.0". Otherwise each value is converted
                                                // with ToString, which follows the current culture.
                                                TotalAmount = obj.TotalAmount != null ? obj.TotalAmount.ToString() : "0.0",
                                                PaidDate = obj.ReceiptDate != null ? obj.ReceiptDate.ToString() : "0.0",
                                                PaymentStatus = obj.PaymentStatus
                                            });
                }
                return listPaidAmount;

            }
        }


        public RemainItemsResponse GetRemainItems(InvoiceRequest invoiceRequest)
        {
            using (MobileApp_Entities dbEntities = new MobileApp_Entities())
            {

                // The query runs only when FirstOrDefault enumerates it, so that call is what
                // makes the modification-information procedure execute. It runs before the
                // remaining items are read, with the batch ID as pInvoiceId, the flow tag
                // "AppRemainItemInvoice", pIsAboutToEdit set to true, and the invoice user's ID.
                var commonData = dbEntities.Database.SqlQuery<MobileApp.Model.CommonServices.CommonReturnData>(
                       "[USP_SetInvoiceModificationInformation]@pInvoiceId,@pTaskFlowFrom,@pIsAboutToEdit,@pUserID",
                       new SqlParameter("pInvoiceId", invoiceRequest.sendremainingInvoice.setItemInventoryInformation.BatchId),
                           new SqlParameter("pTaskFlowFrom", "AppRemainItemInvoice"),
                           new SqlParameter("pIsAboutToEdit", true),
                           new SqlParameter("pUserID", invoiceRequest.sendremainingInvoice.InvoiceUserID)
                       ).FirstOrDefault();

                // Each invoice row from usp_GetRemainItemsList is copied, with null text turned
                // into empty strings and null amounts into 0. Convert.ToDateTime maps a null
                // IssueDate or DueDate to DateTime.MinValue, so that date's short string is
                // returned instead of an empty value.
                List<RemainItemsResponseData> remainItemsResponseDatas = dbEntities.usp_GetRemainItemsList(invoiceRequest.sendremainingInvoice.setItemInventoryInformation.BatchId).Select(x => new
                RemainItemsResponseData()
                {
                    InvoiceNumber = x.InvoiceNumber,
                    Parent_InvoiceNumber = x.Parent_InvoiceNumber,
                    Id = x.Id,
                    ReceiptNumber = x.RecieptNumber == null ? string.Empty : x.RecieptNumber,
                    IsRefundedTip=x.IsRefundedTip,
                    IsRefundByAmount = x.IsRefundByAmount,
                    IssueDate = Convert.ToDateTime(x.IssueDate).ToShortDateString(),
                    TotalAmount = x.TotalAmount == null ? 0 : x.TotalAmount,
                    SubTotalAmount = x.SubTotalAmount == null ? 0 : x.SubTotalAmount,
                    TenderType = x.TenderType == null ? string.Empty : x.TenderType,
                    AmountTender = x.AmountTender == null ? 0 : x.AmountTender,
                    AmountChanges = x.AmountChanges == null ? 0 : x.AmountChanges,
                    MerchantId = x.MerchantId == null ? string.Empty : x.MerchantId,
                    CustomerFirstName = x.CustomerFirstName == null ? string.Empty : x.CustomerFirstName,
                    CustomerLastName = x.CustomerLastName == null ? string.Empty : x.CustomerLastName,
                    CustomerMobileNumber = x.CustomerMobileNumber == null ? string.Empty : x.CustomerMobileNumber,
                    CustomerEmailId = x.CustomerEmailId == null ? string.Empty : x.CustomerEmailId,
                    PaymentStatus = x.PaymentStatus == null ? string.Empty : x.PaymentStatus,
                    DueDate = Convert.ToDateTime(x.DueDate).ToShortDateString(),
                    CompanyName = x.CompanyName == null ? string.Empty : x.CompanyName,
                    CountryCode = x.CountryCode == null ? string.Empty : x.CountryCode,
                    M_Language = x.M_Language == null ? string.Empty : x.M_Language,
                    TipAmount = x.TipAmount == null ? 0 : x.TipAmount,
                    Latitude = x.Latitude == null ? string.Empty : x.Latitude,
                    Longitude = x.Longitude == null ? string.Empty : x.Longitude,
                    TaxAmount = x.TaxAmount == null ? 0 : x.TaxAmount,
                    TaxPercentage = x.TaxPercentage == null ? 0 : x.TaxPercentage,
                    Discount = x.InvoiceDiscount == null ? 0 : x.InvoiceDiscount,
                    Reason = x.Reason == null ? string.Empty : x.Reason
                }).ToList();

                var ss = remainItemsResponseDatas.FirstOrDefault();
                if (ss != null)
                {
                    // Every invoice row triggers several more queries: its items, split details,
                    // payment details, paid quantity and order-discount total.
                    foreach (var remainItemsResponseData in remainItemsResponseDatas)
                    {
                        // The invoice's items come from usp_GetUpdatedInvoiceOnItemsRefund, keyed
                        // by the row's Id.
                        remainItemsResponseData.ItemInventoryInformation = dbEntities.usp_GetUpdatedInvoiceOnItemsRefund(remainItemsResponseData.Id).Select(x => new MobileApp.Model.ItemsResponse()
                        {
                            Id = Convert.ToInt32(x.MobileInventoryId),
                            MobileItemID = x.MobileItemID,
                            ItemName = x.ItemName,
                            Description = x.Description,
                            Barcode = x.Barcode,
                            CostPrice = x.CostPrice,
                            Price = x.Price,
                            Discount = x.Discount,
                            Tax = x.Tax,
                            Inventory = x.Inventory,
                            ReorderPoint = x.ReorderPoint,
                            Cname = x.CategroryName,
                            CategoryList = x.categoryList,
                            LabelColor = x.LabelColor,
                            LabelName = x.LabelName,
                        }).ToList();

                        remainItemsResponseData.ItemSplitDetails = dbEntities.MobileItemSplitDetails.Select(x => new MobileApp.Model.MobileItemSplitDetails()
                        {
                            Act = x.Act,
                            CreatedDate = x.CreatedDate,
                            InvoiceId = x.InvoiceId,
                            ModifiedDate = x.ModifiedDate,
                            PaidQuantity = x.PaidQuantity,
                            RemainQuantity = x.RemainQuantity,
                            Split = x.Split
                        }).ToList();

                        if (remainItemsResponseData != null)
                        {
                            // Payment details are loaded with IsRefundByAmount, where null counts
                            // as false. The first payment whose MPDTenderType is not "refund"
                            // (compared case-insensitively) is used for the fee. If there is none,
                            // ProcessingFee is not set.
                            USP_GetPaymentDetails_Result payList = dbEntities.USP_GetPaymentDetails(remainItemsResponseData.Id, remainItemsResponseData.IsRefundByAmount ?? false).ToList().Where(x => !x.MPDTenderType.ToLower().Equals("refund")).FirstOrDefault();

                            if (payList != null)
                            {
                                // The tip counts toward the fee base only when IsRefundedTip is
                                // null or false; an already refunded tip adds 0.
                                decimal value= Convert.ToDecimal(remainItemsResponseData.IsRefundedTip == null || remainItemsResponseData.IsRefundedTip == false ? (remainItemsResponseData.TipAmount == null ? 0 : remainItemsResponseData.TipAmount) : 0);
                                decimal totalFee = 0.0m;
                                // When TransactionFeeToMerchantType is 1, the fee is a flat
                                // amount. Otherwise, a value above 100 is also taken as a flat
                                // amount, and a value of 100 or less is a percentage of subtotal
                                // plus tip plus tax, with InterchangeFee added. For example,
                                // subtotal 100, tip 10, tax 8, fee 2.5 and interchange 0.10 give
                                // 118 × 2.5 / 100 + 0.10 = 3.05.
                                if (payList.TransactionFeeToMerchantType == 1)
                                {
                                    totalFee = Convert.ToDecimal(payList.TransactionFeeToMerchant);
                                }
                                else
                                {
                                    if (Convert.ToDecimal(payList.TransactionFeeToMerchant) > 100)
                                    {
                                        totalFee = Convert.ToDecimal(payList.TransactionFeeToMerchant);
                                    }
                                    else
                                    {
                                        totalFee = Convert.ToDecimal((Convert.ToDecimal(remainItemsResponseData.SubTotalAmount) + value + Convert.ToDecimal(remainItemsResponseData.TaxAmount)) * Convert.ToDecimal(payList.TransactionFeeToMerchant) / 100);
                                        totalFee = totalFee + Convert.ToDecimal(payList.InterchangeFee);
                                    }
                                }
                                remainItemsResponseData.ProcessingFee = totalFee;
                            }
                        }

                        // A row with Id 0 gets no paid quantity or order discount; those fields
                        // keep their defaults.
                        if (remainItemsResponseData.Id != 0)
                        {
                            // PiadQuantity is the sum of PaidQuantity over this invoice's
                            // non-deleted split rows, or 0 when there are none.
                            IEnumerable<MobileItemSplitDetails> listdetails = dbEntities.MobileItemSplitDetails
                            .Where(x => x.InvoiceId == remainItemsResponseData.Id && x.IsDelete == false).OrderBy(x => x.RemainQuantity).ToList();

                            if (listdetails.Count() > 0 && listdetails != null)
                            {
                                remainItemsResponseData.PiadQuantity = Convert.ToInt32(listdetails.Sum(x => x.PaidQuantity));


                            }
                            else
                            {
                                remainItemsResponseData.PiadQuantity = 0;
                            }


                            // OrderDiscount stores InvoiceId as text, so the row's numeric Id is
                            // converted to match. The discount total is the sum of Price over
                            // those rows, or 0 when there are none.
                            IEnumerable<OrderDiscount> listorderdiscount = dbEntities.OrderDiscount.Where(x => x.InvoiceId == Convert.ToString(remainItemsResponseData.Id)).ToList();
                            if (listorderdiscount != null && listorderdiscount.Count() > 0)
                            {
                                remainItemsResponseData.OrderDiscount = listorderdiscount.Sum(x => x.Price);
                            }
                            else
                            {
                                remainItemsResponseData.OrderDiscount = 0;
                            }
                        }
                    }
                }

                // The response always carries the success status and the Initial transaction
                // state, even when no rows were found.
                RemainItemsResponse remainItemsResponse = new RemainItemsResponse()
                {
                    ResponseResult = new ResponseData()
                    {
                        ResponseBody = new RemainItemsResponseDataBody()
                        {
                            RemainItemsResponseData = remainItemsResponseDatas.ToList()
                        },
                        Status = new Status()
                        {
                            Message = Constants.SuccessMsgKey,
                            StatusCode = Constants.SuccessCodeKey,
                            StatusId = Common.Extensions.ToInt(Constants.PaymentDeviceTransactionState.Initial).ToString()
                        }
                    }
                };

                return remainItemsResponse;
            }
        }
    }
}
